/*
 * Builds SQL text by concatenating arguments into query strings and runs it through the helper
 * returned by SQLDBManger.getDbHelper(DBName), handing back DataTables, a first cell or the
 * helper's affected-row result. The methods cover listing customers that share a parent, sign-in
 * records with computed stay and travel minutes, product favourites, sign and image statistics,
 * plan bills, and tags with an ordered customer membership. Paged methods treat `page` as the
 * number of rows to skip: most use TOP pagesize with NOT IN (TOP page …), while GetBtypeSignList
 * numbers rows with ROW_NUMBER. Membership rows in Belrator_BtypeCusLode carry a per-tag Sort that
 * inserts extend from the current row count, up/down moves swap with a neighbour, and DelCusLode
 * closes the gap.
 */
using DBUtility.DBManager;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        #region 背板专用方法
        /// <summary>
        /// Returns up to pagesize non-deleted btype rows whose parid equals the parid of the row
        /// with typeid parid, that is, siblings of parid including itself. It skips the first
        /// `page` rows of the same set through NOT IN; for example pagesize 10 and page 20 give the
        /// top 10 rows not among the top 20.
        /// </summary>
        public override DataTable GetBackcustomerSelect(int pagesize, int page, string parid, string DBName)
        {
            // An empty or null parid is replaced before quoting, so the sibling subquery still
            // receives a typeid to look up.
            if (string.IsNullOrEmpty(parid))
            {
                parid = "00000";
            }
            // Placeholder {2} appears in both the outer filter and the NOT IN subquery, so the
            // skipped rows come from the same sibling set as the returned rows; the area join only
            // supplies the Area display name.
            string sql = string.Format(
                @" select top {0} btype.typeid TypeID_,address, btype.parid,btype.sonnum,btype.usercode,btype.fullname,area.Fullname Area ,btype.comment comment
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
				                                            where typeid='{2}') )", pagesize, page, SqlText(parid));

            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        /// <summary>
        /// Count overload for the sibling set. Unlike the paging overload, it applies no
        /// DELETED='0' filter and does not replace an empty parid, so its total is taken over a
        /// broader set of rows.
        /// </summary>
        public override int GetBackcustomerSelect(string parid, string DBName)
        {
            string sql = "select count(*)  from btype  where parid in (select parid from btype  where typeid='" + SqlText(parid) + "') ";
            // GetFirstCell returns an object, which Convert.ToInt32 turns into the row count.
            return Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(sql));
        }

        /// <summary>
        /// Builds one shared filter, strWhere, and runs the full sign-in query once so that count
        /// holds the total matching rows. It then runs a ROW_NUMBER version of the same query for
        /// the page and fills the INTIME and OUTTIME placeholder columns in memory. The time,
        /// customer, permission and accuracy filters all go into strWhere, so both queries see
        /// identical rows.
        /// </summary>
        public override DataTable GetBtypeSignList(string loginid, string EtypeId, string BtypeId, string BeginTime, string EndTime, int page, int pagesize, ref int count, string DBName,string maxAccuracy,string minAccuracy)
        {
            DataTable dtMain = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string strWhere = "";
            string strKh = "";

            //将权限赋予查询
            if (!string.IsNullOrEmpty(loginid))
            {
                // Permission filter: with no loginid, no employee restriction is added. With only
                // loginid, rows of loginid plus every employee granted to it are included. With an
                // EtypeId, the subquery is narrowed to RIGHTID=EtypeId.
                if (!string.IsNullOrEmpty(EtypeId))
                {
                    // When EtypeId equals loginid, the user's own rows are kept by the OR, and the
                    // rights subquery only matches a grant row from loginid to itself.
                    if (EtypeId == loginid)
                    {
                        strKh = " AND  RIGHTID='" + SqlText(EtypeId) + "' ";
                        strWhere = "  AND (A.EMPLOYEEID='" + SqlText(loginid) + "'    OR    A.EMPLOYEEID IN (SELECT RIGHTID FROM BELRATOR_USERRIGHT WHERE LOGINID ='" + SqlText(loginid) + "' " + strKh + ")     )  ";
                    }
                    else
                    {
                        // When EtypeId differs, loginid's own rows are excluded. Only EtypeId's
                        // rows pass, and only if BELRATOR_USERRIGHT grants EtypeId to loginid;
                        // otherwise the result is empty.
                        strKh = " AND  RIGHTID='" + SqlText(EtypeId) + "' ";
                        strWhere = "  AND  A.EMPLOYEEID IN (SELECT RIGHTID FROM BELRATOR_USERRIGHT WHERE LOGINID ='" + SqlText(loginid) + "' " + strKh + ")       ";
                    }
                }
                else
                {
                    // strKh is still empty here, so the subquery admits every RIGHTID granted to
                    // loginid.
                    strWhere = "  AND (A.EMPLOYEEID='" + SqlText(loginid) + "'    OR  A.EMPLOYEEID IN (SELECT RIGHTID FROM BELRATOR_USERRIGHT WHERE LOGINID ='" + SqlText(loginid) + "' " + strKh + ") )      ";
                }
            }
            if (!string.IsNullOrEmpty(BtypeId))
            {
                strWhere = strWhere + " AND B.TYPEID='" + SqlText(BtypeId) + "'";
            }
            if (!string.IsNullOrEmpty(BeginTime))
            {
                // Compares the first 10 characters of A.TIME as text, so BeginTime must be written
                // in the same yyyy-MM-dd form as the stored prefix for the comparison to order
                // correctly; the bound is inclusive.
                strWhere = strWhere + " AND SUBSTRING(A.TIME,1,10) >='" + SqlText(BeginTime) + "'";
            }
            if (!string.IsNullOrEmpty(EndTime))
            {
                strWhere = strWhere + " AND SUBSTRING(A.TIME,1,10)<='" + SqlText(EndTime) + "'";
            }

            if (!string.IsNullOrEmpty(minAccuracy))
            {
                // Accuracy bounds are inserted unquoted through SqlNumber and are both inclusive,
                // so minAccuracy 10 and maxAccuracy 50 keep rows with 10 <= ACCURACY <= 50.
                strWhere = strWhere + " AND A.ACCURACY>=" + SqlNumber(minAccuracy);
            }
            if (!string.IsNullOrEmpty(maxAccuracy))
            {
                strWhere = strWhere + " AND A.ACCURACY<=" + SqlNumber(maxAccuracy);
            }
            // Inner query E joins each signing to its customer and, through the customer-tag link,
            // to the tag name. The outer query attaches the employee login name, keeps only
            // QIANTYPE='1', and de-duplicates with DISTINCT. INTIME and OUTTIME start as empty
            // strings.
            strSql.Append("  SELECT DISTINCT E.*,D.LOGINNAME ENAME FROM DBO.BELRATOR_USER D,(SELECT  A.EMPLOYEEID,A.BTYPEID,A.QIANTYPE, A.LONGITUDE,A.LATITUDE, ");
            strSql.Append("  C.FULLNAME LNAME,B.FULLNAME BNAME,A.TIME,A.ENDTIME,'' INTIME,'' OUTTIME,A.ADDRESS,A.ACCURACY  FROM DBO.BELRATOR_SIGNING A LEFT JOIN  BTYPE B  ON   ");
            strSql.Append("  A.BTYPEID=B.TYPEID  LEFT JOIN  BELRATOR_BTYPECUSLODE  FF ON  FF.BTYPEID=B.TYPEID   AND A.LODEID=FF.LODEID   LEFT JOIN  ");
            strSql.Append("  BELRATOR_BTYPELODE C ON   FF.LODEID=C.NUM  AND A.LODEID=C.NUM   ");
            strSql.Append(" WHERE 1=1 " + strWhere + " )E ");
            strSql.Append("  WHERE D.LOGINID=E.EMPLOYEEID AND   E.QIANTYPE='1' ");
            dtMain = SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];

            // count is the total of distinct matching rows before paging; this method computes it
            // by fetching every row, not with COUNT(*).
            count = dtMain.Rows.Count;


            strSql = new StringBuilder();
            // Same filter and joins as the count query, but rows are numbered by TIME across all
            // employees. This query exposes the signing address as BFADDRESS and the customer's
            // address as ADDRESS. With page 20 and pagesize 10, NUMID 21 to 30 are returned.
            strSql.Append(" SELECT * FROM (SELECT  ROW_NUMBER()OVER(ORDER BY TIME) NUMID, A.* FROM  (SELECT DISTINCT E.*,");
            strSql.Append(" D.LOGINNAME ENAME FROM DBO.BELRATOR_USER D,(SELECT  A.EMPLOYEEID,A.BTYPEID,A.QIANTYPE, A.LONGITUDE,A.LATITUDE,");
            strSql.Append("  C.FULLNAME LNAME,B.FULLNAME BNAME,A.TIME,A.ENDTIME,'' INTIME,'' OUTTIME,A.ADDRESS BFADDRESS,A.ACCURACY,b.ADDRESS ADDRESS  FROM DBO.BELRATOR_SIGNING A LEFT JOIN  BTYPE B  ON   ");
            strSql.Append(" A.BTYPEID=B.TYPEID  LEFT JOIN  BELRATOR_BTYPECUSLODE  FF ON  FF.BTYPEID=B.TYPEID   AND A.LODEID=FF.LODEID   LEFT JOIN  ");
            strSql.Append("  BELRATOR_BTYPELODE C ON   FF.LODEID=C.NUM  AND A.LODEID=C.NUM  ");
            strSql.Append("  WHERE 1=1 " + strWhere + ")E  WHERE D.LOGINID=E.EMPLOYEEID AND   E.QIANTYPE='1' )A)T WHERE T.NUMID BETWEEN " + (page + 1) + " AND " + (page + pagesize) + " ");
            dtMain = SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];

            // Only rows with a non-empty ENDTIME get durations; rows without one keep empty INTIME
            // and OUTTIME.
            for (int i = 0; i < dtMain.Rows.Count; i++)
            {
                if (dtMain.Rows[i]["ENDTIME"].ToString() != "")
                {
                    TimeSpan ts = Convert.ToDateTime(dtMain.Rows[i]["ENDTIME"]).Subtract(Convert.ToDateTime(dtMain.Rows[i]["TIME"]));
                    // INTIME is ENDTIME minus TIME in whole minutes followed by the minute unit.
                    // For example, TIME 09:00 and ENDTIME 09:45 give "45分钟".
                    dtMain.Rows[i]["INTIME"] = double.Parse(ts.TotalMinutes.ToString()).ToString("0") + "分钟";
                    // The guard keeps i+1 in range. The last row of the page never passes an
                    // OUTTIME to a row on the next page.
                    if (i != dtMain.Rows.Count - 1)
                    {
                        // OUTTIME is only set when the next row in TIME order belongs to the same
                        // employee, is at a different customer, and falls on the same calendar
                        // day. Because rows are ordered by TIME across all employees, a record
                        // from another employee between the two rows prevents it.
                        if (dtMain.Rows[i]["EMPLOYEEID"].ToString() == dtMain.Rows[i + 1]["EMPLOYEEID"].ToString())
                        {
                            if (dtMain.Rows[i]["BTYPEID"].ToString() != dtMain.Rows[i + 1]["BTYPEID"].ToString())
                            {
                                if (Convert.ToDateTime(dtMain.Rows[i]["TIME"].ToString()).ToString("yyyy-MM-dd") == Convert.ToDateTime(dtMain.Rows[i + 1]["TIME"].ToString()).ToString("yyyy-MM-dd"))
                                {
                                    // Travel time is the next visit's TIME minus this visit's
                                    // ENDTIME. For example, ENDTIME 09:45 and a next TIME of 10:05
                                    // store "20分钟" on the next row.
                                    TimeSpan ts1 = Convert.ToDateTime(dtMain.Rows[i + 1]["TIME"]).Subtract(Convert.ToDateTime(dtMain.Rows[i]["ENDTIME"]));
                                    dtMain.Rows[i + 1]["OUTTIME"] = double.Parse(ts1.TotalMinutes.ToString()).ToString("0") + "分钟";
                                }
                            }
                        }
                    }
                }
            }

            return dtMain;
        }

        /// <summary>
        /// 获取客户收藏列表
        /// </summary>
        /// <param name="fullname"></param>
        /// <param name="loginname"></param>
        /// <param name="usercode"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetCollectionInfoList(string fullname, string loginname, string usercode, string DBName)
        {
            #region 拼接查询条件
            // Each non-empty argument adds a contains-match LIKE '%…%' condition; all given
            // conditions must hold together, and with no arguments every favourite is returned.
            string strWhere = string.Empty;
            if (!string.IsNullOrEmpty(fullname))
            {
                strWhere = strWhere + " and b.fullname like '%" + SqlText(fullname) + "%' ";
            }
            if (!string.IsNullOrEmpty(loginname))
            {
                strWhere = strWhere + " and c.loginname like '%" + SqlText(loginname) + "%' ";
            }
            if (!string.IsNullOrEmpty(usercode))
            {
                strWhere = strWhere + " and b.usercode like '%" + SqlText(usercode) + "%' ";
            }
            #endregion
            StringBuilder strSql = new StringBuilder();
            // Inner joins to ptype and belrator_user drop any favourite whose product or user row
            // is absent.
            strSql.Append(" select  a.Nub,a.Ptypeid_ ptypeid,b.fullname FullName,b.usercode UserCode,c.LoginName from Belrator_PtypeCollection a join ptype b on a.ptypeid_=b.typeid ");
            strSql.Append(" join belrator_user c on a.loginid=c.loginid  where 1=1 " + strWhere);
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        #region 删除客户收藏
        /// <summary>
        /// 删除客户收藏
        /// </summary>
        /// <param name="nub">记录号</param>
        /// <param name="DBName">数据库名</param>
        /// <returns>影响行数</returns>
        public override int DeleteCollectionInfo(string nub, string DBName)
        {
            // nub is compared as quoted text; the helper's result for the delete is returned
            // unchanged.
            string strSql = string.Format(@" delete from Belrator_PtypeCollection where  nub = '{0}'", SqlText(nub));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql);
        }


        #endregion

        #region 拜访稽查图片统计
        /// <summary>
        /// Produces per-customer sign and image counts. With ifs "1", it lists the children of
        /// btypeid (defaulting when empty) but leaves the sign and image subqueries unrestricted by
        /// customer. Otherwise, a given btypeid restricts the list to that single leaf and also
        /// restricts both subqueries. The inputs pass through SqlText first, so the later
        /// concatenations use those results.
        /// </summary>
        public override DataTable GetCusSignimageCountList(string starttime, string endtime, string btypeid, string ifs, string chk1, string chk2, string DBName)
        {
            starttime = SqlText(starttime);
            endtime = SqlText(endtime);
            btypeid = SqlText(btypeid);
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string Skid = "";
            string withskid = "";
            string withskid1 = "";
            if (ifs == "1")
            {
                if (string.IsNullOrEmpty(btypeid))
                {
                    btypeid = "00001";
                }
                Skid = " and (b.parid ='" + btypeid + "' ) and ( b.typeid!='00000')   ";
            }
            else
            {
                if (!string.IsNullOrEmpty(btypeid))
                {
                    Skid = " and b.TypeID='" + btypeid + "' and b.sonnum='0' ";
                    withskid = " and BtypeID='" + btypeid + "' ";
                    withskid1 = " and u.btypeid='" + btypeid + "' ";
                }
            }
            // Customer ids are compared on a prefix of len(btypeid1)+5 characters. With btypeid
            // "00001", the prefix is 10 characters, so signings and images of deeper customers are
            // added to the ancestor listed at that depth. With "00000" or an empty id, btypeid1 is
            // empty and the prefix is 5 characters.
            string btypeid1 = "";
            if (btypeid == "00000")
            {
                btypeid1 = "";
            }
            else
            {
                btypeid1 = btypeid;
            }
            // The date bounds filter signings on the first 10 characters of time and images on the
            // first 10 characters of u.billdate, both inclusive.
            if (!string.IsNullOrEmpty(starttime))
            {
                withskid = withskid + " and substring(time,1,10)>='" + starttime + "' ";
                withskid1 = withskid1 + " and SUBSTRING(u.billdate,1,10)>='" + starttime + "' ";
            }
            if (!string.IsNullOrEmpty(endtime))
            {
                withskid = withskid + " and substring(time,1,10)<='" + endtime + "' ";
                withskid1 = withskid1 + " and SUBSTRING(u.billdate,1,10)<='" + endtime + "'  ";
            }
            // chk1 and chk2 combine into four outcomes. With "a" and "b", the leading "or"
            // attaches to "where 1=1" and every row is kept. With "a" only, rows with
            // ImageCount!='0' are kept. With "b" only, rows with SignCount!='0' are kept. With
            // neither, both counts must be non-zero.
            string strwhere = string.Empty;
            if (chk1 == "a")
            {
                strwhere = strwhere + " or SignCount='0' ";
            }
            else
            {
                strwhere = strwhere + " and SignCount!='0' ";
            }
            if (chk2 == "b")
            {
                strwhere = strwhere + " and (1=1 or ImageCount='0') ";
            }
            else
            {
                strwhere = " and (1=1" + strwhere + ") and ImageCount!='0' ";
            }
            // Base set wc lists customers matched by Skid, left-joined to their tag links, tags
            // and users, so a customer appears once per tag row. qiandao holds sign counts that
            // exclude obligate2='1', and wimage counts image-list rows per billid; missing counts
            // become '0' through isnull.
            strSql.Append("select * from (  select wc.BtypeId,wc.BName, wc.LoginName,wc.Sonnum,wc.BCode,wc.BLodeId,wc.LName,wc.LCode,isnull( qiandao.signcount,'0') SignCount,isnull( wimage.imagecount,'0') ImageCount,wc.loginid EmployeeID from ( ");
            strSql.Append("  SELECT distinct b.typeId BtypeId, b.FullName BName,b.UserCode BCode,c.num BLodeId,c.fullName LName,c.UserCode LCode,MonSignNum,  ");
            strSql.Append("  d.LoginId,d.LoginName,b.Sonnum,b.ParId FROM dbo.btype b LEFT JOIN dbo.Belrator_BtypeCusLode bc ON bc.Btypeid=b.typeId   ");
            strSql.Append(" left join     Belrator_BtypeLode c   on bc.Lodeid=c.num  ");
            strSql.Append("    left join Belrator_user d on bc.loginid=d.LoginId AND c.ETypeId=d.LoginID  WHERE 1=1  " + Skid + "  )wc  ");
            strSql.Append("  left join( select qian.BtypeID  BtypeID  , sum(qian.obligate) signcount ");
            strSql.Append("   from ( ");
            strSql.Append("   select  COUNT(*) obligate, 0 obligate1,subString(BtypeID,1,len('" + btypeid1 + "')+5) BtypeID  from Belrator_Signing  ");
            strSql.Append("  where Belrator_Signing.obligate2!='1'   ");
            strSql.Append("   " + withskid);
            strSql.Append("   group by  subString(BtypeID,1,len('" + btypeid1 + "')+5)  ");
            strSql.Append("  )qian group by  qian.BtypeID   ");
            strSql.Append("  )qiandao on  SubString(qiandao.BtypeID,1,len('" + btypeid1 + "')+5)=wc.BtypeId  left JOIN ");
            strSql.Append("  (");
            strSql.Append("  select SubString(u.btypeid,1,len('" + btypeid1 + "')+5) btypeid ,count(*) imagecount from Belrator_UpLoadImage u,Belrator_UpLoadImage_list l where  ");
            strSql.Append("  u.billid=l.billid " + withskid1);
            strSql.Append("    group by SubString(u.btypeid,1,len('" + btypeid1 + "')+5))wimage on wc.BtypeId=SubString(wimage.btypeid,1,len('" + btypeid1 + "')+5)  ) t where 1=1 " + strwhere);

            dt = SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
            return dt;
        }
        #endregion

        #region 大客户营销模型临时使用
        /// <summary>
        /// Inserts a plan header in which billdate and enddate both take `date`. The `name`
        /// argument goes into etypename while the name column is left empty, flags are '0', and
        /// xiwamaxtime is set from the current time in yyyy-MM-dd HH:mm:ss form.
        /// </summary>
        public override int NewSeniorCallPlanning(string billid, string etypeid, string date, string name, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into Belrator_EmBaiCusPlan(billid, name, etypeid, etypename, billdate, enddate, comment, deleted, isstop, obgate1, obgate2, obgate3, obgate4, obgate5, xiwamaxtime)  values('" + billid + "','','" + etypeid + "','" + name + "','" + date + "','" + date + "','','0','0','0','0','0','0','0','" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'); ");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        /// <summary>
        /// 更新大客户营销计划单
        /// </summary>
        /// <param name="billid">计划单号</param>
        /// <param name="etypeid">业务</param>
        /// <param name="date">期限</param>
        /// <param name="name">业务名</param>
        /// <param name="DBName">数据库名</param>
        /// <returns></returns>
        public override int UpdateSeniorCallPlanning(string billid, string etypeid, string date, string name, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Rewrites employee, employee name and both dates of the plan with this billid;
            // billdate and enddate are kept equal, as on insert.
            strSql.Append("update Belrator_EmBaiCusPlan set etypeid='" + SqlText(etypeid) + "',etypename='" + SqlText(name) + "',billdate='" + SqlText(date) + "',enddate='" + SqlText(date) + "' where billid='" + SqlText(billid) + "' ;");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        /// <summary>
        /// Returns the plan list rows for one bill and customer; the table is empty when the
        /// customer is not on that bill.
        /// </summary>
        public override DataTable SelectCustomersByCusId(string billid, string customerid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from Belrator_EmBaiCusPlan_list where billid='" + billid + "' and customerid='" + customerid + "'");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        #endregion
        #endregion

        #region 标签拜访相关
        /// <summary>
        /// 显示所有的拜访标签
        /// </summary>
        /// <param name="page">分页-开始行数</param>
        ///  <param name="pagesize">分页-结束行数</param>
        ///  <param name="count">总行数</param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetTableBtypeLode(int page, int pagesize, ref int count, string DBName)
        {
            //获取总行数
            string sqlCount = "SELECT COUNT(*) FROM BELRATOR_BTYPELODE A LEFT JOIN BELRATOR_USER B ON A.ETYPEID=B.LOGINID WHERE  B.ISSTOP=0";

            // The direct (int) cast unboxes the cell, which works because SQL Server's COUNT(*)
            // yields int. The count uses the same ISSTOP filter as the page query.
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlCount);

            StringBuilder strSql = new StringBuilder();
            // B.ISSTOP = 0 in WHERE excludes tags whose ETYPEID has no matching user or a stopped
            // user, even though the join is LEFT. Paging skips the first `page` tags by Num and
            // returns the next pagesize.
            strSql.Append(string.Format(@"SELECT TOP {0}  A.NUM,A.FULLNAME,A.COMMENT,A.ETYPEID,A.DATE,A.XIWAMAXTIME,B.LOGINID,A.USERCODE,B.LOGINNAME FROM BELRATOR_BTYPELODE A LEFT JOIN BELRATOR_USER B ON A.ETYPEID = B.LOGINID WHERE  B.ISSTOP = 0 " + " AND A.NUM NOT IN(SELECT TOP {1}  A.NUM FROM BELRATOR_BTYPELODE A  LEFT JOIN BELRATOR_USER B ON A.ETYPEID = B.LOGINID WHERE  B.ISSTOP = 0 ORDER BY a.Num) ORDER BY a.Num", pagesize, page));

            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 判断标签名称存不存在
        /// </summary>
        /// <param name="lodeName">标签名</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public override int ifExistLodeName(string lodeName, string type, string etypeid, string DBName)
        {
            // Returns how many tags this etypeid already has with the given fullname among rows
            // whose obligate1 is not '1'. Zero means the name is unused for that employee, and the
            // type argument has no effect on the query.
            string strSql = " select * from Belrator_BtypeLode where fullname='" + lodeName + "' and obligate1!='1' and ETypeId='" + etypeid + "' ";
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
            return dt.Rows.Count;

        }

        /// <summary>
        /// 新建标签
        /// </summary>
        /// <param name="lodeusercode"></param>
        /// <param name="lodename"></param>
        /// <param name="etypeid"></param>
        /// <param name="lodecomment"></param>
        /// <returns></returns>
        public override int NewBtypeLode(string lodeusercode, string lodename, string etypeid, string lodecomment, string DBName)
        {
            // Only non-null arguments become columns; an empty string still counts as supplied. At
            // least one argument must be non-null, because otherwise strField is empty and
            // Remove(-1) throws ArgumentOutOfRangeException.
            StringBuilder strSql = new StringBuilder();

            StringBuilder strField = new StringBuilder();

            StringBuilder strValue = new StringBuilder();
            if (lodeusercode != null)
            {
                strField.Append("Usercode,");
                strValue.Append("'" + lodeusercode + "',");
            }
            if (lodename != null)
            {
                strField.Append("Fullname,");
                strValue.Append("'" + lodename + "',");
            }
            if (lodecomment != null)
            {
                strField.Append("Comment,");
                strValue.Append("'" + lodecomment + "',");
            }
            if (etypeid != null)
            {
                strField.Append("EtypeId,");
                strValue.Append("'" + etypeid + "',");
            }
            strSql.Append("insert into Belrator_BtypeLode(");
            // Removes the trailing comma that each appended field and value leaves behind.
            strSql.Append(strField.ToString().Remove(strField.Length - 1));
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append(strValue.ToString().Remove(strValue.Length - 1));
            strSql.Append(");");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        /// <summary>
        /// 删除标签
        /// </summary>
        /// <param name="num">标签号</param>
        /// <returns></returns>
        public override int DeleteBtypeLode(string num, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Deletes the tag and all its customer links in one batch, so no membership rows
            // remain for that tag number.
            strSql.Append(" delete from Belrator_BtypeLode where num='" + SqlText(num) + "'; delete from Belrator_BtypeCusLode  where Lodeid='" + SqlText(num) + "'");


            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        /// <summary>
        /// 更新标签
        /// </summary>
        /// <param name="lodeusercode"></param>
        /// <param name="lodename"></param>
        /// <param name="etypeid"></param>
        /// <param name="lodecomment"></param>
        /// <param name="num">更新号</param>
        /// <returns></returns>
        public override int UpdateBtypeLode(string lodeusercode, string lodename, string etypeid, string lodecomment, string num, string DBName)
        {
            // Every column is always written, and a null argument sets it to NULL rather than
            // leaving it unchanged, so callers must pass the current value of any field they do
            // not mean to clear.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Belrator_BtypeLode set ");
            if (lodeusercode != null)
            {
                strSql.Append("Usercode='" + SqlText(lodeusercode) + "',");
            }
            else
            {
                strSql.Append("Usercode= null ,");
            }
            if (lodename != null)
            {
                strSql.Append("Fullname='" + SqlText(lodename) + "',");
            }
            else
            {
                strSql.Append("Fullname= null ,");
            }
            if (lodecomment != null)
            {
                strSql.Append("Comment='" + SqlText(lodecomment) + "',");
            }
            else
            {
                strSql.Append("Comment= null,");

            }
            if (etypeid != null)
            {
                strSql.Append("EtypeId='" + SqlText(etypeid) + "',");
            }
            else
            {
                strSql.Append("EtypeId= null,");
            }
            // Each branch ends with a comma, so the last comma always exists and is removed before
            // the WHERE clause; Num is matched unquoted through SqlNumber.
            int n = strSql.ToString().LastIndexOf(",");
            strSql.Remove(n, 1);
            strSql.Append(" where Num=" + SqlNumber(num));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());

        }

        /// <summary>
        /// Lists the active, non-deleted users visible to loginid: those granted in
        /// Belrator_UserRight plus loginid itself, added by the UNION ALL. If loginid is also
        /// granted to itself, Tb holds it twice and that user is counted and listed twice.
        /// </summary>
        public override DataTable GetBelratorUserRight(int page, int pagesize, ref int count, string loginid, string DBName)
        {
            string sqlCount = string.Format(@"select COUNT(u.LoginID) 
                                from Belrator_User u,
                                (SELECT RightID FROM Belrator_UserRight WHERE LoginID='{0}'
                                UNION ALL
                                SELECT '{0}' AS RightID) Tb
                                WHERE u.LoginID=Tb.RightID
                                And u.IsStop='0' and u.Deleted='0'  and u.LoginID!='' ", loginid);
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlCount);                            
            StringBuilder strSql = new StringBuilder();
            // Exposes LOGINID under both ETYPEID and USERCODE and LOGINNAME under FULLNAME. Paging
            // skips the first `page` users ordered by u.NUM.
            strSql.Append(" select TOP " + pagesize + "   U.LOGINID ETYPEID, U.LOGINID USERCODE, U.LOGINNAME FULLNAME, ");
            strSql.Append(" U.TYPEID_, U.ETYPEID_, U.EFULLNAME, U.ISSTOP, U.DELETED  ");
            strSql.Append(" from Belrator_User u, ");
            strSql.Append(" (SELECT RightID FROM Belrator_UserRight WHERE LoginID='" + loginid + "' UNION ALL SELECT '" + loginid + "' AS RightID) Tb ");
            strSql.Append(" WHERE u.LoginID=Tb.RightID And u.IsStop='0' and u.Deleted='0'  and u.LoginID!='' ");
            strSql.Append(" AND  u.LoginID NOT IN (select TOP " + page + "   U.LOGINID from Belrator_User u, ");
            strSql.Append(" (SELECT RightID FROM Belrator_UserRight WHERE LoginID='" + loginid + "' UNION ALL SELECT '" + loginid + "' AS RightID) Tb ");
            strSql.Append(" WHERE u.LoginID=Tb.RightID And u.IsStop='0' and u.Deleted='0'  and u.LoginID!='' ");
            strSql.Append(" ORDER BY u.NUM) ");
            strSql.Append(" ORDER BY u.NUM; ");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        public override DataTable GetTableBtypeLodeBysale(int page, int pagesize, ref int count, string strWhere, string DBName)
        {
            // strWhere is raw SQL appended after WHERE 1=1, so it must begin with AND and may use
            // aliases A and B. It is applied identically to the count, the page and the skip
            // subquery.
            string sqlCount = string.Format(@"SELECT COUNT(*) FROM BELRATOR_BTYPELODE A LEFT JOIN BELRATOR_USER B ON A.ETYPEID=B.LOGINID WHERE 1=1 {0}", strWhere);
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlCount);
            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Format(@"SELECT TOP {0} A.NUM,A.USERCODE,A.FULLNAME,A.COMMENT,A.ETYPEID LOGINID,B.LOGINNAME ENAME,  A.DATE FROM BELRATOR_BTYPELODE A LEFT JOIN BELRATOR_USER B ON A.ETYPEID = B.LOGINID WHERE 1 = 1 {1}", pagesize, strWhere)
            + "  and A.NUM NOT IN(SELECT TOP " + page + " A.NUM FROM BELRATOR_BTYPELODE A LEFT JOIN BELRATOR_USER B ON A.ETYPEID = B.LOGINID WHERE 1 = 1 " + strWhere + "  ORDER BY A.NUM) ORDER BY A.NUM");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        public override DataTable GetCustomeresByLode(string strWhere, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Because BTYPE.DELETED='0' sits in the ON clause, links to deleted customers stay in
            // the result with NULL customer columns instead of being dropped. strWhere may use
            // aliases LODE, BTYPE, AREA and L.
            strSql.Append(string.Format(@"SELECT L.FULLNAME LODENAME,LODE.SORT,LODE.LODEID,LODE.NUM,BTYPE.TYPEID  btypeid,BTYPE.USERCODE USERCODE,BTYPE.FULLNAME bfullname,BTYPE.address,
                                    AREA.FULLNAME AREA, BTYPE.PERSON FROM BELRATOR_BTYPECUSLODE LODE LEFT
                                    JOIN BTYPE ON BTYPE.TYPEID = LODE.BTYPEID  AND BTYPE.DELETED = '0' LEFT JOIN AREA ON  BTYPE.AREA = AREA.REC LEFT JOIN Belrator_BtypeLode L ON LODE.Lodeid = L.Num
                                    WHERE 1 = 1 {0}", strWhere));
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        public override DataTable Getlodecus(int page, int pagesize, ref int count, string strWhere, string DBName)
        {
            // The count query has no join to Belrator_BtypeLode L, so a strWhere that refers to L
            // fails here even though the page query accepts it.
            string sqlCount = string.Format(@"SELECT COUNT(*) FROM BELRATOR_BTYPECUSLODE LODE LEFT 
                                   JOIN BTYPE ON BTYPE.TYPEID=LODE.BTYPEID  AND BTYPE.DELETED='0' LEFT JOIN AREA ON  BTYPE.AREA=AREA.REC
                                  WHERE 1=1 {0}", strWhere);
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlCount);
            StringBuilder strSql = new StringBuilder();
            // Paging is keyed on LODE.SORT values. The page is the pagesize rows whose Sort is not
            // among the first `page` Sort values.
            strSql.Append(string.Format(@"SELECT TOP {0} L.FULLNAME LODENAME,LODE.SORT,LODE.LODEID,LODE.NUM,BTYPE.TYPEID  TYPEID_,BTYPE.USERCODE USERCODE,BTYPE.FULLNAME FULLNAME,BTYPE.ADDRESS,  AREA.FULLNAME AREA, BTYPE.PERSON FROM BELRATOR_BTYPECUSLODE LODE LEFT  JOIN BTYPE ON BTYPE.TYPEID = LODE.BTYPEID  AND BTYPE.DELETED = '0' LEFT JOIN AREA ON  BTYPE.AREA = AREA.REC LEFT JOIN Belrator_BtypeLode L ON LODE.Lodeid = L.Num  WHERE 1 = 1 {1}", pagesize, strWhere)
                + "  AND LODE.SORT NOT IN(SELECT TOP " + page + "   LODE.SORT FROM BELRATOR_BTYPECUSLODE LODE LEFT  JOIN BTYPE ON BTYPE.TYPEID = LODE.BTYPEID  AND BTYPE.DELETED = '0' LEFT JOIN AREA ON  BTYPE.AREA = AREA.REC LEFT JOIN Belrator_BtypeLode L ON LODE.Lodeid = L.Num  WHERE 1 = 1 " + strWhere + " ORDER BY LODE.SORT) ORDER BY LODE.SORT");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// sort must be the current Sort of row num within tag lodeid. "up" swaps it with the
        /// nearest smaller Sort, and any other value swaps it with the nearest larger one. For
        /// example, with sorts 1,2,3 and num at 3 moving up, the first statement sets num to 2. The
        /// second statement then finds MAX below 3 as 2 and sets the other row with Sort 2 to 3.
        /// </summary>
        public override int UpOrDownCustomersByLode(string lodeid, string sort, string num, string operation, string DBName)
        {
            lodeid = SqlText(lodeid);
            sort = SqlNumber(sort);
            num = SqlNumber(num);
            StringBuilder strSql = new StringBuilder();
            if (operation == "up")
            {
                // ISNULL keeps the row's Sort when nothing is smaller; the second statement's
                // subquery is then NULL and matches no row, so the first row does not move.
                strSql.Append("UPDATE Belrator_BtypeCusLode SET Sort=ISNULL((SELECT MAX(SORT) FROM Belrator_BtypeCusLode WHERE Sort<" + sort + " AND Lodeid='" + lodeid + "'), " + sort + ") WHERE Lodeid='" + lodeid + "' AND Num=" + num + ";" +
                  "UPDATE Belrator_BtypeCusLode SET Sort = " + sort + " WHERE Sort = (SELECT MAX(SORT) FROM Belrator_BtypeCusLode WHERE Sort < " + sort + " AND Lodeid = '" + lodeid + "')  AND NUM<> " + num + " AND Lodeid = '" + lodeid + "'");

            }
            else
            {
                strSql.Append("UPDATE Belrator_BtypeCusLode SET Sort=ISNULL((SELECT MIN(SORT) FROM Belrator_BtypeCusLode WHERE Sort>" + sort + " AND Lodeid='" + lodeid + "'), " + sort + ") WHERE Lodeid='" + lodeid + "' AND Num = " + num + ";" +
                 "UPDATE Belrator_BtypeCusLode SET Sort = " + sort + " WHERE Sort = (SELECT MIN(SORT) FROM Belrator_BtypeCusLode WHERE Sort > " + sort + " AND Lodeid = '" + lodeid + "')  AND NUM<> " + num + " AND Lodeid = '" + lodeid + "'");
            }
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        /// <summary>
        /// Here strWhere is a single customer id. If the customer is not yet linked to tag
        /// BtypeLode, it is inserted with Sort equal to the current member count plus one; for
        /// example, 4 existing members give Sort 5. The method returns the insert result, or 0 when
        /// the link already exists.
        /// </summary>
        public override int GetOneAreaSelectByLode(string strWhere, string loginid, string BtypeLode, string DBName)
        {
            //客户标签行数
            int rows = 0;
            //查询标签下的客户数
            StringBuilder strSql2 = new StringBuilder();
            strSql2.Append("select * from Belrator_BtypeCusLode where  Lodeid='" + BtypeLode + "'");
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(strSql2.ToString()).Tables[0];
            if (dt.Rows.Count > 0)
            {
                rows = dt.Rows.Count;
            }
            //判断客户是否已存在
            StringBuilder selectstr2 = new StringBuilder();
            selectstr2.Append("select * from Belrator_BtypeCusLode where Btypeid='" + strWhere + "' and Lodeid='" + BtypeLode + "'");
            DataTable dt2 = SQLDBManger.getDbHelper(DBName).Query(selectstr2.ToString()).Tables[0];
            int resrows = 0;
            if (dt2.Rows.Count <= 0)
            {
                //客户个数+1
                rows = rows + 1;
                StringBuilder insertstr = new StringBuilder();
                // xiwamaxtime uses DateTime.Now.ToString(), so its text follows the current
                // culture's format.
                insertstr.Append(@" INSERT INTO Belrator_BtypeCusLode(Btypeid,Lodeid,loginid,xiwamaxtime,sort) values('" + strWhere + "','" + BtypeLode + "','" + loginid + "','" + System.DateTime.Now.ToString() + "','" + rows + "')   ");
                resrows = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(insertstr.ToString());
            }
            return resrows;
        }

        /// <summary>
        /// 下级单个客户增加标签
        /// </summary>
        /// <param name="strWhere">客户编码</param>
        /// <param name="loginid">业务代表编码</param>
        /// <param name="BtypeLode">标签号</param>
        /// <param name="DBName">数据库名</param>
        /// <returns>长度</returns>
        public override int GetAreaSelectoneByLode(string strWhere, string loginid, string BtypeLode, string DBName)
        {

            StringBuilder selectstr = new StringBuilder();
            string where = "";
            //区后面没有带数字，不用sonnum和上级
            if (strWhere.ToString().Trim() == "00000")
            {
                where = " and btype.sonnum='0' ";
            }
                
            else if (strWhere.ToString().Trim() != "")
            {
                where = " and btype.parid like'" + strWhere + "%' and btype.sonnum='0' ";
            }
            //找到符合条件的客户
            selectstr.Append("select btype.typeid TypeID_ from btype   where 1=1  " + where + " and btype.deleted='0'  and sonnum='0' and typeid not in (select Btypeid from Belrator_BtypeCusLode where Lodeid='" + BtypeLode + "') ");
            DataTable data = SQLDBManger.getDbHelper(DBName).Query(selectstr.ToString()).Tables[0];
            int resrows = 0;
            // Sorts continue from the existing member count; for example, 3 existing members and 2
            // new customers insert Sort 4 and 5.
            if (data.Rows.Count > 0)
            {
                //客户已有个数
                int rows = 0;

                StringBuilder strSql2 = new StringBuilder();
                strSql2.Append("select * from Belrator_BtypeCusLode where  Lodeid='" + BtypeLode + "'");
                DataTable dt = SQLDBManger.getDbHelper(DBName).Query(strSql2.ToString()).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    rows = dt.Rows.Count;

                }
                //循环找到的客户添加请录表中
                for (int i = 0; i < data.Rows.Count; i++)
                {
                    rows = rows + 1;

                    where = @"INSERT INTO Belrator_BtypeCusLode(Btypeid,Lodeid,loginid,xiwamaxtime,sort) values('" + data.Rows[i][0].ToString() + "','" + BtypeLode + "','" + loginid + "','" + System.DateTime.Now.ToString() + "','" + rows + "')   ";
                    // resrows is overwritten on each pass, so the method returns the result of the
                    // last insert, not the total inserted; it returns 0 when no customer
                    // qualified.
                    resrows = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(where);
                }

            }
            return resrows;
        }


        /// <summary>
        /// The renumbering must run before the delete, because its subquery reads the Sort of row
        /// num, which no longer exists afterwards. For example, deleting Sort 2 from 1..4 turns
        /// rows 3 and 4 into 2 and 3.
        /// </summary>
        public override int DelCusLode(string num, string lodeid, string DBName)
        {
            StringBuilder strSql2 = new StringBuilder();
            strSql2.Append("update Belrator_BtypeCusLode set sort=sort-1 where lodeid='" + lodeid + "' and sort>(select sort from Belrator_BtypeCusLode where num='" + num + "'); delete from   Belrator_BtypeCusLode where num='" + num + "'");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql2.ToString());

        }
        #endregion
    }
}
