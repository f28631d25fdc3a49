/*
 * Builds SQL Server statements as strings from the method arguments, runs them through the helper
 * that SQLDBManger.getDbHelper(DBName) returns, and hands back a DataTable, a count or the number
 * of affected rows. Most string arguments first go through SafeSql and numeric ones through
 * SqlNumber. Arguments named strWhere are spliced in verbatim, so callers pass a SQL fragment that
 * begins with AND. Paged lists treat page as a number of rows to skip. Each fills its ref count
 * with a separate count query, then fetches one slice with either TOP pagesize … NOT IN (TOP page
 * …) or ROW_NUMBER … BETWEEN. The Belrator_BtypeCusLode methods keep Sort running 1..n inside each
 * Lodeid: appends use row count + 1, moves swap a row with its neighbour, and deletes shift every
 * later row down by one.
 */
using System;
using System.Data;
using System.Globalization;
using DBUtility.DBManager;
using System.Text;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 企方方交管第二版
    /// </summary>
    public partial class PELTEZA : BaseWEBEditionName
    {
        #region 指派店铺
        /// <summary>
        /// 根据经销商编号得到下级客户列表
        /// </summary>
        /// <param name="pagesize">每页显示条数</param>
        /// <param name="page">页数</param>        
        /// <param name="parid">客户上级编号</param>
        /// <param name="DBName">数据库连接</param>
        /// <returns></returns>
        public override DataTable GetBackcustomerSelect(int pagesize,int  page, string parid, string DBName)
        {
            // With an empty parid the value '00000' is used, so the list is built around the row
            // whose typeid is '00000'.
            if (string.IsNullOrEmpty(parid))
            {
                parid = "00000";
            }
            parid = SafeSql(parid);
            // Although the argument is named parid, it is matched against typeid, so the result
            // holds every non-deleted row that shares a parent with that row, the row itself
            // included. page goes straight into the inner TOP, so it counts rows to skip rather
            // than pages. With pagesize 10 and page 20, the outer query returns up to 10 rows
            // whose typeid is not among the first 20 of the same set.
            string sql = string.Format(@" select top {0} btype.typeid TypeID_,address, btype.parid,btype.sonnum,btype.usercode,btype.fullname,area.Fullname Area ,btype.comment comment
	                                            from btype 
	                                            left join area on area.typeid=btype.Area
                                            where    btype.DELETED='0' and btype.parid in (
	                                            select btype.parid from btype 
	                                            where typeid='{2}'
	                                            ) AND btype.typeId NOT iN (
			                                            select top {1} btype.typeid
				                                            from btype 
				                                            left join area on area.typeid=btype.Area
			                                            where  btype.DELETED='0' and btype.parid in (
				                                            select btype.parid from btype 
				                                            where typeid='{2}') )",pagesize, page, parid);
            DataSet ds = SQLDBManger.getDbHelper(DBName).Query(sql);
            return ds.Tables[0];
        }
        /// <summary>
        /// 根据经销商编号得到下级客户数目
        /// </summary>
        /// <param name="parid">客户上级编号</param>
        /// <param name="DBName">数据库连接</param>
        /// <returns></returns>
        public override int GetBackcustomerSelect(string parid, string DBName)
        {
            parid = SafeSql(parid);
            // Counts the rows that share a parent with the row whose typeid is parid, matching the
            // set the paged overload above slices.
            string sql = "select count(*)  from btype  where parid in (select parid from btype  where typeid='" + parid + "') ";
            object num = SQLDBManger.getDbHelper(DBName).GetFirstCell(sql);
            // COUNT(*) always yields a number, so the conversion to int holds; a query that
            // matches nothing gives 0.
            int cnt = Convert.ToInt32(num);            
            return cnt;
        }
        #endregion

        #region 考勤员工签到列表
        /// <summary>
        /// 考勤员工签到列表
        /// </summary>
        /// <param name="loginid">当前登录人</param>
        /// <param name="EtypeId">人员编号</param>
        /// <param name="BtypeId">经销商编号</param>
        /// <param name="BeginTime">开始时间</param>
        /// <param name="EndTime">结束时间</param>
        /// <param name="page">页数</param>
        /// <param name="pagesize">每页显示条数</param>
        /// <param name="count">总条数</param>
        /// <param name="DBName">数据库连接</param>
        /// <returns></returns>
        public override DataTable GetBtypeSignList(string loginid, string EtypeId, string BtypeId, string BeginTime, string EndTime, int page, int pagesize, ref int count, string DBName, string maxAccuracy, string minAccuracy)
        {
            loginid = SafeSql(loginid);
            EtypeId = SafeSql(EtypeId);
            BtypeId = SafeSql(BtypeId);
            BeginTime = SafeSql(BeginTime);
            EndTime = SafeSql(EndTime);
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string whereStr = "";
            string loginRist = "";
            // The employee restriction applies only when loginid is given; with an empty loginid,
            // EtypeId is ignored and signings of all employees pass.
            if (!string.IsNullOrEmpty(loginid))
            {
                if (!string.IsNullOrEmpty(EtypeId))
                {
                    // When EtypeId is the caller's own id, the caller's own signings are kept,
                    // plus any BELRATOR_USERRIGHT grant from loginid whose RIGHTID is that same
                    // id.
                    if (EtypeId == loginid)
                    {
                        loginRist = " AND  RIGHTID='" + EtypeId + "' ";
                        whereStr = "  AND (A.EMPLOYEEID='" + loginid + "'    OR    A.EMPLOYEEID IN (SELECT RIGHTID FROM BELRATOR_USERRIGHT WHERE LOGINID ='" + loginid + "' " + loginRist + ")     )  ";
                    }
                    else
                    {
                        // For another employee, rows pass only if loginid holds a
                        // BELRATOR_USERRIGHT grant whose RIGHTID is EtypeId; without that grant
                        // the result is empty.
                        loginRist = " AND  RIGHTID='" + EtypeId + "' ";
                        whereStr = "  AND  A.EMPLOYEEID IN (SELECT RIGHTID FROM BELRATOR_USERRIGHT WHERE LOGINID ='" + loginid + "' " + loginRist + ")       ";
                    }
                }
                else
                {
                    // loginRist is still empty here, so the subquery returns every RIGHTID granted
                    // to loginid: the caller sees their own signings and those of everyone they
                    // hold rights over.
                    whereStr = "  AND (A.EMPLOYEEID='" + loginid + "'    OR  A.EMPLOYEEID IN (SELECT RIGHTID FROM BELRATOR_USERRIGHT WHERE LOGINID ='" + loginid + "' " + loginRist + ") )      ";
                }
            }
            if (!string.IsNullOrEmpty(BtypeId))
            {
                whereStr += " AND B.TYPEID='" + BtypeId + "'";
            }
            if (!string.IsNullOrEmpty(BeginTime))
            {
                // The bounds are compared as strings against the first ten characters of TIME, so
                // they order correctly only when both sides use the same zero-padded
                // year-month-day layout.
                whereStr += " AND SUBSTRING(A.TIME,1,10) >='" + BeginTime + "'";
            }
            if (!string.IsNullOrEmpty(EndTime))
            {
                whereStr += " AND SUBSTRING(A.TIME,1,10)<='" + EndTime + "'";
            }
            if (!string.IsNullOrEmpty(minAccuracy))
            {
                // The accuracy bounds go through SqlNumber and are appended unquoted, so they are
                // compared as numbers.
                whereStr += " AND A.ACCURACY>=" + SqlNumber(minAccuracy);
            }
            if (!string.IsNullOrEmpty(maxAccuracy))
            {
                whereStr += " AND A.ACCURACY<=" + SqlNumber(maxAccuracy);
            }
            // The first query runs the full filtered set with no paging; its row count becomes the
            // ref count. Its DISTINCT projection carries the signing ADDRESS only, while the paged
            // query below also carries the customer address.
            strSql.Append("  SELECT DISTINCT E.*,D.LOGINNAME ENAME FROM DBO.BELRATOR_USER D,(SELECT  A.EMPLOYEEID,A.BTYPEID,A.QIANTYPE, A.LONGITUDE,A.LATITUDE, ");
            strSql.Append("  C.FULLNAME LNAME,B.FULLNAME BNAME,A.TIME,A.ENDTIME,'' INTIME,'' OUTTIME,A.ADDRESS,A.ACCURACY  FROM DBO.BELRATOR_SIGNING A LEFT JOIN  BTYPE B  ON   ");
            strSql.Append("  A.BTYPEID=B.TYPEID  LEFT JOIN  BELRATOR_BTYPECUSLODE  FF ON  FF.BTYPEID=B.TYPEID   AND A.LODEID=FF.LODEID   LEFT JOIN  ");
            strSql.Append("  BELRATOR_BTYPELODE C ON   FF.LODEID=C.NUM  AND A.LODEID=C.NUM   ");
            strSql.Append(" WHERE 1=1 " + whereStr + " )E ");
            // Only rows with QIANTYPE '1' are kept. The comma join with BELRATOR_USER drops
            // signings whose EMPLOYEEID has no matching LOGINID, and ENAME supplies that user's
            // LOGINNAME.
            strSql.Append("  WHERE D.LOGINID=E.EMPLOYEEID AND   E.QIANTYPE='1' ");


            dt = SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
            // count is the number of distinct rows in the whole set, not in the page returned
            // below.
            count = dt.Rows.Count;


            strSql = new StringBuilder();
            // ROW_NUMBER over TIME numbers the rows across all employees in time order, and the
            // final filter picks a slice of that numbering.
            strSql.Append(" SELECT * FROM (SELECT  ROW_NUMBER()OVER(ORDER BY TIME) NUMID, A.* FROM  (SELECT DISTINCT E.*,");
            strSql.Append(" D.LOGINNAME ENAME FROM DBO.BELRATOR_USER D,(SELECT  A.EMPLOYEEID,A.BTYPEID,A.QIANTYPE, A.LONGITUDE,A.LATITUDE,");
            // The empty INTIME and OUTTIME columns give the DataTable string columns that the loop
            // below fills in. The signing address is renamed BFADDRESS so that ADDRESS can carry
            // the customer's address.
            strSql.Append("  C.FULLNAME LNAME,B.FULLNAME BNAME,A.TIME,A.ENDTIME,'' INTIME,'' OUTTIME,A.ADDRESS BFADDRESS,A.ACCURACY,b.ADDRESS ADDRESS   FROM DBO.BELRATOR_SIGNING A LEFT JOIN  BTYPE B  ON   ");
            strSql.Append(" A.BTYPEID=B.TYPEID  LEFT JOIN  BELRATOR_BTYPECUSLODE  FF ON  FF.BTYPEID=B.TYPEID   AND A.LODEID=FF.LODEID   LEFT JOIN  ");
            strSql.Append("  BELRATOR_BTYPELODE C ON   FF.LODEID=C.NUM  AND A.LODEID=C.NUM  ");
            // page is an offset: with page 0 and pagesize 20 the rows numbered 1 to 20 are
            // returned, and with page 20 the rows numbered 21 to 40.
            strSql.Append("  WHERE 1=1 " + whereStr + ")E  WHERE D.LOGINID=E.EMPLOYEEID AND   E.QIANTYPE='1' )A)T WHERE T.NUMID BETWEEN " + (page + 1) + " AND " + (page + pagesize) + " ");

            dt = SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];


            // Each row is compared only with the next row in this page. The first row of a page
            // therefore never receives an OUTTIME from a row on the previous page.
            for (int n = 0; n < dt.Rows.Count; n++)
            {
                // Rows without an end time keep empty INTIME and OUTTIME, and they never set the
                // next row's OUTTIME.
                if (dt.Rows[n]["ENDTIME"].ToString() != "")
                {
                    TimeSpan ts = Convert.ToDateTime(dt.Rows[n]["ENDTIME"]).Subtract(Convert.ToDateTime(dt.Rows[n]["TIME"]));

                    // INTIME is the stay length in whole minutes with the 分钟 suffix. A TIME of
                    // 09:00:00 and an ENDTIME of 09:47:40 give 47.67 minutes, which is written as
                    // "48分钟".
                    dt.Rows[n]["INTIME"] = double.Parse(ts.TotalMinutes.ToString()).ToString("0") + "分钟";
                    if (n != dt.Rows.Count - 1)
                    {
                        // The gap is recorded only when the next row is the same employee at a
                        // different customer. Two consecutive signings at the same customer leave
                        // OUTTIME empty.
                        if (dt.Rows[n]["EMPLOYEEID"].ToString() == dt.Rows[n + 1]["EMPLOYEEID"].ToString() && dt.Rows[n]["BTYPEID"].ToString() != dt.Rows[n + 1]["BTYPEID"].ToString())
                        {
                            // Both times are reduced to yyyy-MM-dd so that a gap is never measured
                            // across midnight into another day's first visit.
                            if (Convert.ToDateTime(dt.Rows[n]["TIME"].ToString()).ToString("yyyy-MM-dd") == Convert.ToDateTime(dt.Rows[n + 1]["TIME"].ToString()).ToString("yyyy-MM-dd"))
                            {
                                TimeSpan ts1 = Convert.ToDateTime(dt.Rows[n + 1]["TIME"]).Subtract(Convert.ToDateTime(dt.Rows[n]["ENDTIME"]));
                                // OUTTIME goes on the later row: it is the minutes from this row's
                                // ENDTIME to the next row's TIME. A next visit starting at
                                // 10:05:00 after an end at 09:47:40 gives 17.33, written as
                                // "17分钟".
                                dt.Rows[n + 1]["OUTTIME"] =double.Parse(ts1.TotalMinutes.ToString()).ToString("0") + "分钟"; ;
                            }
                        }
                    }
                }
            }

            return dt;
        }
        #endregion

        #region 采集管理
        /// <summary>
        /// 根据条件显示所有的数据
        /// </summary>
        /// <param name="fullname">商品名称</param>
        /// <param name="loginname">采集人名称</param>
        /// <param name="usercode">商品编号</param>
        /// <param name="DBName">数据库连接</param>
        /// <returns>返回数据集</returns>
        public override DataTable GetCollectionInfoList(string fullname, string loginname, string usercode, string DBName)
        {
            fullname = SafeSql(fullname);
            loginname = SafeSql(loginname);
            usercode = SafeSql(usercode);
            string sb = string.Empty;
            // Each filter that is given adds a LIKE condition with wildcards on both sides, so it
            // matches any name or code containing the text; all given filters must hold together.
            if (!string.IsNullOrEmpty(fullname))
            {
                sb += " and b.fullname like '%" + fullname + "%' ";
            }
            if (!string.IsNullOrEmpty(loginname))
            {
                sb += " and c.loginname like '%" + loginname + "%' ";
            }
            if (!string.IsNullOrEmpty(usercode))
            {
                sb += " and b.usercode like '%" + usercode + "%' ";
            }
            StringBuilder qgr = new StringBuilder();
            // The inner joins drop collection rows whose product or collecting user no longer
            // exists.
            qgr.Append(" select  a.Nub,a.Ptypeid_ ptypeid,b.FullName FullName,b.usercode UserCode,c.LoginName from Belrator_PtypeCollection a join ptype b on a.ptypeid_=b.typeid ");
            qgr.Append(" join belrator_user c on a.loginid=c.loginid  where 1=1 " + sb);
            return SQLDBManger.getDbHelper(DBName).Query(qgr.ToString()).Tables[0];
        }
        /// <summary>
        /// 根据ID删除该条数据的采集信息
        /// </summary>
        /// <param name="nub">采集信息序号</param>
        /// <param name="DBName">数据库连接</param>
        /// <returns>成功返回1，失败返回0</returns>
        public override int DeleteCollectionInfo(string nub, string DBName)
        {
            // Returns whatever ExcueNoQuery reports for the delete, so a nub that matches no row
            // comes back as 0.
            string sql = string.Format(" delete from Belrator_PtypeCollection where  nub = '{0}'", SafeSql(nub));
            int count = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
            return count;
        }
        #endregion

        #region 签到报表
        /// <summary>
        /// 签到报表
        /// </summary>
        /// <param name="starttime">开始时间</param>
        /// <param name="endtime">结束时间</param>
        /// <param name="btypeid">客户编号</param>
        /// <param name="ifs">是否为下级</param>
        /// <param name="chk1">是否显示签到为0的</param>
        /// <param name="chk2">是否显示现场图片为0的</param>
        /// <param name="DBName">数据库连接</param>
        /// <returns>返回数据集</returns>
        public override DataTable GetCusSignimageCountList(string starttime, string endtime, string btypeid, string ifs, string chk1, string chk2, string DBName)
        {
            starttime = SafeSql(starttime);
            endtime = SafeSql(endtime);
            btypeid = SafeSql(btypeid);
            DataTable dtn = new DataTable();
            StringBuilder sb = new StringBuilder();
            string stype = "";//签到表查询
            string signSql = "";//签到表账号SQL
            string imageSql = "";//图片表账号SQL
            // ifs "1" lists the direct children of btypeid, or of '00000' when it is empty, and
            // leaves the signing and image queries unfiltered by customer. Any other value narrows
            // the list to the single row btypeid with sonnum '0', and narrows both counts to that
            // id.
            if (ifs == "1")
            {
                if (string.IsNullOrEmpty(btypeid))
                {
                    btypeid = "00000";
                }
                stype = " and (b.parid ='" + btypeid + "' ) and ( b.typeid!='00000')   ";
            }
            else
            {
                if (!string.IsNullOrEmpty(btypeid))
                {
                    stype = " and b.TypeID='" + btypeid + "' and b.sonnum='0' ";
                    signSql = " and BtypeID='" + btypeid + "' ";
                    imageSql = " and u.btypeid='" + btypeid + "' ";
                }
            }
            // startLength sets how many characters of a BtypeID the counts group by: its length +
            // 5. The '00000' root maps to an empty string, so top-level ids are cut to 5
            // characters. Under parent "00001" they are cut to 10, so signings by any descendant
            // such as "0000100002xxxxx" roll up into the child "0000100002".
            string startLength = "";
            if (btypeid == "00000")
            {
                startLength = "";
            }
            else
            {
                startLength = btypeid;
            }
            if (!string.IsNullOrEmpty(starttime))
            {
                signSql = signSql + " and substring(time,1,10)>='" + starttime + "' ";
                imageSql = imageSql + " and SUBSTRING(u.billdate,1,10)>='" + starttime + "' ";
            }
            if (!string.IsNullOrEmpty(endtime))
            {
                signSql = signSql + " and substring(time,1,10)<='" + endtime + "' ";
                imageSql = imageSql + " and SUBSTRING(u.billdate,1,10)<='" + endtime + "'  ";
            }

            string signNumWhereSql = string.Empty;
            // chk1 "a" keeps customers with no signings; any other value drops rows whose
            // SignCount is '0'. chk2 "b" does the same for ImageCount.
            if (chk1 == "a")
            {
                signNumWhereSql += " and 1=1 ";
            }
            else
            {
                signNumWhereSql += " and SignCount!='0' ";
            }
            if (chk2 == "b")
            {
                signNumWhereSql += " and 1=1 ";
            }
            else
            {
                signNumWhereSql += " and ImageCount!='0' ";
            }


            // The isnull calls turn a missing signing or image group into '0', so the SignCount
            // and ImageCount filters also catch customers with no rows at all.
            sb.Append("select * from (  select wc.BtypeId,wc.BName, wc.LoginName,wc.Sonnum,wc.BCode,wc.BLodeId,wc.LName,wc.LCode,isnull( qiandao.signcount,'0') SignCount,isnull( wimage.imagecount,'0') ImageCount,wc.loginid EmployeeID from ( ");
            sb.Append("  SELECT distinct b.typeId BtypeId, b.FullName BName,b.UserCode BCode,c.num BLodeId,c.fullName LName,c.UserCode LCode,MonSignNum,  ");
            sb.Append("  d.LoginId,d.LoginName,b.Sonnum,b.ParId FROM dbo.btype b LEFT JOIN dbo.Belrator_BtypeCusLode bc ON bc.Btypeid=b.typeId   ");
            sb.Append(" left join     Belrator_BtypeLode c   on bc.Lodeid=c.num  ");
            sb.Append("    left join Belrator_user d on bc.loginid=d.LoginId AND c.ETypeId=d.LoginID  WHERE 1=1  " + stype + "  )wc  ");
            sb.Append("  left join( select qian.BtypeID  BtypeID  , sum(qian.obligate) signcount ");
            sb.Append("   from ( ");
            // Signing rows with obligate2 set to '1' are left out of the count. The inner query
            // counts per truncated id and the outer one sums those counts again per the same id.
            sb.Append("   select  COUNT(*) obligate, 0 obligate1,subString(BtypeID,1,len('" + startLength + "')+5) BtypeID  from Belrator_Signing  ");
            sb.Append("  where Belrator_Signing.obligate2!='1'   ");
            sb.Append("   " + signSql);
            sb.Append("   group by  subString(BtypeID,1,len('" + startLength + "')+5)  ");
            sb.Append("  )qian group by  qian.BtypeID   ");
            sb.Append("  )qiandao on  SubString(qiandao.BtypeID,1,len('" + startLength + "')+5)=wc.BtypeId  left JOIN ");
            sb.Append("  (");
            // Images are counted per Belrator_UpLoadImage_list row joined to its bill, so a bill
            // with three list rows adds 3 to ImageCount.
            sb.Append("  select SubString(u.btypeid,1,len('" + startLength + "')+5) btypeid ,count(*) imagecount from Belrator_UpLoadImage u,Belrator_UpLoadImage_list l where  ");
            sb.Append("  u.billid=l.billid " + imageSql);
            sb.Append("    group by SubString(u.btypeid,1,len('" + startLength + "')+5))wimage on wc.BtypeId=SubString(wimage.btypeid,1,len('" + startLength + "')+5)  ) t where 1=1 " + signNumWhereSql);

            return SQLDBManger.getDbHelper(DBName).Query(sb.ToString()).Tables[0];
        }
        #endregion

        #region 高级拜访
        /// <summary>
        /// 新增一条高级拜访
        /// </summary>
        /// <param name="billid">高级拜访billid</param>
        /// <param name="etypeid">负责人</param>
        /// <param name="date">开始日期</param>
        /// <param name="name">负责人的名称</param>
        /// <param name="DBName">数据库连接</param>
        /// <returns></returns>
        public override int NewSeniorCallPlanning(string billid, string etypeid, string date, string name, string DBName)
        {
            billid = SafeSql(billid);
            etypeid = SafeSql(etypeid);
            date = SafeSql(date);
            name = SafeSql(name);
            StringBuilder strSql = new StringBuilder();
            // name and comment are stored empty, the flag columns '0', and xiwamaxtime the local
            // time in a fixed yyyy-MM-dd HH:mm:ss layout.
            strSql.Append("insert into Belrator_EmBaiCusPlan(billid, name, etypeid, etypename, billdate, enddate, comment, deleted, isstop, obgate1, obgate2, obgate3, obgate4, obgate5, xiwamaxtime) ");
            strSql.Append(" values(");
            // The single date is written to both billdate and enddate.
            strSql.Append("'" + billid + "','','" + etypeid + "','" + name + "','" + date + "','" + date + "','','0','0','0','0','0','0','0','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'); ");

            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        /// <summary>
        /// 修改一条高级拜访
        /// </summary>
        /// <param name="billid">高级拜访billid</param>
        /// <param name="etypeid">负责人</param>
        /// <param name="date">开始日期</param>
        /// <param name="name">负责人的名称</param>
        /// <param name="DBName">数据库连接</param>
        /// <returns>成功返回1,失败返回0</returns>
        public override int UpdateSeniorCallPlanning(string billid, string etypeid, string date, string name, string DBName)
        {
            billid = SafeSql(billid);
            etypeid = SafeSql(etypeid);
            date = SafeSql(date);
            name = SafeSql(name);
            StringBuilder strSql = new StringBuilder();
            // Like the insert, this sets billdate and enddate to the same date; every row carrying
            // billid is changed.
            strSql.Append("update Belrator_EmBaiCusPlan set ");
            strSql.Append("etypeid='" + etypeid + "',");
            strSql.Append("etypename='" + name + "',");
            strSql.Append("billdate='" + date + "',");
            strSql.Append("enddate='" + date + "' ");
            strSql.Append("where billid='" + billid + "' ;");

            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        /// <summary>
        /// 查询高级拜访细节中是否已经添加过该客户
        /// </summary>
        /// <param name="billid">高级拜访billid</param>
        /// <param name="customerid">客户编号</param>
        /// <param name="DBName">数据库连接</param>
        /// <returns>数据集</returns>
        public override DataTable SelectCustomersByCusId(string billid, string customerid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Callers can test Rows.Count on the result to see whether the customer is already in
            // the plan before adding it.
            strSql.Append("select * from Belrator_EmBaiCusPlan_list where billid='" + SafeSql(billid) + "' and customerid='" + SafeSql(customerid) + "'");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        #endregion

        #region 经销商分组管理
        /// <summary>
        /// 查询所有客户分组信息
        /// </summary>
        /// <param name="page">页数</param>
        /// <param name="pagesize">每页显示条数</param>
        /// <param name="count">总条数</param>
        /// <param name="DBName">数据库连接</param>
        /// <returns>数据集</returns>
        public override DataTable GetTableBtypeLode(int page, int pagesize, ref int count, string DBName)
        {

            // The WHERE on B.ISSTOP removes groups whose ETYPEID has no matching user, because
            // B.ISSTOP is NULL for them; the count and the page below share this rule.
            string strlog = @"SELECT COUNT(*) FROM BELRATOR_BTYPELODE A LEFT JOIN BELRATOR_USER B ON A.ETYPEID=B.LOGINID WHERE  B.ISSTOP=0";
            // The direct (int) cast unboxes the cell, so it relies on GetFirstCell returning the
            // int that COUNT(*) produces.
            count =(int) SQLDBManger.getDbHelper(DBName).GetFirstCell(strlog);


            StringBuilder strSql = new StringBuilder();
            // page is the number of groups to skip in Num order; with pagesize 15 and page 30 the
            // groups in positions 31 to 45 are returned.
            strSql.Append(string.Format(@"SELECT TOP {0}  A.NUM,A.FULLNAME,A.COMMENT,A.ETYPEID,A.DATE,A.XIWAMAXTIME,B.LOGINID,A.USERCODE,B.LOGINNAME FROM BELRATOR_BTYPELODE A LEFT JOIN BELRATOR_USER B ON A.ETYPEID = B.LOGINID WHERE  B.ISSTOP = 0  AND A.NUM NOT IN(SELECT TOP {1}  A.NUM FROM BELRATOR_BTYPELODE A  LEFT JOIN BELRATOR_USER B ON A.ETYPEID = B.LOGINID WHERE  B.ISSTOP = 0 ORDER BY a.Num) ORDER BY a.Num", pagesize,page));

            DataSet ds = SQLDBManger.getDbHelper(DBName).Query(strSql.ToString());

            return ds.Tables[0];
        }
        /// <summary>
        /// 查询是否已经存在该客户分组名称
        /// </summary>
        /// <param name="lodeName">客户分组名称</param>
        /// <param name="type">0全部查询，1只查询负责人</param>
        /// <param name="etypeid">负责人</param>
        /// <param name="DBName">数据库连接</param>
        /// <returns>返回以存在的数量</returns>
        public override int  ifExistLodeName(string lodeName, string type, string etypeid, string DBName)
        {
            // Counts groups with this exact name under the same person, ignoring rows whose
            // obligate1 is '1'.
            string strSql = " select * from Belrator_BtypeLode where fullname='" + SafeSql(lodeName) + "' and obligate1!='1' and ETypeId='" + SafeSql(etypeid) + "' ";          
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0].Rows.Count;
        }
        /// <summary>
        /// 添加客户分组信息
        /// </summary>
        /// <param name="lodeusercode">编号,没有写Null</param>
        /// <param name="lodename">客户组名</param>
        /// <param name="etypeid">负责人ID</param>
        /// <param name="lodecomment">备注</param>
        /// <param name="DBName">数据库连接</param>
        /// <returns>成功返回1,失败返回0</returns>
        public override int  NewBtypeLode(string lodeusercode, string lodename, string etypeid, string lodecomment, string DBName)
        {
            lodeusercode = SafeSql(lodeusercode);
            lodename = SafeSql(lodename);
            etypeid = SafeSql(etypeid);
            lodecomment = SafeSql(lodecomment);
            StringBuilder strSql = new StringBuilder();
            StringBuilder strcol = new StringBuilder();
            StringBuilder sval = new StringBuilder();
            // A column is left out of the insert only when its value is null after SafeSql. Each
            // value appends a trailing comma, which the Remove calls below strip.
            if (lodeusercode != null)
            {
                strcol.Append("Usercode,");
                sval.Append("'" + lodeusercode + "',");
            }
            if (lodename != null)
            {
                strcol.Append("Fullname,");
                sval.Append("'" + lodename + "',");
            }
            if (lodecomment != null)
            {
                strcol.Append("Comment,");
                sval.Append("'" + lodecomment + "',");
            }
            if (etypeid != null)
            {
                strcol.Append("EtypeId,");
                sval.Append("'" + etypeid + "',");
            }
            strSql.Append("insert into Belrator_BtypeLode(");
            // If every value was null, strcol is empty and Remove(-1) throws
            // ArgumentOutOfRangeException.
            strSql.Append(strcol.ToString().Remove(strcol.Length - 1));
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append(sval.ToString().Remove(sval.Length - 1));
            strSql.Append(");");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        /// <summary>
        /// 删除客户分组信息
        /// </summary>
        /// <param name="num">序列号</param>
        /// <param name="DBName">客户数据库连接</param>
        /// <returns>成功返回1,失败返回0</returns>
        public override int DeleteBtypeLode(string num, string DBName)
        {
            num = SafeSql(num);
            StringBuilder strSql = new StringBuilder();
            // Both statements run as one batch: the group and every Belrator_BtypeCusLode link
            // pointing to it are removed together.
            strSql.Append(" delete from Belrator_BtypeLode where num='" + num + "'; delete from Belrator_BtypeCusLode  where Lodeid='" + num + "'");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        /// <summary>
        /// 修改客户分组信息
        /// </summary>
        /// <param name="lodeusercode">编号</param>
        /// <param name="lodename">客户组名</param>
        /// <param name="etypeid">负责人ID</param>
        /// <param name="lodecomment">备注</param>
        /// <param name="num">序列号</param>
        /// <returns>成功1,失败0</returns>
        public override int UpdateBtypeLode(string lodeusercode, string lodename, string etypeid, string lodecomment, string num, string DBName)
        {
            lodeusercode = SafeSql(lodeusercode);
            lodename = SafeSql(lodename);
            etypeid = SafeSql(etypeid);
            lodecomment = SafeSql(lodecomment);
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Belrator_BtypeLode set ");
            // Unlike NewBtypeLode, a null value here clears the column to NULL instead of leaving
            // it unchanged.
            if (lodeusercode != null)
            {
                strSql.Append("Usercode='" + lodeusercode + "',");
            }
            else
            {
                strSql.Append("Usercode= null ,");
            }
            if (lodename != null)
            {
                strSql.Append("Fullname='" + lodename + "',");
            }
            else
            {
                strSql.Append("Fullname= null ,");
            }
            if (lodecomment != null)
            {
                strSql.Append("Comment='" + lodecomment + "',");
            }
            else
            {
                strSql.Append("Comment= null,");
            }
            if (etypeid != null)
            {
                strSql.Append("EtypeId='" + etypeid + "',");
            }
            else
            {
                strSql.Append("EtypeId= null,");
            }            
             // Every branch ends with a comma and text added later contains none, so the last
             // comma is always the trailing one from the EtypeId clause.
             int n = strSql.ToString().LastIndexOf(",");
             strSql.Remove(n, 1);
             // Num goes through SqlNumber and is compared unquoted, unlike the quoted ids
             // elsewhere.
             strSql.Append(" where Num=" + SqlNumber(num));
             return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        #endregion

        #region 查询系统用户列表
        /// <summary>
        /// 查询系统用户列表
        /// </summary>
        /// <param name="page">页数</param>
        /// <param name="pagesize">每页显示条数</param>
        /// <param name="count">总条数</param>
        /// <param name="loginid">当前登录人</param>
        /// <param name="DBName">数据库连接</param>
        /// <returns></returns>
        public override DataTable GetBelratorUserRight(int page, int pagesize, ref int count, string loginid, string DBName)
        {
            loginid = SafeSql(loginid);
            // The set is loginid itself plus every RightID granted to it. UNION ALL keeps
            // duplicates, so a RightID listed twice, or equal to loginid, joins that user twice
            // and counts it twice.
            string strlog = string.Format(@"select COUNT(u.LoginID) 
                                from Belrator_User u,
                                (SELECT RightID FROM Belrator_UserRight WHERE LoginID='{0}'
                                UNION ALL
                                SELECT '{0}' AS RightID) Tb
                                WHERE u.LoginID=Tb.RightID
                                And u.IsStop='0' and u.Deleted='0'  and u.LoginID!='' ", loginid);
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(strlog);


            StringBuilder strSql = new StringBuilder();
            strSql.Append(" select TOP " + pagesize + "   U.LOGINID ETYPEID, U.LOGINID USERCODE, U.LOGINNAME FULLNAME, ");
            strSql.Append(" U.TYPEID_, U.ETYPEID_, U.EFULLNAME, U.ISSTOP, U.DELETED  ");
            strSql.Append(" from Belrator_User u, ");
            strSql.Append(" (SELECT RightID FROM Belrator_UserRight WHERE LoginID='" + loginid + "' UNION ALL SELECT '" + loginid + "' AS RightID) Tb ");
            strSql.Append(" WHERE u.LoginID=Tb.RightID And u.IsStop='0' and u.Deleted='0'  and u.LoginID!='' ");
            // The same user set is paged by LoginID: the first page users are skipped and the next
            // pagesize users are returned.
            strSql.Append(" AND  u.LoginID NOT IN (select TOP " + page + "   U.LOGINID from Belrator_User u, ");
            strSql.Append(" (SELECT RightID FROM Belrator_UserRight WHERE LoginID='" + loginid + "' UNION ALL SELECT '" + loginid + "' AS RightID) Tb ");
            strSql.Append(" WHERE u.LoginID=Tb.RightID And u.IsStop='0' and u.Deleted='0'  and u.LoginID!='' ");
            strSql.Append(" ORDER BY u.LoginID) ");
            strSql.Append(" ORDER BY u.LoginID; ");

            DataSet ds = SQLDBManger.getDbHelper(DBName).Query(strSql.ToString());

            return ds.Tables[0];
        }
        #endregion

        #region 客户分组管理
        /// <summary>
        /// 客户分组管理
        /// </summary>
        /// <param name="page">页数</param>
        /// <param name="pagesize">每页显示条数</param>
        /// <param name="count">总条数</param>
        /// <param name="strWhere">搜索条件</param>
        /// <param name="DBName">数据库连接</param>
        /// <returns></returns>
        public override DataTable GetTableBtypeLodeBysale(int page, int pagesize, ref int count, string strWhere, string DBName)
        {

            // strWhere is used both here and twice in the list query, so it may refer only to
            // aliases A and B.
            string strlog = string.Format(@"SELECT COUNT(*) FROM BELRATOR_BTYPELODE A LEFT JOIN BELRATOR_USER B ON A.ETYPEID=B.LOGINID WHERE 1=1 {0}", strWhere);
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(strlog);


            StringBuilder strSql = new StringBuilder();
            // Groups come newest Num first; page counts groups to skip in that descending order.
            strSql.Append(string.Format(@"SELECT TOP {0}
           A.NUM,A.USERCODE,A.FULLNAME,A.COMMENT,A.ETYPEID LOGINID,B.LOGINNAME ENAME,
           A.DATE FROM BELRATOR_BTYPELODE A LEFT JOIN BELRATOR_USER B ON A.ETYPEID = B.LOGINID WHERE 1 = 1 {1}
           and A.NUM NOT IN(SELECT TOP {2} A.NUM FROM BELRATOR_BTYPELODE A LEFT JOIN BELRATOR_USER B ON A.ETYPEID = B.LOGINID
          WHERE 1 = 1 {1} ORDER BY A.NUM DESC) ORDER BY A.NUM DESC", pagesize, strWhere,page));

            DataSet ds = SQLDBManger.getDbHelper(DBName).Query(strSql.ToString());

            return ds.Tables[0];
        }
        #endregion

        #region 查询客户分组下的客户信息
        /// <summary>
        /// 查询客户分组下的客户信息
        /// </summary>
        /// <param name="strWhere">搜索条件</param>
        /// <param name="DBName">数据库连接</param>
        /// <returns></returns>
        public override DataTable GetCustomeresByLode(string strWhere, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // The DELETED test is part of the BTYPE join, not the WHERE, so a link to a deleted
            // customer still returns with NULL customer columns. AREA is matched on REC here.
            strSql.Append(string.Format(@"SELECT L.Num,L.FULLNAME LODENAME,LODE.SORT,LODE.LODEID,LODE.NUM,BTYPE.TYPEID  btypeid,BTYPE.USERCODE USERCODE,BTYPE.FULLNAME bfullname,BTYPE.address,
                                    AREA.FULLNAME AREA, BTYPE.PERSON FROM BELRATOR_BTYPECUSLODE LODE LEFT
                                    JOIN BTYPE ON BTYPE.TYPEID = LODE.BTYPEID  AND BTYPE.DELETED = '0' LEFT JOIN AREA ON  BTYPE.AREA = AREA.REC LEFT JOIN Belrator_BtypeLode L ON LODE.Lodeid = L.Num
                                    WHERE 1 = 1 {0}", strWhere));
            DataSet ds = SQLDBManger.getDbHelper(DBName).Query(strSql.ToString());

            return ds.Tables[0];
        }
        #endregion

        #region 查询经销商-客户分组
        /// <summary>
        /// 查询经销商-客户分组
        /// </summary>
        /// <param name="page">页数</param>
        /// <param name="pagesize">每页显示条数</param>
        /// <param name="count">总条数</param>
        /// <param name="strWhere">搜索条件</param>
        /// <param name="DBName">数据库连接</param>
        /// <returns></returns>
        public override DataTable Getlodecus(int page, int pagesize, ref int count, string strWhere, string DBName)
        {
            // The count query has no L join, so a strWhere that mentions L works in the list query
            // but fails here; conditions should use LODE, BTYPE or AREA.
            string strlog = string.Format(@"SELECT COUNT(*) FROM BELRATOR_BTYPECUSLODE LODE LEFT 
                                   JOIN BTYPE ON BTYPE.TYPEID=LODE.BTYPEID  AND BTYPE.DELETED='0' LEFT JOIN AREA ON  BTYPE.AREA=AREA.REC
                                  WHERE 1=1 {0}", strWhere);
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(strlog);
            StringBuilder strSql = new StringBuilder();
            // Paging keys on SORT values, which are unique only inside one group. If strWhere
            // spans several groups, skipping one SORT value also hides every other row with that
            // value.
            strSql.Append(string.Format(@"SELECT TOP {0}
             L.Num,L.FULLNAME LODENAME,LODE.SORT,LODE.LODEID,LODE.NUM,BTYPE.TYPEID  TYPEID_,BTYPE.USERCODE USERCODE,BTYPE.FULLNAME FULLNAME,BTYPE.ADDRESS,
              AREA.FULLNAME AREA, BTYPE.PERSON FROM BELRATOR_BTYPECUSLODE LODE LEFT  JOIN BTYPE ON BTYPE.TYPEID = LODE.BTYPEID  AND BTYPE.DELETED = '0' LEFT JOIN AREA ON  BTYPE.AREA = AREA.REC LEFT JOIN Belrator_BtypeLode L ON LODE.Lodeid = L.Num
              WHERE 1 = 1 {1}  AND LODE.SORT NOT IN(SELECT TOP {2}   LODE.SORT FROM BELRATOR_BTYPECUSLODE LODE LEFT  JOIN BTYPE ON BTYPE.TYPEID = LODE.BTYPEID  AND BTYPE.DELETED = '0' LEFT JOIN AREA ON  BTYPE.AREA = AREA.REC LEFT JOIN Belrator_BtypeLode L ON LODE.Lodeid = L.Num  WHERE 1 = 1 {1} ORDER BY LODE.SORT) ORDER BY LODE.SORT", pagesize, strWhere, page));

            DataSet ds = SQLDBManger.getDbHelper(DBName).Query(strSql.ToString());
            return ds.Tables[0];
        }
        #endregion

        #region 上下移动客户分组
        /// <summary>
        /// 上下移动客户分组
        /// </summary>
        /// <param name="lodeid">客户分组编号</param>
        /// <param name="sort">被操作排序数值</param>
        /// <param name="num">被操作排序ID</param>
        /// <param name="operation">操作的方向up或down</param>
        /// <param name="DBName">数据库连接</param>
        /// <returns>成功返回1,失败返回0</returns>
        public override int UpOrDownCustomersByLode(string lodeid, string sort, string num, string operation, string DBName)
        {
            lodeid = SafeSql(lodeid);
            sort = SqlNumber(sort);
            num = SqlNumber(num);
            StringBuilder strSql = new StringBuilder();
            // sort must be the row's current Sort. The row first takes the nearest smaller Sort in
            // its group, then the neighbour that held it takes the old value. With Sorts 1, 2, 3,
            // moving the row at 3 up sets it to 2, then the other row at 2 becomes 3. NUM<>num
            // keeps the second update off the moved row, which now shares that value.
            if (operation == "up")//上移
            {
                // For the first row in a group no smaller Sort exists: ISNULL keeps its value and
                // the second statement's subquery yields NULL, so nothing changes.
                strSql.Append(@"UPDATE Belrator_BtypeCusLode SET Sort=ISNULL((SELECT MAX(SORT) FROM Belrator_BtypeCusLode WHERE Sort<" + sort + " AND Lodeid='" + lodeid + "'), " + sort + ") WHERE Lodeid='" + lodeid + "' AND Num=" + num + ";UPDATE Belrator_BtypeCusLode SET Sort = " + sort + " WHERE Sort = (SELECT MAX(SORT) FROM Belrator_BtypeCusLode WHERE Sort < " + sort + " AND Lodeid='" + lodeid + "')  AND NUM<> " + num + " AND Lodeid = '" + lodeid + "'");

            }
            else//下移
            {
                // The same swap with the nearest larger Sort; for the last row in the group both
                // statements leave every Sort as it is.
                strSql.Append(@"UPDATE Belrator_BtypeCusLode SET Sort=ISNULL((SELECT MIN(SORT) FROM Belrator_BtypeCusLode WHERE Sort>" + sort + " AND Lodeid='" + lodeid + "'), " + sort + ") WHERE Lodeid='" + lodeid + "' AND Num = " + num + ";UPDATE Belrator_BtypeCusLode SET Sort = " + sort + " WHERE Sort = (SELECT MIN(SORT)  FROM Belrator_BtypeCusLode WHERE Sort > " + sort + " AND Lodeid='" + lodeid + "')  AND NUM<> " + num + " AND Lodeid = '" + lodeid + "'");
            }
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        #endregion

        #region 选择经销商添加进客户组
        /// <summary>
        /// 选择经销商添加进客户组
        /// </summary>
        /// <param name="strWhere">经销商编号</param>
        /// <param name="loginid">当前登录人</param>
        /// <param name="BtypeLode">客户分组编号</param>
        /// <param name="DBName">数据库连接</param>
        /// <returns>成功返回1，失败返回0</returns>
        public override int  GetOneAreaSelectByLode(string strWhere, string loginid, string BtypeLode, string DBName)
        {
            strWhere = SafeSql(strWhere);
            loginid = SafeSql(loginid);
            BtypeLode = SafeSql(BtypeLode);
            int n = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from Belrator_BtypeCusLode where  Lodeid='" + BtypeLode + "'");
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
            // n is the number of links already in the group. Because Sort runs 1..n, n + 1 appends
            // the customer at the end: with 4 links the new one gets Sort 5.
            if (dt.Rows.Count > 0)
            {
                n = dt.Rows.Count;
            }
            StringBuilder strSqlc = new StringBuilder();
            strSqlc.Append("select * from Belrator_BtypeCusLode where Btypeid='" + strWhere + "' and Lodeid='" + BtypeLode + "'");
            DataTable dtc = SQLDBManger.getDbHelper(DBName).Query(strSqlc.ToString()).Tables[0];
            int s = 0;
            // A customer already in the group is not inserted again, and the method then returns
            // 0.
            if (dtc.Rows.Count <= 0)
            {
                n++;
                StringBuilder svl = new StringBuilder();
                // xiwamaxtime here uses DateTime.Now.ToString() in the current culture's format,
                // not the fixed layout NewSeniorCallPlanning writes.
                svl.Append(" INSERT INTO Belrator_BtypeCusLode(Btypeid,Lodeid,loginid,xiwamaxtime,sort) values('" + strWhere + "','" + BtypeLode + "','" + loginid + "','" + DateTime.Now.ToString() + "','" + n + "')   ");
                s = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(svl.ToString());
            }

            return s;
        }
        /// <summary>
        /// 选择该经销商底下所有的客户添加进客户组
        /// </summary>
        /// <param name="strWhere">经销商编号</param>
        /// <param name="loginid">当前登录人</param>
        /// <param name="BtypeLode">客户分组编号</param>
        /// <param name="DBName">数据库连接</param>
        /// <returns></returns>
        public override int GetAreaSelectoneByLode(string strWhere, string loginid, string BtypeLode, string DBName)
        {
            strWhere = SafeSql(strWhere);
            loginid = SafeSql(loginid);
            BtypeLode = SafeSql(BtypeLode);
            StringBuilder sb = new StringBuilder();
            string sortstr = "";
            // '00000' and an empty strWhere both end up selecting every non-deleted leaf row,
            // because the base query always requires sonnum '0'. Any other value keeps leaves
            // whose parid starts with strWhere.
            if (strWhere.ToString().Trim() == "00000")
            {
                sortstr = " and btype.sonnum='0' ";
            }
            else if (strWhere.ToString().Trim() != "")
            {
                sortstr = " and btype.parid like'" + strWhere + "%' and btype.sonnum='0' ";
            }
            // Customers already linked to this group are excluded, so repeated calls add only the
            // ones still missing.
            sb.Append("select btype.typeid TypeID_ from btype   where 1=1  " + sortstr + " and btype.deleted='0'  and sonnum='0' and typeid not in (select Btypeid from Belrator_BtypeCusLode where Lodeid='" + BtypeLode + "') ");

            DataTable dta = SQLDBManger.getDbHelper(DBName).Query(sb.ToString()).Tables[0];
            int s = 0;
            if (dta.Rows.Count > 0)
            {
                int n = 0;
                StringBuilder strSql = new StringBuilder();
                strSql.Append("select * from Belrator_BtypeCusLode where  Lodeid='" + BtypeLode + "'");
                DataTable dt = SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    n = dt.Rows.Count;
                }
                
                // Inserts run one per customer with Sort continuing from the current count: a
                // group of 4 that gains 3 customers gets Sorts 5, 6 and 7.
                for (int i = 0; i < dta.Rows.Count; i++)
                {
                    n++;
                    sortstr = "INSERT INTO Belrator_BtypeCusLode(Btypeid,Lodeid,loginid,xiwamaxtime,sort) values('" + SafeSql(dta.Rows[i][0].ToString()) + "','" + BtypeLode + "','" + loginid + "','" + DateTime.Now.ToString() + "','" + n + "')   ";
                    // s is overwritten on each pass, so the method returns the last insert's
                    // result, or 0 when nothing was added.
                    s = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sortstr);
                }

            }
            return s;
        }
        #endregion

        #region 删除该客户组下的经销商客户

        /// <summary>
        /// 删除该客户组下的经销商客户
        /// </summary>
        /// <param name="num">编号</param>
        /// <param name="lodeid">客户组编号</param>
        /// <param name="DBName">数据库连接</param>
        /// <returns>成功返回1，失败返回0</returns>
        public override int DelCusLode(string num, string lodeid, string DBName)
        {
            num = SafeSql(num);
            lodeid = SafeSql(lodeid);
            StringBuilder strSql = new StringBuilder();
            // The shift must run before the delete, because its subquery reads the Sort of the row
            // being removed. With Sorts 1 to 5, deleting the row at 3 turns 4 and 5 into 3 and 4.
            // An unknown num makes the subquery NULL, so nothing shifts.
            strSql.Append("update Belrator_BtypeCusLode set sort=sort-1 where lodeid='" + lodeid + "' and sort>(select sort from Belrator_BtypeCusLode where num='" + num + "'); delete from   Belrator_BtypeCusLode where num='" + num + "'");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        #endregion
    }
}
