/*
 * Builds SQL text for a phone-facing interface and runs it: a customer's visit sales detail, a
 * customer info row, an employee's visit lists over a date range, and tree pick lists of products,
 * stocks, customers, employees and departments. Most methods first pass their string arguments
 * through SqlValue, splice the results into quoted SQL literals, run the text through the helper
 * from DBManager.SQLDBManger.getDbHelper for the given database name, and return the first result
 * table. The pick lists share a rights pattern: read the UserPower switch, look for an all-rights
 * row for the login, check whether the login is a system user, and join the rights table only when
 * the switch is on and neither of the other two holds. GetBaiFangCusinfo alone creates a table,
 * which it fills, reads and drops within one call. Belrator_Signing.Time is cut to its first 11
 * characters and compared as text with the date arguments.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using Model;


namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 接口类
    /// </summary>
    public partial class LanriRix : BasePhoneInterface
    {

        /// <summary>
        /// 获得~拜访销售统计表
        /// </summary>
        /// <param name="Btypeid">客户Btypeid</param>
        /// <param name="BeginDate">开始日期</param>
        /// <param name="EndDate">结束日期</param>
        /// <returns>DataTable</returns>
        public override DataTable GetBaiFangSaleReport(string DbName, string Btypeid, string BeginDate, string EndDate)
        {
            // Each single quote is doubled so the value can sit inside a '...' literal in the
            // spliced SQL; for example a'b becomes a''b.
            Btypeid = SqlValue(Btypeid);
            BeginDate = SqlValue(BeginDate);
            EndDate = SqlValue(EndDate);

            // The query lists one customer's sale lines within the date range, newest voucher
            // first.
            StringBuilder str = new StringBuilder();
            DataTable Dt = new DataTable();
                 // Qty is negated and cast to decimal(18,2). Price is DiscountTotal divided by
                 // Qty, and Total is DiscountTotal negated. For example, Qty -4 and DiscountTotal
                 // -100 give Qty 4.00, Price 25.00 and Total 100.
                 str.Append("   Select p.PTypeID,p.pfullname, a.vchcode,a.number,a.vchtype billtype,vchtype.vname BillTypename , a.Date BillDate, B.bTypeID as BTypeID,btype.bfullname,Cast((-B.Qty) as decimal(18,2)) as Qty,  ");
                 // The CASE returns '0' instead of dividing when Qty is zero. The WHERE clause
                 // also drops zero-quantity lines, so both guards keep the division from failing.
                 str.Append("     Case When (B.QTY)<>0 Then Cast(IsNull((B.DiscountTotal)/(B.Qty),'0') as decimal(18,2)) Else '0'  ");
                 str.Append("      End as Price, -(B.DiscountTotal) as Total  ");
                 // Comma joins are mixed with one LEFT JOIN on vchtype. A voucher whose type has
                 // no vchtype row still appears, with a null BillTypename.
                 str.Append("     From DlySale B,PType P,btype,DlyNdx A left join vchtype on vchtype.vchtype=a.vchtype  ");
                 // Only voucher types '11', '45' and '4' are read, and only where RedOld is 'F'
                 // and Draft is '2'.
                 str.Append("     where (A.VchType='11' or  A.VchType='45' or A.VchType='4') and RedOld='F' and A.Draft='2'   ");
                 str.Append("     and A.Vchcode=B.Vchcode and B.PTypeID=P.PTypeID and btype.btypeid=b.btypeid And P.Deleted='0'   ");
                 // Both date bounds are inclusive text comparisons against a.Date, so BeginDate
                 // and EndDate must use the same text format as the stored dates.
                 str.Append("      and B.Qty<>0  and B.bTypeID='" + Btypeid + "'  and  a.Date>='" + BeginDate + "' and  a.Date<='" + EndDate + "'   ");
                 // Every selected column is in the GROUP BY, so it acts like DISTINCT: two lines
                 // with the same voucher, product, quantity and total come back as one row.
                 str.Append("      group by a.vchcode,a.number,a.vchtype, a.Date , B.bTypeID ,btype.bfullname,b.Qty,  ");
                 str.Append("   B.DiscountTotal,B.DiscountTotal,vname,p.PTypeID,p.pfullname order by a.Date desc  ");
                // The empty Dt goes to the helper's sql_table together with the SQL text, and
                // whatever that call returns is passed straight back.
                return DBManager.SQLDBManger.getDbHelper(DbName).sql_table(str.ToString(), Dt);
        }



        /// <summary>
        /// 获得~拜访客户信息使用
        /// </summary>
        /// <param name="Btypeid">客户btypeid</param>
        /// <returns>DataTable</returns>
        public override DataTable GetBaiFangCusinfo(string DbName, string Btypeid)
        {
            // The escaped id is later spliced into the filter that reads the customer's row from
            // the work table.
            Btypeid = SqlValue(Btypeid);

            StringBuilder str = new StringBuilder();
            DataTable dd = new DataTable();
            StringBuilder dropStr = new StringBuilder();

            // Format "N" gives 32 hex digits with no hyphens, so each call gets its own table
            // name, BT_ followed by the GUID. Two concurrent calls therefore never write into the
            // same table.
            string tableName = "BT_" + Guid.NewGuid().ToString("N");
            // sysobjects is queried for a table with this name, to see whether it already exists.
            string sqlstr2 = "Select Count(*) From sysobjects where name='" + tableName + "'";

            // Only when the count read back is "1" is the existing table dropped. The drop must
            // happen before SELECT ... INTO, because that statement fails if the target table
            // already exists.
            if (DBManager.SQLDBManger.getDbHelper(DbName).sqltoname(sqlstr2, 0) == "1")
            {
                dropStr = new StringBuilder();

                dropStr.Append(" drop table " + tableName + ";");
                DBManager.SQLDBManger.getDbHelper(DbName).ExecuteSql(dropStr.ToString());
            }




            // SELECT ... INTO creates the work table. IDENTITY(INT,1,1) adds a SORT column
            // counting from 1 over every selected customer, and the rows are ordered by Total
            // descending. Because SORT is assigned before the filter by Btypeid, it gives the
            // customer's place among all such customers and is not always 1.
            str.Append("  SELECT IDENTITY(INT,1,1) as SORT,FF.btypeid,bfullname, COMPANYADDRESS, TEL, TYPEFULLNAME,ARTotal,Person ,linkerTel,Total INTO " + tableName + " FROM  ( ");
                str.Append("  select B.btypeid,bfullname,Area COMPANYADDRESS,TelAndAddress TEL,TYPEE.FULLNAME TYPEFULLNAME ");
                // Both CASE branches turn the balance into text with two decimals, so ARTotal
                // comes back as a string; for example 12.5 becomes "12.50".
                str.Append("  ,CASE WHEN Cast(B.ARTotal as int)=B.ARTotal THEN Cast(Cast(B.ARTotal as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(B.ARTotal as decimal(18,2)) as varchar(20)) END as ARTotal ");
                // LEFT JOINs keep customers that have no type link or no sales. Their TYPEFULLNAME
                // or Total is then null, and those rows sort together under ORDER BY Total DESC.
                str.Append("  ,B.Person ,B.moPhone linkerTel,MM.Total   from btype B LEFT JOIN Belrator_CustomerUnionType CUSTYPE ");
                str.Append("     ON  CUSTYPE.BTYPEID=B.btypeid LEFT JOIN Belrator_CustomerSetType TYPEE ON TYPEE.TYPEID_=CUSTYPE.TYPEID LEFT JOIN ");
                // MM sums sales per customer. Total is the negated sum of DiscountTotal, and
                // MTotal is Total minus the negated cost sum. For example, DiscountTotal summing
                // to -300 and CostTotal to -200 give Total 300 and MTotal 100.
                str.Append("     (  Select  B.bTypeID as BTypeID, -Sum(B.DiscountTotal) as Total,(-Sum(B.DiscountTotal)-(-Sum(B.CostTotal))) as MTotal ");
                // This voucher type set is '11', '45' and '142', which differs from the set used
                // by the sales report above.
                str.Append(" From DlyNdx A,DlySale B,PType P where (A.VchType='11' Or A.VchType='45' or A.VchType='142') and RedOld='F' and A.Draft='2'  ");
                str.Append(" and A.Vchcode=B.Vchcode and B.PTypeID=P.PTypeID And P.Deleted='0'  ");
                // Only btype rows whose bsonnum is '0' enter the work table.
                str.Append("  and B.Qty<>0   group by B.bTypeID    )MM ON MM.BTypeID=B.btypeid WHERE B.bsonnum='0'   )FF ORDER BY FF.Total DESC  ");

           
            // The work table must be filled before the read below. Without this step the SELECT on
            // the work table would fail.
            DBManager.SQLDBManger.getDbHelper(DbName).ExecuteSql(str.ToString());
            
            // The read keeps only the requested customer's row and its SORT value. If that
            // customer is not in the table, the result is an empty table.
            DataTable dt3 = DBManager.SQLDBManger.getDbHelper(DbName).Query(" select * from  " + tableName + " where  btypeid='" + Btypeid + "' ").Tables[0];
            string sql = " drop table  " + tableName + " ";
            // The work table is dropped after its row has been read into dt3, so the returned
            // table does not depend on it.
            DBManager.SQLDBManger.getDbHelper(DbName).ExecuteSql(sql);
            return dt3;


        }

        /// <summary>
        /// 得到计划拜访
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="ename"></param>
        /// <param name="bdate"></param>
        /// <param name="edate"></param>
        /// <returns></returns>
        public override DataTable JsonGetGuihua(string DbName, string ename, string bdate, string edate)
        {
            // All three values are escaped before being spliced into the query.
            ename = SqlValue(ename);
            bdate = SqlValue(bdate);
            edate = SqlValue(edate);

            DataTable dt = new DataTable();
            // Lists the employee's completed signings (EndTime not empty, obligate2 not '1') in
            // the date range for customers that appear on no active plan. A plan is active here
            // when it is not deleted and not stopped. DISTINCT removes repeats produced by the
            // joins. Dates compare on the first 11 characters of Time as text.
            string str = " select distinct  S.EmployeeID,S.BtypeID,s.Address QiandaoAddress,s.Time QiandaoDate,SUBSTRING(s.Time,1,11) datetime,btype.bfullname fullname,btype.Area address ,CUSlode.lodeid ,TYPEE.FullName lodename,TYPEE.ETypeId lodeloginid,uu.LoginName lodeLOGINname "
              + "  from Belrator_Signing s  left join btype on btype.btypeid =s.BtypeID "
                + "    LEFT JOIN Belrator_BtypeCusLode CUSlode  "
                    + "  ON  CUSlode.BTYPEID=btype.typeid and CUSlode.LoginID=s.EmployeeID  "
                     + "     left join(select * from Belrator_user where deleted='0' and isstop='0' )uu on uu.LoginID =CUSlode.LoginID LEFT JOIN Belrator_BtypeLode TYPEE  "
                      + "  ON TYPEE.Num=CUSlode.lodeid     "
                       + "     where  S.BtypeID!=''  and s.EndTime!='' and  s.obligate2!='1' "
                        + "AND S.BtypeID NOT IN   "
                         + "   (select distinct l.customerid billdate  from Belrator_EmBaiCusPlan_list l,Belrator_EmBaiCusPlan p  "
                          + "         where     l.billid=p.billid and p.deleted!='1' and p.isstop!='1'   ) and s.EmployeeID='" + ename + "' and SUBSTRING(s.Time,1,11)>='" + bdate + "' and SUBSTRING(s.Time,1,11)<='" + edate + "'";

            // The rows come straight from the helper's Query; the local dt is not part of the
            // result.
            return DBManager.SQLDBManger.getDbHelper(DbName).Query(str).Tables[0];


        }

        /// <summary>
        /// 得到需要拜访的
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="ename"></param>
        /// <param name="bdate"></param>
        /// <param name="edate"></param>
        /// <returns></returns>
        public override DataTable JsonGetXuBaifang(string DbName, string ename, string bdate, string edate)
        {
            // Escaped values are spliced into the query below.
            ename = SqlValue(ename);
            bdate = SqlValue(bdate);
            edate = SqlValue(edate);

            DataTable dt = new DataTable();
           // g flattens plan headers and lines, one row per planned customer. Belrator_Customer
           // supplies the name and btype the area. The signing join adds QiandaoAddress and
           // QiandaoDate when the employee has signed at that customer, and leaves them null
           // otherwise. qiandaoadd is always an empty string here.
           string str = "  select distinct  g.billid, g.Sort,g.comment,s.Address QiandaoAddress, s.Time QiandaoDate,  g.ETypeid, g.customerid,Belrator_Customer.FullName,btype .Area Address,'' as qiandaoadd,CUSlode.lodeid ,TYPEE.FullName lodename,TYPEE.ETypeId lodeloginid,uu.LoginName lodeLOGINname from  "
               + " (select distinct p.billid, P.ETypeid, l.customerid,p.BillDate,p.enddate,l.comment,l.sort,l.Lodeid  from Belrator_EmBaiCusPlan_list l,Belrator_EmBaiCusPlan p where l.billid=p.billid)g  left join Belrator_Customer on Belrator_Customer.TypeID_=g.customerid "
               + " left join(select * from Belrator_user where deleted='0' and isstop='0' )u on u.LoginID =g.ETypeid  left join Belrator_Signing s on s.EmployeeID=g.ETypeid  and s.BtypeID=g.Customerid left join btype on g.Customerid =btype.btypeid "
                    + " LEFT JOIN Belrator_BtypeCusLode CUSlode "
                    + " ON  CUSlode.BTYPEID=btype.btypeid and CUSlode.LoginID=g.ETypeid and CUSlode.Lodeid=g.Lodeid left join(select * from Belrator_user )uu on uu.LoginID =CUSlode.LoginID LEFT JOIN Belrator_BtypeLode TYPEE  "
                     + "      ON TYPEE.Num=CUSlode.lodeid  " 
                        + "   where  u.Loginid ='" + ename + "' and g.BillDate<='" + bdate+ "' and g.enddate>='" + edate + "' "
                        + "    group by  g.billid,g.comment, g.ETypeid, g.customerid,Belrator_Customer.FullName,btype .Area ,s.Address,s.Time  "
                         + "    ,CUSlode.lodeid ,TYPEE.FullName ,TYPEE.ETypeId ,uu.LoginName, g.Sort  "
                          + "  order by  g.Sort   "
                  
                 
                   ;
// The first table of the query result is returned.
return DBManager.SQLDBManger.getDbHelper(DbName).Query(str).Tables[0]; 
       
        }

        /// <summary>
        /// 得到已经拜访的
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="ename"></param>
        /// <param name="bdate"></param>
        /// <param name="edate"></param>
        /// <returns></returns>
        public override DataTable JsonGetXuyifang(string DbName, string ename, string bdate, string edate)
        { 
            // Escaped values are reused in several subqueries below.
            ename = SqlValue(ename);
            bdate = SqlValue(bdate);
            edate = SqlValue(edate);

            DataTable dt = new DataTable();

        // Lists the employee's completed signings in the range whose customer and whose lode each
        // appear among the lines of plans that cover the range. gg adds the plan Sort for
        // ordering. qiandaoadd carries the signing time. A customer on no covering plan is dropped
        // by the IN filter, so gg.Sort is filled for every row that remains.
        string str = " select s.EmployeeID,gg.Sort  ,s.Address QiandaoAddress,s.Time QiandaoDate,  s.BtypeID customerid,c.bFullName FullName,s.time as qiandaoadd,c.area Address,CUSlode.lodeid ,TYPEE.FullName lodename,TYPEE.ETypeId lodeloginid,uu.LoginName lodeLOGINname  from Belrator_Signing s  left join btype c on c.btypeid =s.BtypeID   LEFT JOIN Belrator_BtypeCusLode CUSlode   ON  CUSlode.BTYPEID=c.Btypeid and CUSlode.LoginID=s.EmployeeID   AND s.Lodeid= CUSlode.Lodeid     left join(select * from Belrator_user where deleted='0' and isstop='0' )uu on uu.LoginID =CUSlode.LoginID LEFT JOIN Belrator_BtypeLode TYPEE   ON TYPEE.Num=CUSlode.lodeid   left join    (  select l.Customerid,l.Sort from Belrator_EmBaiCusPlan u ,Belrator_EmBaiCusPlan_list   l where  u.BillId=l.BillId and  u.BillDate<='" + bdate + "' and u.enddate>='" + edate + "'   and u.ETypeid='" + ename + "' )  gg ON gg.Customerid=s.BtypeID   where  SUBSTRING(s.Time,1,11)<='" + edate + "'  and SUBSTRING(s.Time,1,11)>='" + bdate + "' and s.EndTime!='' and s.EmployeeID='" + ename + "'  and s.BtypeID!=''  and s.BtypeID in     ( "
	        +" select l.Customerid from Belrator_EmBaiCusPlan u ,Belrator_EmBaiCusPlan_list   l where  u.BillId=l.BillId and  u.BillDate<='"+bdate+"' and u.enddate>='"+edate+"'   and u.ETypeid='"+ename+"')   and s.LodeID in     ( "
	        +" select l.Lodeid from Belrator_EmBaiCusPlan u ,Belrator_EmBaiCusPlan_list   l where  u.BillId=l.BillId and  u.BillDate<='"+bdate+"' and u.enddate>='"+edate+"'   and u.ETypeid='"+ename+"' ) "
                    + "    AND EXISTS (SELECT nub FROM  (SELECT MAX(nub) AS nub,Btypeid,LodeID   "
                      + "  FROM Belrator_Signing WHERE SUBSTRING( Time,1,11)<='" + edate + "' AND SUBSTRING( Time,1,11)>='" + bdate + "'    " 
                        + "AND EmployeeID='" + ename + "'  and  EndTime!=''   " 
                         + "   GROUP BY Btypeid,LodeID) tb WHERE tb.nub=s.nub )  ORDER BY gg.Sort "
	        ;

// The rows come out ordered by plan Sort.
return DBManager.SQLDBManger.getDbHelper(DbName).Query(str).Tables[0]; 
       
        
        }


        

        /// <summary>
        /// 得到未拜访的
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="ename"></param>
        /// <param name="bdate"></param>
        /// <param name="edate"></param>
        /// <returns></returns>
        public override DataTable JsonGetWeifang(string DbName, string ename, string bdate, string edate)
        {
            // The escaped values feed both the probe query and the chosen list query.
            ename = SqlValue(ename);
            bdate = SqlValue(bdate);
            edate = SqlValue(edate);

            string str = "";

            // Probes for any signing by the employee with a customer id in the range; unlike the
            // list queries, this probe does not require EndTime. Its result decides which of the
            // three queries runs.
            string sqlstr = " select BtypeID from Belrator_Signing where SUBSTRING([Time],1,11)>='" + bdate + "' and SUBSTRING([Time],1,11)<='" + edate + "' and  employeeid ='" + ename + "' and btypeid!='' ";
            DataTable dt1=DBManager.SQLDBManger.getDbHelper(DbName).Query(sqlstr).Tables[0];

            // With no signing at all in the range, every line of a covering plan is unvisited, and
            // the last branch returns them all.
            if (dt1.Rows.Count > 0)
            {
                // DBNull.ToString() is an empty string, so an empty or null first value takes the
                // branch without the exclusion.
                if (dt1.Rows[0][0].ToString() != "")
                {
                    // Planned customers are excluded when the employee has a completed signing for
                    // them in the range with the same lode. ISNULL makes a null lode and an empty
                    // one compare equal. The extra join on Belrator_Signing, with a WHERE on
                    // s.Time, keeps rows only if the employee has some signing in the range. The
                    // signing columns are returned as empty strings.
                    str =


         " select c.sort,c.Customerid,c.ETypeid,g.bFullName FullName,g.area Address,'' as  qiandaoadd,'' QiandaoAddress,'' QiandaoDate,CUSlode.lodeid ,TYPEE.FullName lodename,TYPEE.ETypeId lodeloginid,uu.LoginName lodeLOGINname  "
            + " from("

             + "       SELECT aa.etypeid,b.Customerid,b.sort,b.Lodeid FROM Belrator_EmBaiCusPlan aa, "
              + " Belrator_EmBaiCusPlan_list b "
              + "WHERE aa.billid=b.billid and aa.etypeid ='" + ename + "' and aa.BillDate<='" + bdate + "' "
              + "  and aa.enddate>='" + edate + "' "
                + "  and b.Customerid not in (select BtypeID from Belrator_Signing where SUBSTRING([Time],1,11)>='" + bdate + "' and SUBSTRING([Time],1,11)<='" + edate + "' and EndTime!='' and  employeeid ='" + ename + "' and btypeid!='' AND   ISNULL(LodeID,'')=ISNULL(b.Lodeid,'') ) "
              + "    group by aa.etypeid,b.Customerid,b.sort,b.Lodeid) c left join btype g on c.Customerid =g.bTypeID left join Belrator_Signing s on s.EmployeeID=c.ETypeid   LEFT JOIN Belrator_BtypeCusLode CUSlode   ON  CUSlode.BTYPEID=g.Btypeid and CUSlode.LoginID=c.ETypeid     AND c.Lodeid=CUSlode.Lodeid      left join(select * from Belrator_user where deleted='0' and isstop='0' )uu on uu.LoginID =CUSlode.LoginID LEFT JOIN Belrator_BtypeLode TYPEE   ON TYPEE.Num=CUSlode.lodeid     "
              + "where SUBSTRING(s.[Time],1,11)>='" + bdate + "' and SUBSTRING(s.[Time],1,11)<='" + edate + "'"
                 + "   group by c.sort,c.Customerid,c.ETypeid,g.bFullName ,g.area,CUSlode.lodeid ,TYPEE.FullName ,TYPEE.ETypeId ,uu.LoginName order by c.sort  " 
                
                ;

                }
                else
                {
                    // Returns every plan line that covers the range, with no exclusion of visited
                    // customers. Columns are ordered Customerid then sort, unlike the branch
                    // above.
                    str =

                    " select c.Customerid,c.sort,c.ETypeid,g.bFullName FullName,g.area Address,'' as  qiandaoadd,'' QiandaoAddress,'' QiandaoDate,CUSlode.lodeid ,TYPEE.FullName lodename,TYPEE.ETypeId lodeloginid,uu.LoginName lodeLOGINname  "
            + " from("

             + "       SELECT aa.etypeid,b.Customerid,b.sort,b.Lodeid FROM Belrator_EmBaiCusPlan aa, "
              + " Belrator_EmBaiCusPlan_list b "
              + "WHERE aa.billid=b.billid and aa.etypeid ='" + ename + "' and aa.BillDate<='" + bdate + "' "
              + "  and aa.enddate>='" + edate + "' "
              + "    group by aa.etypeid,b.Customerid,b.sort,b.Lodeid) c left join btype g on c.Customerid =g.bTypeID    LEFT JOIN Belrator_BtypeCusLode CUSlode   ON  CUSlode.BTYPEID=g.Btypeid and CUSlode.LoginID="
                        + "c.ETypeid  and CUSlode.Lodeid=c.Lodeid     left join(select * from Belrator_user where deleted='0' and isstop='0' )uu on uu.LoginID =CUSlode.LoginID LEFT JOIN Belrator_BtypeLode TYPEE   ON TYPEE.Num=CUSlode.lodeid     "
            + "   group by c.Customerid,c.sort,c.ETypeid,g.bFullName ,g.area ,CUSlode.lodeid ,TYPEE.FullName ,TYPEE.ETypeId ,uu.LoginName order by c.sort " 
                      ;
                }
            }
            else
            {
                // Same plan query as the branch above: all lines of plans covering the range,
                // ordered by sort, with empty signing columns.
                str =

                      " select c.Customerid,c.sort,c.ETypeid,g.bFullName FullName,g.area Address,'' as  qiandaoadd,'' QiandaoAddress,'' QiandaoDate,CUSlode.lodeid ,TYPEE.FullName lodename,TYPEE.ETypeId lodeloginid,uu.LoginName lodeLOGINname  "
+ " from("

 + "       SELECT aa.etypeid,b.Customerid,b.sort,b.Lodeid FROM Belrator_EmBaiCusPlan aa, "
  + " Belrator_EmBaiCusPlan_list b "
  + "WHERE aa.billid=b.billid and aa.etypeid ='" + ename + "' and aa.BillDate<='" + bdate + "' "
  + "  and aa.enddate>='" + edate + "' "
  + "    group by aa.etypeid,b.Customerid,b.sort,b.Lodeid) c left join btype g on c.Customerid =g.bTypeID    LEFT JOIN Belrator_BtypeCusLode CUSlode   ON  CUSlode.BTYPEID=g.Btypeid and CUSlode.LoginID="
            + "c.ETypeid  AND c.Lodeid=CUSlode.Lodeid      left join(select * from Belrator_user where deleted='0' and isstop='0' )uu on uu.LoginID =CUSlode.LoginID LEFT JOIN Belrator_BtypeLode TYPEE   ON TYPEE.Num=CUSlode.lodeid    group by c.Customerid,c.sort,c.ETypeid,g.bFullName ,g.area ,CUSlode.lodeid ,TYPEE.FullName ,TYPEE.ETypeId ,uu.LoginName order by c.sort "
                ;
            }
           
            // Only one of the three SQL texts reaches this call, and its first table is returned.
            return DBManager.SQLDBManger.getDbHelper(DbName).Query(str).Tables[0]; 
      
        }



        #region 绑定列表

        /// <summary>
         /// 获取商品类别
         /// </summary>
         /// <param name="DBName">启用账套</param>
        /// <param name="loginid">当前操作员编号</param>
         /// <param name="Parid"></param>
         /// <returns></returns>
         public override DataTable GetPtypeList(string DBName, string loginid, string Parid, string UserCode, string FullName, string PY, string Stand, string Type)
        {
            // Every filter value is escaped before it is spliced into a LIKE or equality test.
            loginid = SqlValue(loginid);
            Parid = SqlValue(Parid);
            UserCode = SqlValue(UserCode);
            FullName = SqlValue(FullName);
            PY = SqlValue(PY);
            Stand = SqlValue(Stand);
            Type = SqlValue(Type);

            string issc = "";
            string quanxian = "";
            string issystem = "";

            // Reads the UserPower switch. issc becomes "1" when typevalues is "是", "0" for any
            // other value, and stays "" when no row exists. Both "0" and "" lead to the query
            // without a rights join.
            string sqlcode = "select * from belrator_sysdata where typename='UserPower'";
            DataTable dtcode = DBManager.SQLDBManger.getDbHelper(DBName).Query(sqlcode).Tables[0];
            if (dtcode != null && dtcode.Rows.Count != 0)
            {
                if (dtcode.Rows[0]["typevalues"].ToString() == "是")
                {
                    issc = "1";
                }
                else
                {
                    issc = "0";
                }
            }

            // An all-rights row (rightid '00000', RState '2') in Belrator_PRight sets quanxian to
            // "1", which later skips the per-product rights join.
            sqlcode = "select * from Belrator_PRight where Etypeid='" + loginid + "'  and rightid='00000' and RState='2';";
            dtcode = DBManager.SQLDBManger.getDbHelper(DBName).Query(sqlcode).Tables[0];
            if (dtcode != null && dtcode.Rows.Count != 0)
            {
                quanxian = "1";
            }
            else
            {
                quanxian = "0";
            }

            // A user row with systype "1" marks a system user. A missing user row leaves issystem
            // "", which counts as not a system user.
            sqlcode = "select * from belrator_user where loginid='" + loginid + "';";
            dtcode = DBManager.SQLDBManger.getDbHelper(DBName).Query(sqlcode).Tables[0];
            if (dtcode != null && dtcode.Rows.Count != 0)
            {
                if (dtcode.Rows[0]["systype"].ToString() == "1")
                {
                    issystem = "1";
                }
                else
                {
                    issystem = "0";
                }
            }

            string sqlstr = "";
            string sqlstr2 = " 1=1 ";
            // The filter keeps children of Parid, plus Parid itself when psonnum is '0'. For
            // example, Parid "00001" returns the rows whose ParID is 00001, or that row alone if
            // it has no children.
            if (!string.IsNullOrEmpty(Parid))
            {
                sqlstr2 = sqlstr2 + " and (a.ParID ='" + Parid + "' Or (a.ptypeid='" + Parid + "' and a.psonnum='0')) ";
                if (Parid == "110")
                {
                    //商品根节点
                    sqlstr2 = " 1=1 ";
                }
            }
            // A non-empty UserCode replaces the parent filter with an OR search over code, name,
            // standard, type and pinyin. The search spans the whole table instead of one branch of
            // the tree.
            if (!string.IsNullOrEmpty(UserCode.Trim()))
            {
                sqlstr2 = " 1=1 ";
                sqlstr2 = sqlstr2 + " and (a.pusercode like'%" + UserCode + "%' or a.pfullname like '%" + FullName + "%' or a.standard like '%" + Stand + "%' or a.type like '%" + Type + "%' or a.pnamepy like '%" + PY + "%') ";
            }


            // The rights join is used only when the switch is on, the user is not a system user
            // and no all-rights row exists. Every other case runs the plain query.
            if (issc == "1" && issystem != "1")
            {
                if (quanxian == "1")
                {
                    sqlstr = "select ptypeid as typeid,parid as parid,psonnum as sonnum,pfullname as fullname,pusercode as usercode from ptype a  where deleted=0 and " + sqlstr2 + ";";
                }
                else
                {
                    // The join keeps products whose id appears in Belrator_PRight for this login
                    // with RState '1' or '2'.
                    sqlstr = "select ptypeid as typeid,parid as parid,psonnum as sonnum,pfullname as fullname,pusercode as usercode from ptype a join Belrator_PRight b on a.ptypeid=b.RightID where a.deleted=0 and " + sqlstr2 + " and b.Etypeid='" + loginid + "' and (b.RState='2' or b.RState='1');";
                }
            }
            else
            {
                sqlstr = "select ptypeid as typeid,parid as parid,psonnum as sonnum,pfullname as fullname,pusercode as usercode from ptype a  where deleted=0 and " + sqlstr2 + ";";
            }
            // The chosen query's first table is returned.
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(sqlstr).Tables[0];
        }

           /// <summary>
         /// 获得库房
           /// </summary>
           /// <param name="DBName">启用账套</param>
        /// <param name="loginid">当前操作员编号</param>
        /// <param name="parid">父id</param>
         /// <returns></returns>
         public override DataTable GetStockList(string DBName, string loginid,string parid)
        {
            // Both ids are escaped before they are spliced into the queries.
            loginid = SqlValue(loginid);
            parid = SqlValue(parid);

            string issc = "";
            string quanxian = "";
            string issystem = "";

            string sqlcode = "select * from belrator_sysdata where typename='UserPower'";
            DataTable dtcode = DBManager.SQLDBManger.getDbHelper(DBName).Query(sqlcode).Tables[0];
            if (dtcode != null && dtcode.Rows.Count != 0)
            {
                if (dtcode.Rows[0]["typevalues"].ToString() == "是")
                {
                    issc = "1";
                }
                else
                {
                    issc = "0";
                }

                // Unlike GetPtypeList, the rights and user lookups run only when a UserPower row
                // exists. Without that row, all three flags stay "" and the plain query is used.
                sqlcode = "select * from Belrator_KRight where Etypeid='" + loginid + "' and rightid='00000' and RState='2';";
                dtcode = DBManager.SQLDBManger.getDbHelper(DBName).Query(sqlcode).Tables[0];
                if (dtcode != null && dtcode.Rows.Count != 0)
                {
                    quanxian = "1";
                }
                else
                {
                    quanxian = "0";
                }

                sqlcode = "select * from belrator_user where loginid='" + loginid + "';";
                dtcode = DBManager.SQLDBManger.getDbHelper(DBName).Query(sqlcode).Tables[0];
                if (dtcode != null && dtcode.Rows.Count != 0)
                {
                    if (dtcode.Rows[0]["systype"].ToString() == "1")
                    {
                        issystem = "1";
                    }
                    else
                    {
                        issystem = "0";
                    }
                }
            }

            string sqlstr2 = " 1=1 ";
            string sqlstr = "";
            // The parent filter is always applied, even for an empty parid, and it carries the
            // deleted and isStop tests. An empty parid therefore matches only rows whose ParID or
            // ktypeid is empty.
            sqlstr2 = sqlstr2 + " and (a.ParID ='" + parid + "' Or (a.ktypeid='" + parid + "' and a.ksonnum='0'))  and a.deleted='0' and a.isStop='0'  ";
            // The "110" reset replaces the whole condition, including the deleted and isStop
            // tests, with 1=1.
            if (parid == "110")
            {
                //库房根节点
                sqlstr2 = " 1=1 ";
            }
            if (issc == "1" && issystem != "1")
            {
                if (quanxian == "1")
                {
                    sqlstr = "select KTypeID as TypeID,ParID,Leveal,Ksonnum as Sonnum,Soncount,KUserCode as UserCode,KFullName as FullName from Stock a where " + sqlstr2;
                }
                else
                {
                    // The join keeps stocks the login holds in Belrator_KRight with RState '1' or
                    // '2'.
                    sqlstr = "select KTypeID as TypeID,ParID,Leveal,Ksonnum as Sonnum,Soncount,KUserCode as UserCode,KFullName as FullName from Stock a  join Belrator_KRight b on a.ktypeid=b.RightID where " + sqlstr2 + " and b.etypeid='" + loginid + "' and (b.RState='2' or b.RState='1');";
                }
            }
            else
            {
                sqlstr = "select KTypeID as TypeID,ParID,Leveal,Ksonnum as Sonnum,Soncount,KUserCode as UserCode,KFullName as FullName from Stock a where " + sqlstr2;
            }
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(sqlstr).Tables[0];
          }


         /// <summary>
         /// 获得供应商
         /// </summary>
         /// <param name="DBName">启用账套</param>
          /// <param name="loginid">当前操作员编号</param>
             /// <param name="parid">父节点</param>
             /// <param name="usercode">编号</param>
             /// <param name="fullname">全称</param>
             /// <param name="tel">地址</param>
             /// <param name="py">简拼</param>
         /// <returns></returns>
         public override DataTable GetCustomerList(string DBName, string loginid,string parid,string usercode,string fullname,string tel,string py)
        {
             // The escaped values are trimmed again later when the search clause is built.
             loginid = SqlValue(loginid);
             parid = SqlValue(parid);
             usercode = SqlValue(usercode);
             fullname = SqlValue(fullname);
             tel = SqlValue(tel);
             py = SqlValue(py);

             string issc = "";
             string quanxian = "";
             string issystem = "";

             string sqlcode = "select * from belrator_sysdata where typename='UserPower'";
             DataTable dtcode = DBManager.SQLDBManger.getDbHelper(DBName).Query(sqlcode).Tables[0];
             if (dtcode != null && dtcode.Rows.Count != 0)
             {
                 if (dtcode.Rows[0]["typevalues"].ToString() == "是")
                 {
                     issc = "1";
                 }
                 else
                 {
                     issc = "0";
                 }
             }

             // Rights for customers come from Belrator_BRight, checked the same way as for
             // products.
             sqlcode = "select * from Belrator_BRight where Etypeid='" + loginid + "' and rightid='00000' and RState='2';";
             dtcode = DBManager.SQLDBManger.getDbHelper(DBName).Query(sqlcode).Tables[0];
             if (dtcode != null && dtcode.Rows.Count != 0)
             {
                 quanxian = "1";
             }
             else
             {
                 quanxian = "0";
             }

             sqlcode = "select * from belrator_user where loginid='" + loginid + "';";
             dtcode = DBManager.SQLDBManger.getDbHelper(DBName).Query(sqlcode).Tables[0];
             if (dtcode != null && dtcode.Rows.Count != 0)
             {
                 if (dtcode.Rows[0]["systype"].ToString() == "1")
                 {
                     issystem = "1";
                 }
                 else
                 {
                     issystem = "0";
                 }
             }

             string sqlstr = "";
            string sqlstr2 = " 1=1 ";
            // An empty parid leaves the filter at 1=1, so only the deleted test restricts the
            // list.
            if (!string.IsNullOrEmpty(parid))
            {
                sqlstr2 = sqlstr2 + " and (a.ParID ='" + parid + "' Or (a.btypeid='" + parid + "' and a.bsonnum='0')) ";
                if (parid == "110")
                {
                    //批发销售客户
                    sqlstr2 = " 1=1 ";
                }
            }
            // A non-empty usercode switches to a LIKE search over code, name, telephone/address
            // and pinyin, each value trimmed first.
            if (!string.IsNullOrEmpty(usercode.Trim()))
            {
                sqlstr2 = " 1=1 ";
                sqlstr2 = sqlstr2 + " and ( a.busercode like '%" + usercode.Trim() + "%' or a.bfullname like '%" + fullname.Trim() + "%' or a.telandaddress like '%" + tel.Trim() + "%' or a.bnamepy like '%" + py.Trim() + "%')";
            }

             // The same three-flag decision as for products picks between the plain query and the
             // Belrator_BRight join. Every query orders rows by btypeid.
             if (issc == "1" && issystem != "1")
             {
                 if (quanxian == "1")
                 {
                     sqlstr = " select btypeid TypeID_,bfullname fullname,bsonnum sonnum,parid parid,busercode as usercode from btype a  where a.deleted='0' and " + sqlstr2 + " order by a.btypeid asc; ";
                 }
                 else
                 {
                     sqlstr = " select btypeid TypeID_,bfullname fullname,bsonnum sonnum,parid parid,busercode as usercode from btype a join Belrator_BRight b on a.btypeid=b.RightID where a.deleted='0' and " + sqlstr2 + " and b.Etypeid='" + loginid + "' and (b.RState='2' or b.RState='1') order by a.btypeid asc; ";
                 }
             }
             else
             {
                 sqlstr = " select btypeid TypeID_,bfullname fullname,bsonnum sonnum,parid parid,busercode as usercode from btype a  where a.deleted='0' and " + sqlstr2 + " order by a.btypeid asc; ";
             }
             return DBManager.SQLDBManger.getDbHelper(DBName).Query(sqlstr).Tables[0];
         }

        /// <summary>
         /// 获得职员
        /// <param name="DBName">启用账套</param>
         /// </summary>
                 /// <param name="loginid">当前操作员编号</param>
             /// <param name="parid">父节点</param>
        /// <returns></returns>
         public override DataTable GetEmployeeList(string DBName, string loginid, string parid)
        {
            // Both ids are escaped before they are spliced into the queries.
            loginid = SqlValue(loginid);
            parid = SqlValue(parid);

            string issc = "";
            string quanxian = "";
            string issystem = "";

            string sqlcode = "select * from belrator_sysdata where typename='UserPower'";
            DataTable dtcode = DBManager.SQLDBManger.getDbHelper(DBName).Query(sqlcode).Tables[0];
            if (dtcode != null && dtcode.Rows.Count != 0)
            {
                if (dtcode.Rows[0]["typevalues"].ToString() == "是")
                {
                    issc = "1";
                }
                else
                {
                    issc = "0";
                }
            }

            // Employee rights are looked up in Belrator_ERight.
            sqlcode = "select * from Belrator_ERight where Etypeid='" + loginid + "'  and rightid='00000' and RState='2';";
            dtcode = DBManager.SQLDBManger.getDbHelper(DBName).Query(sqlcode).Tables[0];
            if (dtcode != null && dtcode.Rows.Count != 0)
            {
                quanxian = "1";
            }
            else
            {
                quanxian = "0";
            }

            sqlcode = "select * from belrator_user where loginid='" + loginid + "';";
            dtcode = DBManager.SQLDBManger.getDbHelper(DBName).Query(sqlcode).Tables[0];
            if (dtcode != null && dtcode.Rows.Count != 0)
            {
                if (dtcode.Rows[0]["systype"].ToString() == "1")
                {
                    issystem = "1";
                }
                else
                {
                    issystem = "0";
                }
            }


            string sqlstr = "";
            string sqlstr2 = " 1=1 ";

            // As in GetStockList, the deleted and isStop tests live inside the filter that "110"
            // replaces.
            sqlstr2 = sqlstr2 + " and deleted='0' and isStop='0' and (ParID ='" + parid + "' Or (a.etypeid='" + parid + "' and esonnum='0')) ";
            if (parid == "110")
            {
                //职员根节点
                sqlstr2 = " 1=1 ";
            }

            if (issc == "1" && issystem != "1")
            {
                if (quanxian == "1")
                {
                    sqlstr = "Select ETypeID as TypeID,EUserCode as UserCode,EFullName as FullName,ESonnum Sonnum,Leveal,Parid From Employee a where " + sqlstr2;
                }
                else
                {
                    // ETypeID is qualified with a because the joined Belrator_ERight also has an
                    // Etypeid column, and an unqualified name would be ambiguous.
                    sqlstr = "Select a.ETypeID as TypeID,EUserCode as UserCode,EFullName as FullName,ESonnum Sonnum,Leveal,Parid From Employee a join Belrator_ERight b on a.etypeid=b.RightID where " + sqlstr2 + " and b.Etypeid='" + loginid + "' and (b.RState='2' or b.RState='1');";
                }
            }
            else
            {
                sqlstr = "Select ETypeID as TypeID,EUserCode as UserCode,EFullName as FullName,ESonnum Sonnum,Leveal,Parid From Employee a where " + sqlstr2;
            }
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(sqlstr).Tables[0];
         }

          /// <summary>
         /// 获得部门
            /// </summary>
                   /// <param name="DBName">启用账套</param>
        /// <param name="loginid">当前操作员编号</param>
             /// <param name="Parid">父节点</param>
        /// <returns></returns>
         public override DataTable GetDepartmentList(string DBName, string loginid, string Parid)
        {
            // Only Parid is escaped; this query uses no rights check and no login.
            Parid = SqlValue(Parid);

            // Returns the non-deleted children of Parid, or Parid itself when dsonnum is '0'.
            // There is no "110" root case here.
            string from_sql = "  Select DTypeID as TypeID,DUserCode as UserCode,DFullName as FullName,DSonnum Sonnum,Leveal,ParId From Department where (ParID ='" + Parid + "' Or (dtypeid='" + Parid + "' and dsonnum='0')) and deleted='0'";
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(from_sql).Tables[0];
        }

         /// <summary>
         /// 获取客户类别
         /// </summary>
         /// <param name="DBName">启用账套</param>
         /// <param name="loginid">当前操作员编号</param>
         /// <param name="parid">父节点</param>
         /// <returns></returns>
         public override DataTable GetSTypeList(string DBName, string loginid, string parid)
         {
             // Callers receive null, not an empty table, so they must check for null before
             // reading rows.
             return null;
         }

        #endregion

         /// <summary>
         /// 转义SQL字符串中的单引号
         /// </summary>
         /// <param name="value">原始值</param>
         /// <returns></returns>
         private static string SqlValue(string value)
         {
             // A null value is returned as null, and any other value comes back with each '
             // doubled.
             return value == null ? null : value.Replace("'", "''");
         }
    }
}
