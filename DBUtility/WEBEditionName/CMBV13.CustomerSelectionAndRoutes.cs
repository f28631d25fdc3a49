/*
 * Builds SQL Server text for a partial CMBV13 data-access class and runs it through
 * SQLDBManger.getDbHelper(DBName). It covers active login users, a paged customer tree in btype,
 * sibling-level navigation, sign-in footprints with computed dwell and gap times, collections,
 * per-customer sign and image counts, visit plans, and customer groups with ordered members. Each
 * method builds its SQL by string concatenation or string.Format, then returns the first
 * DataTable, a first-cell scalar, or the int from ExcueNoQuery. Paged methods treat page as the
 * number of rows already shown, not a page index. They return rows page+1 through page+pagesize,
 * and several report a total through a ref count from a second query with the same filter.
 */
using DBUtility.DBManager;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
namespace DBUtility.WEBEditionName
{
    public partial class CMBV13 : BaseWEBEditionName
    {
        #region 获取所有登录用户
        /// <summary>
        /// 获取所有登录用户
        /// </summary>
        public override System.Data.DataTable GetLoginUserList(string DbName)
        {
            // Only users with IsStop '0', Deleted 0 and a SysType other than '8' are listed.
            // Columns are aliased to TypeID_, FullName and an empty Comment so callers read them
            // under those names.
            string strSql = "Select LoginID TypeID_,LoginName FullName,'' Comment From Belrator_user where IsStop='0' AND SysType!='8' AND Deleted=0 ";
            // Query returns a DataSet; only its first table is handed back, so a statement
            // producing several result sets would lose the rest.
            return SQLDBManger.getDbHelper(DbName).Query(strSql).Tables[0];
        }
        #endregion
        #region 获取客户列表分页
        /// <summary>
        /// 获取客户列表分页
        /// </summary>
        /// <param name="selType">查询类型</param>
        /// <param name="nameORcode">客户名称或客户编码</param>
        public override System.Data.DataTable GetcustomerSelect(string selType, string nameORcode, int pagesize, int page, string parid, string DBName)
        {
            // The numbered inner query is wrapped so the outer WHERE can filter on NumId, which
            // cannot be referenced in the same SELECT that defines it.
            string strSql = "select * from (";
            string strdo = "";
            // With no parid, browsing starts at the children of the root parent '00000'.
            if (string.IsNullOrEmpty(parid))
            {
                strdo = " and  btype.parid ='00000'";
            }
            else
            {
                strdo = " and  btype.parid ='" + parid + "'";
            }
            // A search term replaces the parent filter rather than adding to it. Code search
            // (selType "1") or name search ("2") therefore spans the whole tree but keeps only
            // leaf rows with sonnum=0. Any other selType ignores the term and keeps the parent
            // filter.
            if (!string.IsNullOrEmpty(nameORcode))
            {
                if (selType == "1")
                {
                    strdo = " and  btype.usercode like '%" + nameORcode + "%' and btype.sonnum=0";
                }
                else if (selType == "2")
                {
                    strdo = " and  btype.fullname like '%" + nameORcode + "%' and btype.sonnum=0";
                }
            }
            // Rows are numbered in parid order and the window is page+1 to page+pagesize. For
            // example, page=20 and pagesize=10 return NumId 21 through 30. The left join to
            // AreaType keeps customers with no area, and Area is then null.
            strSql += string.Format(@"select  ROW_NUMBER()over(order by btype.parid) NumId, btype.typeid TypeID_,TelAndAddress address, btype.parid,btype.sonnum,btype.usercode,btype.fullname,
                    AreaType.FullName Area , btype.comment  from btype left JOIN AreaType on AreaType.TypeID=Btype.AreaTypeID  where 1=1 and btype.deleted='0'  {0}
                    ) t where t.NumId between {1} and {2} order by parid", strdo, page + 1, (page + pagesize));
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }
        #endregion
        #region 获取客户总数
        /// <summary>
        /// 获取客户总数
        /// </summary>
        /// <param name="selType">查询类型</param>
        /// <param name="nameORcode">客户名称或客户编码</param>
        public override int GetcustomerSelect(string selType, string nameORcode, string parid, string DBName)
        {
            // Filter construction mirrors the paged overload so the total matches the pages it
            // describes; a change to one strdo rule must be copied to the other.
            string strSql = "";
            string strdo = "";
            if (string.IsNullOrEmpty(parid))
            {
                strdo = " and  btype.parid ='00000'";
            }
            else
            {
                strdo = " and  btype.parid ='" + parid + "'";
            }
            if (!string.IsNullOrEmpty(nameORcode))
            {
                if (selType == "1")
                {
                    strdo = " and  btype.usercode like '%" + nameORcode + "%' and btype.sonnum=0";
                }
                else if (selType == "2")
                {
                    strdo = " and  btype.fullname like '%" + nameORcode + "%' and btype.sonnum=0";
                }
            }
            strSql = strSql + "select count(*)  from btype   where 1=1 and deleted='0'" + strdo + " ";
            // GetFirstCell returns the single COUNT value, which Convert.ToInt32 turns into the
            // int total.
            return Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(strSql));
        }
        #endregion
        #region 获取上级客户列表分页
        /// <summary>
        /// 获取上级客户列表分页
        /// </summary>
        public override System.Data.DataTable GetBackcustomerSelect(int pagesize, int page, string parid, string DBName)
        {
            // An empty parid defaults to the root id, as in GetcustomerSelect.
            if (string.IsNullOrEmpty(parid))
            {
                parid = "00000";
            }
            // The subquery looks up the parent of the row whose typeid equals parid, and the outer
            // query lists every non-deleted row under that parent. The result is the level that
            // contains parid, one step above a listing of parid's own children. Paging follows the
            // same NumId window as GetcustomerSelect.
            string strSql = string.Format(@"select * from ( select ROW_NUMBER()over(order by btype.parid) NumId, btype.typeid TypeID_,TelAndAddress address, btype.parid,btype.sonnum,btype.usercode,
                                 btype.fullname,AreaType.FullName Area , btype.comment  from btype left JOIN AreaType on AreaType.TypeID=Btype.AreaTypeID  where 1=1 and btype.deleted='0' 
                                  and btype.parid in (select parid from btype  where typeid='{0}') ) t 
                                 where  t.NumId between {1} and {2} order by parid", SqlText(parid), page + 1, (page + pagesize));
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }
        #endregion
        #region 获取上级客户总数
        /// <summary>
        /// 获取上级客户总数
        /// </summary>
        public override int GetBackcustomerSelect(string parid, string DBName)
        {
            string strSql = "";
            // Counts the rows that share a parent with the row whose typeid is parid, the total
            // used alongside the paged overload.
            strSql = strSql + "select count(*)  from btype  where parid in (select parid from btype  where typeid='" + SqlText(parid) + "') ";
            return Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(strSql));
        }
        #endregion


        #region 客户足迹查询
        /// <summary>
        /// 客户足迹查询
        /// </summary>
        /// <param name="loginid">当前登录用户ID</param>
        /// <param name="EtypeId">员工ID</param>
        /// <param name="BtypeId">客户ID</param>
        public override System.Data.DataTable GetBtypeSignList(string loginid, string EtypeId, string BtypeId, string BeginTime, string EndTime, int page, int pagesize, ref int count, string DBName, string maxAccuracy, string minAccuracy)
        {
            // The three ids and two date strings pass through SqlText before being concatenated;
            // the accuracy bounds go through SqlNumber where they are appended.
            loginid = SqlText(loginid);
            EtypeId = SqlText(EtypeId);
            BtypeId = SqlText(BtypeId);
            BeginTime = SqlText(BeginTime);
            EndTime = SqlText(EndTime);
            DataTable DT = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string strWhere = "";
            string str = "";
            // Employee scope applies only when loginid is given. If EtypeId equals loginid, the
            // user's own signings are included along with any granted right whose RIGHTID equals
            // EtypeId. If EtypeId differs, only that employee is included, and only if
            // BELRATOR_USERRIGHT grants it to loginid. Without EtypeId, str is still empty, so the
            // user's own rows and all granted employees are included.
            if (!string.IsNullOrEmpty(loginid))
            {
                if (!string.IsNullOrEmpty(EtypeId))
                {
                    if (EtypeId == loginid)
                    {
                        str = " AND  RIGHTID='" + EtypeId + "' ";
                        strWhere = "  AND (A.EMPLOYEEID='" + loginid + "'    OR    A.EMPLOYEEID IN (SELECT RIGHTID FROM BELRATOR_USERRIGHT WHERE LOGINID ='" + loginid + "' " + str + ")     )  ";
                    }
                    else
                    {
                        str = " AND  RIGHTID='" + EtypeId + "' ";
                        strWhere = "  AND  A.EMPLOYEEID IN (SELECT RIGHTID FROM BELRATOR_USERRIGHT WHERE LOGINID ='" + loginid + "' " + str + ")       ";
                    }
                }
                else
                {
                    strWhere = "  AND (A.EMPLOYEEID='" + loginid + "'    OR  A.EMPLOYEEID IN (SELECT RIGHTID FROM BELRATOR_USERRIGHT WHERE LOGINID ='" + loginid + "' " + str + ") )      ";
                }

            }
            if (!string.IsNullOrEmpty(BtypeId))
            {
                strWhere += " AND B.TYPEID='" + BtypeId + "'";
            }
            if (!string.IsNullOrEmpty(BeginTime))
            {
                // Dates are compared as text on the first 10 characters of TIME. This matches
                // calendar order only if TIME and the bounds use a year-month-day layout, and
                // EndTime includes that whole day.
                strWhere += " AND SUBSTRING(A.TIME,1,10) >='" + BeginTime + "'";
            }
            if (!string.IsNullOrEmpty(EndTime))
            {
                strWhere += " AND SUBSTRING(A.TIME,1,10)<='" + EndTime + "'";
            }
            if (!string.IsNullOrEmpty(minAccuracy))
            {
                strWhere += " AND A.ACCURACY>=" + SqlNumber(minAccuracy);
            }
            if (!string.IsNullOrEmpty(maxAccuracy))
            {
                strWhere += " AND A.ACCURACY<=" + SqlNumber(maxAccuracy);
            }
            // This first pass returns the full matching set with sign type QIANTYPE '1'. The comma
            // join to BELRATOR_USER drops signings whose employee has no user row. DISTINCT
            // collapses duplicates produced by the group joins, and INTIME and OUTTIME start as
            // empty placeholders.
            strSql.Append("  SELECT DISTINCT E.*,D.LOGINNAME ENAME FROM DBO.BELRATOR_USER D,(SELECT  A.EMPLOYEEID,A.BTYPEID,A.QIANTYPE, A.LONGITUDE,A.LATITUDE, ");
            strSql.Append("  C.FULLNAME LNAME,B.FULLNAME BNAME,A.TIME,A.ENDTIME,'' INTIME,'' OUTTIME,A.ADDRESS,A.ACCURACY  FROM DBO.BELRATOR_SIGNING A LEFT JOIN  BTYPE B  ON   ");
            strSql.Append("  A.BTYPEID=B.TYPEID  LEFT JOIN  BELRATOR_BTYPECUSLODE  FF ON  FF.BTYPEID=B.TYPEID   AND A.LODEID=FF.LODEID   LEFT JOIN  ");
            strSql.Append("  BELRATOR_BTYPELODE C ON   FF.LODEID=C.NUM  AND A.LODEID=C.NUM   ");
            strSql.Append(" WHERE 1=1 " + strWhere + " )E ");
            strSql.Append("  WHERE D.LOGINID=E.EMPLOYEEID AND   E.QIANTYPE='1' ");

            DT = SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
            // The total is taken from the rows of the unpaged result, so the whole matching set is
            // loaded just to count it.
            count = DT.Rows.Count;

            strSql = new StringBuilder();
            // The second pass repeats the same joins and strWhere, numbers rows by TIME and keeps
            // page+1 to page+pagesize. Signing ADDRESS becomes BFADDRESS, and ADDRESS now carries
            // the customer's TELANDADDRESS. Keep both statements' filters identical, or count and
            // pages disagree.
            strSql.Append(" SELECT * FROM (SELECT  ROW_NUMBER()OVER(ORDER BY TIME) NUMID, A.* FROM  (SELECT DISTINCT E.*,");
            strSql.Append(" D.LOGINNAME ENAME FROM DBO.BELRATOR_USER D,(SELECT  A.EMPLOYEEID,A.BTYPEID,A.QIANTYPE, A.LONGITUDE,A.LATITUDE,");
            strSql.Append("  C.FULLNAME LNAME,B.FULLNAME BNAME,A.TIME,A.ENDTIME,'' INTIME,'' OUTTIME,A.ADDRESS BFADDRESS,A.ACCURACY,b.TELANDADDRESS ADDRESS   FROM DBO.BELRATOR_SIGNING A LEFT JOIN  BTYPE B  ON   ");
            strSql.Append(" A.BTYPEID=B.TYPEID  LEFT JOIN  BELRATOR_BTYPECUSLODE  FF ON  FF.BTYPEID=B.TYPEID   AND A.LODEID=FF.LODEID   LEFT JOIN  ");
            strSql.Append("  BELRATOR_BTYPELODE C ON   FF.LODEID=C.NUM  AND A.LODEID=C.NUM  ");
            strSql.Append("  WHERE 1=1 " + strWhere + ")E  WHERE D.LOGINID=E.EMPLOYEEID AND   E.QIANTYPE='1' )A)T WHERE T.NUMID BETWEEN " + (page + 1) + " AND " + (page + pagesize) + " ");

            DT = SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
            //编辑签到间隔时间
            for (int i = 0; i < DT.Rows.Count; i++)
            {
                // Only rows with an ENDTIME get a dwell time. It is the minutes from TIME to
                // ENDTIME, rounded by the "0" format and suffixed with 分钟. For example, 09:00:00
                // to 09:47:40 is 47.67 minutes, giving "48分钟". Convert.ToDateTime throws if either
                // value cannot be parsed.
                if (DT.Rows[i]["ENDTIME"].ToString() != "")
                {
                    TimeSpan ts = Convert.ToDateTime(DT.Rows[i]["ENDTIME"]).Subtract(Convert.ToDateTime(DT.Rows[i]["TIME"]));
                    DT.Rows[i]["INTIME"] = double.Parse(ts.TotalMinutes.ToString()).ToString("0") + "分钟";
                    //判断下一条数据客户是不是和当前一致
                    if (i != DT.Rows.Count - 1 && DT.Rows[i]["EMPLOYEEID"].ToString() == DT.Rows[i + 1]["EMPLOYEEID"].ToString() && DT.Rows[i]["BTYPEID"].ToString() != DT.Rows[i + 1]["BTYPEID"].ToString())
                    {
                        // The gap is written to the next row's OUTTIME. It is the minutes from
                        // this row's ENDTIME to the next row's TIME, set only when both rows share
                        // employee and calendar day but have different customers. For example,
                        // ENDTIME 10:15 and next TIME 10:40 give "25分钟". Rows are ordered by TIME
                        // across all employees, so only neighbours within the returned page are
                        // paired.
                        if (Convert.ToDateTime(DT.Rows[i]["TIME"].ToString()).ToString("yyyy-MM-dd") == Convert.ToDateTime(DT.Rows[i + 1]["TIME"].ToString()).ToString("yyyy-MM-dd"))
                        {
                            TimeSpan oe = Convert.ToDateTime(DT.Rows[i + 1]["TIME"]).Subtract(Convert.ToDateTime(DT.Rows[i]["ENDTIME"]));
                            DT.Rows[i + 1]["OUTTIME"] = double.Parse(oe.TotalMinutes.ToString()).ToString("0") + "分钟";
                        }
                    }
                }
            }

            // Returns just the current page with INTIME and OUTTIME filled; the total went out
            // through count.
            return DT;
        }
        #endregion
        #region 获取所有客户收藏
        /// <summary>
        /// 获取员工查询收藏
        /// </summary>
        public override System.Data.DataTable GetCollectionInfoList(string fullname, string loginname, string usercode, string DBName)
        {
            // Each non-empty filter adds a contains-style LIKE, and with all three empty every
            // collection row is returned. The inner joins drop collection rows whose ptype or
            // belrator_user row is missing.
            fullname = SqlText(fullname);
            loginname = SqlText(loginname);
            usercode = SqlText(usercode);
            string str = string.Empty;
            if (!string.IsNullOrEmpty(fullname))
            {
                str += " and b.fullname like '%" + fullname + "%' ";
            }
            if (!string.IsNullOrEmpty(loginname))
            {
                str += " and c.loginname like '%" + loginname + "%' ";
            }
            if (!string.IsNullOrEmpty(usercode))
            {
                str += " and b.usercode like '%" + usercode + "%' ";
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" select   a.*,b.fullname FullName,b.usercode UserCode,c.LoginName from Belrator_PtypeCollection a join ptype b on a.ptypeid_=b.typeid ");
            strSql.Append(" join belrator_user c on a.loginid=c.loginid  where 1=1" + str);
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        #endregion

        #region 删除客户收藏
        /// <summary>
        /// 删除收藏
        /// </summary>
        public override int DeleteCollectionInfo(string nub,string DBName)
        {
            // Deletes by nub; the int from ExcueNoQuery is returned unchanged.
            string strSql = string.Format(@" delete from Belrator_PtypeCollection where  nub = '{0}'", SqlText(nub));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql);
        }
        #endregion

        #region 取消收藏客户
        public override int DelCollection(string nub,string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Issues the same delete on Belrator_PtypeCollection by nub as DeleteCollectionInfo.
            strSql.Append("delete from Belrator_PtypeCollection where nub='" + nub + "'");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        #endregion
        #region 获取刷卡，图片统计数列表
        /// <summary>
        /// 获取刷卡，图片统计数列表
        /// </summary>
        /// <param name="starttime">开始时间</param>
        /// <param name="endtime">结束时间</param>
        /// <param name="ifs">是否查询辅导门店客户</param>
        /// <param name="btypeid">查询客户ID</param>
        /// <param name="chk1">签到复选框</param>
        /// <param name="chk2">图片复选框</param>
        public override System.Data.DataTable GetCusSignimageCountList(string starttime, string endtime, string btypeid, string ifs, string chk1, string chk2, string DBName)
        {
            starttime = SqlText(starttime);
            endtime = SqlText(endtime);
            btypeid = SqlText(btypeid);
            StringBuilder strSql = new StringBuilder();
            string str = "";
            string strSql1 = "";
            string strSql2 = "";

            // With ifs "1", the list is the children of btypeid, using root when it is empty, with
            // the root row itself excluded. Otherwise a non-empty btypeid selects that single leaf
            // customer and also narrows the sign (strSql1) and image (strSql2) subqueries. With
            // neither, every customer is listed.
            if (ifs == "1")
            {
                //辅导门店的客户添加条件
                if (string.IsNullOrEmpty(btypeid))
                {
                    btypeid = "00000";
                }
                str = " and (b.parid ='" + btypeid + "' ) and ( b.typeid!='00000')   ";
            }
            else if (!string.IsNullOrEmpty(btypeid))
            {
                //客户类型不为空时添加查询条件
                str = " and b.TypeID='" + btypeid + "' and b.sonnum='0' ";
                strSql1 = " and BtypeID='" + btypeid + "' ";
                strSql2 = " and u.btypeid='" + btypeid + "' ";
            }


            //判断如果客户类型为根类型 ，则type=""
            string type = "";
            // type sets the prefix length len(type)+5 used below to roll counts up to the listed
            // customers. At root the prefix is 5 characters. For a 5-character btypeid it is 10,
            // so a signing for a longer descendant id counts toward the 10-character child id it
            // begins with.
            if (btypeid == "00000")
            {
                type = "";
            }
            else
            {
                type = btypeid;
            }

            // Signings compare the text prefix of time, while images convert billdate with style
            // 23 to a year-month-day string; both bounds are inclusive.
            if (!string.IsNullOrEmpty(starttime))
            {
                strSql1 += " and substring(time,1,10)>='" + starttime + "' ";
                strSql2 += " and CONVERT(varchar(100), u.billdate, 23)>='" + starttime + "' ";

            }
            if (!string.IsNullOrEmpty(endtime))
            {
                strSql1 += " and substring(time,1,10)<='" + endtime + "' ";
                strSql2 += " and CONVERT(varchar(100), u.billdate, 23)<='" + endtime + "'  ";

            }

            string ifstype = string.Empty;
            // chk1 "a" keeps customers with no sign-ins, and chk2 "b" keeps those with no images.
            // Any other value requires a non-zero count, so both unchecked returns only customers
            // with both.
            if (chk1 == "a")
            {
                ifstype += " and 1=1 ";
            }
            else
            {
                ifstype += " and SignCount!='0' ";
            }
            if (chk2 == "b")
            {
                ifstype += " and 1=1 ";
            }
            else
            {
                ifstype += " and ImageCount!='0' ";
            }
            // wc lists customers with their group and group owner. A customer in several groups
            // appears once per group, each row carrying the same counts. isnull turns a missing
            // count into '0' so the chk filters treat it as zero.
            strSql.Append("select * from (  select wc.BtypeId,wc.BName, wc.LoginName,wc.Sonnum,wc.BCode,wc.BLodeId,wc.LName,wc.LCode,isnull( qiandao.signcount,'0') SignCount,isnull( wimage.imagecount,'0') ImageCount,wc.loginid EmployeeID from ( ");
            strSql.Append("  SELECT distinct b.typeId BtypeId, b.FullName BName,b.UserCode BCode,c.num BLodeId,c.fullName LName,c.UserCode LCode,MonSignNum,  ");
            strSql.Append("  d.LoginId,d.LoginName,b.Sonnum,b.ParId FROM dbo.btype b LEFT JOIN dbo.Belrator_BtypeCusLode bc ON bc.Btypeid=b.typeId    ");
            strSql.Append(" left join     Belrator_BtypeLode c   on bc.Lodeid=c.num  ");
            strSql.Append("    left join Belrator_user d on bc.loginid=d.LoginId AND c.ETypeId=d.LoginID  WHERE 1=1  " + str + "  )wc  ");
            // Signings with obligate2 '1' are left out. The inner query counts per prefix and the
            // outer one sums those counts per BtypeID.
            strSql.Append("  left join( select qian.BtypeID  BtypeID  , sum(qian.obligate) signcount ");
            strSql.Append("   from ( ");
            strSql.Append("   select  COUNT(*) obligate, 0 obligate1,subString(BtypeID,1,len('" + type + "')+5) BtypeID  from Belrator_Signing  ");
            strSql.Append("  where Belrator_Signing.obligate2!='1'   ");
            strSql.Append("   " + strSql1);
            strSql.Append("   group by  subString(BtypeID,1,len('" + type + "')+5)  ");
            strSql.Append("  )qian group by  qian.BtypeID   ");
            strSql.Append("  )qiandao on  SubString(qiandao.BtypeID,1,len('" + type + "')+5)=wc.BtypeId  left JOIN ");
            strSql.Append("  (");
            // The image count joins bills to their list rows on billid, so one upload bill
            // contributes once per list entry.
            strSql.Append("  select SubString(u.btypeid,1,len('" + type + "')+5) btypeid ,count(*) imagecount from Belrator_UpLoadImage u,Belrator_UpLoadImage_list l where  ");
            strSql.Append("  u.billid=l.billid " + strSql2);
            strSql.Append("    group by SubString(u.btypeid,1,len('" + type + "')+5))wimage on wc.BtypeId=SubString(wimage.btypeid,1,len('" + type + "')+5)  ) t where 1=1 " + ifstype);
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        #endregion

        #region 新加高级呼叫拜访塔计划
        /// <summary>
        /// 新加高级呼叫拜访塔计划
        /// </summary>
        public override int NewSeniorCallPlanning(string billid, string etypeid, string date, string name, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // billdate and enddate are both set to date and the employee name goes into etypename.
            // The name column is left empty, the flag columns are '0', and xiwamaxtime is the
            // current local time.
            strSql.Append("insert into Belrator_EmBaiCusPlan(billid, name, etypeid, etypename, billdate, enddate, comment, deleted, isstop, obgate1, obgate2, obgate3, obgate4, obgate5, xiwamaxtime)  values('" + billid + "','','" + etypeid + "','" + name + "','" + date + "','" + date + "','','0','0','0','0','0','0','0','" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'); ");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        #endregion
        #region 修高级拜访计划修改
        /// <summary>
        /// 修高级拜访计划修改
        /// </summary>
        public override int UpdateSeniorCallPlanning(string billid, string etypeid, string date, string name, string DBName)
        {
            billid = SqlText(billid);
            etypeid = SqlText(etypeid);
            date = SqlText(date);
            name = SqlText(name);
            StringBuilder strSql = new StringBuilder();
            // Rewrites employee, name and the shared start and end date for the plan with this
            // billid; no row changes if billid is unknown.
            strSql.Append("update Belrator_EmBaiCusPlan set etypeid='" + etypeid + "',etypename='" + name + "',billdate='" + date + "',enddate='" + date + "' where billid='" + billid + "' ;");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        #endregion
        #region 根据客户ID查看客户是否已选择
        /// <summary>
        /// 根据客户ID查看客户是否已选择
        /// </summary>
        public override DataTable SelectCustomersByCusId(string billid, string customerid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns the link rows for this plan and customer; callers treat any returned row as
            // already selected.
            strSql.Append("select * from Belrator_EmBaiCusPlan_list where billid='" + billid + "' and customerid='" + customerid + "'");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        #endregion

        #region 客户分组功能
        /// <summary>
        /// 获取分组信息
        /// </summary>
        public override System.Data.DataTable GetTableBtypeLode(int page, int pagesize, ref int count, string DBName)
        {
            // The count and the page share the same join and ISSTOP filter. The WHERE on B.ISSTOP
            // also drops groups whose owner has no user row, even though the join is a left join.
            // The (int) cast relies on GetFirstCell yielding a boxed int, which COUNT(*) produces.
            string strSql = "SELECT COUNT(*) FROM BELRATOR_BTYPELODE A LEFT JOIN BELRATOR_USER B ON A.ETYPEID=B.LOGINID WHERE  B.ISSTOP=0";
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(strSql);
            StringBuilder sb = new StringBuilder();
            sb.Append(string.Format(@"SELECT *  FROM (SELECT ROW_NUMBER()OVER(ORDER BY A.NUM) NID,A.NUM,A.FULLNAME,A.COMMENT,A.ETYPEID,A.DATE,A.XIWAMAXTIME,B.LOGINID,A.USERCODE,B.LOGINNAME FROM BELRATOR_BTYPELODE A LEFT JOIN BELRATOR_USER B ON A.ETYPEID=B.LOGINID WHERE  B.ISSTOP=0)T WHERE T.NID BETWEEN {0} AND {1} ", (page + 1), (page + pagesize)));
            return SQLDBManger.getDbHelper(DBName).Query(sb.ToString()).Tables[0];
        }
        /// <summary>
        /// 判断分组名称是否存在
        /// </summary>
        public override int ifExistLodeName(string lodeName, string type, string etypeid, string DBName)
        {
            // Returns the number of groups with this exact name for this owner, excluding those
            // with obligate1 '1'; a result above 0 means the name is taken.
            string strSql = " select * from Belrator_BtypeLode where fullname='" + lodeName + "' and obligate1!='1' and ETypeId='" + etypeid + "' ";
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0].Rows.Count;
        }
        /// <summary>
        /// 创建新客户分组
        /// </summary>
        public override int NewBtypeLode(string lodeusercode, string lodename, string etypeid, string lodecomment, string DBName)
        {
            StringBuilder strSql = new StringBuilder();

            StringBuilder strSql2 = new StringBuilder();
            StringBuilder strSql3 = new StringBuilder();
            // Only non-null arguments become columns, while an empty string is still inserted as
            // ''. The trailing comma of each list is stripped by Remove, so if all four are null
            // the lists are empty and Remove(-1) throws ArgumentOutOfRangeException.
            if (lodeusercode != null)
            {
                strSql2.Append("Usercode,");
                strSql3.Append("'" + lodeusercode + "',");
            }
            if (lodename != null)
            {
                strSql2.Append("Fullname,");
                strSql3.Append("'" + lodename + "',");
            }
            if (lodecomment != null)
            {
                strSql2.Append("Comment,");
                strSql3.Append("'" + lodecomment + "',");
            }
            if (etypeid != null)
            {
                strSql2.Append("EtypeId,");
                strSql3.Append("'" + etypeid + "',");
            }
            strSql.Append("insert into Belrator_BtypeLode(");
            strSql.Append(strSql2.ToString().Remove(strSql2.Length - 1));
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append(strSql3.ToString().Remove(strSql3.Length - 1));
            strSql.Append(");");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());

        }
        /// <summary>
        /// 删除分组以及分组下的客户
        /// </summary>
        public override int DeleteBtypeLode(string num, string DBName)
        {
            num = SqlText(num);
            StringBuilder strSql = new StringBuilder();
            // Deletes the group row and then its membership rows in one batch, so members of a
            // removed group do not remain.
            strSql.Append(" delete from Belrator_BtypeLode where num='" + num + "'; delete from Belrator_BtypeCusLode  where Lodeid='" + num + "'");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        /// <summary>
        /// 编辑客户分组
        /// </summary>
        public override int UpdateBtypeLode(string lodeusercode, string lodename, string etypeid, string lodecomment, string num, string DBName)
        {
            lodeusercode = SqlText(lodeusercode);
            lodename = SqlText(lodename);
            etypeid = SqlText(etypeid);
            lodecomment = SqlText(lodecomment);
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Belrator_BtypeLode set ");
            // A null field is written as NULL rather than left unchanged, unlike NewBtypeLode,
            // which omits null columns. Because every branch appends one assignment, there is
            // always a trailing comma for LastIndexOf to remove.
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
            int n = strSql.ToString().LastIndexOf(",");
            strSql.Remove(n, 1);
            // Num is an unquoted number passed through SqlNumber, so the update matches the
            // numeric key.
            strSql.Append(" where Num=" + SqlNumber(num));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        /// <summary>
        /// 根据登录ID查询跟单员信息
        /// </summary>
        public override System.Data.DataTable GetBelratorUserRight(int page, int pagesize, ref int count, string loginid, string DBName)
        {
            // Visible users are those granted to loginid in Belrator_UserRight plus loginid
            // itself, added through UNION ALL. A user who appears both ways is matched twice. Only
            // active, undeleted users with a non-empty id are counted.
            string strSql = string.Format(@"select COUNT(u.LoginID) 
                                from Belrator_User u,
                                (SELECT RightID FROM Belrator_UserRight WHERE LoginID='{0}'
                                UNION ALL
                                SELECT '{0}' AS RightID) Tb
                                WHERE u.LoginID=Tb.RightID
                                And u.IsStop='0' and u.Deleted='0'  and u.LoginID!='' ", loginid);
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(strSql);

            StringBuilder sb = new StringBuilder();
            // Paging uses TOP and NOT IN ordered by num, skipping the first page rows and taking
            // the next pagesize. For example, page=20 and pagesize=10 skip 20 users and return the
            // next 10.
            sb.Append(" select TOP " + pagesize + "   U.LOGINID ETYPEID, U.LOGINID USERCODE, U.LOGINNAME FULLNAME, ");
            sb.Append(" U.TYPEID_, U.ETYPEID_, U.EFULLNAME, U.ISSTOP, U.DELETED  ");
            sb.Append(" from Belrator_User u, ");
            sb.Append(" (SELECT RightID FROM Belrator_UserRight WHERE LoginID='" + loginid + "' UNION ALL SELECT '" + loginid + "' AS RightID) Tb ");
            sb.Append(" WHERE u.LoginID=Tb.RightID And u.IsStop='0' and u.Deleted='0'  and u.LoginID!='' ");
            sb.Append(" AND  u.LoginID NOT IN (select TOP " + page + "   U.LOGINID from Belrator_User u, ");
            sb.Append(" (SELECT RightID FROM Belrator_UserRight WHERE LoginID='" + loginid + "' UNION ALL SELECT '" + loginid + "' AS RightID) Tb ");
            sb.Append(" WHERE u.LoginID=Tb.RightID And u.IsStop='0' and u.Deleted='0'  and u.LoginID!='' ");
            sb.Append(" ORDER BY u.num) ");
            sb.Append(" ORDER BY u.num; ");
            return SQLDBManger.getDbHelper(DBName).Query(sb.ToString()).Tables[0];

        }
        /// <summary>
        /// 客户分组管理
        /// </summary>
        public override System.Data.DataTable GetTableBtypeLodeBysale(int page, int pagesize, ref int count, string strWhere, string DBName)
        {
            // strWhere is raw SQL appended after WHERE 1=1, so it must be empty or begin with AND.
            // The same fragment feeds both the count and the page.
            string strSql = string.Format(@"SELECT COUNT(*) FROM BELRATOR_BTYPELODE A LEFT JOIN BELRATOR_USER B ON A.ETYPEID=B.LOGINID WHERE 1=1 {0}", strWhere);
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(strSql);
            StringBuilder sb = new StringBuilder();
            sb.Append(string.Format(@"SELECT *  FROM (SELECT ROW_NUMBER()OVER(ORDER BY A.NUM) NID,A.NUM,A.USERCODE,A.FULLNAME,A.COMMENT,A.ETYPEID LOGINID,B.LOGINNAME ENAME,
                                    A.DATE FROM BELRATOR_BTYPELODE A LEFT JOIN BELRATOR_USER B ON A.ETYPEID=B.LOGINID WHERE 1=1 {0})T WHERE T.NID BETWEEN {1} AND {2} ", strWhere, page + 1, (page + pagesize)));
            return SQLDBManger.getDbHelper(DBName).Query(sb.ToString()).Tables[0];
        }
        #endregion


        #region 根据分组展示客户并排序
        /// <summary>
        /// 根据分组展示客户
        /// </summary>
        public override System.Data.DataTable GetCustomeresByLode(string strWhere, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns every member of the groups matched by strWhere, unpaged. Because DELETED='0'
            // sits in the BTYPE join condition, a member whose customer is deleted still appears,
            // with null customer columns.
            strSql.Append(string.Format(@"SELECT L.FULLNAME LODENAME,LODE.SORT,LODE.LODEID,LODE.NUM,BTYPE.TYPEID  btypeid,BTYPE.USERCODE USERCODE,BTYPE.FULLNAME bfullname,BTYPE.TELANDADDRESS address,
                                    AREATYPE.NAME AREA FROM BELRATOR_BTYPECUSLODE LODE LEFT 
                                    JOIN BTYPE ON BTYPE.TYPEID=LODE.BTYPEID  AND BTYPE.DELETED='0' LEFT JOIN AREATYPE ON  BTYPE.AREATYPEID=AREATYPE.TYPEID LEFT JOIN Belrator_BtypeLode L ON LODE.Lodeid=L.Num
                                    WHERE 1=1 {0}", strWhere));
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        public override System.Data.DataTable Getlodecus(int page, int pagesize, ref int count, string strWhere, string DBName)
        {
            string strSql = string.Format(@"SELECT COUNT(*) FROM BELRATOR_BTYPECUSLODE LODE LEFT 
                                            JOIN BTYPE ON BTYPE.TYPEID=LODE.BTYPEID  AND BTYPE.DELETED='0' LEFT JOIN AREATYPE ON  BTYPE.AREATYPEID=AREATYPE.TYPEID LEFT JOIN Belrator_BtypeLode L ON LODE.Lodeid=L.Num
                                            WHERE 1=1 {0}", strWhere);
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(strSql);

            StringBuilder sb = new StringBuilder();
            // Uses the same joins and strWhere as the count above, numbering rows by SORT within
            // the result. Rows with equal SORT have no fixed order between pages.
            sb.Append(string.Format(@"SELECT *  FROM (SELECT CAST(ROW_NUMBER()OVER(ORDER BY SORT) AS INT) NID,L.FULLNAME LODENAME,LODE.SORT,LODE.LODEID,LODE.NUM,BTYPE.TYPEID  TYPEID_,BTYPE.USERCODE USERCODE,BTYPE.FULLNAME FULLNAME,BTYPE.TELANDADDRESS ADDRESS,
                                    AREATYPE.NAME AREA FROM BELRATOR_BTYPECUSLODE LODE LEFT 
                                    JOIN BTYPE ON BTYPE.TYPEID=LODE.BTYPEID  AND BTYPE.DELETED='0' LEFT JOIN AREATYPE ON  BTYPE.AREATYPEID=AREATYPE.TYPEID LEFT JOIN Belrator_BtypeLode L ON LODE.Lodeid=L.Num
                                    WHERE 1=1 {0})T WHERE T.NID BETWEEN {1} AND {2} ", strWhere, page + 1, (page + pagesize)));
            return SQLDBManger.getDbHelper(DBName).Query(sb.ToString()).Tables[0];
        }
        /// <summary>
        /// 列表客户排序上下移动
        /// </summary>
        public override int UpOrDownCustomersByLode(string lodeid, string sort, string num, string operation, string DBName)
        {
            lodeid = SqlText(lodeid);
            sort = SqlNumber(sort);
            num = SqlNumber(num);
            StringBuilder strSql = new StringBuilder();
            // Moving a row swaps its Sort with the nearest neighbour in the group. "up" targets
            // the largest smaller value, and any other operation moves down using the smallest
            // larger value. The first statement moves the row onto the neighbour's value, and the
            // second sets every other row at that value back to sort. For example, with sorts 1,
            // 2, 3, moving the row at 3 up gives it 2 and the former 2 becomes 3. At an end,
            // ISNULL keeps the value and the second statement matches nothing.
            if (operation == "up")
            {
                strSql.Append("UPDATE Belrator_BtypeCusLode SET Sort=ISNULL((SELECT MAX(SORT) FROM Belrator_BtypeCusLode WHERE Sort<" + sort + " AND Lodeid='" + lodeid + "'), " + sort + ") WHERE Lodeid='" + lodeid + "' AND Num=" + num + ";UPDATE Belrator_BtypeCusLode SET Sort = " + sort + " WHERE Sort = (SELECT MAX(SORT) FROM Belrator_BtypeCusLode WHERE Sort < " + sort + " AND Lodeid = '" + lodeid + "')  AND NUM<> " + num + " AND Lodeid = '" + lodeid + "'");
            }
            else
            {
                strSql.Append("UPDATE Belrator_BtypeCusLode SET Sort=ISNULL((SELECT MIN(SORT) FROM Belrator_BtypeCusLode WHERE Sort>" + sort + " AND Lodeid='" + lodeid + "'), " + sort + ") WHERE Lodeid='" + lodeid + "' AND Num = " + num + ";UPDATE Belrator_BtypeCusLode SET Sort = " + sort + " WHERE Sort = (SELECT MIN(SORT) FROM Belrator_BtypeCusLode WHERE Sort > " + sort + " AND Lodeid = '" + lodeid + "')  AND NUM<> " + num + " AND Lodeid = '" + lodeid + "'");
            }
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        /// <summary>
        /// 客户选择分组
        /// </summary>
        public override int GetOneAreaSelectByLode(string strWhere, string loginid, string BtypeLode, string DBName)
        {
            // strWhere is the customer id here, and a new member is given sort equal to the
            // group's current row count plus one. For example, a group with 4 rows gives the new
            // customer sort 5.
            int sortr = 0;
            StringBuilder sb0 = new StringBuilder();
            sb0.Append("select * from Belrator_BtypeCusLode where  Lodeid='" + BtypeLode + "'");

            DataTable dt0 = SQLDBManger.getDbHelper(DBName).Query(sb0.ToString()).Tables[0];
            if (dt0.Rows.Count > 0)
            {
                sortr = dt0.Rows.Count;
            }
            StringBuilder sb = new StringBuilder();
            sb.Append("select * from Belrator_BtypeCusLode where Btypeid='" + strWhere + "' and Lodeid='" + BtypeLode + "'");
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(sb.ToString()).Tables[0];
            int jq = 0;
            // If the customer is already in the group nothing is inserted and 0 is returned;
            // otherwise the ExcueNoQuery result is returned.
            if (dt.Rows.Count <= 0)//不存在，才可以增加记录
            {
                sortr = sortr + 1;
                StringBuilder strSql = new StringBuilder();
                strSql.Append(" INSERT INTO Belrator_BtypeCusLode(Btypeid,Lodeid,loginid,xiwamaxtime,sort) values('" + strWhere + "','" + BtypeLode + "','" + loginid + "','" + System.DateTime.Now + "','" + sortr + "')   ");
                jq = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
            }
            return jq;

        }
        #endregion
    }
}
