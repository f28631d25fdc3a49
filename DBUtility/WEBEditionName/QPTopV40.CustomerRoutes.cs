/*
 * Builds and runs the SQL behind the customer pages: customer (btype) lists and counts, visit
 * sign-in records with stay and travel times, product collections, visit plans, and customer
 * levels with their member customers and order. Each method assembles SQL text by string
 * concatenation, putting text arguments through SqlText inside quotes and numeric arguments
 * through SqlNumber, then runs it on the helper that SQLDBManger.getDbHelper returns for DBName.
 * Paged lists treat page as a row offset rather than a page number, and several fill a ref count
 * from a separate count query built on the same filter. The Sort column of Belrator_BtypeCusLode
 * is kept as a per-level sequence by the add, move and delete methods together.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using DBUtility.DBManager;
using System.Text;
namespace DBUtility.WEBEditionName
{
    public partial class QPTopV40 : BaseWEBEditionName
    {
        /// <summary>
        /// 将数值参数规范化,非数值时返回NULL
        /// </summary>
        private static string SqlNumber(string value)
        {
            // TryParse with NumberStyles.Number accepts surrounding white space, a leading sign, a
            // decimal point and thousands separators, always read in invariant culture, so "1,000"
            // parses as 1000 whatever the server's culture is.
            decimal number;
            if (decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
            {
                // Writing the parsed decimal back out invariantly yields plain digits with a dot
                // separator and keeps the scale, so " 12.50 " becomes "12.50" and can be placed in
                // the SQL without quotes.
                return number.ToString(CultureInfo.InvariantCulture);
            }
            // Any text that doesn't parse, such as "abc", becomes the SQL literal NULL;
            // comparisons against NULL are not true, so a filter or WHERE built from such input
            // matches no rows instead of failing.
            return "NULL";
        }

        #region 客户视图

        /// <summary>
        /// 获得客户记录数[QPtop3.5]
        /// </summary>
        /// <param name="selType">查询类型</param>
        /// <param name="nameORcode">客户名称或客户编码</param>
        /// <param name="parid">父类编码</param>
        /// <param name="DBName">数据库名字</param>
        public override int GetcustomerSelect(string selType, string nameORcode, string parid, string DBName)
        {
            // Counts btype rows under one parent, or, when a search term is given, counts leaf
            // rows whose code or name contains it.
            string Stringsql = "";

            string Stringwhere = "";
            if (string.IsNullOrEmpty(parid))
            {
                // With no parid the count is taken at the top level, rows whose parid is 'root'.
                Stringwhere = " and  parid ='root'";
            }
            else
            {
                Stringwhere = " and  parid ='" + SqlText(parid) + "'";
            }
            //选择客户类型

            if (!string.IsNullOrEmpty(nameORcode))
            {
                // A search replaces the parent filter instead of adding to it, so matches come
                // from every level but only leaves (sonnum=0); a selType other than "1" or "2"
                // leaves the parent filter in place and ignores the term.
                if (selType == "1")
                {
                    Stringwhere = " and  usercode like '%" + SqlText(nameORcode) + "%' and sonnum=0";
                }
                else if (selType == "2")
                {
                    Stringwhere = " and  fullname like '%" + SqlText(nameORcode) + "%' and sonnum=0";
                }

            }

            // The 1=1 lets each filter piece start with "and"; rows with deleted other than '0'
            // are never counted.
            Stringsql += "select count(*)  from btype   where 1=1 and deleted='0'" + Stringwhere + " ";
            return Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(Stringsql));
        }
        #endregion

        #region 客户视图
        /// <summary>
        /// 根据Btypeid的编码获得客户列表DataTable
        /// </summary>
        /// <param name="pagesize">页面大小</param>
        /// <param name="page">当前页面</param>
        /// <param name="parid">上级Btypeid</param>
        /// <param name="DBName">数据库名字</param>
        public override DataTable GetBackcustomerSelect(int pagesize, int page, string parid, string DBName)
        {
            // An empty parid falls back to the code "00000".
            if (string.IsNullOrEmpty(parid))
            {
                parid = "00000";
            }
            // Rows shown are every btype whose parid equals the parid of the row with typeid
            // parid, meaning that row and its siblings, with the area name joined from AreaType
            // (null when none matches). page is a row offset: with page=20 and pagesize=10 the
            // BETWEEN keeps row numbers 21 through 30.
            string sql = "select * from ( select ROW_NUMBER()over(order by b.parid) NumId, b.typeid TypeID_,TelAndAddress address,  b.parid,b.sonnum sonnum,b.usercode usercode,b.fullname fullname,a.FullName Area , b.comment from btype  b LEFT JOIN  AreaType  a ON a.typeId=b.AreaTypeId  where b.parid in (select parid from btype  where typeid='" + SqlText(parid) + "') ) t where  t.NumId between " + (page + 1) + " and " + (page + pagesize) + " order by parid";
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 根据Btypeid的编码获得记录数
        /// </summary>
        /// <param name="parid">上级Btypeid</param>
        /// <param name="DBName">数据库名字</param>
        public override int GetBackcustomerSelect(string parid, string DBName)
        {
            // Uses the same sibling filter as the paged overload, so the two agree on the total,
            // but here an empty parid is used as it is rather than replaced by "00000".
            string Stringsql = "select count(*)  from btype  where parid in (select parid from btype  where typeid='" + SqlText(parid) + "') ";
            return Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(Stringsql));

        }

        #endregion

        #region 原销售拜访考勤列表[QP3.5]
        /// <summary>
        /// 原销售拜访考勤列表
        /// </summary>
        /// <param name="loginid">员工loginid</param>
        /// <param name="EtypeId">上级loginid</param>
        /// <param name="BtypeId">客户btypeid</param>
        /// <param name="BeginTime">开始时间</param>
        /// <param name="EndTime">结束时间</param>
        /// <param name="page">当前页码</param>
        /// <param name="pagesize">页面大小</param>
        /// <param name="count">总记录数(引用类型参数)</param>
        /// <param name="DBName">数据库名字</param>
        /// <param name="maxAccuracy">最大精确度</param>
        /// <param name="minAccuracy">最小精确度</param>
        public override DataTable GetBtypeSignList(string loginid, string EtypeId, string BtypeId, string BeginTime, string EndTime, int page, int pagesize, ref int count, string DBName, string maxAccuracy, string minAccuracy)
        {
            DataTable dt = new DataTable();

            StringBuilder strTemp = new StringBuilder();

            String where = "";
            String where1 = "";

            // Builds the employee filter: with a loginid the rows are that user's own records and
            // those of users listed as RightID for them in BELRATOR_USERRIGHT; with no loginid
            // there is no employee filter at all.
            if (!string.IsNullOrEmpty(loginid))
            {
                if (!string.IsNullOrEmpty(EtypeId))
                {
                    // When EtypeId equals loginid the user's own records are kept alongside the
                    // narrowed RightID list; when it differs only the subordinate EtypeId is
                    // shown, provided it is listed under loginid.
                    if (EtypeId == loginid)
                    {
                        where1 = " AND  RIGHTID='" + SqlText(EtypeId) + "' ";

                        where = "  AND (A.EMPLOYEEID='" + SqlText(loginid) + "'    OR    A.EMPLOYEEID IN (SELECT RIGHTID FROM BELRATOR_USERRIGHT WHERE LOGINID ='" +
                                SqlText(loginid) + "' " + where1 + ")     )  ";
                    }
                    else
                    {
                        where1 = " AND  RIGHTID='" + SqlText(EtypeId) + "' ";

                        where = "  AND  A.EMPLOYEEID IN (SELECT RIGHTID FROM BELRATOR_USERRIGHT WHERE LOGINID ='" +
                                SqlText(loginid) + "' " + where1 + ")       ";
                    }
                }
                else
                {
                    where = "  AND (A.EMPLOYEEID='" + SqlText(loginid) +
                            "'    OR  A.EMPLOYEEID IN (SELECT RIGHTID FROM BELRATOR_USERRIGHT WHERE LOGINID ='" +
                            SqlText(loginid) + "' " + where1 + ") )      ";
                }
            }
            // The date filters compare the first ten characters of TIME as text, so BeginTime and
            // EndTime match only when written in the same layout as the stored value, for example
            // "2020-03-05".
            if (!string.IsNullOrEmpty(BtypeId))
            {
                where += " AND B.TYPEID='" + SqlText(BtypeId) + "'";
            }
            if (!string.IsNullOrEmpty(BeginTime))
            {
                where += " AND SUBSTRING(A.TIME,1,10) >='" + SqlText(BeginTime) + "'";
            }
            if (!string.IsNullOrEmpty(EndTime))
            {
                where += " AND SUBSTRING(A.TIME,1,10)<='" + SqlText(EndTime) + "'";
            }
            // Accuracy bounds go through SqlNumber, so a non-numeric bound turns the comparison
            // into one against NULL and the list comes back empty.
            if (!string.IsNullOrEmpty(minAccuracy))
            {
                where += " AND A.ACCURACY>=" + SqlNumber(minAccuracy);
            }
            if (!string.IsNullOrEmpty(maxAccuracy))
            {
                where += " AND A.ACCURACY<=" + SqlNumber(maxAccuracy);
            }

            // This first query has the same joins and filter as the paged one and is run only so
            // its row count can fill count; QIANTYPE='1' keeps just one sign type and DISTINCT
            // drops duplicate joined rows.
            strTemp.Append("  SELECT DISTINCT E.*,D.LOGINNAME ENAME FROM DBO.BELRATOR_USER D,(SELECT  A.EMPLOYEEID,A.BTYPEID,A.QIANTYPE, A.LONGITUDE,A.LATITUDE, ");
            strTemp.Append("  C.FULLNAME LNAME,B.FULLNAME BNAME,A.TIME,A.ENDTIME,'' INTIME,'' OUTTIME,A.ADDRESS,A.ACCURACY  FROM DBO.BELRATOR_SIGNING A LEFT JOIN  BTYPE B  ON   ");
            strTemp.Append("  A.BTYPEID=B.TYPEID  LEFT JOIN  BELRATOR_BTYPECUSLODE  FF ON  FF.BTYPEID=B.TYPEID   AND A.LODEID=FF.LODEID   LEFT JOIN  ");
            strTemp.Append("  BELRATOR_BTYPELODE C ON   FF.LODEID=C.NUM  AND A.LODEID=C.NUM   ");
            strTemp.Append(" WHERE 1=1 " + where + " )E ");
            strTemp.Append("  WHERE D.LOGINID=E.EMPLOYEEID AND   E.QIANTYPE='1' ");

            dt = SQLDBManger.getDbHelper(DBName).Query(strTemp.ToString()).Tables[0];

            // count is the number of distinct rows before paging, not the length of the page
            // returned below.
            count = dt.Rows.Count;

            strTemp = new StringBuilder();

            // The paged query numbers rows by TIME and keeps row numbers page+1 through
            // page+pagesize; it adds the customer's TELANDADDRESS as ADDRESS and moves the sign-in
            // address to BFADDRESS.
            strTemp.Append(" SELECT * FROM (SELECT  ROW_NUMBER()OVER(ORDER BY TIME) NUMID, A.* FROM  (SELECT DISTINCT E.*,");
            strTemp.Append(" D.LOGINNAME ENAME FROM DBO.BELRATOR_USER D,(SELECT  A.EMPLOYEEID,A.BTYPEID,A.QIANTYPE, A.LONGITUDE,A.LATITUDE,");
            strTemp.Append("  C.FULLNAME LNAME,B.FULLNAME BNAME,A.TIME,A.ENDTIME,'' INTIME,'' OUTTIME,A.ADDRESS BFADDRESS,A.ACCURACY,b.TELANDADDRESS ADDRESS   FROM DBO.BELRATOR_SIGNING A LEFT JOIN  BTYPE B  ON   ");
            strTemp.Append(" A.BTYPEID=B.TYPEID  LEFT JOIN  BELRATOR_BTYPECUSLODE  FF ON  FF.BTYPEID=B.TYPEID   AND A.LODEID=FF.LODEID   LEFT JOIN  ");
            strTemp.Append("  BELRATOR_BTYPELODE C ON   FF.LODEID=C.NUM  AND A.LODEID=C.NUM  ");

            strTemp.Append("  WHERE 1=1 " + where + ")E  WHERE D.LOGINID=E.EMPLOYEEID AND   E.QIANTYPE='1' )A)T WHERE T.NUMID BETWEEN " + (page + 1) + " AND " + (page + pagesize) + " ");

            dt = SQLDBManger.getDbHelper(DBName).Query(strTemp.ToString()).Tables[0];

            // INTIME and OUTTIME come back from SQL as empty strings and are filled here, row by
            // row, within the current page only.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i]["ENDTIME"].ToString() != "")
                {
                    // Stay time is ENDTIME minus TIME; rows with an empty ENDTIME keep an empty
                    // INTIME and never give a travel time to the next row.
                    System.TimeSpan span = Convert.ToDateTime(dt.Rows[i]["ENDTIME"]).Subtract(Convert.ToDateTime(dt.Rows[i]["TIME"]));
                    double totalMinutes = span.TotalMinutes;
                    totalMinutes = double.Parse(totalMinutes.ToString());
                    // The "0" format rounds to a whole number of minutes, so a stay of 14.6
                    // minutes shows as "15分钟".
                    dt.Rows[i]["INTIME"] = totalMinutes.ToString("0") + "分钟";

                    // Travel time is set on the next row only when that row is by the same
                    // employee, at a different customer and on the same calendar day; since rows
                    // are ordered by TIME across all employees, the two visits must also be next
                    // to each other in the page.
                    if (i != dt.Rows.Count - 1)
                    {
                        if (dt.Rows[i]["EMPLOYEEID"].ToString() == dt.Rows[i + 1]["EMPLOYEEID"].ToString())
                        {
                            if (dt.Rows[i]["BTYPEID"].ToString() != dt.Rows[i + 1]["BTYPEID"].ToString())
                            {
                                if (Convert.ToDateTime(dt.Rows[i]["TIME"].ToString()).ToString("yyyy-MM-dd") == Convert.ToDateTime(dt.Rows[i + 1]["TIME"].ToString()).ToString("yyyy-MM-dd"))
                                {
                                    // Travel time is the next visit's TIME minus this visit's
                                    // ENDTIME: an ENDTIME of 10:30 and a next TIME of 10:45 puts
                                    // "15分钟" in the next row's OUTTIME.
                                    System.TimeSpan span1 = Convert.ToDateTime(dt.Rows[i + 1]["TIME"]).Subtract(Convert.ToDateTime(dt.Rows[i]["ENDTIME"]));
                                    totalMinutes = span1.TotalMinutes;
                                    totalMinutes = double.Parse(totalMinutes.ToString());
                                    dt.Rows[i + 1]["OUTTIME"] = totalMinutes.ToString("0") + "分钟";
                                }
                            }
                        }
                    }

                }

            }

            return dt;
        }
        #endregion

        #region 生成收藏列表[1.0][2015-12-15]
        /// <summary>
        /// 生成收藏列表[1.0][2015-12-15]
        /// </summary>
        /// <param name="fullname">品牌名称</param>
        /// <param name="loginname">员工姓名</param>
        /// <param name="usercode">产品编码</param>
        /// <param name="DBName">数据库名</param>
        public override DataTable GetCollectionInfoList(string fullname, string loginname, string usercode, string DBName)
        {
            string strWhere = string.Empty;
            // Each non-empty argument adds a contains-match, and the matches are joined with AND;
            // with all three empty every collection entry for a non-deleted product comes back.
            if (!string.IsNullOrEmpty(fullname))
                strWhere += " and b.fullname like '%" + SqlText(fullname) + "%' ";
            if (!string.IsNullOrEmpty(loginname))
                strWhere += " and c.loginname like '%" + SqlText(loginname) + "%' ";
            if (!string.IsNullOrEmpty(usercode))
                strWhere += " and b.usercode like '%" + SqlText(usercode) + "%' ";
            StringBuilder strSql = new StringBuilder();
            // Inner joins drop collection rows whose product or user no longer exists.
            strSql.Append(" select  a.Nub,a.Ptypeid_ ptypeid,b.fullname FullName,b.usercode UserCode,c.LoginName from Belrator_PtypeCollection a join ptype b on a.ptypeid_=b.typeid ");
            strSql.Append(" join belrator_user c on a.loginid=c.loginid  where b.deleted=0  " + strWhere);
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        #endregion

        #region 删除收藏记录[1.0][2015-12-16]
        /// <summary>
        /// 删除收藏记录[1.0][2015-12-16]		
        /// </summary>
        /// <param name="nub">序号</param>
        /// <param name="DBName">数据名称</param>
        public override int DeleteCollectionInfo(string nub, string DBName)
        {
            // Removes the collection entry whose nub matches; nub is compared as quoted text.
            String Strsql = string.Format(" delete from Belrator_PtypeCollection where  nub = '{0}'", SqlText(nub));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(Strsql);
        }
        #endregion

        #region 客户签到和图片统计[2015-12-23]
        /// <summary>
        /// 客户签到和图片统计
        /// </summary>
        /// <param name="starttime">开始时间</param>
        /// <param name="endtime">结束时间</param>
        /// <param name="btypeid">客户编码</param>
        /// <param name="ifs">类型</param>
        /// <param name="chk1">文本1</param>
        /// <param name="chk2">文本2</param>
        /// <param name="DBName">数据库名字</param>
        public override DataTable GetCusSignimageCountList(string starttime, string endtime, string btypeid, string ifs, string chk1, string chk2, string DBName)
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string where = "";
            string signingWhere = "";
            string imageWhere = "";
            // ifs "1" lists the children of btypeid, excluding the typeid '00000', and applies no
            // customer filter to the sign-in or image counts; any other ifs lists the single leaf
            // customer btypeid and limits both counts to it.
            if (ifs == "1")
            {
                if (string.IsNullOrEmpty(btypeid))
                {
                    // With ifs "1" and no btypeid the children of "00001" are listed.
                    btypeid = "00001";
                }
                where = " and (b.parid ='" + SqlText(btypeid) + "' ) and ( b.typeid!='00000')   ";
            }
            else
            {
                // With ifs other than "1" and no btypeid, no customer filter is added anywhere, so
                // every btype row is listed.
                if (!string.IsNullOrEmpty(btypeid))
                {
                    where = " and b.TypeID='" + SqlText(btypeid) + "' and b.sonnum='0' ";
                    signingWhere = " and BtypeID='" + SqlText(btypeid) + "' ";
                    imageWhere = " and u.btypeid='" + SqlText(btypeid) + "' ";
                }
            }
            string sql = "";
            // The code "00000" is treated as having no prefix, so its grouping length below
            // becomes 0+5.
            if (btypeid == "00000")
            {
                sql = "";
            }
            else
            {
                sql = SqlText(btypeid);
            }
            // Date limits compare the first ten characters of the sign time and of the image bill
            // date as text.
            if (!string.IsNullOrEmpty(starttime))
            {
                signingWhere += " and substring(time,1,10)>='" + SqlText(starttime) + "' ";
                imageWhere += " and substring(u.billdate,1,10)>='" + SqlText(starttime) + "' ";
            }
            if (!string.IsNullOrEmpty(endtime))
            {
                signingWhere += " and substring(time,1,10)<='" + SqlText(endtime) + "' ";
                imageWhere += " and substring(u.billdate,1,10)<='" + SqlText(endtime) + "'  ";
            }
            string filterWhere = string.Empty;
            // chk1 "a" keeps rows with zero sign-ins and chk2 "b" keeps rows with zero images; any
            // other value drops rows whose count is '0'.
            if (chk1 == "a")//筛选签到数量为0
            {
                filterWhere += " and 1=1 ";
            }
            else
            {
                filterWhere += " and SignCount!='0' ";
            }
            if (chk2 == "b")//筛选照片数量为0
            {
                filterWhere += " and 1=1 ";
            }
            else
            {
                filterWhere += " and ImageCount!='0' ";
            }

            // wc is the customer list with its level, level code and the level's user; sign-in and
            // image counts are left-joined onto it and isnull turns a missing count into '0',
            // which the filters above then test.
            strSql.Append("select * from (  select wc.BtypeId,wc.BName, wc.LoginName,wc.Sonnum,wc.BCode,wc.BLodeId,wc.LName,wc.LCode,isnull( qiandao.signcount,'0') SignCount,isnull( wimage.imagecount,'0') ImageCount,wc.loginid EmployeeID from ( ");
            strSql.Append("  SELECT distinct b.typeId BtypeId, b.FullName BName,b.UserCode BCode,c.num BLodeId,c.fullName LName,c.UserCode LCode,MonSignNum,  ");
            strSql.Append("  d.LoginId,d.LoginName,b.Sonnum,b.ParId FROM dbo.btype b LEFT JOIN dbo.Belrator_BtypeCusLode bc ON bc.Btypeid=b.typeId    ");
            strSql.Append(" left join     Belrator_BtypeLode c   on bc.Lodeid=c.num  ");
            strSql.Append("    left join Belrator_user d on bc.loginid=d.LoginId AND c.ETypeId=d.LoginID  WHERE 1=1  " + where + "  )wc  ");
            strSql.Append("  left join( select qian.BtypeID  BtypeID  , sum(qian.obligate) signcount ");
            strSql.Append("   from ( ");
            // Sign-in rows are grouped by the first len(btypeid)+5 characters of their BtypeID, so
            // with btypeid "00001" every code sharing its first 10 characters counts toward the wc
            // row whose BtypeId equals those 10 characters; rows with obligate2 '1' are not
            // counted.
            strSql.Append("   select  COUNT(*) obligate, 0 obligate1,subString(BtypeID,1,len('" + sql + "')+5) BtypeID  from Belrator_Signing  ");
            strSql.Append("  where Belrator_Signing.obligate2!='1'   ");
            strSql.Append("   " + signingWhere + "");
            strSql.Append("   group by  subString(BtypeID,1,len('" + sql + "')+5)  ");
            strSql.Append("  )qian group by  qian.BtypeID   ");
            // The join compares the truncated prefix with the whole wc BtypeId, so only btype
            // codes exactly len+5 characters long receive counts.
            strSql.Append("  )qiandao on  SubString(qiandao.BtypeID,1,len('" + sql + "')+5)=wc.BtypeId  left JOIN ");
            strSql.Append("  (");
            strSql.Append("  select SubString(u.btypeid,1,len('" + sql + "')+5) btypeid ,count(*) imagecount from Belrator_UpLoadImage u,Belrator_UpLoadImage_list l where  ");
            strSql.Append("  u.billid=l.billid " + imageWhere + "");
            // Images are counted per list row joined to its bill and grouped by the same prefix
            // rule, so a bill with three list rows adds 3 to ImageCount.
            strSql.Append("    group by SubString(u.btypeid,1,len('" + sql + "')+5))wimage on wc.BtypeId=SubString(wimage.btypeid,1,len('" + sql + "')+5)  ) t where 1=1 " + filterWhere + "");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];

        }
        #endregion

        #region 生成拜访计划[1.0][2015-11-26]
        /// <summary>
        /// 生成拜访计划[1.0][2015-11-26]
        /// </summary>
        public override int NewSeniorCallPlanning(string billid, string etypeid, string date, string name, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // The name argument is stored in etypename while the name column is left empty;
            // billdate and enddate both take date, the obgate flags and deleted and isstop start
            // as '0', and xiwamaxtime is the current time in yyyy-MM-dd HH:mm:ss.
            strSql.Append("insert into Belrator_EmBaiCusPlan(billid, name, etypeid, etypename, billdate, enddate, comment, deleted, isstop, obgate1, obgate2, obgate3, obgate4, obgate5, xiwamaxtime)  values('" + SqlText(billid) + "','','" + SqlText(etypeid) + "','" + SqlText(name) + "','" + SqlText(date) + "','" + SqlText(date) + "','','0','0','0','0','0','0','0','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'); ");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        #endregion

        #region 修改拜访计划[1.0][2015-11-26]
        /// <summary>
        /// 修改拜访计划[1.0][2015-11-26]
        ///</summary>

        public override int UpdateSeniorCallPlanning(string billid, string etypeid, string date, string name, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Changes the employee, employee name and both dates of the plan with this billid; as
            // with the insert, billdate and enddate are set to the same date.
            strSql.Append("update Belrator_EmBaiCusPlan set etypeid='" + SqlText(etypeid) + "',etypename='" + SqlText(name) + "',billdate='" + SqlText(date) + "',enddate='" + SqlText(date) + "' where billid='" + SqlText(billid) + "' ;");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        #endregion

        #region 查询客户是否存在拜访计划中[1.0][2015-11-26]
        /// <summary>
        /// 查询客户是否存在拜访计划中[1.0][2015-11-26]
        /// </summary>

        public override DataTable SelectCustomersByCusId(string billid, string customerid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns the plan-list rows for this customer in this plan; an empty table means the
            // customer is not yet in the plan.
            strSql.Append("select * from Belrator_EmBaiCusPlan_list where billid='" + SqlText(billid) + "' and customerid='" + SqlText(customerid) + "'");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        #endregion
        #region 客户等级的增删改查（2015年12月17日）

        #region 分页查询等级
        /// <summary>
        /// 分页查询等级
        /// </summary>
        /// <param name="page">当前页</param>
        /// <param name="pagesize">页大小</param>
        /// <param name="count">总条数</param>
        /// <param name="DBName">数据库名</param>
        public override DataTable GetTableBtypeLode(int page, int pagesize, ref int count, string DBName)
        {
            // The WHERE on B makes the left join act as an inner join: only levels whose ETYPEID
            // matches a user with ISSTOP 0 are counted, and the paged query below keeps the same
            // condition so both agree.
            string sql = "SELECT COUNT(*) FROM BELRATOR_BTYPELODE A LEFT JOIN BELRATOR_USER B ON A.ETYPEID=B.LOGINID WHERE  B.ISSTOP=0";
            count = Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(sql));
            StringBuilder strTemp = new StringBuilder();

            // Rows are numbered by level NUM and page is a row offset, so page=0 with pagesize=15
            // returns rows 1 to 15.
            strTemp.Append(string.Format("SELECT *  FROM (SELECT ROW_NUMBER()OVER(ORDER BY A.NUM) NID,A.NUM,A.FULLNAME,A.COMMENT,A.ETYPEID,A.DATE,A.XIWAMAXTIME,B.LOGINID,A.USERCODE,B.LOGINNAME FROM BELRATOR_BTYPELODE A LEFT JOIN BELRATOR_USER B ON A.ETYPEID=B.LOGINID WHERE  B.ISSTOP=0)T WHERE T.NID BETWEEN {0} AND {1} ", page + 1, page + pagesize));

            return SQLDBManger.getDbHelper(DBName).Query(strTemp.ToString()).Tables[0];

        }
        #endregion

        #region 判断等级名字是否已经存在
        /// <summary>
        /// 判断等级名字是否已经存在

        /// </summary>

        ///  <param name="lodeName">等级名字</param>
        /// <param name="type">0是新增和修改 1是导入</param>
        /// <param name="etypeid">员工id</param>
        /// <param name="DBName">数据库名</param>
        public override int ifExistLodeName(string lodeName, string type, string etypeid, string DBName)
        {
            // A name counts as taken only for the same ETypeId and only among rows whose obligate1
            // is not '1'; the return value is the number of such rows, 0 when the name is free.
            string stringsql = " select * from Belrator_BtypeLode where fullname='" + SqlText(lodeName) + "' and obligate1!='1' and ETypeId='" + SqlText(etypeid) + "' ";
            return SQLDBManger.getDbHelper(DBName).Query(stringsql).Tables[0].Rows.Count;
        }

        #endregion

        #region 新增等级
        /// <summary>
        /// 新增等级
        /// </summary>

        ///  <param name="lodeusercode">等级编号</param>
        ///  <param name="lodename">等级名称</param>
        ///  <param name="etypeid">员工id</param>
        ///  <param name="lodecomment">备注</param>
        ///  <param name="DBName">数据库名</param>
        public override int NewBtypeLode(string lodeusercode, string lodename, string etypeid, string lodecomment, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            StringBuilder strSql1 = new StringBuilder();
            StringBuilder strSql2 = new StringBuilder();

            // Columns are included only for non-null arguments, so a null leaves that column to
            // its database default while an empty string stores ''.
            if (lodeusercode != null)
            {
                strSql1.Append("Usercode,");
                strSql2.Append("'" + SqlText(lodeusercode) + "',");
            }
            if (lodename != null)
            {
                strSql1.Append("Fullname,");
                strSql2.Append("'" + SqlText(lodename) + "',");
            }
            if (lodecomment != null)
            {
                strSql1.Append("Comment,");
                strSql2.Append("'" + SqlText(lodecomment) + "',");
            }

            if (etypeid != null)
            {
                strSql1.Append("EtypeId,");
                strSql2.Append("'" + SqlText(etypeid) + "',");
            }

            // Remove drops the trailing comma from each list; at least one argument must be
            // non-null, since with all four null Remove gets -1 and throws
            // ArgumentOutOfRangeException.
            strSql.Append("insert into Belrator_BtypeLode(");
            strSql.Append(strSql1.ToString().Remove(strSql1.Length - 1));
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append(strSql2.ToString().Remove(strSql2.Length - 1));
            strSql.Append(");");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        #endregion 新增等级
        #region 删除等级
        /// <summary>
        /// 删除等级
        /// </summary>

        ///  <param name="num">等级序号</param>
        ///  <param name="DBName">数据库名</param>
        public override int DeleteBtypeLode(string num, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Both statements run as one batch: the level row goes and so do all its customer
            // assignments in Belrator_BtypeCusLode.
            strSql.Append(" delete from Belrator_BtypeLode where num='" + SqlText(num) + "'; delete from Belrator_BtypeCusLode  where Lodeid='" + SqlText(num) + "'");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        #endregion

        #region 修改等级
        /// <summary>
        /// 修改等级
        /// </summary>

        ///  <param name="lodeusercode">等级编号</param>
        ///  <param name="lodename">等级名称</param>
        ///  <param name="etypeid">员工id</param>
        ///  <param name="lodecomment">备注</param>
        ///  <param name="num">等级序号</param>
        ///  <param name="DBName">数据库名</param>
        public override int UpdateBtypeLode(string lodeusercode, string lodename, string etypeid, string lodecomment, string num, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Belrator_BtypeLode set ");
            // Unlike NewBtypeLode, a null argument here writes NULL into its column instead of
            // leaving it unchanged.
            if (lodeusercode != null)
            {
                strSql.Append("Usercode='" + SqlText(lodeusercode) + "',");
            }
            else {
                strSql.Append("Usercode= null ,");
            }
            if (lodename != null)
            {
                strSql.Append("Fullname='" + SqlText(lodename) + "',");
            }
            else {
                strSql.Append("Fullname= null ,");
            }
            if (lodecomment != null)
            {
                strSql.Append("Comment='" + SqlText(lodecomment) + "',");
            }
            else {
                strSql.Append("Comment= null,");
            }
            if (etypeid != null)
            {
                strSql.Append("EtypeId='" + SqlText(etypeid) + "',");
            }
            else {
                strSql.Append("EtypeId= null,");
            }

            // Every branch above ends with a comma, so the last comma in the text is always the
            // one after the fourth assignment and removing it leaves a valid SET list.
            int n = strSql.ToString().LastIndexOf(",");
            strSql.Remove(n, 1);
            // num goes through SqlNumber; a non-numeric num becomes Num=NULL and the update
            // touches no rows.
            strSql.Append(" where Num=" + SqlNumber(num));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        #endregion

        #endregion

        #region 权限
        /// <summary>
        /// 获取用户权限
        /// </summary>
        ///  <param name="page">分页页号</param>
        ///  <param name="pagesize">分页大小</param>
        ///  <param name="count">数量</param>
        ///  <param name="loginid">登录用户ID</param>
        ///  <param name="DBName">数据库名</param>
        public override DataTable GetBelratorUserRight(int page, int pagesize, ref int count, string loginid, string DBName)
        {
            // Visible users are loginid itself plus every RightID listed for it, limited to users
            // not stopped, not deleted and with a non-empty LoginID.
            string sql = string.Format(@"select COUNT(u.LoginID) 
                                from Belrator_User u,
                                (SELECT RightID FROM Belrator_UserRight WHERE LoginID='{0}'
                                UNION ALL
                                SELECT '{0}' AS RightID) Tb
                                WHERE u.LoginID=Tb.RightID
                                And u.IsStop='0' and u.Deleted='0'  and u.LoginID!='' ", SqlText(loginid));
            count = Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(sql)); ;
            StringBuilder strTemp = new StringBuilder();
            // Paging uses TOP: the inner TOP page query picks the first page users by NUM and NOT
            // IN skips them, so page=20 with pagesize=10 returns users 21 to 30 in NUM order.
            strTemp.Append(" select TOP " + pagesize + "   U.LOGINID ETYPEID, U.LOGINID USERCODE, U.LOGINNAME FULLNAME, ");
            strTemp.Append(" U.TYPEID_, U.ETYPEID_, U.EFULLNAME, U.ISSTOP, U.DELETED  ");
            strTemp.Append(" from Belrator_User u, ");
            strTemp.Append(" (SELECT RightID FROM Belrator_UserRight WHERE LoginID='" + SqlText(loginid) + "' UNION ALL SELECT '" + SqlText(loginid) + "' AS RightID) Tb ");
            strTemp.Append(" WHERE u.LoginID=Tb.RightID And u.IsStop='0' and u.Deleted='0'  and u.LoginID!='' ");
            strTemp.Append(" AND  u.LoginID NOT IN (select TOP " + page + "   U.LOGINID from Belrator_User u, ");
            strTemp.Append(" (SELECT RightID FROM Belrator_UserRight WHERE LoginID='" + SqlText(loginid) + "' UNION ALL SELECT '" + SqlText(loginid) + "' AS RightID) Tb ");
            strTemp.Append(" WHERE u.LoginID=Tb.RightID And u.IsStop='0' and u.Deleted='0'  and u.LoginID!='' ");
            strTemp.Append(" ORDER BY u.NUM) ");
            strTemp.Append(" ORDER BY u.NUM; ");

            return SQLDBManger.getDbHelper(DBName).Query(strTemp.ToString()).Tables[0];

        }
        #endregion
        #region 查询客户等级[1.0][2015-12-09]

        /// <summary>
        /// 查询客户等级[1.0][2015-12-09]
        /// </summary>
        /// <param name="page">当前页</param>
        /// <param name="pagesize">每一页大小</param>
        /// <param name="count">总数初始值</param>
        /// <param name="strWhere">查询的条件</param>
        /// <param name="DBName">数据库名</param>
        public override DataTable GetTableBtypeLodeBysale(int page, int pagesize, ref int count, string strWhere, string DBName)
        {
            // strWhere is inserted as given after WHERE 1=1 in both the count and the page query,
            // so it must begin with AND and refer to aliases A and B; using it in both keeps count
            // and page consistent.
            string sql = string.Format("SELECT COUNT(*) FROM BELRATOR_BTYPELODE A LEFT JOIN BELRATOR_USER B ON A.ETYPEID=B.LOGINID WHERE 1=1 {0}", strWhere);
            count = Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(sql));
            StringBuilder strTemp = new StringBuilder();

            strTemp.Append(string.Format(@"SELECT *  FROM (SELECT ROW_NUMBER()OVER(ORDER BY A.NUM) NID,A.NUM,A.USERCODE,A.FULLNAME,A.COMMENT,A.ETYPEID LOGINID,B.LOGINNAME ENAME,
                                    A.DATE FROM BELRATOR_BTYPELODE A LEFT JOIN BELRATOR_USER B ON A.ETYPEID=B.LOGINID WHERE 1=1 {0})T WHERE T.NID BETWEEN {1} AND {2} ", strWhere, page + 1, page + pagesize));

            return SQLDBManger.getDbHelper(DBName).Query(strTemp.ToString()).Tables[0];
        }
        #endregion

        #region 根据等级查询客户列表[1.0][2015-12-09]
        /// <summary>
        /// 根据等级查询客户列表[1.0][2015-12-09]
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        public override DataTable GetCustomeresByLode(string strWhere, string DBName)
        {
            StringBuilder strTemp = new StringBuilder();
            // Lists the level's customers with address, area, contact and phone, without paging;
            // strWhere follows DELETED='0' with no space, so it must start with a space and AND.
            strTemp.Append(string.Format(@"SELECT L.FULLNAME LODENAME,LODE.SORT,LODE.LODEID,LODE.NUM,BTYPE.TYPEID  btypeid,BTYPE.USERCODE USERCODE,BTYPE.FULLNAME bfullname,BTYPE.TELANDADDRESS address,
                                  AREATYPE.NAME AREA,BTYPE.LINKMAN1 PERSON,BTYPE.LINKTEL1,BTYPE.TEL1  TEL FROM BELRATOR_BTYPECUSLODE LODE LEFT 
                                   JOIN BTYPE ON BTYPE.TYPEID=LODE.BTYPEID  LEFT JOIN AREATYPE ON  BTYPE.AREATYPEID=AREATYPE.TYPEID LEFT JOIN Belrator_BtypeLode L ON LODE.Lodeid=L.Num
                                  WHERE 1=1  AND BTYPE.DELETED='0'{0}", strWhere));
            return SQLDBManger.getDbHelper(DBName).Query(strTemp.ToString()).Tables[0];
        }
        #endregion

        #region 等级客户列表[1.0][2015-11-26]
        /// <summary>
        /// 等级客户列表[1.0][2015-11-26]
        /// </summary>
        public override DataTable Getlodecus(int page, int pagesize, ref int count, string strWhere, string DBName)
        {
            // The count uses the same joins and strWhere as the page query below, so count matches
            // the rows being paged.
            string sql = string.Format(@"SELECT COUNT(*) FROM BELRATOR_BTYPECUSLODE LODE LEFT 
                                   JOIN BTYPE ON BTYPE.TYPEID=LODE.BTYPEID  LEFT JOIN AREATYPE ON  BTYPE.AREATYPEID=AREATYPE.TYPEID LEFT JOIN Belrator_BtypeLode L ON LODE.Lodeid=L.Num
                                  WHERE 1=1 AND BTYPE.DELETED='0' {0}", strWhere);
            count = Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(sql));
            StringBuilder strTemp = new StringBuilder();
            // Rows are numbered by SORT, the per-level order kept by the move, add and delete
            // methods, and cast to INT for NID; page is a row offset as in the other lists.
            strTemp.Append(string.Format(@"SELECT *  FROM (SELECT CAST(ROW_NUMBER()OVER(ORDER BY SORT) AS INT) NID,L.FULLNAME LODENAME,LODE.SORT,LODE.LODEID,LODE.NUM,BTYPE.TYPEID  TYPEID_,BTYPE.USERCODE USERCODE,BTYPE.FULLNAME FULLNAME,BTYPE.TELANDADDRESS ADDRESS,
                                  AREATYPE.NAME AREA,BTYPE.LINKMAN1 PERSON,BTYPE.LINKTEL1,BTYPE.TEL1  TEL FROM BELRATOR_BTYPECUSLODE LODE LEFT 
                                   JOIN BTYPE ON BTYPE.TYPEID=LODE.BTYPEID  LEFT JOIN AREATYPE ON  BTYPE.AREATYPEID=AREATYPE.TYPEID LEFT JOIN Belrator_BtypeLode L ON LODE.Lodeid=L.Num
                                  WHERE 1=1  AND BTYPE.DELETED='0'{0})T WHERE T.NID BETWEEN {1} AND {2} ", strWhere, page + 1, page + pagesize));
            return SQLDBManger.getDbHelper(DBName).Query(strTemp.ToString()).Tables[0];
        }
        #endregion
        #region 客户向上或向下移动[1.0][2015-12-09]
        /// <summary>
        /// 客户向上或向下移动[1.0][2015-12-09]
        /// </summary>

        ///  <param name="lodeid">等级id</param>
        ///  <param name="sort">移动序号</param>
        ///  <param name="num">移动的客户序号</param>
        ///  <param name="operation">类型</param>
        ///  <param name="DBName">数据库名</param>
        public override int UpOrDownCustomersByLode(string lodeid, string sort, string num, string operation, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Any operation other than "up" moves the customer down; sort must be the row's
            // current Sort for the swap to work.
            if (operation == "up")
            {
                // Moving up is a swap: the first statement gives row num the largest Sort below
                // sort in the level, or keeps sort when it is already first; the second gives the
                // old sort to the other row that held that value. With Sorts 1, 2, 3 and row num
                // at 3, it becomes 2 and the former 2 becomes 3.
                strSql.Append("UPDATE Belrator_BtypeCusLode SET Sort=ISNULL((SELECT MAX(SORT) FROM Belrator_BtypeCusLode WHERE Sort<" + SqlNumber(sort) + " AND Lodeid='" + SqlText(lodeid) + "'), " + SqlNumber(sort) + ") WHERE Lodeid='" + SqlText(lodeid) + "' AND Num=" + SqlNumber(num) + ";" +
                                "UPDATE Belrator_BtypeCusLode SET Sort = " + SqlNumber(sort) + " WHERE Sort = (SELECT MAX(SORT) FROM Belrator_BtypeCusLode WHERE Sort < " + SqlNumber(sort) + " AND Lodeid='" + SqlText(lodeid) + "')  " +
                                "AND NUM<> " + SqlNumber(num) + " AND Lodeid = '" + SqlText(lodeid) + "'");
            }
            else
            {
                // Moving down mirrors moving up with MIN above sort. The second statement's
                // subquery runs after the first, when row num already holds the target Sort, so
                // NUM<> keeps row num from being set back.
                strSql.Append("UPDATE Belrator_BtypeCusLode SET Sort=ISNULL((SELECT MIN(SORT) FROM Belrator_BtypeCusLode WHERE Sort>" + SqlNumber(sort) + " AND Lodeid='" + SqlText(lodeid) + "'), " + SqlNumber(sort) + ") WHERE Lodeid='" + SqlText(lodeid) + "' AND Num = " + SqlNumber(num) + ";" +
                                "UPDATE Belrator_BtypeCusLode SET Sort = " + SqlNumber(sort) + " WHERE Sort = (SELECT MIN(SORT) FROM Belrator_BtypeCusLode WHERE Sort > " + SqlNumber(sort) + " AND Lodeid='" + SqlText(lodeid) + "')  " +
                                "AND NUM<> " + SqlNumber(num) + " AND Lodeid = '" + SqlText(lodeid) + "'");
            }
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());

        }
        #endregion

        #region 增加客户等级[1.0][2015-12-09]
        /// <summary>
        /// 增加客户等级[1.0][2015-12-09]
        /// </summary>

        ///  <param name="strWhere">btypeid</param>
        ///  <param name="loginid">用户loginid</param>
        ///  <param name="BtypeLode">等级序号</param>
        ///  <param name="DBName">数据库名</param>
        public override int GetOneAreaSelectByLode(string strWhere, string loginid, string BtypeLode, string DBName)
        {

            int count = 0;
            StringBuilder strSqlBtypeCusLodecount = new StringBuilder();
            // The number of customers already in the level is the base for the new row's Sort.
            strSqlBtypeCusLodecount.Append("select * from Belrator_BtypeCusLode where  Lodeid='" + SqlText(BtypeLode) + "'");
            DataTable dtBtypeCus = SQLDBManger.getDbHelper(DBName).Query(strSqlBtypeCusLodecount.ToString()).Tables[0];
            if (dtBtypeCus.Rows.Count > 0)
            {
                count = dtBtypeCus.Rows.Count;
            }

            StringBuilder strSqlBtypeCusLode = new StringBuilder();
            strSqlBtypeCusLode.Append("select * from Belrator_BtypeCusLode where Btypeid='" + SqlText(strWhere) + "' and Lodeid='" + SqlText(BtypeLode) + "'");
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(strSqlBtypeCusLode.ToString()).Tables[0];

            int oInt = 0;
            // A customer already in this level is not added again and 0 is returned; otherwise the
            // insert gets Sort = existing count + 1, so a level holding 4 customers gives the new
            // one Sort 5.
            if (dt.Rows.Count <= 0)
            {
                count = count + 1;
                StringBuilder strSql = new StringBuilder();
                // xiwamaxtime takes DateTime.Now in the current culture's default format, unlike
                // the fixed yyyy-MM-dd HH:mm:ss used for visit plans.
                strSql.Append(" INSERT INTO Belrator_BtypeCusLode(Btypeid,Lodeid,loginid,xiwamaxtime,sort) values('" + SqlText(strWhere) + "','" + SqlText(BtypeLode) + "','" + SqlText(loginid) + "','" + DateTime.Now.ToString() + "','" + count + "')   ");
                oInt = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
            }
            return oInt;
        }
        #endregion

        #region 按区域批量添加客户到等级[1.0][2015-12-09]
        /// <summary>
        /// 按区域批量添加客户到等级[1.0][2015-12-09]
        /// </summary>
        public override int GetAreaSelectoneByLode(string strWhere, string loginid, string BtypeLode, string DBName)
        {
            StringBuilder strSqlBtypeCusLode = new StringBuilder();
            string swhere = "";
            // "00000" selects every leaf customer, another code selects leaves whose parid starts
            // with it, and an empty string adds no area filter; a null strWhere throws
            // NullReferenceException from ToString.
            if (strWhere.ToString().Trim() == "00000")
            {
                swhere = " and btype.sonnum='0' ";
            }
            else if (strWhere.ToString().Trim() != "")
            {
                swhere = " and btype.parid like'" + SqlText(strWhere) + "%' and btype.sonnum='0' ";
            }

            // Only non-deleted leaf customers that are not yet in this level are picked, so
            // running this twice does not add duplicates.
            strSqlBtypeCusLode.Append("select btype.typeid TypeID_ from btype   where 1=1  " + swhere + " and btype.deleted='0'  and sonnum='0' and typeid not in (select Btypeid from Belrator_BtypeCusLode where Lodeid='" + SqlText(BtypeLode) + "') ");
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(strSqlBtypeCusLode.ToString()).Tables[0];

            int oInt = 0;
            if (dt.Rows.Count > 0)
            {
                // Sort values continue from the current member count: a level with 3 customers
                // gets the new ones at 4, 5 and so on, in the order the query returned them.
                int count = 0;
                StringBuilder strSqlBtypeCusLodecount = new StringBuilder();
                strSqlBtypeCusLodecount.Append("select * from Belrator_BtypeCusLode where  Lodeid='" + SqlText(BtypeLode) + "'");

                DataTable dtBtypeCus = SQLDBManger.getDbHelper(DBName).Query(strSqlBtypeCusLodecount.ToString()).Tables[0];
                if (dtBtypeCus.Rows.Count > 0)
                {
                    count = dtBtypeCus.Rows.Count;
                }
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    count = count + 1;
                    swhere = "INSERT INTO Belrator_BtypeCusLode(Btypeid,Lodeid,loginid,xiwamaxtime,sort) values('" + dt.Rows[i][0].ToString() + "','" + SqlText(BtypeLode) + "','" + SqlText(loginid) + "','" + DateTime.Now.ToString() + "','" + count + "')   ";
                    // Each customer is inserted by its own statement; the value returned is the
                    // last insert's result alone, or 0 when nothing was picked.
                    oInt = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(swhere);
                }

            }
            return oInt;
        }
        #endregion
        #region 删除等级里的客户[1.0][2015-12-09]

        /// <summary>
        /// 删除等级里的客户[1.0][2015-12-09]
        /// </summary>
        /// <param name="num">BtypeCusLode表里的客户序号</param>
        /// <param name="lodeid">等级序号</param>
        public override int DelCusLode(string num, string lodeid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Customers after the removed one in the level move up one place before the row is
            // deleted; the order matters because the subquery reads the removed row's Sort, and if
            // num matches no row the comparison is with NULL and no Sort changes.
            strSql.Append("update Belrator_BtypeCusLode set sort=sort-1 where lodeid='" + SqlText(lodeid) + "' and sort>(select sort from Belrator_BtypeCusLode where num='" + SqlText(num) + "'); delete from   Belrator_BtypeCusLode where num='" + SqlText(num) + "'");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        #endregion
    }
}
