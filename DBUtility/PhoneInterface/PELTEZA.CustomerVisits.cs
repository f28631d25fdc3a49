/*
 * Supplies the phone interface's customer-visit queries and a product list by building SQL text
 * and running it through the helper that SQLDBManger.getDbHelper returns for the given database
 * name. Public methods pass most string arguments through EscapeSql and assemble one statement.
 * Some methods choose among variants after a first query of Belrator_Signing, and each returns the
 * resulting DataTable. Visit plans (Belrator_EmBaiCusPlan with its _list lines) are set against
 * sign-in rows in Belrator_Signing to give planned, unvisited, visited and unplanned customers. No
 * state is kept between calls, apart from a table that GetBaiFangCusinfo creates and drops within
 * one call.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using DBUtility.DBManager;


namespace DBUtility.PhoneInterface
{
    public partial class PELTEZA:BasePhoneInterface
    {
        /// <summary>
        /// Doubles every single quote, so a value placed between quotes in the built SQL keeps its
        /// apostrophes as characters of the literal: ab'c becomes ab''c. A null value comes back as
        /// null, and concatenating null into a C# string adds nothing.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #region  拜访

        /// <summary>
        /// 我应拜访的客户
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="Condition"></param>
        /// <returns></returns>
        public override DataTable GetWeiBTypeVisitList(string DbName, string LoginID, string ConditionType, string Condition)
        {
            LoginID = EscapeSql(LoginID);
            // Condition ends up inside LIKE '%...%', so any % or _ the caller passes acts as a
            // LIKE wildcard.
            Condition = EscapeSql(Condition);
            string Str = "";
            StringBuilder sb = new StringBuilder();
            DataTable kdt = new DataTable();
            #region   条件
            // ConditionType picks which customer columns get a substring LIKE match: pinyin code,
            // user code, full name or phone, and "All" ORs the four. Any other value, including
            // null, leaves Str empty, so no text filter is added. Example: ConditionType
            // "UserCode" with Condition "A1" gives " and g.usercode like '%A1%' ".
            if (ConditionType == "All")
            {

                Str = " and ( g.pyzjm like '%" + Condition + "%' or g.usercode like '%" + Condition + "%' or g.fullname like '%" + Condition + "%'  or g.linkphone like '%" + Condition + "%'    )";

            }
            else if (ConditionType == "Namepy")
            {
                Str = " and   g.pyzjm like '%" + Condition + "%' ";
            }
            else if (ConditionType == "UserCode")
            {
                Str = " and   g.usercode like '%" + Condition + "%' ";
            }
            else if (ConditionType == "FullName")
            {
                Str = " and   g.fullname like '%" + Condition + "%' ";
            }
            else if (ConditionType == "MoPhone")
            {
                Str = " and   g.linkphone like '%" + Condition + "%' ";
            }
            #endregion


            // Lists this employee's sign-ins that name a customer. Both comparisons use the same
            // yyyy-MM-dd string from the server clock, so they bracket the leading characters of
            // Time to today's date.
            string ll = " select BtypeID from Belrator_Signing where SUBSTRING([Time],1,11)<='" + DateTime.Now.ToString("yyyy-MM-dd") + "' and SUBSTRING([Time],1,11)>='" + DateTime.Now.ToString("yyyy-MM-dd") + "' and  employeeid ='" + LoginID + "' and btypeid!='' ";

            DataTable ldt = SQLDBManger.getDbHelper(DbName).Query(ll).Tables[0];
            // Without a sign-in today the last branch runs the plain plan query. The first branch
            // runs only when the first row has a non-empty BtypeID, because it filters on a joined
            // sign-in dated today and would return no rows without one.
            if (ldt.Rows.Count > 0)
            {
                if (ldt.Rows[0][0].ToString() != "")
                {
                    // qiandaoadd, QiandaoAddress and QiandaoDate are constant empty strings here.
                    // The lode columns come from the customer-lode link and Belrator_BtypeLode,
                    // and lodeLOGINname from a user that is neither deleted nor stopped.
                    sb.Append("          select CUSlode.LODEID,c.Comment, la.Longitude,la.Latitude,g.person Person,g.linkphone Tel,g.linkphone MoPhone,c.sort,g.usercode BTypeCode, c.Customerid BTypeID,c.ETypeid,g.FullName BTypeName ,g.area Address,'' as  qiandaoadd,'' QiandaoAddress,'' QiandaoDate,CUSlode.lodeid ,TYPEE.FullName lodename,TYPEE.ETypeId lodeloginid,uu.LoginName lodeLOGINname  from(      ");
                    sb.Append("     SELECT aa.etypeid,b.Customerid,b.sort,aa.Comment,b.Lodeid FROM Belrator_EmBaiCusPlan aa,  ");
                    // Only plans whose BillDate to enddate range contains today count. The inner
                    // GROUP BY folds repeated plan lines with the same employee, customer, sort,
                    // comment and lode into one.
                    sb.Append("     Belrator_EmBaiCusPlan_list b WHERE aa.billid=b.billid and aa.etypeid ='" + LoginID + "' and aa.BillDate<='" + DateTime.Now.ToString("yyyy-MM-dd") + "' and aa.enddate>='" + DateTime.Now.ToString("yyyy-MM-dd") + "'  ");
                    // Removes customers whose sign-in today already has an EndTime, leaving
                    // today's planned customers not yet finished.
                    sb.Append("     and b.Customerid not in (select BtypeID from Belrator_Signing where SUBSTRING([Time],1,11)<='" + DateTime.Now.ToString("yyyy-MM-dd") + "' and SUBSTRING([Time],1,11)>='" + DateTime.Now.ToString("yyyy-MM-dd") + "' and EndTime!='' and  ");
                    sb.Append("     EmployeeID ='" + LoginID + "' and btypeid!='') ");
                    // The join to Belrator_Signing s matches every sign-in of the employee and so
                    // multiplies rows. The WHERE on s.Time keeps only today's, and the outer GROUP
                    // BY folds the copies back into one row per customer and lode.
                    sb.Append("     group by aa.etypeid,b.Customerid,b.sort,aa.Comment,b.Lodeid) c left join btype g on c.Customerid =g.TypeID left join Belrator_Latitude la on  la.btypeid=g.typeid left join Belrator_Signing s on s.EmployeeID=c.ETypeid ");
                    sb.Append("      LEFT JOIN Belrator_BtypeCusLode CUSlode ");
                    sb.Append("     ON  CUSlode.BTYPEID=g.typeid and CUSlode.LoginID=c.ETypeid AND c.Lodeid=cuslode.Lodeid   ");
                    sb.Append("      left join(select * from Belrator_user where deleted='0' and isstop='0' )uu on uu.LoginID =CUSlode.LoginID LEFT JOIN Belrator_BtypeLode TYPEE ");
                    sb.Append("      ON TYPEE.Num=CUSlode.lodeid    ");
                    // Str starts with "and", so it attaches to this WHERE after the date test.
                    // Rows come back in the plan's sort order.
                    sb.Append("      where SUBSTRING(s.[Time],1,11)<='" + DateTime.Now.ToString("yyyy-MM-dd") + "' and SUBSTRING(s.[Time],1,11)>='" + DateTime.Now.ToString("yyyy-MM-dd") + "'  " + Str + " group by c.Customerid,c.ETypeid,g.FullName ,g.usercode    ,g.area ,CUSlode.lodeid ,TYPEE.FullName ,TYPEE.ETypeId ,uu.LoginName,c.Comment, la.Longitude,la.Latitude,g.person  ,g.linkphone  ,g.linkphone  ,c.sort order by c.sort ");

                }
                else
                {
                    // Plan query without the sign-in join or the finished-visit exclusion. "where
                    // 1=1" gives Str's leading "and" a clause to attach to.
                    sb.Append("        select CUSlode.LODEID,c.Comment, la.Longitude,la.Latitude,g.person Person,g.linkphone Tel,g.linkphone MoPhone,c.sort,g.usercode BTypeCode, c.Customerid BTypeID,c.ETypeid,g.FullName BTypeName ,g.area Address,'' as  qiandaoadd,'' QiandaoAddress,'' QiandaoDate,CUSlode.lodeid ,TYPEE.FullName lodename,TYPEE.ETypeId lodeloginid,uu.LoginName lodeLOGINname  from(    ");
                    sb.Append("     SELECT aa.etypeid,b.Customerid,b.sort,aa.Comment,b.Lodeid FROM Belrator_EmBaiCusPlan aa, ");
                    sb.Append("     Belrator_EmBaiCusPlan_list b WHERE aa.billid=b.billid and aa.etypeid ='" + LoginID + "' and aa.BillDate<='" + DateTime.Now.ToString("yyyy-MM-dd") + "' and aa.enddate>='" + DateTime.Now.ToString("yyyy-MM-dd") + "'  ");
                    sb.Append("     group by aa.etypeid,b.Customerid,b.sort,aa.Comment,b.Lodeid) c left join btype g on c.Customerid =g.TypeID left join Belrator_Latitude la on  la.btypeid=g.typeid ");
                    sb.Append("     LEFT JOIN Belrator_BtypeCusLode CUSlode ");
                    sb.Append("      ON  CUSlode.BTYPEID=g.typeid and CUSlode.LoginID=c.ETypeid AND c.Lodeid=cuslode.Lodeid ");
                    sb.Append("     left join(select * from Belrator_user where deleted='0' and isstop='0' )uu on uu.LoginID =CUSlode.LoginID LEFT JOIN Belrator_BtypeLode TYPEE ");
                    sb.Append("      ON TYPEE.Num=CUSlode.lodeid  where 1=1  " + Str);
                    sb.Append("     group by c.Customerid,g.usercode    ,c.ETypeid,g.FullName ,g.area,CUSlode.lodeid ,TYPEE.FullName ,TYPEE.ETypeId ,uu.LoginName,c.Comment, la.Longitude,la.Latitude,g.person  ,g.linkphone  ,g.linkphone  ,c.sort order by c.sort ");
                }
            }
            else
            {
                // Reached when the employee has no qualifying sign-in today, and returns every
                // customer planned for today. The statement is the same as the inner else branch.
                sb.Append("        select CUSlode.LODEID,c.Comment, la.Longitude,la.Latitude,g.person Person,g.linkphone Tel,g.linkphone MoPhone,c.sort,g.usercode BTypeCode, c.Customerid BTypeID,c.ETypeid,g.FullName BTypeName ,g.area Address,'' as  qiandaoadd,'' QiandaoAddress,'' QiandaoDate,CUSlode.lodeid ,TYPEE.FullName lodename,TYPEE.ETypeId lodeloginid,uu.LoginName lodeLOGINname  from(      ");
                sb.Append("  SELECT aa.etypeid,b.Customerid,b.sort,aa.Comment,b.Lodeid FROM Belrator_EmBaiCusPlan aa, ");
                sb.Append("  Belrator_EmBaiCusPlan_list b WHERE aa.billid=b.billid and aa.etypeid ='" + LoginID + "' and aa.BillDate<='" + DateTime.Now.ToString("yyyy-MM-dd") + "' and aa.enddate>='" + DateTime.Now.ToString("yyyy-MM-dd") + "'  ");
                sb.Append("  group by aa.etypeid,b.Customerid,b.sort,aa.Comment,b.Lodeid) c left join btype g on c.Customerid =g.TypeID left join Belrator_Latitude la on  la.btypeid=g.typeid  ");
                sb.Append("   LEFT JOIN Belrator_BtypeCusLode CUSlode ");
                sb.Append("   ON  CUSlode.BTYPEID=g.typeid and CUSlode.LoginID=c.ETypeid AND c.Lodeid=cuslode.Lodeid ");
                sb.Append("   left join(select * from Belrator_user where deleted='0' and isstop='0' )uu on uu.LoginID =CUSlode.LoginID LEFT JOIN Belrator_BtypeLode TYPEE ");
                sb.Append("   ON TYPEE.Num=CUSlode.lodeid where 1=1   " + Str);
                sb.Append("   group by c.Customerid,g.usercode    ,c.ETypeid,g.FullName ,g.area,CUSlode.lodeid ,TYPEE.FullName ,TYPEE.ETypeId ,uu.LoginName,c.Comment, la.Longitude,la.Latitude,g.person  ,g.linkphone  ,g.linkphone  ,c.sort  order by c.sort   ");
            }

            // Runs through sql_table with the fresh, empty kdt, while the later methods use Query.
            return SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), kdt);

        }




        /// <summary>
        /// 客户销售
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="Condition"></param>
        /// <returns></returns>
        public override DataTable GetBaiFangSaleReport(string DbName, string Btypeid, string BeginDate, string EndDate)
        {
            // BeginDate and EndDate are compared with A.BillDate as quoted values using >= and <=,
            // so both bounds are inclusive.
            Btypeid = EscapeSql(Btypeid);
            BeginDate = EscapeSql(BeginDate);
            EndDate = EscapeSql(EndDate);
            StringBuilder sb = new StringBuilder();
            DataTable kdt = new DataTable();

            // The first half lists sale lines of bill types '11' and '45' for the customer,
            // leaving out drafts and red-word bills. Qty and Total are negated: a stored Qty of -2
            // with Total -30 shows as Qty 2.00, Total 30.00 and Price 15.00, where Price is stored
            // Total divided by stored Qty.
            sb.Append("      Select p.TypeID PTypeID,p.fullname pfullname,  a.BillID vchcode,a.BillCode number,a.BillType billtype,billName BillTypename ");

            sb.Append("  , btype.typeId as BTypeID,btype.FullName bfullname,Cast((-B.Qty) as decimal(18,2)) as Qty, ");

            // A zero quantity gives a price of '0' instead of dividing by zero.
            sb.Append("   Case When (B.QTY)<>0 Then Cast(IsNull((B.Total)/(B.Qty),'0') as decimal(18,2)) Else '0' ");
            sb.Append("    End as Price, ");
            sb.Append("    Cast(-(B.Total) as decimal(18,2)) as Total,A.BillDate  ");

            sb.Append("     From InOutstocktable B,PType P,btype ,billindex A left join BillType on ");
            sb.Append("    BillType. billname=a.billtype ");
            sb.Append("    where  ");
            sb.Append("   (A.BillType='11' or A.BillType='45'  ) and A.Draft='0' and RedWord='0'  ");
            // Sale lines reach the customer through the line's BRec and the product through PRec.
            // Products marked deleted are dropped.
            sb.Append("   and A.BillID=B.BillID and B.PRec=P.Rec and btype.Rec=b.BRec And P.Deleted='0'   ");
            sb.Append("    and btype.typeId='" + Btypeid + "' and A.BillDate>='" + BeginDate + "' and A.BillDate<='" + EndDate + "' ");
            // Grouping on every selected column, including Qty and Total, merges only lines
            // identical in all of them. It does not sum quantities.
            sb.Append("    GROUP BY A.BillDate,btype.typeId,btype.FullName,p.TypeID,p.fullname,  a.BillID,a.BillCode,a.BillType ");
            sb.Append("   ,billtype.billName ,B.Qty,B.Total   ");
            sb.Append("  union ALL ");

            // 收款

            sb.Append("   Select '' PTypeID,'' pfullname,  a.BillID vchcode,a.BillCode number,a.BillType billtype,billName BillTypename ");
            // The second half adds receipts (bill type '4') from gatheringbill with blank product
            // fields and '0.00' quantity and price, so both SELECTs have matching columns for
            // UNION ALL. Here the customer is matched through the bill header's BRec.
            sb.Append("  , btype.typeId as BTypeID,btype.FullName bfullname,'0.00' Qty,  ");

            sb.Append("    '0.00' Price,  ");

            sb.Append("    Cast(-(B.Total) as decimal(18,2)) as Total,A.BillDate ");

            sb.Append("   From gatheringbill B,btype ,billindex A left join BillType on ");
            sb.Append("   BillType. billname=a.billtype ");
            sb.Append("   where  ");
            sb.Append("   (A.BillType='4' ) and A.Draft='0' and RedWord='0'  ");
            sb.Append("   and A.BillID=B.BillID  and btype.Rec=a.BRec  ");
            sb.Append("    and btype.typeId='" + Btypeid + "' and A.BillDate>='" + BeginDate + "' and A.BillDate<='" + EndDate + "'");
            sb.Append("     GROUP BY A.BillDate,btype.typeId,btype.FullName,  a.BillID,a.BillCode,a.BillType");

            // This ORDER BY sorts the whole UNION ALL result, newest BillDate first.
            sb.Append("  ,billtype.billName ,B.Total  order by BillDate desc ");


            return SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), kdt);

        }

        /// <summary>
        /// 客户信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="Condition"></param>
        /// <returns></returns>
        public override DataTable GetBaiFangCusinfo(string DbName, string Btypeid)
        {
            Btypeid = EscapeSql(Btypeid);
            StringBuilder sb = new StringBuilder();
            DataTable kdt = new DataTable();

            // A GUID in "N" format (32 hex digits, no hyphens) gives each call its own table name,
            // so calls running at the same time do not share the work table.
            string tableName = "BT_" + Guid.NewGuid().ToString("N");
            string existsSql = "Select Count(*) From sysobjects where name='" + tableName + "'";
            // A table with this name found in sysobjects is dropped first, because SELECT INTO
            // fails when its target already exists.
            if (SQLDBManger.getDbHelper(DbName).sqltoname(existsSql, 0) == "1")
            {
                StringBuilder sbDrop = new StringBuilder();
                sbDrop.Append(" drop table " + tableName + ";");
                SQLDBManger.getDbHelper(DbName).ExecuteSql(sbDrop.ToString());
            }

            // SELECT INTO builds a ranking of every customer with sonnum '0'. Total is the negated
            // sum of lines of the listed bill types, with drafts and red-word bills excluded. SORT
            // is an IDENTITY counter starting at 1 over the inserted rows, and the insert is
            // ordered by Total descending. Customers with no such lines get a NULL Total through
            // the left join.
            sb.Append("   SELECT IDENTITY(INT,1,1) as SORT,FF.btypeid,bfullname, COMPANYADDRESS, TEL, TYPEFULLNAME,ARTotal,Person ,linkerTel,Total INTO " + tableName + " FROM  ( ");
            sb.Append("  select B.typeid btypeid,B.fullname bfullname,B.Address COMPANYADDRESS,B.Tel TEL,TYPEE.FULLNAME TYPEFULLNAME ");
            // ARTotal is returned as text with two decimals, so 12.5 becomes '12.50'.
            sb.Append("   ,CASE WHEN Cast(B.ARTotal as int)=B.ARTotal THEN Cast(Cast(B.ARTotal as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(B.ARTotal as decimal(18,2)) as varchar(20)) END as ARTotal ");
            sb.Append("  ,B.Person ,B.LinkPhone linkerTel,MM.Total   from btype B LEFT JOIN Belrator_CustomerUnionType CUSTYPE ");
            // The customer's category name comes from Belrator_CustomerUnionType and then
            // Belrator_CustomerSetType. A customer linked to several categories appears once per
            // category.
            sb.Append("     ON  CUSTYPE.BTYPEID=B.typeid LEFT JOIN Belrator_CustomerSetType TYPEE ON TYPEE.TYPEID_=CUSTYPE.TYPEID LEFT JOIN ");
            sb.Append("    ( Select BT.TypeID as BTypeID, Cast(-Sum(B.Total) as decimal(18,2)) as Total  ");
            sb.Append("  From billindex A,InOutstocktable B,Btype BT,Stock S,Employee E, PType P where ");
            sb.Append("  (A.BillType='11' Or A.BillType='45' or  A.BillType='203' or  A.BillType='704' or  A.BillType='707'   ");
            sb.Append("  or  A.BillType='151' or  A.BillType='152' ) and A.Draft='0' and RedWord='0'  ");
            // The sales subquery inner-joins Stock, Employee and PType. Lines whose warehouse,
            // employee or product record has no match, or whose product is deleted, are not
            // summed.
            sb.Append("  and A.billId=B.billId and B.PRec=P.Rec AND B.BRec=BT.Rec And A.KRec=S.Rec And A.ERec=E.Rec And P.Deleted='0' ");
            sb.Append("  group by bt.typeId)MM  ON MM.BTypeID=B.typeid WHERE B.sonnum='0'  ");
            sb.Append("   )FF ORDER BY FF.Total DESC  ");
            SQLDBManger.getDbHelper(DbName).ExecuteSql(sb.ToString());

            // The full ranking is built before filtering to the requested customer, so the row's
            // SORT is that customer's place among all sonnum '0' customers. No row comes back when
            // the id has no such record.
            DataTable kdt2 = SQLDBManger.getDbHelper(DbName).Query(" select * from  " + tableName + " where  btypeid='" + Btypeid + "' ").Tables[0];

            string sb4 = " drop table  " + tableName + " ";

            // Dropped after the read. kdt2 was already filled by Query, so the returned table
            // stays usable.
            SQLDBManger.getDbHelper(DbName).ExecuteSql(sb4);

            return kdt2;

        }



        /// <summary>
        /// 查询客户拜访情况
        /// </summary>
        /// <param name="ename"></param>
        /// <returns></returns>
        public override DataTable JsonGetGuihua(string DbName, string ename, string bdate, string edate)
        {
            ename = EscapeSql(ename);
            bdate = EscapeSql(bdate);
            edate = EscapeSql(edate);
            DataTable kdt = new DataTable();

            // Returns completed sign-ins (EndTime set) by ename, dated from bdate to edate
            // inclusive, that name a customer. It leaves out rows flagged obligate2 '1', customers
            // marked deleted in btype, and any customer listed on a plan that is neither deleted
            // nor stopped. The btype.deleted test in WHERE also drops sign-ins whose customer has
            // no btype row. datetime holds the first 11 characters of Time, and DISTINCT removes
            // repeats from the lode joins.
            string strSql = " select distinct  S.EmployeeID,s.Address QiandaoAddress,s.Time QiandaoDate,S.BtypeID,SUBSTRING(s.Time,1,11) datetime,btype.fullname fullname,btype.Area address,CUSlode.lodeid ,TYPEE.FullName lodename,TYPEE.ETypeId lodeloginid,uu.LoginName lodeLOGINname    from Belrator_Signing s  left join btype on btype.typeid =s.BtypeID     LEFT JOIN Belrator_BtypeCusLode CUSlode   ON  CUSlode.BTYPEID=btype.typeid and CUSlode.LoginID=s.EmployeeID      left join(select * from Belrator_user where deleted='0' and isstop='0' )uu on uu.LoginID =CUSlode.LoginID LEFT JOIN Belrator_BtypeLode TYPEE   ON TYPEE.Num=CUSlode.lodeid      where  S.BtypeID!=''  and s.EndTime!=''  and  s.obligate2!='1' and btype.deleted!='1' AND S.BtypeID NOT IN    (select distinct l.customerid billdate  from Belrator_EmBaiCusPlan_list l,Belrator_EmBaiCusPlan p  where     l.billid=p.billid and p.deleted!='1' and p.isstop!='1'   ) and s.EmployeeID='" + ename + "' and SUBSTRING(s.Time,1,11)>='" + bdate + "' and SUBSTRING(s.Time,1,11)<='" + edate + "'";
            return SQLDBManger.getDbHelper(DbName).Query(strSql).Tables[0];
        }

        public override DataTable JsonGetXuBaifang(string DbName, string ename, string bdate, string edate)
        {
            ename = EscapeSql(ename);
            bdate = EscapeSql(bdate);
            edate = EscapeSql(edate);
            DataTable kdt = new DataTable();

            // Lists every line of ename's plans whose BillDate is on or before bdate and enddate
            // on or after edate, so a plan must span the whole range. ename must match a
            // Belrator_user that is neither deleted nor stopped, or the u.Loginid filter removes
            // every row. Each sign-in by that employee at the customer, of any date, joins as its
            // own row. Lines never signed in carry NULL QiandaoAddress and QiandaoDate. Rows
            // follow the plan sort.
            string strSql = "  select distinct  g.billid, g.Sort,g.comment,s.Address QiandaoAddress,s.Time QiandaoDate,  g.ETypeid, g.customerid,Belrator_Customer.FullName,btype .area Address,'' as qiandaoadd,CUSlode.lodeid ,TYPEE.FullName lodename,TYPEE.ETypeId lodeloginid,uu.LoginName lodeLOGINname from  (select distinct p.billid, P.ETypeid, l.customerid,p.BillDate,p.enddate,l.comment,l.sort,l.Lodeid  from Belrator_EmBaiCusPlan_list l,Belrator_EmBaiCusPlan p where l.billid=p.billid)g  left join Belrator_Customer on Belrator_Customer.TypeID_=g.customerid left join(select * from Belrator_user where deleted='0' and isstop='0' )u on u.LoginID =g.ETypeid  left join Belrator_Signing s on s.EmployeeID=g.ETypeid  and s.BtypeID=g.Customerid left join btype on g.Customerid =btype.typeid  LEFT JOIN Belrator_BtypeCusLode CUSlode ON  CUSlode.BTYPEID=btype.typeid and CUSlode.LoginID=g.ETypeid and CUSlode.Lodeid=g.Lodeid left join(select * from Belrator_user )uu on uu.LoginID =CUSlode.LoginID LEFT JOIN Belrator_BtypeLode TYPEE       ON TYPEE.Num=CUSlode.lodeid   where  u.Loginid ='" + ename + "' and g.BillDate<='" + bdate + "' and g.enddate>='" + edate + "'     group by  g.billid,g.comment, g.ETypeid, g.customerid,Belrator_Customer.FullName,btype .Area ,s.Address,s.Time   ,CUSlode.lodeid ,TYPEE.FullName ,TYPEE.ETypeId ,uu.LoginName , g.Sort   order by  g.Sort  ";
            return SQLDBManger.getDbHelper(DbName).Query(strSql).Tables[0];
        }

        public override DataTable JsonGetXuyifang(string DbName, string ename, string bdate, string edate)
        {
            ename = EscapeSql(ename);
            bdate = EscapeSql(bdate);
            edate = EscapeSql(edate);
            DataTable kdt = new DataTable();
            // Returns completed sign-ins by ename dated from bdate to edate whose customer and
            // whose lode each appear on lines of ename's plans spanning that range. The EXISTS
            // keeps, for each customer and lode, the sign-in with the highest nub in the range. gg
            // supplies the plan sort used for ordering, and qiandaoadd repeats the sign-in time.
            string strSql = "        select s.EmployeeID,gg.Sort   , s.BtypeID customerid,s.Address QiandaoAddress,s.Time QiandaoDate, c.FullName,s.time as qiandaoadd,c.area Address,CUSlode.lodeid ,TYPEE.FullName lodename,TYPEE.ETypeId lodeloginid,uu.LoginName lodeLOGINname  from Belrator_Signing s  left join btype c on c.TypeID =s.BtypeID   LEFT JOIN Belrator_BtypeCusLode CUSlode   ON  CUSlode.BTYPEID=c.typeid and CUSlode.LoginID=s.EmployeeID   AND s.Lodeid= CUSlode.Lodeid     left join(select * from Belrator_user where deleted='0' and isstop='0' )uu on uu.LoginID =CUSlode.LoginID LEFT JOIN Belrator_BtypeLode TYPEE   ON TYPEE.Num=CUSlode.lodeid  left join    (  select l.Customerid,l.Sort from Belrator_EmBaiCusPlan u ,Belrator_EmBaiCusPlan_list   l where  u.BillId=l.BillId and  u.BillDate<='" + bdate + "' and u.enddate>='" + edate + "'   and u.ETypeid='" + ename + "' )  gg ON gg.Customerid=s.BtypeID    where  SUBSTRING(s.Time,1,11)<='" + edate + "' and SUBSTRING(s.Time,1,11)>='" + bdate + "' and s.EndTime!='' and s.EmployeeID='" + ename + "'  and s.BtypeID!=''   and s.BtypeID in      (  select l.Customerid from Belrator_EmBaiCusPlan u ,Belrator_EmBaiCusPlan_list   l where  u.BillId=l.BillId and  u.BillDate<='" + bdate + "' and u.enddate>='" + edate + "'   and u.ETypeid='" + ename + "')   and s.LodeID in      (  select l.Lodeid from Belrator_EmBaiCusPlan u ,Belrator_EmBaiCusPlan_list   l where  u.BillId=l.BillId and  u.BillDate<='" + bdate + "' and u.enddate>='" + edate + "'   and u.ETypeid='" + ename + "' )      AND EXISTS (SELECT nub FROM  (SELECT MAX(nub) AS nub,Btypeid,LodeID    FROM Belrator_Signing WHERE SUBSTRING( Time,1,11)<='" + edate + "' AND SUBSTRING( Time,1,11)>='" + bdate + "'     AND EmployeeID='" + ename + "'  and  EndTime!=''    GROUP BY Btypeid,LodeID) tb WHERE tb.nub=s.nub )  ORDER BY gg.Sort ";
            return SQLDBManger.getDbHelper(DbName).Query(strSql).Tables[0];
        }

        public override DataTable JsonGetWeifang(string DbName, string ename, string bdate, string edate)
        {
            ename = EscapeSql(ename);
            bdate = EscapeSql(bdate);
            edate = EscapeSql(edate);
            DataTable kdt = new DataTable();
            string strSql = "";


            // Same check as in GetWeiBTypeVisitList, but over bdate to edate: sign-ins by ename in
            // that range that name a customer.
            string ll = " select BtypeID from Belrator_Signing where SUBSTRING([Time],1,11)<='" + edate + "' and SUBSTRING([Time],1,11)>='" + bdate + "' and  employeeid ='" + ename + "' and btypeid!='' ";

            DataTable ldt = SQLDBManger.getDbHelper(DbName).Query(ll).Tables[0];

            // The first branch filters on a joined sign-in inside the range, so it is used only
            // when the check found one with a non-empty BtypeID.
            if (ldt.Rows.Count > 0)
            {
                if (ldt.Rows[0][0].ToString() != "")
                {
                    // Takes the lines of plans spanning the range and removes those whose customer
                    // has a completed sign-in in the range at the same lode. Because of the
                    // correlated LodeID=b.Lodeid, a finished visit at one lode still leaves the
                    // customer's other lodes listed. The s join multiplies rows, and the outer
                    // GROUP BY folds them back.
                    strSql = "      select  c.sort,c.Customerid,c.ETypeid,g.FullName ,g.area Address,'' as  qiandaoadd,'' QiandaoAddress,'' QiandaoDate,CUSlode.lodeid ,TYPEE.FullName lodename,TYPEE.ETypeId lodeloginid,uu.LoginName lodeLOGINname  from(       SELECT aa.etypeid,b.Customerid,b.sort,b.Lodeid FROM Belrator_EmBaiCusPlan aa,  Belrator_EmBaiCusPlan_list b WHERE aa.billid=b.billid and aa.etypeid ='" + ename + "' and aa.enddate>='" + edate + "' and aa.BillDate<='" + bdate + "'   and b.Customerid not in (select BtypeID from Belrator_Signing where SUBSTRING([Time],1,11)<='" + edate + "' and SUBSTRING([Time],1,11)>='" + bdate + "' and EndTime!='' and  EmployeeID ='" + ename + "' and btypeid!=''  AND   LodeID=b.Lodeid)  group by aa.etypeid,b.Customerid,b.sort,b.Lodeid) c left join btype g on c.Customerid =g.TypeID left join Belrator_Signing s on s.EmployeeID=c.ETypeid   LEFT JOIN Belrator_BtypeCusLode CUSlode   ON  CUSlode.BTYPEID=g.typeid and CUSlode.LoginID=c.ETypeid   AND c.Lodeid=CUSlode.Lodeid    left join(select * from Belrator_user where deleted='0' and isstop='0' )uu on uu.LoginID =CUSlode.LoginID LEFT JOIN Belrator_BtypeLode TYPEE   ON TYPEE.Num=CUSlode.lodeid     where SUBSTRING(s.[Time],1,11)<='" + edate + "' and SUBSTRING(s.[Time],1,11)>='" + bdate + "' group by  c.sort,c.Customerid,c.ETypeid,g.FullName ,g.area ,CUSlode.lodeid ,TYPEE.FullName ,TYPEE.ETypeId ,uu.LoginName order by  c.sort ";


                }
                else
                {
                    // With no usable sign-in in range, every line of the spanning plans is
                    // returned in sort order.
                    strSql = "      select c.Customerid,c.sort,c.ETypeid,g.FullName ,g.area Address,'' as  qiandaoadd,'' QiandaoAddress,'' QiandaoDate,CUSlode.lodeid ,TYPEE.FullName lodename,TYPEE.ETypeId lodeloginid,uu.LoginName lodeLOGINname  from(       SELECT aa.etypeid,b.Customerid,b.sort,b.Lodeid FROM Belrator_EmBaiCusPlan aa,  Belrator_EmBaiCusPlan_list b WHERE aa.billid=b.billid and aa.etypeid ='" + ename + "' and aa.enddate>='" + edate + "' and aa.BillDate<='" + bdate + "'   group by aa.etypeid,b.Customerid,b.sort,b.Lodeid) c left join btype g on c.Customerid =g.TypeID   LEFT JOIN Belrator_BtypeCusLode CUSlode   ON  CUSlode.BTYPEID=g.typeid and CUSlode.LoginID=c.ETypeid and CUSlode.Lodeid=c.Lodeid        left join(select * from Belrator_user where deleted='0' and isstop='0' )uu on uu.LoginID =CUSlode.LoginID LEFT JOIN Belrator_BtypeLode TYPEE   ON TYPEE.Num=CUSlode.lodeid    group by c.Customerid,c.sort,c.ETypeid,g.FullName ,g.area,CUSlode.lodeid ,TYPEE.FullName ,TYPEE.ETypeId ,uu.LoginName  order by c.sort ";
                }

            }
            else
            {
                // Same statement as the inner else branch, used when the range has no sign-in at
                // all.
                strSql = "      select c.Customerid,c.sort,c.ETypeid,g.FullName ,g.area Address,'' as  qiandaoadd,'' QiandaoAddress,'' QiandaoDate,CUSlode.lodeid ,TYPEE.FullName lodename,TYPEE.ETypeId lodeloginid,uu.LoginName lodeLOGINname  from(       SELECT aa.etypeid,b.Customerid,b.sort,b.Lodeid FROM Belrator_EmBaiCusPlan aa,  Belrator_EmBaiCusPlan_list b WHERE aa.billid=b.billid and aa.etypeid ='" + ename + "' and aa.enddate>='" + edate + "' and aa.BillDate<='" + bdate + "'   group by aa.etypeid,b.Customerid,b.sort,b.Lodeid) c left join btype g on c.Customerid =g.TypeID    LEFT JOIN Belrator_BtypeCusLode CUSlode   ON  CUSlode.BTYPEID=g.typeid and CUSlode.LoginID=c.ETypeid  AND c.Lodeid=CUSlode.Lodeid      left join(select * from Belrator_user where deleted='0' and isstop='0' )uu on uu.LoginID =CUSlode.LoginID LEFT JOIN Belrator_BtypeLode TYPEE   ON TYPEE.Num=CUSlode.lodeid     group by c.Customerid,c.sort,c.ETypeid,g.FullName ,g.area,CUSlode.lodeid ,TYPEE.FullName ,TYPEE.ETypeId ,uu.LoginName  order by c.sort   ";
            }

            return SQLDBManger.getDbHelper(DbName).Query(strSql).Tables[0];
        }

        #endregion

        /// <summary>
        /// 商品档案列表
        /// </summary>
        /// <param name="DBName">客户DBName</param>
        /// <param name="loginid">用户账户</param>
        /// <param name="Parid">父节点ID，类别ID</param>
        /// <param name="UserCode">编号</param>
        /// <param name="FullName">名称</param>
        /// <param name="PY">助记符</param>
        /// <param name="Stand">规格</param>
        /// <param name="Type">型号</param>
        /// <returns></returns>
        public override DataTable GetPtypeList(string DBName, string loginid, string Parid, string UserCode, string FullName, string PY, string Stand, string Type)
        {
            loginid = EscapeSql(loginid);
            Parid = EscapeSql(Parid);
            UserCode = EscapeSql(UserCode);
            FullName = EscapeSql(FullName);
            Stand = EscapeSql(Stand);
            Type = EscapeSql(Type);
            // Each flag becomes "1" or "0" once its query finds a row. isopen and issuper stay ""
            // when no row is found, and the tests below then treat them as "0".
            string isopen = "";//分类浏览权限是否打开
            string isAdduser = "";//是否追加了  brower  权限
            string issuper = "";// 是否管理员
            string powertablename = "Belrator_PRight";
            // Only the first UserPower row's typevalues counts, and the value "是" turns category
            // browsing permission on.
            string sql = "select * from belrator_sysdata where typename='UserPower'";
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
            if (dt != null && dt.Rows.Count != 0)
            {
                if (dt.Rows[0]["typevalues"].ToString() == "是")
                {
                    isopen = "1";//0表示没有打开
                }
                else
                {
                    isopen = "0";
                }

            }
            // A row with rightid '00000' and RState '2' for this user sets isAdduser to "1".
            sql = "select * from Belrator_PRight where Etypeid='" + loginid + "'  and rightid='00000' and RState='2';";
            dt = SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
            if (dt != null && dt.Rows.Count != 0)
            {
                isAdduser = "1";
            }
            else
            {
                isAdduser = "0";
            }

            // systype "1" on the user's first belrator_user row marks an administrator.
            sql = "select * from belrator_user where loginid='" + loginid + "';";
            dt = SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
            if (dt != null && dt.Rows.Count != 0)
            {
                if (dt.Rows[0]["systype"].ToString() == "1")
                {
                    issuper = "1";
                }
                else
                {
                    issuper = "0";
                }

            }


            string sql_str = "";
            // where starts as 1=1 so each filter can be appended with "and".
            string where = " 1=1 ";
            // A Parid selects its direct children plus the category itself when it has no children
            // (sonnum '0'). Parid "110" resets where, which lists products of every category.
            if (!String.IsNullOrEmpty(Parid))
            {
                where += " and (a.ParID ='" + Parid + "' Or (a.typeid='" + Parid + "' and a.sonnum='0')) ";
                if (Parid == "110")
                {
                    where = " 1=1 ";
                }
            }
            // UserCode must not be null, because Trim is called on it. A non-blank UserCode
            // replaces any Parid filter with an OR of substring matches on code, FullName, Stand
            // and Type. For example, "P1" finds products whose usercode contains P1 even outside
            // the chosen category.
            if (!String.IsNullOrEmpty(UserCode.Trim()))
            {
                where = " 1=1 ";
                where += " and (a.usercode like'%" + UserCode + "%' or a.fullname like '%" + FullName + "%' or a.standard like '%" + Stand + "%' or a.type like '%" + Type + "%' ) ";
            }
            // Category restriction is considered only when browsing permission is on and the user
            // is not an administrator.
            if (isopen == "1" && issuper != "1")  //打开分类浏览权限权限，但不是管理员
            {
                // A user holding the '00000' grant gets the unrestricted list in this branch.
                if (isAdduser == "1") // 授权了分类浏览  ，这个用户要过滤
                {
                    sql_str = "select typeid,parid as parid,sonnum as sonnum,fullname as fullname,usercode as usercode  from ptype a  where deleted=0 and " + where + ";";
                }
                else   // 单栽打开分类浏览，这个用户没有授权，
                {
                    // Otherwise the inner join keeps only products whose typeid has a
                    // Belrator_PRight row for this user with RState '1' or '2'.
                    sql_str = "select typeid,parid as parid,sonnum as sonnum,fullname as fullname,usercode as usercode  from ptype a join " + powertablename + " b on a.typeid=b.RightID where deleted=0 and " + where + " and b.Etypeid='" + loginid + "' and (b.RState='2' or b.RState='1');";
                }
            }
            else
            {
                // Permission off or unknown, or the user is an administrator: every non-deleted
                // product matching where is returned.
                sql_str = "select typeid,parid as parid,sonnum as sonnum,fullname as fullname,usercode as usercode  from ptype a  where deleted=0 and " + where + ";";
            }

            // The first result table holds typeid, parid, sonnum, fullname and usercode for each
            // matching product.
            return SQLDBManger.getDbHelper(DBName).Query(sql_str).Tables[0];
        }
    }
}
