/*
 * Builds SQL for this partial class and runs it through the helper that SQLDBManger.getDbHelper
 * returns for the given DBName. The SQL covers an area tree, customer collections, visit plans,
 * customer labels, user rights, EPAD image settings, and the goods, stock, branch, employee and
 * user lists. Most text values pass through SafeSql, and numeric text through SafeNumber, before
 * being spliced in by concatenation or string.Format, so the quoting rules sit in those two
 * helpers at the end of the class. Paged lists take page as the number of rows to skip and
 * pagesize as the number of rows to return. Most of their totals come from separate count methods
 * that the caller pairs with them. The methods keep no instance state, and each database method
 * gets its helper from DBName on every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using DBUtility.DBManager;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 飞藏接口
    /// </summary>
    public partial class FZNetII64 : BaseWEBEditionName
    {
        #region 区域管理

        /// <summary>
        /// 分页查询所有区域
        /// </summary>
        /// <param name="pagesize">每页显示多得行数</param>
        /// <param name="page">当前页数</param>
        /// <param name="parid">父类别</param>
        /// <param name="DBName">综合数据库连接字符串</param>
        /// <returns></returns>
        public override DataTable GetBackcustomerSelect(int pagesize, int page, string parid, string DBName)
        {
                // A null or empty parid falls back to the fixed id '00000', so the lookup below
                // always has a key.
                if (parid == null || parid == "")
                {
                    parid = "00000";
                }
                // Lists the rows that share the parent of the btype row whose btypeid is parid,
                // that is, the siblings of that row. The NOT IN subquery applies the same filter
                // and drops the rows its TOP {1} selects, so page counts rows skipped, not pages:
                // pagesize 10 and page 20 return at most 10 rows beyond those 20. Only rows with
                // DELETED '0' are returned, and the AreaType join adds the area's rfullname as
                // Area.
                string sql = string.Format(@"
                select top {0} btypeid TypeID_,Area address, btype.parid,bsonnum sonnum,busercode usercode,bfullname fullname,rfullname Area ,bcomment comment 
	                from btype 
	                left join AreaType on AreaType.rtypeid=btype.AreaTypeID
                where    btype.DELETED='0' and btype.parid in (
	                select btype.parid from btype 
	                where btypeid='{2}'
	                ) AND btypeid NOT iN (
			                select top {1} btypeid 
				                from btype 
				                left join AreaType on AreaType.rtypeid=btype.AreaTypeID
			                where  btype.DELETED='0' and btype.parid in (
				                select btype.parid from btype 
				                where btypeid='{2}') 
			    )", pagesize, page, SafeSql(parid));
                // Returns the first table of the result set; callers read columns by the aliases
                // above, such as TypeID_ and sonnum.
                return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 查询总数
        /// </summary>
        /// <param name="parid">父类别</param>
        /// <returns></returns>
        public override int GetBackcustomerSelect(string parid, string DBName)
        {
                // Counts rows whose parid equals the parid of the row found by typeid, as the
                // total for the sibling listing. A null parid concatenates as empty text, so the
                // inner select then matches typeid ''.
                string strlist = "select count(*)  from btype  where parid in (select parid from btype  where typeid='" + SafeSql(parid) + "') ";
                // Convert.ToInt32 turns the object from GetFirstCell into an int whatever numeric
                // type the driver returns for count(*).
                return Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(strlist));
        }
        #endregion

        #region 客户采集管理
        /// <summary>
        /// 获取客户采集信息列表
        /// </summary>
        /// <param name="fullname">客户名</param>
        /// <param name="loginname">用户名</param>
        /// <param name="usercode">客户代号</param>
        /// <returns></returns>
        public override DataTable GetCollectionInfoList(string fullname, string loginname, string usercode, string DBName)
        {
            // Each non-empty filter appends its own AND clause with a %...% pattern, so filters
            // combine with AND and a null or empty argument drops its filter. With all three
            // empty, every collection row that joins to a ptype and a belrator_user is returned.
            string strWhere = string.Empty;
            if (!string.IsNullOrEmpty(fullname))
            {
                strWhere += " and b.fullname like '%" + SafeSql(fullname) + "%' ";
            }
            if (!string.IsNullOrEmpty(loginname))
            {
                strWhere += " and c.loginname like '%" + SafeSql(loginname) + "%' ";
            }
            if (!string.IsNullOrEmpty(usercode))
            {
                strWhere += " and b.usercode like '%" + SafeSql(usercode) + "%' ";
            }
            StringBuilder strSql = new StringBuilder();
            // Inner joins mean a collection row whose ptypeid_ has no ptype, or whose loginid has
            // no belrator_user, is left out of the list.
            strSql.Append(" select  a.Nub,a.Ptypeid_ ptypeid,b.fullname FullName,b.usercode UserCode,c.LoginName from Belrator_PtypeCollection a join ptype b on a.ptypeid_=b.typeid ");
            strSql.Append(" join belrator_user c on a.loginid=c.loginid  where 1=1 " + strWhere + "");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 删除客户采集信息
        /// </summary>
        /// <param name="nub">唯一自增主键</param>
        /// <returns></returns>
        public override int DeleteCollectionInfo(string nub, string DBName)
        {
            // nub is compared as quoted text; the returned int is whatever ExcueNoQuery reports
            // for the delete.
            string strSql = string.Format(" delete from Belrator_PtypeCollection where  nub = '{0}'", SafeSql(nub));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql);
        }
        #endregion

        #region 客户拍照统计
        /// <summary>
        /// 获取客户拍照统计
        /// </summary>
        public override DataTable GetCusSignimageCountList(string starttime, string endtime, string btypeid, string ifs, string chk1, string chk2, string DBName)
        {
            return new DataTable();
        }
        #endregion

        #region  HB客户拜访管理

        /// <summary>
        /// 新建高级拜访计划
        /// </summary>
        public override int NewSeniorCallPlanning(string billid, string etypeid, string date, string name, string DBName)
        {
            // Inserts one row per call. name goes into etypename while the name column is left
            // empty, and date fills both billdate and enddate. The deleted, isstop and obgate1 to
            // obgate5 flags start at '0', and xiwamaxtime gets the server clock formatted as
            // yyyy-MM-dd HH:mm:ss.
            StringBuilder SqlStr = new StringBuilder();
            SqlStr.Append("insert into Belrator_EmBaiCusPlan(billid, name, etypeid, etypename, billdate, enddate, comment, deleted, isstop, obgate1, obgate2, obgate3, obgate4, obgate5, xiwamaxtime) " +
                " values('" + SafeSql(billid) + "','','" + SafeSql(etypeid) + "','" + SafeSql(name) + "','" + SafeSql(date) + "','" + SafeSql(date) + "','','0','0','0','0','0','0','0','" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'); ");

            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(SqlStr.ToString());
        }

        /// <summary>
        /// 更新高级拜访计划
        /// </summary>
        public override int UpdateSeniorCallPlanning(string billid, string etypeid, string date, string name, string DBName)
        {
            StringBuilder SqlStr = new StringBuilder();
            // Uses the same column mapping as NewSeniorCallPlanning, name to etypename and date to
            // both billdate and enddate, and changes every plan row with the given billid.
            SqlStr.Append("update Belrator_EmBaiCusPlan set etypeid='" + SafeSql(etypeid) + "',etypename='" + SafeSql(name) + "',billdate='" + SafeSql(date) + "',enddate='" + SafeSql(date) + "' where billid='" + SafeSql(billid) + "' ;");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(SqlStr.ToString());
        }

        /// <summary>
        /// 依客表 CustomerID 查询客户的信息
        /// </summary>
        public override DataTable SelectCustomersByCusId(string billid, string customerid, string DBName)
        {
            StringBuilder SqlStr = new StringBuilder();
            // Reads the plan's detail rows from Belrator_EmBaiCusPlan_list, the table
            // DelCallPlanning also clears by billid; a customer listed more than once in the bill
            // yields more than one row.
            SqlStr.Append("select * from Belrator_EmBaiCusPlan_list where billid='" + SafeSql(billid) + "' and customerid='" + SafeSql(customerid) + "'");
            return SQLDBManger.getDbHelper(DBName).Query(SqlStr.ToString()).Tables[0];
        }

        #endregion

        #region 客户忠诚度标签管理

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public override DataTable GetTableBtypeLode(int page, int pagesize, ref int count, string DBName)
        {
            return new DataTable();
        }

        /// <summary>
        /// 查询名称是否重复
        /// </summary>
        /// <param name="lodeName"></param>
        /// <param name="type"></param>
        /// <param name="etypeid"></param>
        /// <returns></returns>
        public override int ifExistLodeName(string lodeName, string type, string etypeid, string DBName)
        {
            return 0;
        }

        /// <summary>
        /// 插入新标签数据
        /// </summary>
        /// <param name="lodeusercode"></param>
        /// <param name="lodename"></param>
        /// <param name="etypeid"></param>
        /// <param name="lodecomment"></param>
        /// <returns></returns>
        public override int NewBtypeLode(string lodeusercode, string lodename, string etypeid, string lodecomment, string DBName)
        {
            return 0;
        }

        /// <summary>
        /// 删除客户标签
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public override int DeleteBtypeLode(string num, string DBName)
        {
            return 0;
        }

        /// <summary>
        /// 更新标签信息
        /// </summary>
        /// <param name="lodeusercode"></param>
        /// <param name="lodename"></param>
        /// <param name="etypeid"></param>
        /// <param name="lodecomment"></param>
        /// <param name="num"></param>
        /// <returns></returns>
        public override int UpdateBtypeLode(string lodeusercode, string lodename, string etypeid, string lodecomment, string num, string DBName)
        {
            return 0;
        }

        /// <summary>
        /// 获取权限管理
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetBelratorUserRight(int page, int pagesize, ref int count, string loginid, string DBName)
        {
                // The visible users are the LoginIDs listed as RightID for loginid in
                // Belrator_UserRight, plus loginid itself, which the UNION ALL branch adds. The
                // set is limited to active, undeleted, non-empty logins.
                string sqlstrcount = string.Format(@"select COUNT(u.LoginID) 
                                from Belrator_User u,
                                (SELECT RightID FROM Belrator_UserRight WHERE LoginID='{0}'
                                UNION ALL
                                SELECT '{0}' AS RightID) Tb
                                WHERE u.LoginID=Tb.RightID
                                And u.IsStop='0' and u.Deleted='0'  and u.LoginID!='' ", SafeSql(loginid));
                // The direct (int) cast needs GetFirstCell to hand back a boxed int, which SQL
                // Server's COUNT gives. count is written before the page query runs, so it is set
                // even when the page comes back empty.
                count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlstrcount);
                StringBuilder str = new StringBuilder();
                // The page query runs on the same user set, with both levels ordered by LoginID.
                // The NOT IN subquery skips the first page rows, so page 20 with pagesize 10
                // returns the 21st to 30th LoginIDs. LOGINID is aliased as both ETYPEID and
                // USERCODE, and LOGINNAME as FULLNAME.
                str.Append(" select TOP " + pagesize + "   U.LOGINID ETYPEID, U.LOGINID USERCODE, U.LOGINNAME FULLNAME, ");
                str.Append(" U.TYPEID_, U.ETYPEID_, U.EFULLNAME, U.ISSTOP, U.DELETED  ");
                str.Append(" from Belrator_User u, ");
                str.Append(" (SELECT RightID FROM Belrator_UserRight WHERE LoginID='" + SafeSql(loginid) + "' UNION ALL SELECT '" + SafeSql(loginid) + "' AS RightID) Tb ");
                str.Append(" WHERE u.LoginID=Tb.RightID And u.IsStop='0' and u.Deleted='0'  and u.LoginID!='' ");
                str.Append(" AND  u.LoginID NOT IN (select TOP " + page + "   U.LOGINID from Belrator_User u, ");
                str.Append(" (SELECT RightID FROM Belrator_UserRight WHERE LoginID='" + SafeSql(loginid) + "' UNION ALL SELECT '" + SafeSql(loginid) + "' AS RightID) Tb ");
                str.Append(" WHERE u.LoginID=Tb.RightID And u.IsStop='0' and u.Deleted='0'  and u.LoginID!='' ");
                str.Append(" ORDER BY u.LoginID) ");
                str.Append(" ORDER BY u.LoginID; ");
                return SQLDBManger.getDbHelper(DBName).Query(str.ToString()).Tables[0];
        }

        /// <summary>
        ///获取标签和业务员绑定
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetTableBtypeLodeBysale(int page, int pagesize, ref int count, string strWhere, string DBName)
        {
            return new DataTable();
        }

        /// <summary>
        /// 根据标签返回相应的客户
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetCustomeresByLode(string strWhere, string DBName)
        {
                StringBuilder strSql = new StringBuilder();
                // strWhere is appended as raw SQL after WHERE 1 = 1, so the caller supplies
                // complete clauses that begin with AND and does its own quoting. Because
                // BTYPE.DELETED = '0' sits in the LEFT JOIN condition, a label row that points at
                // a deleted customer still appears, with its customer columns null.
                strSql.Append(string.Format(@"SELECT L.FULLNAME LODENAME,LODE.SORT,LODE.LODEID,LODE.NUM,BTYPE.TYPEID  TYPEID_,BTYPE.USERCODE USERCODE,BTYPE.FULLNAME FULLNAME,BTYPE.ADDRESS,
                                    AREA.FULLNAME AREA, BTYPE.PERSON FROM BELRATOR_BTYPECUSLODE LODE LEFT
                                    JOIN BTYPE ON BTYPE.TYPEID = LODE.BTYPEID  AND BTYPE.DELETED = '0' LEFT JOIN AREA ON  BTYPE.AREA = AREA.REC LEFT JOIN Belrator_BtypeLode L ON LODE.Lodeid = L.Num
                                    WHERE 1 = 1 {0}", strWhere));

                return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 客户标签上下移动
        /// </summary>
        /// <param name="lodeid">客户标签id</param>
        /// <param name="sort">排序号</param>
        /// <param name="num">标识</param>
        /// <param name="operation">操作</param>
        /// <returns></returns>
        public override int UpOrDownCustomersByLode(string lodeid, string sort, string num, string operation, string DBName)
        {
                StringBuilder strSql = new StringBuilder();
                // lodeid goes in as quoted text, while sort and num go in unquoted, so SafeNumber
                // first reduces them to integer text; anything that does not parse as a long
                // becomes 0.
                lodeid = SafeSql(lodeid);
                sort = SafeNumber(sort);
                num = SafeNumber(num);
                // Only the exact text 'up' moves a row up; any other operation value, null
                // included, takes the downward branch.
                if (operation == "up")
                {
                    // Two statements swap the row with its nearest neighbour inside the same
                    // Lodeid. The first gives row num the largest Sort below the current one, or
                    // keeps sort when there is none. The second gives the old sort to the row
                    // holding that largest value, and NUM<> num keeps it off the row just moved.
                    // Example: with A=1, B=3, C=5, moving B up sets B to 1, then A to 3. At the
                    // top, the subquery is NULL and nothing changes.
                    strSql.Append("UPDATE Belrator_BtypeCusLode SET Sort=ISNULL((SELECT MAX(SORT) FROM Belrator_BtypeCusLode WHERE Sort<" + sort + " AND Lodeid='" + lodeid + "')," + sort + ") WHERE Lodeid='" + lodeid + "' AND Num=" + num + ";UPDATE Belrator_BtypeCusLode SET Sort = " + sort + " WHERE Sort = (SELECT MAX(SORT) FROM Belrator_BtypeCusLode WHERE Sort < " + sort + " AND Lodeid = '" + lodeid + "')  AND NUM<> " + num + " AND Lodeid = '" + lodeid + "'");
                }
                else
                {
                    // Mirrors the upward case, using MIN over the larger Sort values: moving B
                    // down in A=1, B=3, C=5 sets B to 5, then C to 3. At the bottom, both
                    // statements leave the rows unchanged. If two other rows share the
                    // neighbouring Sort, both receive the old sort.
                    strSql.Append("UPDATE Belrator_BtypeCusLode SET Sort=ISNULL((SELECT MIN(SORT) FROM Belrator_BtypeCusLode WHERE Sort>" + sort + " AND Lodeid='" + lodeid + "')," + sort + ") WHERE Lodeid='" + lodeid + "' AND Num = " + num + ";UPDATE Belrator_BtypeCusLode SET Sort = " + sort + " WHERE Sort = (SELECT MIN(SORT) FROM Belrator_BtypeCusLode WHERE Sort > " + sort + " AND Lodeid = '" + lodeid + "')  AND NUM<> " + num + " AND Lodeid = '" + lodeid + "'");
                }
                // Both statements go to ExcueNoQuery as one batch, so they run in the order
                // written.
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        /// <summary>
        /// 根据客户和操作员查询
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override int GetOneAreaSelectByLode(string strWhere, string loginid, string BtypeLode, string DBName)
        {
            return 0;
        }

        /// <summary>
        /// 根据客户和操作员查询
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override int GetAreaSelectoneByLode(string strWhere, string loginid, string BtypeLode, string DBName)
        {
            return 0;
        }

        /// <summary>
        /// 删除客户标签里的客户
        /// </summary>
        /// <param name="num"></param>
        /// <param name="lodeid"></param>
        /// <returns></returns>
        public override int DelCusLode(string num, string lodeid, string DBName)
        {
            return 0;
        }
        #endregion

        #region 客户拜访统计

        /// <summary>
        /// 客户拜访统计明细
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <param name="state"></param>
        /// <param name="billid"></param>
        /// <param name="billdate"></param>
        /// <param name="enddate"></param>
        /// <returns></returns>
        public override DataTable GetVisitDetailList(int page, int pagesize, ref int count, string state, string billid, string billdate, string enddate, string DBName)
        {
            return new DataTable();
        }
        #endregion 

        #region 高拜访计划管理

        /// <summary>
        /// 保存高级拜访计划
        /// </summary>
        /// <param name="billid">单据编号</param>
        /// <param name="strdate">开始时间</param>
        /// <param name="enddate">结束时间</param>
        /// <param name="etypeid">员工ID</param>
        /// <returns></returns>
        public override int SaveCallPlanning(string billid, string strdate, string enddate, string etypeid, string LoginId, string DBName)
        {
            return 0;
        }

        /// <summary>
        /// 权限操作更新
        /// </summary>
        /// <param name="loginid"></param>
        /// <returns></returns>
        public override int UpdateJurisdiction(string loginid, string sqlstr, string DBName)
        {
            return 0;
        }

        /// <summary>
        /// 删除权限
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public override int DelJurisdiction(string num, string rightid, string DBName)
        {
            return 0;
        }

        /// <summary>
        /// 获取所有高级拜访计划单
        /// </summary>
        public override DataTable GetAllCallPlanningList(string DBName)
        {
                StringBuilder strSql = new StringBuilder();
                // There is no filter or ORDER BY, so every plan header row is returned, including
                // deleted and stopped ones.
                strSql.Append("SELECT * FROM BELRATOR_EMBAICUSPLAN");
                return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 删除高级拜访计划
        /// </summary>
        /// <param name="billid"></param>
        /// <returns></returns>
        public override int DelCallPlanning(string billid, string DBName)
        {
                StringBuilder strSql = new StringBuilder();
                // Header and detail rows are removed in one batch, header first; the returned
                // count is what ExcueNoQuery reports for the whole batch.
                strSql.Append("DELETE FROM Belrator_EmBaiCusPlan WHERE BILLID = '" + SafeSql(billid) + "';");
                strSql.Append("DELETE FROM Belrator_EmBaiCusPlan_list WHERE BILLID = '" + SafeSql(billid) + "';");
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        /// <summary>
        /// 获取高级拜访计划明细单
        /// </summary>
        /// <returns></returns>
        public override DataTable GetCallPlanningDetailList(int page, int pagesize, ref int count, string loginid, string date, string DBName)
        {
            return new DataTable();
        }

        /// <summary>
        /// 删除拜访客户
        /// </summary>
        /// <param name="billid"></param>
        /// <param name="customerid"></param>
        /// <returns></returns>
        public override int DelCallPlanningCustomer(string billid, string customerid, string num, string DBName)
        {
            return 0;
        }

        /// <summary>
        /// 单据中的客户上下移动
        /// </summary>
        /// <param name="billid">单据</param>
        /// <param name="sort">当前行的排序号</param>
        /// <param name="operation">操作</param>
        /// <returns></returns>
        public override int UpOrDown(string billid, int sort, string customerid, string newcustomerid, string operation, string DBName)
        {
            return 0;
        }

        /// <summary>
        /// 新高级拜访计划中小计
        /// </summary>
        public override int SaveCustomerLine(string sql, string DBName)
        {
            return 0;
        }
        #endregion

        #region 陪访计划管理
        /// <summary>
        /// 获取新ID
        /// </summary>
        /// <returns></returns>
        public override string GenerateId()
        {
            // Multiplies (byte + 1) over the 16 bytes of a new Guid, so each factor is 1 to 256; a
            // byte of 0 contributes 1 and a byte of 1 contributes 2. The product can exceed the
            // range of long, and in the default unchecked context it wraps instead of throwing.
            long i = 1;
            foreach (byte b in Guid.NewGuid().ToByteArray())
            {
                i *= ((int)b + 1);
            }
            // Subtracting DateTime.Now.Ticks mixes in the clock, and {0:x} writes the long in
            // lower-case hex. A negative result is written as its 64-bit two's complement, so a
            // difference of -1 becomes ffffffffffffffff and the id is at most 16 hex digits.
            return string.Format("{0:x}", i - DateTime.Now.Ticks);
        }
        #endregion 

        #region 陪访简易拜访计划
        /// <summary>
        /// 删除简易高级拜访计划
        /// </summary>
        /// <param name="billid"></param>
        /// <returns></returns>
        public override int DelSimpleCallPlanning(string billid, string DBName)
        {
            return 0;
        }

        /// <summary>
        /// 删除拜访客户
        /// </summary>
        /// <param name="billid"></param>
        /// <param name="customerid"></param>
        /// <returns></returns>
        public override int DelNewSimpleCallPlanning(string billid, string customerid, string num, string DBName)
        {
            return 0;
        }

        /// <summary>
        /// 删除保存之前保存的计划
        /// </summary>
        /// <param name="count"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int DelNoSaveSimpleCallPlanning(string count, string issave, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            // count is spliced in after TOP, so it is normalized to integer text first;
            // non-numeric input becomes 0, and TOP 0 deletes nothing.
            count = SafeNumber(count);
            // With issave 'no', the count plans with the highest NUM are deleted; any other value
            // spares the single highest NUM. Example: with NUM 1 to 10 and count 3, 'no' deletes
            // 8, 9 and 10, and anything else deletes 7, 8 and 9.
            if (issave == "no")
            {
                sb.Append("DELETE FROM Belrator_EmBaiCusPlan WHERE NUM IN (SELECT TOP " + count + " NUM FROM  Belrator_EmBaiCusPlan  ORDER BY NUM DESC )");
            }
            else
            {
                sb.Append("DELETE FROM Belrator_EmBaiCusPlan WHERE NUM IN (SELECT TOP " + count + " NUM FROM  Belrator_EmBaiCusPlan where num not in(select  max(NUM) FROM  Belrator_EmBaiCusPlan) ORDER BY NUM DESC)");
            }
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sb.ToString());
        }

        /// <summary>
        /// 获取已选中的客户
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetSimpleCustomeres(string customerid, string DBName)
        {
            
                // customerid is a ';'-separated list of 'typeid,flag' pairs. A null or empty value
                // starts the condition with ' 1=1 or', so that once the trailing 'or' is cut,
                // every leaf customer is returned.
                string[] strList = new string[0];
                string whereStr = string.Empty;
                if (!string.IsNullOrEmpty(customerid))
                {
                    strList = customerid.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                }
                else
                {
                    whereStr = " 1=1 or";
                }
                StringBuilder strSql = new StringBuilder();
                // 权限处理 
                for (int i = 0; i < strList.Length; i++)
                {
                    // Each pair needs a comma; an entry without one makes cusType[1] throw
                    // IndexOutOfRangeException. Flag '0' matches typeid as a prefix. Any other
                    // flag matches typeid followed by '0', except that '00000' is matched with the
                    // pattern '0000%'.
                    string[] cusType = strList[i].Split(',');
                    if (cusType[1] == "0")
                    {//客户所有终端
                        whereStr += " c.typeid like '" + SafeSql(cusType[0]) + "%' or";
                    }
                    else
                    {
                        if (cusType[0] == "00000")
                        {
                            whereStr += " c.typeid like '0000%' or";
                        }
                        else
                        {
                            whereStr += " c.typeid like '" + SafeSql(cusType[0]) + "0%' or";
                        }
                    }
                }
                // Every clause ends in ' or', so dropping the last two characters closes the list:
                // '00001,0;00002,1' gives c.typeid like '00001%' or c.typeid like '000020%'. If
                // customerid holds only separators, no clause is built, Remove gets a negative
                // index and throws ArgumentOutOfRangeException.
                whereStr = whereStr.Remove(whereStr.Length - 2, 2);

                // Only rows with sonnum=0 are returned. The left joins to the union type, set type
                // and latitude tables add no columns, so a customer linked to several union types
                // can come back more than once.
                strSql.Append(" select c.usercode  usercode,c.typeid btypeid,c.fullname bfullname,c.telandaddress address,c.Area  from btype c left join AreaType on " +
                               " c.AreaTypeID=AreaType.typeId left join  Belrator_CustomerUnionType ct on ct.BTypeid=c.typeid left join " +
                               " Belrator_CustomerSetType typee on typee.TypeId_=ct.TypeID left join Belrator_Latitude la on la.Btypeid=c.typeid " +
                                "  where c.sonnum=0 and (" + whereStr + ")");
                return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        #endregion 

        #region 系统设置
        #region EPAD
        /// <summary>
        /// 获取操作员配置控制参数
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetDealersSysdata( string DBName)
        {
            return new DataTable();
        }

        /// <summary>
        /// 保存操作员配置控制参数
        /// </summary>
        /// <param name="DefaultStock"></param>
        /// <param name="UsePriceTrack"></param>
        /// <param name="IfNewDataUpdate"></param>
        /// <param name="DefaultPriceWay"></param>
        /// <param name="Defaultpriceset"></param>
        /// <param name="UserPower"></param>
        /// <param name="StockStandards"></param>
        /// <param name="IsDefaultPrice"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool SaveUserConfiguration(string DefaultStock, string UsePriceTrack, string IfNewDataUpdate, string DefaultPriceWay, string Defaultpriceset, string UserPower, string StockStandards, string IsDefaultPrice, string DBName)
        {
            return false;
        }

        public override string GetVarName(System.Linq.Expressions.Expression<Func<string, string>> exp)
        {
            // Returns the name of the member the lambda body reads, so x => someField gives
            // "someField"; a body that is not a MemberExpression throws InvalidCastException.
            return ((System.Linq.Expressions.MemberExpression)(exp.Body)).Member.Name;
        }

        /// <summary>
        /// 更上传的图片路径
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public override bool UpdateMainImage(string DBName, string path)
        {
            // Writes path into TypeValues of the UploadMainImage setting row. It returns true only
            // when at least one row was changed, so a database without that row yields false.
            string sqlstr = "UPDATE Belrator_DealersSysdata SET TypeValues='" + SafeSql(path) + "' WHERE TypeName='UploadMainImage'";
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlstr) > 0;
        }

        /// <summary>
        /// 保存上传LOGO路径
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public override bool UpdateMainLog(string DBName, string path)
        {
            // Follows the same pattern as UpdateMainImage for the UploadMainLog row, which
            // DelUplodaLogoImg clears again.
            string sqlstr = "UPDATE Belrator_DealersSysdata SET TypeValues='" + SafeSql(path) + "' WHERE TypeName='UploadMainLog'";
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlstr) > 0;
        }

        /// <summary>
        /// 查询EPAD图片路径
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable seleceMainImage(string DBName)
        {
            // Reads the three image file-name columns that LoadMainImage fills.
            string sql = "select Feld1,Feld2,Feld3 from Belrator_DealersSysdata  WHERE TypeName='UploadMainImage'";
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 保存EPAD图片路径
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="intfile"></param>
        /// <returns></returns>
        public override bool LoadMainImage(string DBName, int intfile)
        {
            string sql = string.Empty;
            // intfile 1 to 3 fills that many of Feld1 to Feld3 with DBName, the slot number and
            // '.jpg', and empties the rest. The + 1 joins as text, so DBName 'abc' with intfile 2
            // gives 'abc1.jpg', 'abc2.jpg' and ''. DBName serves both as the file prefix and to
            // pick the connection.
            if (intfile == 1)
            {
                sql = "update Belrator_DealersSysdata set Feld1='" + SafeSql(DBName) + 1 + ".jpg',Feld2='',Feld3='' WHERE TypeName='UploadMainImage'";
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
            }
            else if (intfile == 2)
            {
                sql = "update Belrator_DealersSysdata set Feld1='" + SafeSql(DBName) + 1 + ".jpg',Feld2='" + SafeSql(DBName) + 2 + ".jpg',Feld3='' WHERE TypeName='UploadMainImage'";
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
            }
            else if (intfile == 3)
            {
                sql = "update Belrator_DealersSysdata set Feld1='" + SafeSql(DBName) + 1 + ".jpg',Feld2='" + SafeSql(DBName) + 2 + ".jpg',Feld3='" + SafeSql(DBName) + 3 + ".jpg' WHERE TypeName='UploadMainImage'";
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
            }
            else if (intfile == 0)
            {
                // 0 clears all three columns; any other intfile returns false without touching the
                // database.
                sql = "update Belrator_DealersSysdata set Feld1='',Feld2='',Feld3='' WHERE TypeName='UploadMainImage'";
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
            }
            return false;
        }

        /// <summary>
        /// 删除上传LOGO路径
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool DelUplodaLogoImg(string DBName)
        {
            // Empties TypeValues of the UploadMainLog row and returns false when no row was
            // changed.
            string sqlstr = "UPDATE Belrator_DealersSysdata SET TypeValues='' WHERE TypeName='UploadMainLog'";
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlstr) > 0;
        }

        #endregion
        #endregion 
        #region 商品管理11

        public override DataTable GetPtypeList(string aSel, string aCondition, string parid, string DBName)
        {
                // A non-empty parid limits the list to that parent's children; null or empty falls
                // back to '00000'.
                string strWhere = string.Empty;
                if (!string.IsNullOrEmpty(parid))
                {
                    if (parid.Length != 0)
                    {
                        strWhere = " and parid='" + SafeSql(parid) + "' ";
                    }
                }
                else
                {
                    strWhere = " and parid='00000' ";
                }
                // A search replaces the parent filter rather than adding to it, so it spans the
                // whole PType table and keeps only leaf rows (Sonnum '0'). aSel '0' searches
                // UserCode, '1' searches FullName and '2' searches namepy. Any other aSel, or an
                // empty aCondition, keeps the parent filter.
                if (!string.IsNullOrEmpty(aSel) && !string.IsNullOrEmpty(aCondition))
                {
                    if (aSel == "0")
                    {
                        strWhere = " and  UserCode like '%" + SafeSql(aCondition.Trim()) + "%' and  Sonnum ='0' ";
                    }
                    else if (aSel == "1")
                    {
                        strWhere = " and FullName like '%" + SafeSql(aCondition.Trim()) + "%' and  Sonnum ='0'  ";
                    }
                    else if (aSel == "2")
                    {
                        strWhere = " and namepy like '%" + SafeSql(aCondition.Trim()) + "%'  and  Sonnum ='0' ";
                    }
                }
                // Rows are sorted by typeid, so repeated calls list them in the same order.
                string sql = "SELECT  typeId, ParId, Sonnum, Soncount, UserCode, FullName,Standard, Type  FROM PType  where 1=1" + strWhere + " order by typeid asc;";
                return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }
        #endregion

        #region 库房管理
        public override DataTable GetStore(string selType, string nameORcode, int pagesize, int page, string parid, string DBName)
        {
                // Applies the same parent-or-search rule as GetPtypeList to the k-prefixed Stock
                // columns. selType '1' searches kUserCode and any other value searches kFullName;
                // a search drops the parent filter and keeps only ksonnum '0' rows.
                string strWhere = "";
                if (string.IsNullOrEmpty(parid))
                {
                    strWhere = " and  parid ='00000'";
                }
                else
                {
                    strWhere = " and  parid ='" + SafeSql(parid) + "'";
                }
                if (!string.IsNullOrEmpty(nameORcode))
                {
                    if (selType == "1")
                    {
                        strWhere = string.Format("  and kUserCode like '%{0}%'  and ksonnum='0'", SafeSql(nameORcode));
                    }
                    else
                    {
                        strWhere = string.Format("  and kFullName like '%{0}%'  and ksonnum='0'", SafeSql(nameORcode));
                    }
                }
                // {0} is repeated in the NOT IN subquery so both levels see the same rows, and
                // both sort by ktypeId. page rows are skipped and pagesize rows returned, so
                // pagesize 10 and page 30 give the 31st to 40th matches. Only rows with deleted
                // '0' are listed.
                string strList = string.Format(@"select top {1} ktypeId typeId,parid,soncount,ksonnum sonnum,kFullName FullName,kUserCode UserCode 
                                                        from Stock 
                                            where deleted='0' {0} and  ktypeid NOT IN 
                                            (
	                                            select top {2} ktypeid
		                                            from Stock 
	                                            where deleted='0' {0}  order by ktypeId 
                                            )order by ktypeId", strWhere, pagesize, page);

                return SQLDBManger.getDbHelper(DBName).Query(strList).Tables[0];
        }
        /// <summary>
        /// 查询总数
        /// </summary>
        /// <returns></returns>
        public override int GetStoreCount(string selType, string nameORcode, string parid, string DBName)
        {
                // Builds the total for GetStore with the same branch choices: parid or '00000',
                // or, for a non-empty nameORcode, a usercode or fullname search on leaves. The
                // count also requires deleted '0'.
                string strWhere = "";
                string tmp = "";
                if (string.IsNullOrEmpty(parid))
                {
                    tmp = " and  parid ='00000'";
                }
                else
                {
                    tmp = " and  parid ='" + SafeSql(parid) + "'";
                }
                if (!string.IsNullOrEmpty(nameORcode))
                {
                    if (selType == "1")
                    {
                        tmp = " and  usercode like '%" + SafeSql(nameORcode) + "%' and sonnum='0'";
                    }
                    else
                    {
                        tmp = " and  fullname like '%" + SafeSql(nameORcode) + "%' and sonnum='0'";
                    }
                }
                strWhere += "select count(*)  from Stock   where 1=1 and deleted='0'" + tmp + " ";
                return Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(strWhere));
        }

        /// <summary>
        /// 查询返回列表
        /// </summary>
        /// <param name="parid"></param>
        /// <returns></returns>
        public override DataTable GetStoreBack(int pagesize, int page, string parid, string DBName)
        {
                // Lists the siblings of the Stock row whose ktypeid is parid, skipping page rows
                // through the NOT IN subquery and returning up to pagesize rows.
                string strlist = string.Format(@"select top {0} ktypeId typeId,parid,soncount,ksonnum sonnum,kFullName FullName,kUserCode UserCode 
	                                        from Stock  
                                        where parid in (select parid from Stock  where ktypeid='{2}') AND ktypeId NOT IN 
                                                (
                                                    select top {1} ktypeId
	                                                    from Stock  
                                                    where parid in (select parid from Stock  where ktypeid='{2}')
                                                )", pagesize, page, SafeSql(parid));

                return SQLDBManger.getDbHelper(DBName).Query(strlist).Tables[0];
        }

        /// <summary>
        /// 查询总数
        /// </summary>
        /// <param name="parid"></param>
        /// <returns></returns>
        public override int GetStoreCountBack(string parid, string DBName)
        {
                string strWhere = "";
                // Counts the Stock rows that share the parent of the row whose typeid equals
                // parid.
                strWhere += "select count(*)  from Stock  where parid in (select parid from Stock  where typeid='" + SafeSql(parid) + "') ";
                return Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(strWhere));
        }
        #endregion

        #region 组织结构管理
        public override DataTable GetBranch(string selType, string nameORcode, int pagesize, int page, string parid, string DBName)
        {
                // Applies the same parent-or-search rule as GetStore to the stype columns
                // UserCode, FullName and sonnum.
                string strWhere = "";
                if (string.IsNullOrEmpty(parid))
                {
                    strWhere = " and  parid ='00000'";
                }
                else
                {
                    strWhere = " and  parid ='" + SafeSql(parid) + "'";
                }
                if (!string.IsNullOrEmpty(nameORcode))
                {
                    if (selType == "1")
                    {
                        strWhere = string.Format("  and UserCode like '%{0}%'  and sonnum='0'", SafeSql(nameORcode));
                    }
                    else
                    {
                        strWhere = string.Format("  and FullName like '%{0}%'  and sonnum='0'", SafeSql(nameORcode));
                    }
                }
                // ROW_NUMBER over typeId numbers the matching undeleted rows from 1, and BETWEEN
                // keeps page+1 to page+pagesize, so page 20 with pagesize 10 keeps NID 21 to 30.
                // Numbering follows typeId, while the returned rows are sorted by parid.
                string strList = @"select * from 
                                    (select ROW_NUMBER()over(order by typeId) NID,typeId,parid,
                                     soncount,sonnum,FullName,UserCode from stype
                                     where deleted='0' " + strWhere + " ) t where NID between " + (page + 1) +
                                    " and " + (page + pagesize) + "order by parid ";

                return SQLDBManger.getDbHelper(DBName).Query(strList).Tables[0];
        }
        /// <summary>
        /// 查询总数
        /// </summary>
        /// <returns></returns>
        public override int GetBranchCount(string selType, string nameORcode, string parid, string DBName)
        {
                // Builds the total for GetBranch with the same parent and search choices and the
                // deleted '0' condition.
                string strWhere = "";
                string tmp = "";
                if (string.IsNullOrEmpty(parid))
                {
                    tmp = " and  parid ='00000'";
                }
                else
                {
                    tmp = " and  parid ='" + SafeSql(parid) + "'";
                }
                if (!string.IsNullOrEmpty(nameORcode))
                {
                    if (selType == "1")
                    {
                        tmp = " and  usercode like '%" + SafeSql(nameORcode) + "%' and sonnum='0'";
                    }
                    else
                    {
                        tmp = " and  fullname like '%" + SafeSql(nameORcode) + "%' and sonnum='0'";
                    }
                }
                strWhere += "select count(*)  from stype   where 1=1 and deleted='0'" + tmp + " ";
                return Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(strWhere));
        }

        /// <summary>
        /// 查询返回
        /// </summary>
        /// <param name="parid"></param>
        /// <returns></returns>
        public override DataTable GetBranchBack(int pagesize, int page, string parid, string DBName)
        {
                // Lists the siblings of the stype row whose typeid is parid, numbered by typeId
                // and cut to NID page+1 through page+pagesize as in GetBranch.
                string strlist = "select * from ( select ROW_NUMBER()over(order by typeId) NID,typeId,parid,soncount,sonnum,FullName,UserCode from stype " +
                                 " where parid in (select parid from stype  where typeid='" + SafeSql(parid) + "') ) t where  t.NID between " + (page + 1) + " and " + (page + pagesize) + " order by parid";

                return SQLDBManger.getDbHelper(DBName).Query(strlist).Tables[0];
        }

        /// <summary>
        /// 查询总数
        /// </summary>
        /// <param name="parid"></param>
        /// <returns></returns>
        public override int GetBranchCountBack(string parid, string DBName)
        {
                string strWhere = "";
                // Counts the stype rows that share the parent of the row whose typeid is parid;
                // like GetBranchBack, it does not test deleted.
                strWhere += "select count(*)  from stype  where parid in (select parid from stype  where typeid='" + SafeSql(parid) + "') ";
                return Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(strWhere));
        }
        #endregion

        #region 操作员管理
        public override DataTable GetEmployeeList(string aSel, string aCondition, string parid, string DBName)
        {
                // The parent filter works as in GetPtypeList: the given parid, or '00000' when
                // parid is null or empty.
                string strWhere = string.Empty;
                if (!string.IsNullOrEmpty(parid))
                {
                    if (parid.Length != 0)
                    {
                        strWhere = " and parid='" + SafeSql(parid) + "' ";
                    }
                }
                else
                {
                    strWhere = " and parid='00000' ";
                }

                // aSel '0' or '1' with a non-empty aCondition replaces the parent filter with a
                // usercode or fullname search over all employees, and no leaf condition is added.
                // A null aCondition passes the != "" test and becomes the empty pattern '%%'.
                if (aSel == "0" && aCondition != "")
                {
                    strWhere = " and  usercode like '%" + SafeSql(aCondition) + "%' ";
                }
                else if (aSel == "1" && aCondition != "")
                {
                    strWhere = " and  fullname like '%" + SafeSql(aCondition) + "%' ";
                }

                string strList = " select typeId, ParId, Sonnum, Soncount, UserCode, FullName , comment from employee where 1=1  " + strWhere;
                return SQLDBManger.getDbHelper(DBName).Query(strList).Tables[0];
        }
        #endregion

        #region 发起人设置
        public override DataTable GetOriginatorSList(string aSel, string aCondition, string DBName)
        {
                string strWhere = string.Empty;
                // aSel '0' searches USERCODE and '1' searches FULLNAME. Any other value adds no
                // filter, so every login user whose employee row is not deleted is listed.
                if (aSel == "0")
                {
                    strWhere += " AND  USERCODE LIKE '%" + SafeSql(aCondition) + "%' ";
                }
                else if (aSel == "1")
                {
                    strWhere += " AND  FULLNAME LIKE '%" + SafeSql(aCondition) + "%' ";
                }
                // The comma join keeps only employees that have a LOGINUSER row, matched on
                // ETYPEID.
                string strList = " SELECT ETYPEID TYPEID,C.FULLNAME,COMMENT,C.USERCODE FROM LOGINUSER B,EMPLOYEE C   WHERE C.TYPEID=B.ETYPEID AND C.DELETED=0   " + strWhere;
                return SQLDBManger.getDbHelper(DBName).Query(strList).Tables[0];
        }
        #endregion

        #region 用户管理
        /// <summary>
        /// 用户管理
        /// </summary>
        /// <returns></returns>
        public override DataTable GetUserListMore(string aSel, string aCondition, string strWhere, string DBName)
        {
                string strWheres = string.Empty;
                // The same aSel choice, on LoginID or LoginName, is added to the fixed filter of
                // active, undeleted users with a non-empty LoginID.
                if (aSel == "0")
                {
                    strWheres += " and  LoginID like '%" + SafeSql(aCondition) + "%' ";
                }
                else if (aSel == "1")
                {
                    strWheres += " and  LoginName like '%" + SafeSql(aCondition) + "%' ";
                }
                string strList = "  select '0' sonnum,LoginID,LoginID usercode,LoginName fullname,TypeID_,FullName,TypeID_,FullName,IsStop,Deleted from Belrator_User where IsStop='0' and Deleted='0'   and LoginID!=''   " + strWheres;
                // strWhere is appended as raw SQL, so callers pass complete clauses beginning with
                // AND. A null strWhere passes the != "" test, and the ?? then appends nothing.
                if (strWhere != "")
                {
                    strList += strWhere ?? "";
                }
                return SQLDBManger.getDbHelper(DBName).Query(strList).Tables[0];
        }

 

        /// <summary>
        /// 获取缺签统计信息
        /// </summary> 
        public override DataTable GetKaoQianCountList(string month, string employeeid, int pagesize, int page, ref int count, string DBName)
        {
            return new DataTable();
        }

        /// <summary>
        /// 获取考勤周期中的工作日
        /// </summary>
        public override int GetWorkDay(string DBName)
        {
            return 0;
        }

        /// <summary>
        /// 根据考勤中的原始数据的时间字段判断考勤的开始日期和结束日期
        /// </summary>
        public override bool ifdate(string weeks, string DBName)
        {
           return true;
        }

        /// <summary>
        /// 根据考勤中的原始数据的时间字段判断考勤的开始日期和结束日期
        /// </summary>
        public override bool ifweeks(string weeks, string DBName)
        {
          return true;
        }

        /// <summary>
        /// 日期转换周
        /// </summary>
        public override string Week(string days)
        {
            // The array is indexed by DayOfWeek, which runs from Sunday = 0 to Saturday = 6, so it
            // starts at 周日 and a Monday gives 1 and 周一. DateTime.Parse uses the current culture
            // and throws FormatException on text it cannot read.
            string[] Weeks = { "周日", "周一", "周二", "周三", "周四", "周五", "周六" };
            return Weeks[Convert.ToInt32(DateTime.Parse(days).DayOfWeek)];
        }

        /// <summary>
        /// 获取考勤周期
        /// </summary>
        /// <returns></returns>
        public override string GetZHOUQI(string DBName)
        {
            return "";
        }
        public override DataTable GetAttendanceList(string starttime, string endtime, string employee, string zt, int pagesize, int page, ref int count, string DBName)
        {
            return new DataTable();
        }
        #endregion

        #region WFA用户数据获取
        public override DataTable GetUserDataTable(string DBName)
        {
            return new DataTable();
        }
        #endregion

        #region SQL 转义
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SafeSql(string value)
        {
            // Doubles every single quote so the value stays inside a '...' literal, so it's
            // becomes it''s. null stays null, and concatenating null yields empty text.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 将数值参数规范为整数文本
        /// </summary>
        private static string SafeNumber(string value)
        {
            // long.TryParse accepts surrounding whitespace and a sign, so ' 12 ' gives '12' and
            // '-3' gives '-3'. null, non-numeric text and values outside the range of long give
            // '0'.
            long number;
            return long.TryParse(value, out number) ? number.ToString() : "0";
        }
        #endregion
    }
}
