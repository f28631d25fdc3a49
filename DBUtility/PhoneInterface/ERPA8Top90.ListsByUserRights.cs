/*
 * Builds SQL text for a phone-facing ERP interface and runs it: visit lists checked against
 * customer visit plans, and tree lists of products, stocks, customers, employees, departments and
 * stype rows filtered by per-user rights. Each query method escapes the inputs it splices into SQL
 * with EscapeSql, runs the query through the helper that SQLDBManger.getDbHelper returns for the
 * named database, and returns the first result table. The rights-filtered lists share one pattern.
 * Three lookups set flags for whether rights are switched on, whether the user holds the
 * all-rights row and whether the user's systype is "1". Only when rights are on and both other
 * checks fail is the list joined to its rights table.
 */
using System;
using System.Linq;
using System.Data;
using Model;
using System.Data.SqlClient;
using DBUtility.DBManager;
using Newtonsoft.Json;
using System.Web;
using System.Drawing.Printing;


namespace DBUtility.PhoneInterface
{
    //功能函数。
    public partial class ERPA8Top90 : BasePhoneInterface
    {
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        protected static string EscapeSql(string value)
        {
            // Doubles each single quote so a value can sit inside a '...' SQL literal. For
            // example, O'Neil becomes O''Neil. A null input stays null, and string concatenation
            // then splices it into the SQL as empty text.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns the visits one employee (ename) has finished between bdate and edate, limited to
        /// customers and lodes on a visit plan that covers the whole period. The plan must have
        /// BillDate &lt;= bdate and enddate &gt;= edate. Rows are ordered by the plan's Sort.
        /// JsonGetWeifang builds the matching list of plan customers that have not been visited
        /// yet.
        /// </summary>
        public override DataTable JsonGetXuyifang(string DbName, string ename, string bdate, string edate)
        {
            // Escaping happens before any concatenation, so every later use of these three values
            // in the query text is already quoted safely for a literal.
            ename = EscapeSql(ename);
            bdate = EscapeSql(bdate);
            edate = EscapeSql(edate);
            DataTable dts = new DataTable();
            // Dates are compared as text on the first 11 characters of Time, so bdate and edate
            // must use the same text layout as Time for the range test to order correctly. The
            // EXISTS subquery keeps, for each (Btypeid, LodeID) pair, only the signing with the
            // highest nub in the range. One customer visited three times at the same lode
            // therefore yields a single row. Signings with an empty EndTime are excluded in both
            // the outer query and the subquery.
            string sql = @" select s.EmployeeID,gg.Sort   , s.BtypeID customerid,s.Address QiandaoAddress,s.Time QiandaoDate, c.FullName,s.time as qiandaoadd,c.TelAndAddress Address,CUSlode.lodeid ,TYPEE.FullName lodename,TYPEE.ETypeId lodeloginid,uu.LoginName lodeLOGINname  from Belrator_Signing s  left join btype c on c.TypeID =s.BtypeID   LEFT JOIN Belrator_BtypeCusLode CUSlode   ON  CUSlode.BTYPEID=c.typeid and CUSlode.LoginID=s.EmployeeID  AND s.Lodeid= CUSlode.Lodeid      left join(select * from Belrator_user where deleted='0' and isstop='0' )uu on uu.LoginID =CUSlode.LoginID LEFT JOIN Belrator_BtypeLode TYPEE   ON TYPEE.Num=CUSlode.lodeid left join
    (  select l.Customerid,l.Sort  from Belrator_EmBaiCusPlan u ,Belrator_EmBaiCusPlan_list   l where  u.BillId=l.BillId and  u.BillDate<='" + bdate + "' and u.enddate>='" + edate + @"'   and u.ETypeid='" + ename + @"' )  
    gg ON gg.Customerid=s.BtypeID    where  SUBSTRING(s.Time,1,11)<='" + edate + "' and SUBSTRING(s.Time,1,11)>='" + bdate + "' and s.EndTime!='' and s.EmployeeID='" + ename + @"'  and s.BtypeID!=''   and s.BtypeID in
      (  select l.Customerid from Belrator_EmBaiCusPlan u ,Belrator_EmBaiCusPlan_list   l where  u.BillId=l.BillId and  u.BillDate<='" + bdate + "' and u.enddate>='" + edate + @"'   and u.ETypeid='" + ename + @"' ) 
  and s.LodeID in
      (  select l.Lodeid from Belrator_EmBaiCusPlan u ,Belrator_EmBaiCusPlan_list   l where  u.BillId=l.BillId and  u.BillDate<='" + bdate + "' and u.enddate>='" + edate + @"'   and u.ETypeid='" + ename + @"' ) 
    AND EXISTS (SELECT nub FROM 
 (SELECT MAX(nub) AS nub,Btypeid,LodeID
   
   FROM Belrator_Signing WHERE SUBSTRING( Time,1,11)<='" + edate + "' AND SUBSTRING( Time,1,11)>='" + bdate + @"' 
    AND EmployeeID='" + ename + @"'  and  EndTime!=''
   GROUP BY Btypeid,LodeID) tb WHERE tb.nub=s.nub ) 
    ORDER BY gg.Sort ";

            // Only the first table of the result is returned. The query is a single SELECT, so
            // that table holds all the rows.
            return DBManager.SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
        }


        /// <summary>
        /// Returns the plan customers for employee ename that have no finished signing in the
        /// bdate..edate window. Its column names match JsonGetXuyifang's, and the sign-in columns
        /// are filled with empty strings. The set of rows depends on whether the employee signed in
        /// anywhere during the window.
        /// </summary>
        public override DataTable JsonGetWeifang(string DbName, string ename, string bdate, string edate)
        {
            ename = EscapeSql(ename);
            bdate = EscapeSql(bdate);
            edate = EscapeSql(edate);
            DataTable dts = new DataTable();
            string sql = "";
            // This probe finds any signing by the employee in the window with a non-empty BtypeID.
            // Unlike the main queries, it does not require EndTime to be filled, so an unfinished
            // signing still sends control into the first branch.
            string tsql = " select BtypeID from Belrator_Signing where SUBSTRING([Time],1,11)<='" + edate + "' and SUBSTRING([Time],1,11)>='" + bdate + "' and  employeeid ='" + ename + "' and btypeid!='' ";
            DataTable tableQ = DBManager.SQLDBManger.getDbHelper(DbName).Query(tsql).Tables[0];
            if (tableQ.Rows.Count > 0)
            {
                // Only the first probe row is checked. Because the probe already filters
                // btypeid!='', a returned row normally makes this test true.
                if (tableQ.Rows[0][0].ToString()!="")
                {
                    // The NOT IN subquery is correlated on LodeID=b.Lodeid, so a customer counts
                    // as visited only at the lode listed in the plan. Visiting the same customer
                    // at another lode still leaves the row in this result. The extra join to
                    // Belrator_Signing s with its own time filter keeps rows only when the
                    // employee has a signing in the window, which the probe has already confirmed.
                    // The outer GROUP BY then collapses the duplicates that join produces.
                    sql = @"      select c.sort, c.Customerid,c.ETypeid,g.FullName ,g.TelAndAddress Address,'' as  qiandaoadd,'' QiandaoAddress,'' QiandaoDate,CUSlode.lodeid ,TYPEE.FullName lodename,TYPEE.ETypeId lodeloginid,uu.LoginName lodeLOGINname  from(       SELECT aa.etypeid,b.Customerid,b.sort,b.Lodeid FROM Belrator_EmBaiCusPlan aa,  Belrator_EmBaiCusPlan_list b WHERE aa.billid=b.billid and aa.etypeid ='" + ename + "' and aa.enddate>='" + edate + "' and aa.BillDate<='" + bdate + @"'   and b.Customerid not in (select BtypeID from Belrator_Signing where SUBSTRING([Time],1,11)<='" + edate + "' and SUBSTRING([Time],1,11)>='" + bdate + "' and EndTime!='' and  EmployeeID ='" + ename + @"' and btypeid!='' AND  "
                    + " LodeID=b.Lodeid" + @")  group by aa.etypeid,b.Customerid,b.sort,b.Lodeid ) c left join btype g on c.Customerid =g.TypeID left join Belrator_Signing s on s.EmployeeID=c.ETypeid   LEFT JOIN Belrator_BtypeCusLode CUSlode   ON  CUSlode.BTYPEID=g.typeid and CUSlode.LoginID=c.ETypeid  AND c.Lodeid=CUSlode.Lodeid      left join(select * from Belrator_user where deleted='0' and isstop='0' )uu on uu.LoginID =CUSlode.LoginID LEFT JOIN Belrator_BtypeLode TYPEE   ON TYPEE.Num=CUSlode.lodeid     where SUBSTRING(s.[Time],1,11)<='" + edate + "' and SUBSTRING(s.[Time],1,11)>='" + bdate + @"' group by  c.sort,c.Customerid,c.ETypeid,g.FullName,g.TelAndAddress ,g.area ,CUSlode.lodeid ,TYPEE.FullName ,TYPEE.ETypeId ,uu.LoginName order by  c.sort ";

                }
                else
                {
                    // With no usable signing, no customer counts as visited, so the whole plan
                    // list for the period is returned without the NOT IN filter.
                    sql = @"      select c.Customerid,c.sort,c.ETypeid,g.FullName ,g.TelAndAddress Address,'' as  qiandaoadd,'' QiandaoAddress,'' QiandaoDate,CUSlode.lodeid ,TYPEE.FullName lodename,TYPEE.ETypeId lodeloginid,uu.LoginName lodeLOGINname  from(       SELECT aa.etypeid,b.Customerid,b.sort,b.Lodeid FROM Belrator_EmBaiCusPlan aa,  Belrator_EmBaiCusPlan_list b WHERE aa.billid=b.billid and aa.etypeid ='" + ename + "' and aa.enddate>='" + edate + "' and aa.BillDate<='" + bdate + @"'   group by aa.etypeid,b.Customerid,b.sort,b.Lodeid) c left join btype g on c.Customerid =g.TypeID   LEFT JOIN Belrator_BtypeCusLode CUSlode   ON  CUSlode.BTYPEID=g.typeid and CUSlode.LoginID=c.ETypeid  and CUSlode.Lodeid=c.Lodeid    left join(select * from Belrator_user where deleted='0' and isstop='0' )uu on uu.LoginID =CUSlode.LoginID LEFT JOIN Belrator_BtypeLode TYPEE   ON TYPEE.Num=CUSlode.lodeid    group by c.Customerid,c.sort,c.ETypeid,g.FullName ,g.area,CUSlode.lodeid ,TYPEE.FullName ,TYPEE.ETypeId ,uu.LoginName,g.TelAndAddress order by c.sort  ";
                }
            }
            else
            {
                // This is the same plan-only query as the other fallback. It is used when the
                // probe returns no rows at all.
                sql = @"      select c.Customerid,c.sort,c.ETypeid,g.FullName ,g.TelAndAddress Address,'' as  qiandaoadd,'' QiandaoAddress,'' QiandaoDate,CUSlode.lodeid ,TYPEE.FullName lodename,TYPEE.ETypeId lodeloginid,uu.LoginName lodeLOGINname  from(       SELECT aa.etypeid,b.Customerid,b.sort,b.Lodeid FROM Belrator_EmBaiCusPlan aa,  Belrator_EmBaiCusPlan_list b WHERE aa.billid=b.billid and aa.etypeid ='" + ename + "' and aa.enddate>='" + edate + "' and aa.BillDate<='" + bdate + @"'   group by aa.etypeid,b.Customerid,b.sort,b.Lodeid) c left join btype g on c.Customerid =g.TypeID    LEFT JOIN Belrator_BtypeCusLode CUSlode   ON  CUSlode.BTYPEID=g.typeid and CUSlode.LoginID=c.ETypeid AND c.Lodeid=CUSlode.Lodeid     left join(select * from Belrator_user where deleted='0' and isstop='0' )uu on uu.LoginID =CUSlode.LoginID LEFT JOIN Belrator_BtypeLode TYPEE   ON TYPEE.Num=CUSlode.lodeid     group by c.Customerid,c.sort,c.ETypeid,g.FullName ,g.area,CUSlode.lodeid ,TYPEE.FullName ,TYPEE.ETypeId ,uu.LoginName,g.TelAndAddress  order by c.sort   ";
            }

            return DBManager.SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 获取商品信息
        /// </summary>
        /// <param name="DBName">数据库名称</param>
        /// <param name="loginid">当前用户编号</param>
        /// <param name="Parid">父类编号</param>
        /// <param name="UserCode">商品编号</param>
        /// <param name="FullName">商品名称</param>
        /// <param name="PY">拼音</param>
        /// <param name="Stand">规格</param>
        /// <param name="Type">型号</param>
        /// <returns></returns>
        public override DataTable GetPtypeList(string DBName, string loginid, string Parid, string UserCode,
            string FullName, string PY,
           string Stand, string Type)
        {
            // PY is not escaped here because it never enters any SQL text in this method.
            loginid = EscapeSql(loginid);
            Parid = EscapeSql(Parid);
            UserCode = EscapeSql(UserCode);
            FullName = EscapeSql(FullName);
            Stand = EscapeSql(Stand);
            Type = EscapeSql(Type);

            // These are string flags. paryuan holds the global rights switch, paryuan1 whether the
            // user is a rights administrator for products, and powerID whether the user's systype
            // is "1". Each stays "" when its lookup finds no row. An empty value fails every ==
            // "1" test, so it acts like "0".
            string paryuan = "";
            string paryuan1 = "";
            string powerID = "";
            string par = @"select * from belrator_sysdata where typename='UserPower'";                    //是否启用商品权限
            DataTable tablepq = DBManager.SQLDBManger.getDbHelper(DBName).Query(par).Tables[0];  //商品权限数据集
            if (tablepq != null && tablepq.Rows.Count != 0)
            {
                // Only the first UserPower row is read, and rights count as enabled only when
                // typevalues is exactly "是".
                if (tablepq.Rows[0]["typevalues"].ToString() == "是")     //当商品权限为是时执行此方法
                {
                    paryuan = "1";
                }
                else
                {
                    paryuan = "0";
                }
            }

            // A row with rightid '00000' and RState '2' in Belrator_PRight marks the user as
            // holding all product rights. That exempts the user from the per-product join below.
            par = @"select * from Belrator_PRight where Etypeid='" + loginid + "'  and rightid='00000' and RState='2';";              //是否为启用权限的管理员
            tablepq = DBManager.SQLDBManger.getDbHelper(DBName).Query(par).Tables[0];
            if (tablepq != null && tablepq.Rows.Count != 0)
            {
                paryuan1 = "1";
            }
            else
            {
                paryuan1 = "0";
            }
            //运行账套管理员
            par = @"select * from belrator_user where loginid='" + loginid + "';";
            tablepq = DBManager.SQLDBManger.getDbHelper(DBName).Query(par).Tables[0];
            if (tablepq != null && tablepq.Rows.Count != 0)
            {
                // systype "1" makes powerID "1", which bypasses product rights entirely whatever
                // the two other flags say.
                if (tablepq.Rows[0]["systype"].ToString() == "1")
                {
                    powerID = "1";
                }
                else
                {
                    powerID = "0";
                }
            }
               string sql1 = "";
                string wher = "  1=1 ";
                // A parent code returns that node's direct children (ParID match), or the node
                // itself when it is a leaf (sonnum '0').
                if (!string.IsNullOrEmpty(Parid))
                {
                    wher = wher + " and (a.ParID ='" + Parid + "' Or (a.typeid='" + Parid + "' and a.sonnum='0')) ";
                    // The parent code "110" resets the filter to 1=1, so every non-deleted product
                    // is listed instead of one level.
                    if (Parid == "110")
                    {
                        wher = "  1=1 ";
                    }
                }
            // A non-empty UserCode replaces any parent filter. The search then OR-matches code,
            // name, standard and type with LIKE '%...%', so it runs across the whole tree rather
            // than under Parid. UserCode is only trimmed for this test, not in the pattern.
            if (!string.IsNullOrEmpty(UserCode.Trim()))
            {
                wher = "  1=1 ";
                wher = wher + " and (a.usercode like'%" + UserCode + "%' or a.fullname like '%" + FullName + "%' or a.standard like '%" + Stand + "%' or a.type like '%" + Type + "%' ) ";

            }
            // The decision table works like this. With rights on ("1") and powerID not "1", a
            // product administrator (paryuan1 "1") sees the full list, and anyone else sees only
            // products joined to their own rights rows. In every other case, including rights off
            // or the UserPower row missing, the full list is returned.
            if (paryuan == "1" && powerID != "1")         //当商品权限为是且不是运行账套管理员
            {
                if (paryuan1 == "1")           //当为管理员时
                {
                    sql1 = "select typeid,parid as parid,sonnum as sonnum,fullname as fullname,usercode as usercode  from ptype a  where deleted=0 and " + wher + ";";
                }
                else
                {
                    // The join keeps products whose typeid has a Belrator_PRight row for this user
                    // with RState '1' or '2'. Products with other RState values are hidden.
                    sql1 = "select typeid,parid as parid,sonnum as sonnum,fullname as fullname,usercode as usercode  from ptype a join Belrator_PRight b on a.typeid=b.RightID where deleted=0 and " + wher + " and b.Etypeid='" + loginid + "' and (b.RState='2' or b.RState='1');";
                }
            }
            else
            {
                sql1 = "select typeid,parid as parid,sonnum as sonnum,fullname as fullname,usercode as usercode  from ptype a  where deleted=0 and " + wher + ";";
            }
            DataTable dt1 = DBManager.SQLDBManger.getDbHelper(DBName).Query(sql1).Tables[0];
            return dt1;
        }


        /// <summary>
        /// Lists stock nodes under parid with the same three-flag rights check as products, using
        /// Belrator_KRight. Here parid is always applied, even when empty.
        /// </summary>
        public override DataTable GetStockList(string DBName, string loginid, string parid)
        {
            loginid = EscapeSql(loginid);
            parid = EscapeSql(parid);
            string paryuan = "";            //是否启用仓库权限标识
            string paryuan1 = "";           //管理员权限标识
            string powerID = "";            //是否运营账套管理员
            string par = @"select * from belrator_sysdata where typename='UserPower'";         //是否启用仓库权限和账套
            DataTable dtvalue = DBManager.SQLDBManger.getDbHelper(DBName).Query(par).Tables[0];   //启用权限判断
            // Unlike the other lists, the administrator and systype lookups run only when a
            // UserPower row exists. Without one, all three flags stay "" and the unrestricted
            // query is chosen.
            if (dtvalue != null && dtvalue.Rows.Count != 0)
            {
                if (dtvalue.Rows[0]["typevalues"].ToString() == "是")  //权限查询语句
                {
                    paryuan = "1";
                }
                else
                {
                    paryuan = "0";
                }
                par = @"select * from Belrator_KRight where Etypeid='" + loginid + @"' and rightid='00000' and RState='2';";        //判断是否为管理员
                dtvalue = DBManager.SQLDBManger.getDbHelper(DBName).Query(par).Tables[0];
                if (dtvalue != null && dtvalue.Rows.Count != 0)
                {
                    paryuan1 = "1";
                }
                else
                {
                    paryuan1 = "0";
                }
                par = @"select * from belrator_user where loginid='" + loginid + @"';";
                dtvalue = DBManager.SQLDBManger.getDbHelper(DBName).Query(par).Tables[0];
                if (dtvalue != null && dtvalue.Rows.Count != 0)
                {
                    if (dtvalue.Rows[0]["systype"].ToString() == "1")
                    {
                        powerID = "1";
                    }
                    else
                    {
                        powerID = "0";
                    }
                }
            }
            string wher = " 1=1 ";
            string sql = "";
            // deleted='0' is written into the filter string here, not into the SELECT, so the
            // "110" reset below must add it back.
            wher = wher + " and (ParID ='" + parid + "' Or (typeid='" + parid + "' and sonnum='0')) and deleted='0' ";
            // The parent code "110" lists every non-deleted stock node instead of one level of the
            // tree.
            if (parid == "110")
            {
                wher = "  1=1 and deleted='0' ";
            }
            if (paryuan == "1" && powerID != "1")
            {
                if (paryuan1 == "1")
                {
                    sql = @"select TypeID,ParID,Leveal,Sonnum,Soncount,UserCode,FullName from Stock a  where " + wher;
                }
                else
                {
                    // Non-administrators see only stock nodes whose typeid has a Belrator_KRight
                    // row for them with RState '1' or '2'. This query ends with a semicolon, while
                    // the unrestricted ones do not, and either form runs as one statement.
                    sql = @"select TypeID,ParID,Leveal,Sonnum,Soncount,UserCode,FullName from Stock a  join Belrator_KRight b on a.typeid=b.RightID  where " + wher + " and b.etypeid='" + loginid + "' and (b.RState='2' or b.RState='1');";
                }
            }
            else
            {
                sql = @"select TypeID,ParID,Leveal,Sonnum,Soncount,UserCode,FullName from Stock a  where " + wher;
            }
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }


        /// <summary>
        /// Lists customer and supplier units (btype) with the three-flag rights check against
        /// Belrator_BRight. It supports either parent browsing or a text search, and orders rows by
        /// typeid. typeid is returned as TypeID_.
        /// </summary>
        public override DataTable GetCustomerList(string DBName, string loginid, string parid, string usercode, string fullname,
            string tel, string py)
        {
            loginid = EscapeSql(loginid);
            parid = EscapeSql(parid);
            usercode = EscapeSql(usercode);
            fullname = EscapeSql(fullname);
            tel = EscapeSql(tel);
            py = EscapeSql(py);
            string paryuan = "";      //是否启用往来单位权限
            string paryuan1 = "";     //管理权限标识
            string powerID = "";      //账套管理员
            string par = @"select * from belrator_sysdata where typename='UserPower'";

            DataTable tablepq = DBManager.SQLDBManger.getDbHelper(DBName).Query(par).Tables[0];   //读取值
            if (tablepq != null && tablepq.Rows.Count != 0)
            {
                if (tablepq.Rows[0]["typevalues"].ToString() == "是")     //启用权限判断
                {
                    paryuan = "1";
                }
                else
                {
                    paryuan = "0";
                }
            }
            // Holding rightid '00000' with RState '2' in Belrator_BRight marks the user as an
            // administrator for units, which skips the per-unit join.
            par = @"select * from Belrator_BRight where Etypeid='" + loginid + "' and rightid='00000' and RState='2';";      //管理员判断
            tablepq = DBManager.SQLDBManger.getDbHelper(DBName).Query(par).Tables[0];
            if (tablepq != null && tablepq.Rows.Count != 0)
            {
                paryuan1 = "1";
            }
            else
            {
                paryuan1 = "0";
            }
            //运行账套管理员
            par = @"select * from belrator_user where loginid='" + loginid + "';";
            tablepq = DBManager.SQLDBManger.getDbHelper(DBName).Query(par).Tables[0];
            if (tablepq != null && tablepq.Rows.Count != 0)
            {
                if (tablepq.Rows[0]["systype"].ToString() == "1")
                {
                    powerID = "1";
                }
                else
                {
                    powerID = "0";
                }
            }
            string sql = "";
            string kq = " 1=1 ";
            /**
             * 根据父节点判断，
             * */
            if (!string.IsNullOrEmpty(parid))
            {
                kq = kq + " and (a.ParID ='" + parid + "' Or (a.typeid='" + parid + "' and a.sonnum='0'))  ";
                if (parid == "110")
                {
                    kq = " 1=1 ";
                }
            }
            // A non-empty usercode discards the parent filter and searches code, name, tel1 and
            // pycode with LIKE '%...%'. Each term is trimmed before it is spliced into the
            // pattern.
            if (!string.IsNullOrEmpty(usercode.Trim()))
            {
                kq = " 1=1 ";
                kq = kq + " and ( a.usercode like '%" + usercode.Trim() + "%' or a.fullname like '%" + fullname.Trim() + "%' or a.tel1 like '%" + tel.Trim() + "%' or a.pycode like '%" + py.Trim() + "%')";
            }
            // With rights on and systype not "1", only a non-administrator gets the join to
            // Belrator_BRight.
            if (paryuan == "1" && powerID != "1")       //启用权限且不是账套管理员
            {
                if (paryuan1 == "1")  //为管理员
                {
                    sql = " select typeid TypeID_,fullname fullname,sonnum,parid,usercode from btype a  where  a.deleted='0' and " + kq + " order by a.typeid asc;";
                }
                else
                {
                    sql = " select typeid TypeID_,fullname fullname,sonnum,parid,usercode from btype a join Belrator_BRight b on a.typeid=b.RightID where  a.deleted='0' and " + kq + " and b.Etypeid='" + loginid + "' and (b.RState='2' or b.RState='1') order by a.typeid asc;";
                }
            }
            else
            {
                sql = " select typeid TypeID_,fullname fullname,sonnum,parid,usercode from btype a  where  a.deleted='0' and " + kq + " order by a.typeid asc;";
            }
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }
        /// <summary>
        /// Lists employees under parid with the three-flag rights check, using Belrator_ERight.
        /// </summary>
        public override DataTable GetEmployeeList(string DBName, string loginid, string parid)
        {
            loginid = EscapeSql(loginid);
            parid = EscapeSql(parid);
            string paryuan = "";
            string paryuan1 = "";
            string powerID = "";

            string par = @"select * from belrator_sysdata where typename='UserPower'";   //是否启用职员权限
            DataTable tablepq = DBManager.SQLDBManger.getDbHelper(DBName).Query(par).Tables[0];
            if (tablepq != null && tablepq.Rows.Count != 0)
            {
                if (tablepq.Rows[0]["typevalues"].ToString() == "是")
                {
                    paryuan = "1";
                }
                else
                {
                    paryuan = "0";
                }
            }

            par = @"select * from Belrator_ERight where Etypeid='" + loginid + "'  and rightid='00000' and RState='2';";    //是否为管理员
            tablepq = DBManager.SQLDBManger.getDbHelper(DBName).Query(par).Tables[0];
            if (tablepq != null && tablepq.Rows.Count != 0)
            {
                paryuan1 = "1";
            }
            else
            {
                paryuan1 = "0";
            }

            par = @"select * from belrator_user where loginid='" + loginid + "';";           //账套管理员判断
            tablepq = DBManager.SQLDBManger.getDbHelper(DBName).Query(par).Tables[0];
            if (tablepq != null && tablepq.Rows.Count != 0)
            {
                if (tablepq.Rows[0]["systype"].ToString() == "1")
                {
                    powerID = "1";
                }
                else
                {
                    powerID = "0";
                }
            }
            string sql1 = "";
            string wher = " 1=1 ";
                // parid is applied even when empty. In that case only rows whose ParID is the
                // empty string, or leaf rows with an empty typeid, can match.
                wher = wher + " and deleted='0' and (ParID ='" + parid + "' Or (typeid='" + parid + "' and sonnum='0')) ";
                if (parid == "110")
                {
                    // The parent code "110" lists every non-deleted employee.
                    wher = " 1=1 and deleted='0' ";
                }
            if (paryuan == "1" && powerID != "1")        //启用职员权限且不是运行账套管理员时
            {
                if (paryuan1 == "1")                    //为管理员时
                {
                    sql1 = " Select TypeID as TypeID,Parid,UserCode,FullName,Sonnum,Leveal From Employee a where " + wher;
                }
                else
                {
                    // This join matches the rights row against a.etypeid, while the product,
                    // stock, unit and stype lists match against a.typeid. A rights row therefore
                    // has to carry the employee's etypeid value.
                    sql1 = " Select TypeID as TypeID,Parid,UserCode,FullName,Sonnum,Leveal From Employee a join Belrator_ERight b on a.etypeid=b.RightID where " + wher + " and b.Etypeid='" + loginid + "' and (b.RState='2' or b.RState='1');";
                }
            }
            else
            {
                sql1 = " Select TypeID as TypeID,Parid,UserCode,FullName,Sonnum,Leveal From Employee a where " + wher;
            }
            DataTable dt1 = DBManager.SQLDBManger.getDbHelper(DBName).Query(sql1).Tables[0];
            return dt1;
        }


        /// <summary>
        /// Lists one level of the department tree under Parid with no rights filtering, so loginid
        /// has no effect on the result. Unlike the other lists, this one has no "110" special case.
        /// </summary>
        public override DataTable GetDepartmentList(string DBName, string loginid, string Parid)
        {
            Parid = EscapeSql(Parid);
            string sql1 = " Select TypeID,UserCode,FullName,Sonnum,Leveal,ParId From Department where (ParID ='" + Parid + "' Or (typeid='" + Parid + "' and sonnum='0')) and deleted='0'";
            DataTable dt1 = DBManager.SQLDBManger.getDbHelper(DBName).Query(sql1).Tables[0];
            return dt1;
        }


        /// <summary>
        /// Lists stype nodes under parid with the same three-flag rights check, using
        /// Belrator_SRight. The flags are computed inside the 权限 region.
        /// </summary>
        public override DataTable GetSTypeList(string DBName, string loginid, string parid)
        {
            loginid = EscapeSql(loginid);
            parid = EscapeSql(parid);
            string paryuan = "";
            string paryuan1 = "";
            string powerID = "";

            #region 权限
            string par = @"select * from belrator_sysdata where typename='UserPower'";
            DataTable tablepq = DBManager.SQLDBManger.getDbHelper(DBName).Query(par).Tables[0];
            if (tablepq != null && tablepq.Rows.Count != 0)
            {
                if (tablepq.Rows[0]["typevalues"].ToString() == "是")
                {
                    paryuan = "1";
                }
                else
                {
                    paryuan = "0";
                }
            }

            // A '00000' row with RState '2' in Belrator_SRight marks the user as holding all stype
            // rights.
            par = @"select * from Belrator_SRight where Etypeid='" + loginid + "' and rightid='00000' and RState='2';";
            tablepq = DBManager.SQLDBManger.getDbHelper(DBName).Query(par).Tables[0];
            if (tablepq != null && tablepq.Rows.Count != 0)
            {
                paryuan1 = "1";
            }
            else
            {
                paryuan1 = "0";
            }

            par = @"select * from belrator_user where loginid='" + loginid + "';";
            tablepq = DBManager.SQLDBManger.getDbHelper(DBName).Query(par).Tables[0];
            if (tablepq != null && tablepq.Rows.Count != 0)
            {
                if (tablepq.Rows[0]["systype"].ToString() == "1")
                {
                    powerID = "1";
                }
                else
                {
                    powerID = "0";
                }
            }
            #endregion

            string sql1 = "";
            string wher = " 1=1 ";
            // The columns are prefixed with a. because the restricted query joins Belrator_SRight,
            // which also has columns of its own.
            wher = wher + " and (a.ParID ='" + parid + "' Or (a.typeid='" + parid + "' and a.sonnum='0')) and a.deleted='0' ";
            // The parent code "110" lists every non-deleted stype row, with deleted kept in the
            // filter.
            if (parid == "110")
            {
                wher = " 1=1 and a.deleted='0' ";
            }
            if (paryuan == "1" && powerID != "1")
            {
                if (paryuan1 == "1")
                {
                    sql1 = @"select TypeID,ParID,Leveal,Sonnum,Soncount,UserCode,FullName from stype a where " + wher;
                }
                else
                {
                    // Non-administrators under enabled rights see only the stype rows that their
                    // own Belrator_SRight entries grant, with RState '1' or '2'.
                    sql1 = @"select TypeID,ParID,Leveal,Sonnum,Soncount,UserCode,FullName from stype a join Belrator_SRight b on a.typeid=b.RightID  where " + wher + " and b.Etypeid='" + loginid + "' and (b.RState='2' or b.RState='1');";
                }
            }
            else
            {
                sql1 = @"select TypeID,ParID,Leveal,Sonnum,Soncount,UserCode,FullName from stype a where " + wher;
            }
            DataTable dt = DBManager.SQLDBManger.getDbHelper(DBName).Query(sql1).Tables[0];
            return dt;
        }



    }
}
