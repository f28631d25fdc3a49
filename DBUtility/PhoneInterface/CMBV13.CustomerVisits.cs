/*
 * Builds and runs SQL Server queries for a mobile store-visit feature. It covers the day's planned
 * customer list, a customer's sale lines and sales rank, and visits over a date range that are
 * planned, unplanned, done or not yet done, plus a product list filtered by user rights. Each
 * method gets a helper from SQLDBManger.getDbHelper for the given database name and concatenates
 * caller values into SQL text after passing them through SqlEscape. Visit plans are
 * Belrator_EmBaiCusPlan headers with Belrator_EmBaiCusPlan_list lines, and sign-ins are
 * Belrator_Signing rows, where a non-empty EndTime marks a finished visit. Dates are compared as
 * text against the first 11 characters of Time, so callers must send dates in the same text format
 * as those leading characters. Only GetBaiFangCusinfo touches database objects beyond reading, by
 * creating and then dropping a work table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility.DBManager;
using System.Text;
using System.Linq;
using System.Web;
using Newtonsoft.Json.Linq;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    ///巡店,拜访分析
    /// </summary>
    partial class CMBV13 : BasePhoneInterface
    {
        //巡店模板定位：
        public override DataTable GetWeiBTypeVisitList(string DbName, string LoginID, string ConditionType, string Condition)
          {
            // Search filter on the customer alias g. An unrecognised ConditionType leaves it
            // empty, so no filter is applied. "All" ORs the four columns; the other types test one
            // column each. Condition sits inside '%...%', so a null Condition gives '%%', which
            // matches every non-null value, and % or _ typed by the user still act as LIKE
            // wildcards.
            string str = "";
              StringBuilder strSql = new StringBuilder();
              DataTable dt = new DataTable();
              //检索条件的模糊查询：按照拼音、遍历编码、客户名称、手机号      
              if (ConditionType == "All")
              {
                  str = " and ( g.namepy like '%" + SqlEscape(Condition) + "%' or g.usercode like '%" + SqlEscape(Condition) + "%' or g.fullname like '%" + SqlEscape(Condition) + "%'  or g.mobile like '%" + SqlEscape(Condition) + "%'    )";
              }
              else if (ConditionType == "Namepy")
              {
                  str = " and   g.namepy like '%" + SqlEscape(Condition) + "%' ";
              }
              else if (ConditionType == "UserCode")
              {
                  str = " and   g.usercode like '%" + SqlEscape(Condition) + "%' ";
              }
              else if (ConditionType == "FullName")
              {
                  str = " and   g.fullname like '%" + SqlEscape(Condition) + "%' ";
              }
              else if (ConditionType == "MoPhone")
              {
                  str = " and   g.mobile like '%" + SqlEscape(Condition) + "%' ";
              }
              //新增客户返回
              string qsql = " select BtypeID from Belrator_Signing where SUBSTRING([Time],1,11)<='" + DateTime.Now.ToString("yyyy-MM-dd") + "' and SUBSTRING([Time],1,11)>='" + System.DateTime.Now.ToString("yyyy-MM-dd") + "' and  employeeid ='" + SqlEscape(LoginID) + "' and btypeid!='' ";

              // Looks up this employee's sign-ins today that have a customer set. Using today's
              // date as both the lower and the upper bound makes this a match on the date prefix
              // of Time. Any such row, finished or not, leads into the first branch.
              DataTable qdt = SQLDBManger.getDbHelper(DbName).Query(qsql).Tables[0];

              // With a sign-in today, the query drops customers already finished today and also
              // joins the sign-in table. With none, the plan is returned whole.
              if (qdt.Rows.Count > 0)
              {
                  if (qdt.Rows[0][0].ToString() != "")
                  {

                      // Subquery c takes the employee's plan lines whose period covers today, with
                      // BillDate on or before it and enddate on or after it. It removes customers
                      // with a finished sign-in today and de-duplicates the lines. Every branch
                      // returns the same columns, with empty-string sign-in columns, so callers
                      // always see one shape.
                      strSql.Append("      select CUSlode.LODEID,c.Comment,");
                      strSql.Append(" la.Longitude,la.Latitude,");
                      strSql.Append(" g.person Person,");
                      strSql.Append("      g.mobile Tel,g.mobile MoPhone,c.sort,g.usercode BTypeCode, ");
                      strSql.Append("      c.Customerid BTypeID,c.ETypeid,g.FullName BTypeName ,g.area Address,'' as  qiandaoadd,'' QiandaoAddress,'' QiandaoDate,CUSlode.lodeid ,TYPEE.FullName lodename,TYPEE.ETypeId lodeloginid,uu.LoginName lodeLOGINname  from(      ");
                      strSql.Append("     SELECT aa.etypeid,b.Customerid,b.sort,aa.Comment,b.Lodeid FROM Belrator_EmBaiCusPlan aa,  ");
                      strSql.Append("     Belrator_EmBaiCusPlan_list b WHERE aa.billid=b.billid and aa.etypeid ='" + SqlEscape(LoginID) + "' and aa.enddate>='" + System.DateTime.Now.ToString("yyyy-MM-dd") + "' and aa.BillDate<='" + System.DateTime.Now.ToString("yyyy-MM-dd") + "'  ");
                      strSql.Append("     and b.Customerid not in (select BtypeID from Belrator_Signing where SUBSTRING([Time],1,11)<='" + DateTime.Now.ToString("yyyy-MM-dd") + "' and SUBSTRING([Time],1,11)>='" + System.DateTime.Now.ToString("yyyy-MM-dd") + "' and EndTime!='' and  ");
                      strSql.Append("     EmployeeID ='" + SqlEscape(LoginID) + "' and btypeid!='') ");
                      // Belrator_Signing is joined by employee only, so each plan row is repeated
                      // once per sign-in of that employee. The group by collapses those repeats.
                      strSql.Append("     group by aa.etypeid,b.Customerid,b.sort,aa.Comment,b.Lodeid) c left join btype g on c.Customerid =g.TypeID left join Belrator_Latitude la on  la.btypeid=g.typeid left join Belrator_Signing s on s.EmployeeID=c.ETypeid ");

                      //方案中选择了报业务员形成的新标签
                      strSql.Append("      LEFT JOIN Belrator_BtypeCusLode CUSlode ");
                      // The lode tag join matches on customer, employee and the plan line's
                      // Lodeid, so a line only picks up tags for its own lode. uu keeps only users
                      // that are neither deleted nor stopped, leaving lodeLOGINname null
                      // otherwise.
                      strSql.Append("     ON  CUSlode.BTYPEID=g.typeid and CUSlode.LoginID=c.ETypeid AND c.Lodeid=cuslode.Lodeid   ");
                      strSql.Append("      left join(select * from Belrator_user where deleted='0' and isstop='0' )uu on uu.LoginID =CUSlode.LoginID LEFT JOIN Belrator_BtypeLode TYPEE ");
                      // "where 1=1" lets str, which begins with " and", be appended whether or not
                      // it is empty.
                      strSql.Append("      ON TYPEE.Num=CUSlode.lodeid    where 1=1 " + str);
                      // Testing s.[Time] in WHERE instead of in the ON clause keeps plan lines
                      // only when the employee has some sign-in today. The outer group by then
                      // returns one row per distinct set of listed columns, ordered by the plan's
                      // sort.
                      strSql.Append("      and SUBSTRING(s.[Time],1,11)<='" + DateTime.Now.ToString("yyyy-MM-dd") + "' and SUBSTRING(s.[Time],1,11)>='" + System.DateTime.Now.ToString("yyyy-MM-dd") + "'  " + str + " group by c.Customerid,g.usercode    ,c.ETypeid,g.FullName ,g.area ,CUSlode.lodeid ,TYPEE.FullName ,TYPEE.ETypeId ,uu.LoginName,c.Comment, la.Longitude,la.Latitude,g.person  ,g.mobile  ,g.mobile  ,c.sort order by c.sort ");





                  }
                  else
                  {
                      // Same plan query without the sign-in exclusion or the sign-in join, so
                      // every plan line covering today is listed.
                      strSql.Append("       select CUSlode.LODEID,c.Comment, la.Longitude,la.Latitude,g.person Person,g.mobile Tel,g.mobile MoPhone,c.sort,g.usercode BTypeCode, c.Customerid BTypeID,c.ETypeid,g.FullName BTypeName,g.area Address,'' as  qiandaoadd,'' QiandaoAddress,'' QiandaoDate,CUSlode.lodeid ,TYPEE.FullName lodename,TYPEE.ETypeId lodeloginid,uu.LoginName lodeLOGINname  from(    ");
                      strSql.Append("     SELECT aa.etypeid,b.Customerid,b.sort,aa.Comment,b.Lodeid FROM Belrator_EmBaiCusPlan aa, ");
                      strSql.Append("     Belrator_EmBaiCusPlan_list b WHERE aa.billid=b.billid and aa.etypeid ='" + SqlEscape(LoginID) + "' and aa.enddate>='" + System.DateTime.Now.ToString("yyyy-MM-dd") + "' and aa.BillDate<='" + System.DateTime.Now.ToString("yyyy-MM-dd") + "'  ");
                      strSql.Append("     group by aa.etypeid,b.Customerid,b.sort,aa.Comment,b.Lodeid) c left join btype g on c.Customerid =g.TypeID  left join Belrator_Latitude la on  la.btypeid=g.typeid ");
                      //方案中选择了报业务员形成的新标签
                      strSql.Append("     LEFT JOIN Belrator_BtypeCusLode CUSlode ");//20151117新增
                      strSql.Append("      ON  CUSlode.BTYPEID=g.typeid and CUSlode.LoginID=c.ETypeid  AND c.Lodeid=cuslode.Lodeid  ");
                      strSql.Append("     left join(select * from Belrator_user where deleted='0' and isstop='0' )uu on uu.LoginID =CUSlode.LoginID LEFT JOIN Belrator_BtypeLode TYPEE ");
                      strSql.Append("      ON TYPEE.Num=CUSlode.lodeid  where 1=1  " + str);
                      strSql.Append("     group by c.Customerid,c.ETypeid,g.FullName ,g.area,CUSlode.lodeid ,TYPEE.FullName ,TYPEE.ETypeId ,uu.LoginName,c.Comment, la.Longitude,la.Latitude,g.person ,g.usercode     ,g.mobile  ,g.mobile  ,c.sort  order by c.sort  ");

                  }
              }
              else
              {

                  // Reached when the employee has no customer sign-in today, so no customer is
                  // excluded and no sign-in table is joined.
                  strSql.Append("         select CUSlode.LODEID,c.Comment, la.Longitude,la.Latitude,g.person Person,g.mobile Tel,g.mobile MoPhone,c.sort,g.usercode BTypeCode, c.Customerid BTypeID,c.ETypeid,g.FullName BTypeName ,g.area Address,'' as  qiandaoadd,'' QiandaoAddress,'' QiandaoDate,CUSlode.lodeid ,TYPEE.FullName lodename,TYPEE.ETypeId lodeloginid,uu.LoginName lodeLOGINname  from(      ");
                  strSql.Append(" SELECT aa.etypeid,b.Customerid,b.sort,aa.Comment,b.Lodeid FROM Belrator_EmBaiCusPlan aa, ");
                  strSql.Append(" Belrator_EmBaiCusPlan_list b WHERE aa.billid=b.billid and aa.etypeid ='" + SqlEscape(LoginID) + "' and aa.enddate>='" + System.DateTime.Now.ToString("yyyy-MM-dd") + "' and aa.BillDate<='" + System.DateTime.Now.ToString("yyyy-MM-dd") + "'  ");
                  strSql.Append(" group by aa.etypeid,b.Customerid,b.sort,aa.Comment,b.Lodeid) c left join btype g on c.Customerid =g.TypeID  left join Belrator_Latitude la on  la.btypeid=g.typeid  ");

                  //方案中选择了报业务员形成的新标签
                  strSql.Append("   LEFT JOIN Belrator_BtypeCusLode CUSlode ");//20151117新增
                  strSql.Append("   ON  CUSlode.BTYPEID=g.typeid and CUSlode.LoginID=c.ETypeid  AND c.Lodeid=cuslode.Lodeid  ");
                  strSql.Append("   left join(select * from Belrator_user where deleted='0' and isstop='0' )uu on uu.LoginID =CUSlode.LoginID LEFT JOIN Belrator_BtypeLode TYPEE ");
                  strSql.Append("   ON TYPEE.Num=CUSlode.lodeid where 1=1   " + str);
                  strSql.Append("   group by c.Customerid,c.ETypeid,g.FullName ,g.area,CUSlode.lodeid ,TYPEE.FullName ,TYPEE.ETypeId ,uu.LoginName,c.Comment, la.Longitude,la.Latitude,g.person,g.usercode     ,g.mobile  ,g.mobile  ,c.sort    order by c.sort  ");


              }

              // Runs the text through the helper's sql_table with the new empty table dt and
              // returns its result.
              return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
          }






        //查看销售
        public override DataTable GetBaiFangSaleReport(string DbName, string Btypeid, string BeginDate, string EndDate)
          {
              // Lists one customer's sale lines dated from BeginDate to EndDate inclusive, newest
              // first, comparing a.Date as text. Only headers with voucher type 11, 45 or 4, Draft
              // '2' and RedOld 'F' count. Lines with a deleted product or a zero quantity are
              // skipped.
              StringBuilder strSql = new StringBuilder();
              DataTable dt = new DataTable();
              //单据
              strSql.Append("  Select p.TypeID PTypeID,p.fullname pfullname,  a.vchcode,a.number,a.vchtype billtype,vchtype.name BillTypename , a.Date BillDate, B.bTypeID as BTypeID,btype.fullname,Cast((-B.Qty) as decimal(18,2)) as Qty, ");
              // Qty and Total come back negated, while Price divides the raw values so the signs
              // cancel. A line stored with Qty -3 and DiscountTotal -30 gives Qty 3.00, Total 30
              // and Price 10.00.
              strSql.Append("   Case When (B.QTY)<>0 Then Cast(IsNull((B.DiscountTotal)/(B.Qty),'0') as decimal(18,2)) Else '0' ");
              strSql.Append("     End as Price, -(B.DiscountTotal) as Total ");
              strSql.Append("    From DlySale B,PType P,btype,DlyNdx A left join vchtype on vchtype.vchtype=a.vchtype ");
              strSql.Append("     where (A.VchType='11' or  A.VchType='45' or A.VchType='4')  and A.Draft='2' and A.RedOld='F' ");
              strSql.Append("     and A.Vchcode=B.Vchcode and B.PTypeID=P.TypeID and btype.typeid=b.btypeid And P.Deleted='0'   ");
              strSql.Append("     and B.Qty<>0 and B.bTypeID='" + SqlEscape(Btypeid) + "'  and  a.Date>='" + SqlEscape(BeginDate) + "' and  a.Date<='" + SqlEscape(EndDate) + "' ");
              // The group by has no aggregate, so it acts as a distinct. Two lines on one voucher
              // with the same product, quantity and amount come back as one row.
              strSql.Append("        group by a.vchcode,a.number,a.vchtype, a.Date , B.bTypeID ,btype.fullname,b.Qty, ");
              strSql.Append("   B.DiscountTotal,B.DiscountTotal,vchtype.name,p.TypeID,p.fullname  order by a.Date desc ");
              return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt); ;
          }

        /// <summary>
        /// Returns one row for customer Btypeid with its details, receivable balance, all-time
        /// sales total, and rank SORT among leaf customers (sonnum '0') by that total. The rank
        /// needs every customer's total, so all of them are copied into a work table numbered by
        /// IDENTITY. Only the requested row is then read and the table is dropped. An unknown or
        /// non-leaf Btypeid gives an empty table.
        /// </summary>
        public override DataTable GetBaiFangCusinfo(string DbName, string Btypeid)
        {
            StringBuilder strSql = new StringBuilder();
            DataTable dt = new DataTable();
            StringBuilder dropSql = new StringBuilder();
            // BT gets a name unique to this call in the customer database, so concurrent calls
            // do not share it. It is dropped first if present, since SELECT INTO fails when the
            // table already exists.
            string btName = "BT_" + Guid.NewGuid().ToString("N");
            string drop = "Select Count(*) From sysobjects where name='" + btName + "'";
            string res = SQLDBManger.getDbHelper(DbName).sqltoname(drop, 0);
            if (res == "1")
            {
                dropSql = new StringBuilder();
                dropSql.Append(" drop table " + btName + ";");
                SQLDBManger.getDbHelper(DbName).ExecuteSql(dropSql.ToString());
            }
            // SORT starts at 1 and steps by 1 while rows are copied in FF.Total descending order.
            // Customers without sales have a null Total, which SQL Server places last when sorting
            // descending.
            strSql.Append("    SELECT IDENTITY(INT,1,1) as SORT,FF.btypeid,bfullname, COMPANYADDRESS, TEL, TYPEFULLNAME,ARTotal,Person ,linkerTel,Total INTO " + btName + " FROM  ( ");
            strSql.Append(" select B.typeid btypeid,B.fullname bfullname,B.TelAndAddress COMPANYADDRESS,B.Area TEL,TYPEE.FULLNAME TYPEFULLNAME ");
            // Both CASE branches give the same result, ARTotal as text with two decimals, so 12.5
            // becomes 12.50.
            strSql.Append("   ,CASE WHEN Cast(B.ARTotal as int)=B.ARTotal THEN Cast(Cast(B.ARTotal as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(B.ARTotal as decimal(18,2)) as varchar(20)) END as ARTotal ");
            strSql.Append(" ,B.Person ,B.Mobile linkerTel,MM.Total   from btype B LEFT JOIN Belrator_CustomerUnionType CUSTYPE ");
            strSql.Append("     ON  CUSTYPE.BTYPEID=B.typeid LEFT JOIN Belrator_CustomerSetType TYPEE ON TYPEE.TYPEID_=CUSTYPE.TYPEID LEFT JOIN ");
            // MM totals sales per customer over all dates, for voucher types 11 and 45 only. It
            // negates DiscountTotal so that sales come out as positive totals.
            strSql.Append("    (Select B.bTypeID as BTypeID, -Sum(B.DiscountTotal) as Total,-Sum(B.Total-CostTotal) as MTotal  ");
            strSql.Append("  From DlyNdx A,DlySale B,PType P Where (A.VchType='11' Or A.VchType='45') and A.Draft='2' and A.RedOld='F'  and A.Vchcode=B.Vchcode ");
            strSql.Append(" and B.PTypeID=P.TypeID And P.Deleted='0' GROUP BY  B.bTypeID)MM  ON MM.BTypeID=B.typeid WHERE B.sonnum='0' ");
            strSql.Append("  )FF ORDER BY FF.Total DESC ");
            SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString());
            // The Btypeid filter is applied only after every leaf customer has been numbered, so
            // SORT is this customer's position in the full list.
            DataTable datatime = SQLDBManger.getDbHelper(DbName).Query(" select * from  " + btName + " where  btypeid='" + SqlEscape(Btypeid) + "' ").Tables[0];
            string drope = " drop table  " + btName + " ";
            SQLDBManger.getDbHelper(DbName).ExecuteSql(drope);
            return datatime ;
        }


        //************************巡店接口******************************

        //巡店:计划拜访JsonGetGuihua 
        public override DataTable JsonGetGuihua(string DbName, string ename, string bdate, string edate)
        {

            DataTable dt = new DataTable();

            // Returns the employee's finished sign-ins in the range at customers that appear on no
            // plan that is not deleted and not stopped, for any employee or date. These are visits
            // made outside every plan. Rows with obligate2 '1' are left out. The btype.deleted
            // test in WHERE also drops sign-ins whose customer is missing from btype. The lode tag
            // is matched on customer and employee only, so a customer with several tags for this
            // employee comes back once per tag.
            string mssql = " select distinct  S.EmployeeID,S.BtypeID,s.Address QiandaoAddress,s.Time QiandaoDate,SUBSTRING(s.Time,1,11) datetime,btype.fullname fullname,btype.TelAndAddress address,CUSlode.lodeid ,TYPEE.FullName lodename,TYPEE.ETypeId lodeloginid,uu.LoginName lodeLOGINname    from Belrator_Signing s  left join btype on btype.typeid =s.BtypeID      LEFT JOIN Belrator_BtypeCusLode CUSlode   ON  CUSlode.BTYPEID=btype.typeid and CUSlode.LoginID=s.EmployeeID      left join(select * from Belrator_user where deleted='0' and isstop='0' )uu on uu.LoginID =CUSlode.LoginID LEFT JOIN Belrator_BtypeLode TYPEE   ON TYPEE.Num=CUSlode.lodeid     where   S.BtypeID!=''  and s.EndTime!='' and  s.obligate2!='1' and btype.deleted!='1' AND S.BtypeID NOT IN    (select distinct l.customerid billdate  from Belrator_EmBaiCusPlan_list l,Belrator_EmBaiCusPlan p  where     l.billid=p.billid and p.deleted!='1' and p.isstop!='1'   ) and s.EmployeeID='" + SqlEscape(ename) + "' and SUBSTRING(s.Time,1,11)>='" + SqlEscape(bdate) + "' and SUBSTRING(s.Time,1,11)<='" + SqlEscape(edate) + "'";

            return SQLDBManger.getDbHelper(DbName).Query(mssql).Tables[0];

        }

        //JsonGetXuBaifang未拜访 还需拜访到达
        public override DataTable JsonGetXuBaifang(string DbName, string ename, string bdate, string edate)
        {

            DataTable dt = new DataTable();

            // g lists every plan line with its header's employee and period. Only plans that start
            // on or before bdate and end on or after edate, covering the whole range, are kept.
            // The sign-in join has no date test, so each sign-in of the employee at that customer
            // on any date adds a row. A line never visited appears once with null sign-in columns.
            // u keeps only active users, and testing it in WHERE requires ename to be one. uu here
            // has no deleted or isstop filter.
            string mssql = "  select distinct  g.billid, g.Sort,g.comment,s.Address QiandaoAddress,s.Time QiandaoDate,  g.ETypeid, g.customerid,Belrator_Customer.FullName,btype .area Address,'' as qiandaoadd,CUSlode.lodeid ,TYPEE.FullName lodename,TYPEE.ETypeId lodeloginid,uu.LoginName lodeLOGINname from  (select distinct p.billid, P.ETypeid, l.customerid,p.BillDate,p.enddate,l.comment,l.sort,l.Lodeid from Belrator_EmBaiCusPlan_list l,Belrator_EmBaiCusPlan p where l.billid=p.billid)g  left join Belrator_Customer on Belrator_Customer.TypeID_=g.customerid left join(select * from Belrator_user where deleted='0' and isstop='0' )u on u.LoginID =g.ETypeid  left join Belrator_Signing s on s.EmployeeID=g.ETypeid  and s.BtypeID=g.Customerid left join btype on g.Customerid =btype.typeid  LEFT JOIN Belrator_BtypeCusLode CUSlode ON  CUSlode.BTYPEID=btype.typeid and CUSlode.LoginID=g.ETypeid and CUSlode.Lodeid=g.Lodeid left join(select * from Belrator_user )uu on uu.LoginID =CUSlode.LoginID LEFT JOIN Belrator_BtypeLode TYPEE       ON TYPEE.Num=CUSlode.lodeid   where  u.Loginid ='" + SqlEscape(ename) + "' and g.BillDate<='" + SqlEscape(bdate) + "' and g.enddate>='" + SqlEscape(edate) + "'     group by  g.billid,g.comment, g.ETypeid, g.customerid,Belrator_Customer.FullName,btype .Area ,s.Address,s.Time   ,CUSlode.lodeid ,TYPEE.FullName ,TYPEE.ETypeId ,uu.LoginName , g.Sort   order by  g.Sort  ";

            return SQLDBManger.getDbHelper(DbName).Query(mssql).Tables[0];

        }
        //JSonGetXuyifang巡店已拜访  

        public override DataTable JsonGetXuyifang(string DbName, string ename, string bdate, string edate)
        {

            DataTable dt = new DataTable();



            // Lists the employee's finished sign-ins in the range whose customer, and separately
            // whose LodeID, appear on the employee's plans covering the range. The pair need not
            // come from the same plan line. EXISTS keeps a sign-in only when its nub equals the
            // largest nub of some customer-and-lode group in the range, which leaves one per group
            // when nub values are distinct. gg supplies the plan sort, and a customer on several
            // plan lines repeats once per line. qiandaoadd carries the sign-in time here.
            string mssql = "   select s.EmployeeID,gg.Sort   , s.BtypeID customerid,s.Address QiandaoAddress,s.Time QiandaoDate, c.FullName,s.time as qiandaoadd,c.area Address,CUSlode.lodeid ,TYPEE.FullName lodename,TYPEE.ETypeId lodeloginid,uu.LoginName lodeLOGINname  from Belrator_Signing s  left join btype c on c.TypeID =s.BtypeID   LEFT JOIN Belrator_BtypeCusLode CUSlode   ON  CUSlode.BTYPEID=c.typeid and CUSlode.LoginID=s.EmployeeID  AND s.Lodeid= CUSlode.Lodeid      left join(select * from Belrator_user where deleted='0' and isstop='0' )uu on uu.LoginID =CUSlode.LoginID LEFT JOIN Belrator_BtypeLode TYPEE   ON TYPEE.Num=CUSlode.lodeid  left join    (  select l.Customerid,l.Sort from Belrator_EmBaiCusPlan u ,Belrator_EmBaiCusPlan_list   l where  u.BillId=l.BillId and  u.BillDate<='" + SqlEscape(bdate) + "' and u.enddate>='" + SqlEscape(edate) + "'   and u.ETypeid='" + SqlEscape(ename) + "' )  gg ON gg.Customerid=s.BtypeID    where  SUBSTRING(s.Time,1,11)<='" + SqlEscape(edate) + "' and SUBSTRING(s.Time,1,11)>='" + SqlEscape(bdate) + "' and s.EndTime!='' and s.EmployeeID='" + SqlEscape(ename) + "'  and s.BtypeID!=''   and s.BtypeID in      (  select l.Customerid from Belrator_EmBaiCusPlan u ,Belrator_EmBaiCusPlan_list   l where  u.BillId=l.BillId and  u.BillDate<='" + SqlEscape(bdate) + "' and u.enddate>='" + SqlEscape(edate) + "'   and u.ETypeid='" + SqlEscape(ename) + "')  and s.LodeID in      (  select l.Lodeid from Belrator_EmBaiCusPlan u ,Belrator_EmBaiCusPlan_list   l where  u.BillId=l.BillId and  u.BillDate<='" + SqlEscape(bdate) + "' and u.enddate>='" + SqlEscape(edate) + "'   and u.ETypeid='" + SqlEscape(ename) + "' )    AND EXISTS (SELECT nub FROM  (SELECT MAX(nub) AS nub,Btypeid,LodeID    FROM Belrator_Signing WHERE SUBSTRING( Time,1,11)<='" + SqlEscape(edate) + "' AND SUBSTRING( Time,1,11)>='" + SqlEscape(bdate) + "'     AND EmployeeID='" + SqlEscape(ename) + "'  and  EndTime!=''    GROUP BY Btypeid,LodeID) tb WHERE tb.nub=s.nub )  ORDER BY gg.Sort ";
            return SQLDBManger.getDbHelper(DbName).Query(mssql).Tables[0];

        }
        //未访：JSonGetWeifang

        public override DataTable JsonGetWeifang(string DbName, string ename, string bdate, string edate)
        {

            DataTable dt = new DataTable();



            string mssql = "";
            // Any sign-in of the employee in the range with a customer set, finished or not,
            // selects the first branch.
            string qsql = " select BtypeID from Belrator_Signing where SUBSTRING([Time],1,11)<='" + SqlEscape(edate) + "' and SUBSTRING([Time],1,11)>='" + SqlEscape(bdate) + "' and  employeeid ='" + SqlEscape(ename) + "' and btypeid!='' ";

            DataTable qdt = SQLDBManger.getDbHelper(DbName).Query(qsql).Tables[0];
            if (qdt.Rows.Count > 0)
            {
                if (qdt.Rows[0][0].ToString() != "")
                {
                    // Plan lines come from plans covering the whole range. A line is dropped when
                    // the employee finished a sign-in in the range at that customer with the same
                    // LodeID, so the customer can stay listed under another lode. As in
                    // GetWeiBTypeVisitList, testing the employee-only sign-in join in WHERE
                    // requires some sign-in in the range, and the outer group by folds the repeats
                    // it causes. No search filter is applied.
                    mssql = "      select  c.sort,c.Customerid,c.ETypeid,g.FullName ,g.area Address,'' as  qiandaoadd,'' QiandaoAddress,'' QiandaoDate,CUSlode.lodeid ,TYPEE.FullName lodename,TYPEE.ETypeId lodeloginid,uu.LoginName lodeLOGINname  from(       SELECT aa.etypeid,b.Customerid,b.sort,b.Lodeid FROM Belrator_EmBaiCusPlan aa,  Belrator_EmBaiCusPlan_list b WHERE aa.billid=b.billid and aa.etypeid ='" + SqlEscape(ename) + "' and aa.enddate>='" + SqlEscape(edate) + "' and aa.BillDate<='" + SqlEscape(bdate) + "'   and b.Customerid not in (select BtypeID from Belrator_Signing where SUBSTRING([Time],1,11)<='" + SqlEscape(edate) + "' and SUBSTRING([Time],1,11)>='" + SqlEscape(bdate) + "' and EndTime!='' and  EmployeeID ='" + SqlEscape(ename) + "' and btypeid!='' AND   LodeID=b.Lodeid)  group by aa.etypeid,b.Customerid,b.sort,b.Lodeid) c left join btype g on c.Customerid =g.TypeID left join Belrator_Signing s on s.EmployeeID=c.ETypeid   LEFT JOIN Belrator_BtypeCusLode CUSlode   ON  CUSlode.BTYPEID=g.typeid and CUSlode.LoginID=c.ETypeid   AND c.Lodeid=CUSlode.Lodeid      left join(select * from Belrator_user where deleted='0' and isstop='0' )uu on uu.LoginID =CUSlode.LoginID LEFT JOIN Belrator_BtypeLode TYPEE   ON TYPEE.Num=CUSlode.lodeid     where SUBSTRING(s.[Time],1,11)<='" + SqlEscape(edate) + "' and SUBSTRING(s.[Time],1,11)>='" + SqlEscape(bdate) + "' group by  c.sort,c.Customerid,c.ETypeid,g.FullName ,g.area ,CUSlode.lodeid ,TYPEE.FullName ,TYPEE.ETypeId ,uu.LoginName order by  c.sort ";
                }
                else
                {
                    // Without a usable sign-in, every plan line covering the range is returned.
                    // The column order differs from the first branch, but the names match.
                    mssql = "      select c.Customerid,c.sort,c.ETypeid,g.FullName ,g.area Address,'' as  qiandaoadd,'' QiandaoAddress,'' QiandaoDate,CUSlode.lodeid ,TYPEE.FullName lodename,TYPEE.ETypeId lodeloginid,uu.LoginName lodeLOGINname  from(       SELECT aa.etypeid,b.Customerid,b.sort,b.Lodeid FROM Belrator_EmBaiCusPlan aa,  Belrator_EmBaiCusPlan_list b WHERE aa.billid=b.billid and aa.etypeid ='" + SqlEscape(ename) + "' and aa.enddate>='" + SqlEscape(edate) + "' and aa.BillDate<='" + SqlEscape(bdate) + "'   group by aa.etypeid,b.Customerid,b.sort,b.Lodeid) c left join btype g on c.Customerid =g.TypeID   LEFT JOIN Belrator_BtypeCusLode CUSlode   ON  CUSlode.BTYPEID=g.typeid and CUSlode.LoginID=c.ETypeid  and CUSlode.Lodeid=c.Lodeid    left join(select * from Belrator_user where deleted='0' and isstop='0' )uu on uu.LoginID =CUSlode.LoginID LEFT JOIN Belrator_BtypeLode TYPEE   ON TYPEE.Num=CUSlode.lodeid    group by c.Customerid,c.sort,c.ETypeid,g.FullName ,g.area,CUSlode.lodeid ,TYPEE.FullName ,TYPEE.ETypeId ,uu.LoginName  order by c.sort ";
                }
            }
            else
            {

                mssql = "      select c.Customerid,c.sort,c.ETypeid,g.FullName ,g.area Address,'' as  qiandaoadd,'' QiandaoAddress,'' QiandaoDate,CUSlode.lodeid ,TYPEE.FullName lodename,TYPEE.ETypeId lodeloginid,uu.LoginName lodeLOGINname  from(       SELECT aa.etypeid,b.Customerid,b.sort,b.Lodeid FROM Belrator_EmBaiCusPlan aa,  Belrator_EmBaiCusPlan_list b WHERE aa.billid=b.billid and aa.etypeid ='" + SqlEscape(ename) + "' and aa.enddate>='" + SqlEscape(edate) + "' and aa.BillDate<='" + SqlEscape(bdate) + "'   group by aa.etypeid,b.Customerid,b.sort,b.Lodeid) c left join btype g on c.Customerid =g.TypeID    LEFT JOIN Belrator_BtypeCusLode CUSlode   ON  CUSlode.BTYPEID=g.typeid and CUSlode.LoginID=c.ETypeid   AND c.Lodeid=CUSlode.Lodeid      left join(select * from Belrator_user where deleted='0' and isstop='0' )uu on uu.LoginID =CUSlode.LoginID LEFT JOIN Belrator_BtypeLode TYPEE   ON TYPEE.Num=CUSlode.lodeid     group by c.Customerid,c.sort,c.ETypeid,g.FullName ,g.area,CUSlode.lodeid ,TYPEE.FullName ,TYPEE.ETypeId ,uu.LoginName  order by c.sort   ";

            }
            return SQLDBManger.getDbHelper(DbName).Query(mssql).Tables[0];
        }

        /// <summary>
        /// 商品档案+用户权限
        /// </summary>
        public override DataTable GetPtypeList(string DBName, string loginid, string Parid, string UserCode, string FullName, string PY, string Stand, string Type)
        {
            //1.用户权限的参数：
            string Power = "";
            // Three flags drive the query: Power from the UserPower setting, r_visible from a root
            // right, and issystemtype from the user's systype. Power and issystemtype stay "" when
            // their row is missing, which the checks below treat like "0".
            string r_visible = "";
            string issystemtype = "";
            //查询是否启动用户权限
            string MSSql_Power = "select * from belrator_sysdata where typename='UserPower'";
            DataTable dt_Power = SQLDBManger.getDbHelper(DBName).Query(MSSql_Power).Tables[0];
            if (dt_Power != null && dt_Power.Rows.Count != 0)
            {
                // Rights are enforced only when the first UserPower row has typevalues "是". Any
                // other value turns them off.
                if (dt_Power.Rows[0]["typevalues"].ToString() == "是")
                {
                    Power = "1";

                }
                else
                {
                    Power = "0";

                }
            }
            //查询是否有根目录权限：
            MSSql_Power = "select * from Belrator_PRight where Etypeid='" + SqlEscape(loginid) + "'  and rightid='00000' and RState='2';";
            // A right on rightid 00000 with RState 2 counts as access to the whole product tree.
            dt_Power = SQLDBManger.getDbHelper(DBName).Query(MSSql_Power).Tables[0];
            if (dt_Power != null && dt_Power.Rows.Count != 0)
            {
                r_visible = "1";
            }
            else
            {
                r_visible = "0";
            }

            //是否是管理员
            MSSql_Power = "select * from belrator_user where loginid='" + SqlEscape(loginid) + "';";
            dt_Power = SQLDBManger.getDbHelper(DBName).Query(MSSql_Power).Tables[0];
            if (dt_Power != null && dt_Power.Rows.Count != 0)
            {
                // systype "1" marks an administrator, who skips rights checks altogether.
                if (dt_Power.Rows[0]["systype"].ToString() == "1")
                {
                    issystemtype = "1";
                }
                else
                {
                    issystemtype = "0";
                }
            }

            //判断的全局变量已经准备完毕。

            string MSSql = "";

            string tjstr = " 1=1 ";
            if (!string.IsNullOrEmpty(Parid))
            {
                // Parid selects its direct children, plus Parid itself when it is a leaf (sonnum
                // '0'). Parid 110 clears the filter and lists every product.
                tjstr = tjstr + " and (a.ParID ='" + SqlEscape(Parid) + "' Or (a.typeid='" + SqlEscape(Parid) + "' and a.sonnum='0')) ";


                    if (Parid == "110")
                    {
                        tjstr = " 1=1 ";//检索传前来为110-进销存，链接到商品目录的，要单独处理                  
                    }                
            }

            // A non-empty code search replaces tjstr, so Parid is ignored. Each of the four LIKE
            // terms uses its own argument, and an empty one gives '%%', which matches every
            // non-null value of its column. UserCode must not be null, since Trim is called on it.
            if (!string.IsNullOrEmpty(UserCode.Trim()))
            {
                tjstr = " 1=1 ";
                tjstr = tjstr + " and (a.usercode like'%" + SqlEscape(UserCode) + "%' or a.fullname like '%" + SqlEscape(FullName) + "%' or a.standard like '%" + SqlEscape(Stand) + "%' or a.type like '%" + SqlEscape(Type) + "%' ) ";
            }


            /////////////////////////以上是就基本参数，以下是共用参数。

            if (Power == "1" && issystemtype != "1")//启动权限
            {

               
                // Reached only when rights are on and the user is not an administrator. A root
                // right gives the same unrestricted query as the final branch.
                if (r_visible == "1")//有根目录权限
                {

                    
                    MSSql = "select typeid,parid as parid,sonnum as sonnum,fullname as fullname,usercode as usercode  from ptype a  where deleted=0 and " + tjstr + ";";
                    
                }

                else
                {

                    // Rights are matched on typeid, so only products listed in Belrator_PRight for
                    // this user with RState 1 or 2 are returned. A right on a category does not
                    // reach its children.
                    MSSql = "select typeid,parid as parid,sonnum as sonnum,fullname as fullname,usercode as usercode  from ptype a join Belrator_PRight b on a.typeid=b.RightID where deleted=0 and " + tjstr + " and b.Etypeid='" + SqlEscape(loginid) + "' and (b.RState='2' or b.RState='1');";

                }
            }
            else
            {

                
                // Covers rights off, the setting row missing, or an administrator user: every
                // non-deleted product passing tjstr is returned.
                MSSql = "select typeid,parid as parid,sonnum as sonnum,fullname as fullname,usercode as usercode  from ptype a  where deleted=0 and " + tjstr + ";";

            }

            return SQLDBManger.getDbHelper(DBName).Query(MSSql).Tables[0];

        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a '...' literal, so a'b becomes a''b.
        /// Null stays null, and concatenating it into the SQL text adds nothing.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
