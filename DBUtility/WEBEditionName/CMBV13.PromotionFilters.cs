/*
 * Reads and writes customer-specific business data for the CMBV13 edition by building SQL text and
 * running it on the database that DBName selects through getDbHelper on every call; no state is
 * kept in fields. GetCusPtypeAlarmSet makes sure a customer has an alarm header, adds list rows
 * with empty unit and limits for newly chosen products, and returns the list.
 * UpdatePtypeAlarmSetValue, DelCusPtypeAlarmSet and CheckCusPtypeAlarmSet then edit and check
 * those list rows, and GetExcelPtypeStock joins them to stock bills to compare quantities with the
 * limits. Attendance methods keep a staff table and a settings table that is meant to hold one
 * row. Promotion methods page plans, soft-delete them, and fill per-bill customer and store lists
 * in PromoBtype and PromoStock, creating those tables on first use.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 客户定制项目
    /// 如发现该项目新需求,请统一从这里继续添加
    /// </summary>
    public partial class CMBV13 : BaseWEBEditionName
    {
        #region 客户进销存表

       
        /// <summary>
        /// 获取 客户进销存预警设置
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="ptypeid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetCusPtypeAlarmSet(string btypeid, string ptypeid, string DBName)
        {

            // Only headers whose deleted flag is not '1' count, and only the first returned row's
            // billnumberid is used afterwards.
            string sql = @"select * from Belrator_CusPtypeAlarmSetting where btypeid='" + EscapeSql(btypeid) + "' and deleted!='1'";
            DataTable dt = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
            string billnumberid = string.Empty;
            if (dt.Rows.Count > 0)
            {
                // An existing header is reused, so repeated calls for one customer add list rows
                // to the same header.
                billnumberid = dt.Rows[0]["billnumberid"].ToString();
            }
            else
            {
                // With no header yet, one is created with a new id and both flags '0'. The list
                // inserts further down need this billnumberid.
                billnumberid = GenerateId();
                sql = @" insert into Belrator_CusPtypeAlarmSetting(BillNumberID,Btypeid,deleted,isstop) values('" + EscapeSql(billnumberid) + "','" + EscapeSql(btypeid) + "','0','0') ";
                DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
            }
            // With an empty btypeid the final listing is not limited to one customer and returns
            // active list rows of every header.
            string andwhere = "";
            if (!string.IsNullOrEmpty(btypeid))
            {
                andwhere = @" and billindex.btypeid='" + EscapeSql(btypeid) + "'  ";
            }
            string isNoUnit = string.Empty;
            string isNopTypes = string.Empty;
            // An empty ptypeid adds nothing and just lists the current settings. The left join
            // keeps list rows whose product is gone, with null product columns.
            if (string.IsNullOrEmpty(ptypeid))
            {
                //没有商品类别
                isNopTypes = string.Format(@"select billindex.billnumberid,list.ptypeid typeId,ptype.UserCode,ptype.Standard,ptype.Type,ptype.FullName,list.unitid,list.unitname,list.max,list.min 
                                        from Belrator_CusPtypeAlarmSetting billindex,Belrator_CusPtypeAlarmSetting_list list left join ptype on ptype.typeId=list.ptypeid 
                                                                      where billindex.billnumberid=list.billnumberid and list.deleted='0' and list.isstop='0' {0} order by list.ptypeid", andwhere);

                return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(isNopTypes).Tables[0];
                
            }

            // ptypeid holds entries split by ';', each a type-id prefix before its first ','. For
            // "001,A;002,B" the prefixes are 001 and 002. An entry with no ',' makes IndexOf
            // return -1 and Substring throw ArgumentOutOfRangeException, as does the empty entry
            // left by a trailing ';'.
            string[] chckpType = ptypeid.Split(';');

            for (int i = 0; i < chckpType.Length; i++)
            {
                string ptypIDVlaue = chckpType[i].Substring(0, chckpType[i].IndexOf(','));

                // "00000" adds a leaf test, joined with "or" after the first entry, so it
                // matches every leaf product wherever it stands.
                if (ptypIDVlaue == "00000")
                {
                    isNoUnit += string.Format("{0}  p.soncount ={1}", i == 0 ? "" : "  or", 0);
                }
                else if (i == 0)
                {
                    // AND binds tighter than OR, so each entry acts as its own "prefix and leaf"
                    // test. "001,A;002,B" gives "p.typeId like '001%' and p.soncount ='0' or
                    // p.typeId like '002%' and p.soncount ='0'".
                    isNoUnit += string.Format("  p.typeId like '{0}%' and p.soncount ='0'", EscapeSql(ptypIDVlaue));
                }
                else
                {
                    isNoUnit += string.Format("  or  p.typeId like '{0}%' and p.soncount ='0'", EscapeSql(ptypIDVlaue));
                }
            }

            // DISTINCT removes the repeats from the join to Belrator_PTypeUnits, which gives one
            // row per unit of a product. The whole OR list sits in parentheses so the NOT IN
            // applies to every entry. NOT IN sees list rows of any header for this btypeid
            // whatever their deleted or isstop flags, so such products are not added again.
            isNopTypes = string.Format(@"select DISTINCT p.Comment as comment,p.FullName as funllname,UserCode,ParId,P.typeId as typeid
                                        from  ptype p left join Belrator_PTypeUnits i on i.PTypeID_=p.typeId 
                                        where ({0} ) and  p.typeId  NOT IN (SELECT Ptypeid FROM Belrator_CusPtypeAlarmSetting a, Belrator_CusPtypeAlarmSetting_list b
                                                 WHERE a.BillNumberID=b.BillNumberID AND  Btypeid='{1}' )", isNoUnit, EscapeSql(btypeid));

           // dtptype holds the matching leaf products that have no list row yet for this customer.
           DataTable  dtptype = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(isNopTypes).Tables[0];
            if (dtptype.Rows.Count > 0)
            {
                // The inserts are sent as one batch in a single ExcueNoQuery call.
                string addBtypeSql = string.Empty;
                //添加未设置的商品
                for (int k = 0; k < dtptype.Rows.Count; k++)
                {
                    // New rows get '' for unit, max and min, which is what CheckCusPtypeAlarmSet
                    // reports as unset until UpdatePtypeAlarmSetValue fills them.
                    addBtypeSql += @" insert into Belrator_CusPtypeAlarmSetting_list(BillNumberID,Ptypeid,unitid,unitname,Max,min,deleted,isstop) values('"
                      + EscapeSql(billnumberid) + "','" + EscapeSql(dtptype.Rows[k]["typeid"].ToString()) + "','','','','','0','0') ";
                }
                DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(addBtypeSql);
            }

            // The list is read again after the inserts so that the new products come back with
            // their empty limits, ordered by product id.
            isNopTypes = string.Format(@"select billindex.billnumberid,list.ptypeid typeId,ptype.UserCode,ptype.Standard,ptype.Type,ptype.FullName,list.unitid,list.unitname,list.max,list.min 
                                        from Belrator_CusPtypeAlarmSetting billindex,Belrator_CusPtypeAlarmSetting_list list left join ptype on ptype.typeId=list.ptypeid 
                                                                      where billindex.billnumberid=list.billnumberid and list.deleted='0' and list.isstop='0' {0} order by list.ptypeid", andwhere);


            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(isNopTypes).Tables[0];
            
        }


        /// <summary>
        /// 获取 出入库商品报表中，大于预警值
        /// </summary>
        /// <param name="StartTime"></param>
        /// <param name="EndTime"></param>
        /// <param name="cusid"></param>
        /// <param name="empid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetExcelPtypeStock(string StartTime, string EndTime,
            string cusid, string empid, string DBName)
        {

            // The outer query sums the converted quantities of the inner query ff and compares
            // them with the customer's limits. It filters no rows by those limits, so every
            // grouped row is returned with its two difference columns.
            StringBuilder sb = new StringBuilder();

            // Every fragment starts with " and" because it is appended after the fixed where
            // condition at the end of the query. cusid is matched against bx.BTypeID_ and empid
            // against bx.ETypeID_, which is returned as LoginID.
            string strWhere = "";
            // Both date bounds are inclusive and are compared with the values exactly as passed.
            if (!string.IsNullOrEmpty(StartTime))
            {
                strWhere += " and  bx.BillDate >='" + EscapeSql(StartTime) + "' ";
            }
            if (!string.IsNullOrEmpty(EndTime))
            {
                strWhere += " and  bx.BillDate  <='" + EscapeSql(EndTime) + "' ";
            }
            if (!string.IsNullOrEmpty(cusid))
            {
                strWhere += " and bx.BTypeID_='" + EscapeSql(cusid) + "' ";
            }
            if (!string.IsNullOrEmpty(empid))
            {
                strWhere += " and bx.ETypeID_='" + EscapeSql(empid) + "' ";
            }

            sb.Append(" select * from (");
            // maxcha is maxlimit minus the summed quantity, and MINcha is the summed quantity
            // minus minlimit. For max 10, min 5 and quantity 7 they are 3 and 2. An empty limit
            // makes the column the plain sum, and a product with no alarm row has a null limit,
            // which ISNULL counts as 0. newid() gives every row a new random id on each run.
            sb.Append("      select ROW_NUMBER()over(order by qty)Nid, newid() id,sum(ff.concertqty) qty,ff.maxlimit,CASE WHEN ff.maxlimit='' THEN sum(ff.concertqty) ELSE " +
                " CAST(ISNULL(ff.maxlimit,'0.00') AS DECIMAL(10,2))-CAST(sum(CAST(ff.concertqty AS DECIMAL(10,2))) AS DECIMAL(10,2)) END AS  maxcha,CASE WHEN ff.minlimit='' THEN sum(ff.concertqty) ELSE " +
                " CAST(sum(CAST(ff.concertqty AS DECIMAL(10,2)))-CAST(ISNULL(ff.minlimit,'0.00') AS DECIMAL(10,2)) AS DECIMAL(10,2)) END AS  MINcha,");
            sb.Append(" ff.minlimit,ff.BillDate,ff.LoginID,ff.LoginName,ff.BTypeID_   , ");
            sb.Append(" ff.fullname bfullname,ff.PTypeID_,ff.usercode,ff.sUserCode,ff.sFullName,ff.pfullname,ff.KTypeID_, ");
            // concertqty converts each line to the limit's unit. If the limit unit is default, a
            // default-unit line is taken as is and any other line is multiplied by its own
            // unitrate. If the limit unit is not default, a default-unit line is divided by the
            // limit's unitrate (null counts as 1) and any other line is taken as is. Limit rate 12
            // and 24 in the default unit give 2.
            sb.Append(" unitname,ff.Comment  from (  select  limit.maxqty  as maxlimit,case WHEN ");
            sb.Append(" limit.IsDefault='1' THEN  case WHEN wu.IsDefault='1' then  sum(c.PDAQty ) ");
            sb.Append("                 else  sum(c.PDAQty*wu.unitrate) END   else   case WHEN wu.IsDefault='1' then  sum(CAST(c.PDAQty AS DECIMAL(10,2))/CAST(ISNULL(limit.unitrate,'1') AS DECIMAL(10,2))) ");
            sb.Append(" else  sum(c.PDAQty) END  end as  concertqty,  limit.minqty  as minlimit,    ");
            sb.Append("  bx.BillDate,bx.ETypeID_ LoginID,employee.fullname LoginName,bx.BTypeID_,btype. fullname, c.PTypeID_, ");
            sb.Append(" ptype.UserCode usercode,stock.UserCode sUserCode, stock.FullName sFullName,    ptype.FullName pfullname, ");
            // When the limit row has no unit name, the line's own unit name is shown.
            sb.Append("  c.KTypeID_,CASE WHEN isnull(limit.unitname,'')='' THEN C.UintName ELSE  limit.unitname END AS unitname,c.comment,sum(c.PDAQty) qty from belrator_cusstock bx left join(    ");
            sb.Append(" select billNumberID, PTypeID_,KTypeID_,UintName,PDAQty,comment from belrator_cusstock_List    )c  ");
            sb.Append(" on bx.billNumberID=c.BillNumberID  left join employee on employee.typeId=bx.ETypeID_ left join   ");
            sb.Append(" btype on bx.BTypeID_=btype.typeId left join ptype on c.PTypeID_=ptype.typeId    left join stock  ");
            // limit holds only active list rows joined to their unit by product and unit id. It
            // matches on both product and customer, so limits of other customers never apply.
            sb.Append("  on stock.typeId=bx.KTypeID_   left join (select list.billnumberid,billindex.btypeid, list.ptypeid, ");
            sb.Append(" list.unitid,list.unitname,u.IsDefault,u.UnitRate, list.max  maxqty,list.min minqty from  ");
            sb.Append(" Belrator_CusPtypeAlarmSetting billindex,Belrator_CusPtypeAlarmSetting_list list left join  ");
            sb.Append(" Belrator_PTypeUnits u on u.PTypeID_=list.ptypeid and u.UnitID_=list.unitid  where list.billnumberid =  ");
            sb.Append("  billindex.billnumberid and list.deleted='0' and list.isstop='0')limit on limit.ptypeid=c.PTypeID_  ");
            // wu finds the line's unit by unit name, and that unit supplies the IsDefault and
            // unitrate used in the conversion.
            sb.Append(" and bx.BTypeID_=limit.btypeid left join Belrator_PTypeUnits wu on wu.ptypeid_=c.PTypeID_ and ");
            // Only bills with BillTypeID '520' are read, and strWhere narrows them further.
            sb.Append("  wu.unitname=c.UintName  where bx.BillTypeID='520'     " + strWhere);
            sb.Append("    group by  bx.BillDate,c.PTypeID_    ,c.KTypeID_,limit.unitname, ");
            sb.Append("  stock.UserCode,ptype.UserCode,stock.FullName , c.UintName,  c.comment,ptype.FullName,bx.ETypeID_, ");
            sb.Append("  employee.FullName ,bx.BTypeID_,btype.fullname,limit.maxqty,limit.minqty,limit.UnitRate,wu.unitrate ,  ");
            sb.Append("  limit.IsDefault,limit.IsDefault,wu.IsDefault)ff group by ff.maxlimit,ff.minlimit,ff.BillDate, ");
            sb.Append("  ff.LoginID,ff.LoginName,ff.BTypeID_  ,ff.fullname,ff.PTypeID_,ff.usercode,ff.sUserCode,ff.sFullName, ");
            // Results come back with the largest quantity first.
            sb.Append("  ff.pfullname,ff.KTypeID_,unitname,ff.Comment,ff.qty ) NewT  order by Newt.qty desc  ");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(sb.ToString()).Tables[0];
        }
      
    

        /// <summary>
        /// 修改 客户进销存预警单值
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="fieldValue"></param>
        /// <param name="fieldValue2"></param>
        /// <param name="type">1编辑单位   2最大值 3 最小值</param>
        /// <param name="billnumberid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int UpdatePtypeAlarmSetValue(string btypeid, string fieldValue, string fieldValue2, string type, string billnumberid, string DBName)
        {
            // type "1" writes unitid and unitname from fieldValue and fieldValue2, "2" writes max
            // and "3" writes min. The btypeid argument is matched against the ptypeid column, so
            // one product under one header changes. The return value is the affected row count
            // that ExcueNoQuery reports.
            string sql = "";
            if (type == "1")
            {
                sql = @" update Belrator_CusPtypeAlarmSetting_list set unitid='" + EscapeSql(fieldValue) + "',unitname='" + EscapeSql(fieldValue2) + "' where ptypeid='" + EscapeSql(btypeid) + "' and billnumberid='" + EscapeSql(billnumberid) + "'";
            }
            else if (type == "2")
            {
                sql = @" update Belrator_CusPtypeAlarmSetting_list set max='" + EscapeSql(fieldValue) + "' where ptypeid='" + EscapeSql(btypeid) + "' and billnumberid='" + EscapeSql(billnumberid) + "'";
            }
            else if (type == "3")
            {
                sql = @" update Belrator_CusPtypeAlarmSetting_list set min='" + EscapeSql(fieldValue) + "' where ptypeid='" + EscapeSql(btypeid) + "' and billnumberid='" + EscapeSql(billnumberid) + "'";
            }

            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
        }


        /// <summary>
        /// 删除 客户进销存预警设置
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="billnumberid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool DelCusPtypeAlarmSet(string btypeid, string billnumberid, string DBName)
        {
            // The list row is deleted outright rather than flagged. The btypeid argument is
            // matched against ptypeid. A later GetCusPtypeAlarmSet call whose prefixes cover this
            // product adds it again with empty limits, because NOT IN no longer finds it.
            string sql = @"delete from Belrator_CusPtypeAlarmSetting_list where billnumberid ='" + EscapeSql(billnumberid) + "' and ptypeid='" + EscapeSql(btypeid) + "'";

            // false when no row matched the bill and product.
            if (DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) <= 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 检查 客户进销存预警设置
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="DBName"></param>
        /// <returns>单位、最大值或最小值未设置的商品</returns>
        public override DataTable CheckCusPtypeAlarmSet(string btypeid, string DBName)
        {
            // Only active rows of active headers for the customer are checked, and deleted
            // products are left out. Only the empty string counts as unset here, so a NULL max,
            // min or unitid is not reported.
            string sql = string.Format(@"SELECT a.Ptypeid typeid ,p.FullName FROM Belrator_CusPtypeAlarmSetting_list a,Belrator_CusPtypeAlarmSetting b ,ptype p 
                                        WHERE a.BillNumberID=b.BillNumberID  AND  a.Ptypeid=p.typeId AND b.Btypeid='{0}' 
                                         AND (Max='' OR min ='' OR unitid='') AND a.deleted=0 AND a.isstop=0 AND b.deleted=0 AND b.isstop=0 AND p.deleted=0 ", EscapeSql(btypeid));
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }



        

        #endregion

        #region 考勤统计
        /// <summary>
        /// 获取考勤人列表
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetPersonList(string DBName)
        {
            // Grouping on id, name and num gives one row per distinct combination, so one login id
            // can appear more than once if its name or num differ between rows.
            string sql = @" select Num,Kaoqinloginid Loginid,Kaoqinname LoginName from   belrator_userkaoqindata group by Kaoqinloginid ,Kaoqinname,num order by Kaoqinloginid asc";

            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }
        /// <summary>
        /// 判断工号是否存在
        /// </summary>
        /// <param name="LoginID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int IsHavePerson(string LoginID, string DBName)
        {
            // The result is the raw row count: 0 when the id is absent, and it can be above 1.
            string sql = @" select count(*) from belrator_userkaoqindata where Kaoqinloginid='" + EscapeSql(LoginID) + "'";

            return Convert.ToInt32(DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0].Rows[0][0]);
        }
        /// <summary>
        /// 保存考勤人员数据
        /// </summary>
        /// <param name="LoginID"></param>
        /// <param name="LoginName"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int SavePersonData(string[] LoginID, string[] LoginName, string DBName)
        {
            // Each id's rows are deleted before its insert, so saving an id again replaces it
            // rather than duplicating it. LoginName is read at the same index, so a shorter
            // LoginName array throws IndexOutOfRangeException. The whole batch goes in one
            // ExcueNoQuery call.
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < LoginID.Length; i++)
            {
                sb.Append(" delete from belrator_userkaoqindata where Kaoqinloginid='" + EscapeSql(LoginID[i]) + "'");
                sb.Append(@" insert into belrator_userkaoqindata(Kaoqinloginid,Kaoqinname,xiwamaxtime)values('" + EscapeSql(LoginID[i]) + "','" + EscapeSql(LoginName[i]) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "');");

            }
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sb.ToString());
        }
        /// <summary>
        /// 删除考勤员工数据
        /// </summary>
        /// <param name="LoginID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int DelPersonData(string LoginID, string DBName)
        {
            // Removes every row for that id. The return value is the affected row count.
            string sql = @" delete from  belrator_userkaoqindata where Kaoqinloginid ='" + EscapeSql(LoginID) + "' ";


            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
        }
        /// <summary>
        /// 保存考勤设置
        /// </summary>
        /// <param name="KaoqinWeeks"></param>
        /// <param name="KaoqinEndTime"></param>
        /// <param name="KaoqinLAteTime"></param>
        /// <param name="KaoqinLAteTime2"></param>
        /// <param name="KaoqinoverTime"></param>
        /// <param name="KaoqinoverTime2"></param>
        /// <param name="Kaoqincompanyaddress"></param>
        /// <param name="Kaoqinrange"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool SaveAttendanceData(string KaoqinWeeks, string KaoqinBeginTime, string KaoqinEndTime, string KaoqinLAteTime, string KaoqinLAteTime2, string KaoqinoverTime, string KaoqinoverTime2, string Kaoqincompanyaddress, string kaoqincompanylat, string Kaoqinrange, string ifPhoto, string DBName)
        {
            bool result = false;

            // The settings table is treated as a single record: it is inserted when the table is
            // empty and updated otherwise.
            string sql = @" select count(*) from  belrator_userkaoqinset";

            if (DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0].Rows[0][0].ToString() == "0")
            {
                string sql1 = @"  insert into belrator_userkaoqinset(KaoqinWeeks,KaoqinEndTime,KaoqinLAteTime,KaoqinLAteTime2,KaoqinoverTime,KaoqinoverTime2,Kaoqincompanyaddress,kaoqincompanylat,KaoqinBeginTime,xiwamaxtime,Kaoqinrange,ifPhoto)    values('" + EscapeSql(KaoqinWeeks) + "','" + EscapeSql(KaoqinEndTime) + "','" + EscapeSql(KaoqinLAteTime) + "','" + EscapeSql(KaoqinLAteTime2) + "','" + EscapeSql(KaoqinoverTime) + "','" + EscapeSql(KaoqinoverTime2) + "','" + EscapeSql(Kaoqincompanyaddress) + "','" + EscapeSql(kaoqincompanylat) + "','" + EscapeSql(KaoqinBeginTime) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','" + EscapeSql(Kaoqinrange) + "','" + EscapeSql(ifPhoto) + "') ";

                // true only when at least one row was written.
                result = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql1) > 0 ? true : false;
            }
            else
            {
                // The update has no where clause, so it rewrites every row of
                // belrator_userkaoqinset with these values and the current time.
                string sql1 = @"  update belrator_userkaoqinset set KaoqinWeeks='" + EscapeSql(KaoqinWeeks) + "',KaoqinEndTime='" + EscapeSql(KaoqinEndTime) + "',KaoqinLAteTime='" + EscapeSql(KaoqinLAteTime) + "',KaoqinLAteTime2='" + EscapeSql(KaoqinLAteTime2) + "',KaoqinoverTime='" + EscapeSql(KaoqinoverTime) + "',KaoqinoverTime2='" + EscapeSql(KaoqinoverTime2) + "',Kaoqincompanyaddress='" + EscapeSql(Kaoqincompanyaddress) + "',kaoqincompanylat='" + EscapeSql(kaoqincompanylat) + "',KaoqinBeginTime='" + EscapeSql(KaoqinBeginTime) + "',xiwamaxtime='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',Kaoqinrange='" + EscapeSql(Kaoqinrange) + "',ifPhoto='" + EscapeSql(ifPhoto) + "'  ";
                result = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql1) > 0 ? true : false;
            }
            return result;
        }

        /// <summary>
        /// 更新纬度经度
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="lonLat"></param>
        /// <returns></returns>
        public override bool UpdateLatitudeLongitude(string DBName, string lonLat)
        {
            string sql = @" select count(*) from  belrator_userkaoqinset";
            string sqlUp = string.Empty;
            // count(*) comes back as an int, which is why the direct cast works.
            if ((int)DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(sql) > 0)
            {
                // Writes the same Kaoqincompanylat column that SaveAttendanceData fills from
                // kaoqincompanylat, and writes it on every row.
                sqlUp = string.Format("update belrator_userkaoqinset set Kaoqincompanylat='{0}'", EscapeSql(lonLat));
            }
            else
            {
                // The insert sets only the coordinate and the timestamp, so the other settings
                // columns take their defaults.
                sqlUp = string.Format("insert into belrator_userkaoqinset(Kaoqincompanylat,xiwamaxtime)values('{0}','{1}')", EscapeSql(lonLat), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

            }
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlUp) > 0;

        }

        /// <summary>
        /// 查询考勤设置
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetAttendanceSetting(string DBName)
        {
            // Returns every row; with the insert-or-update logic above this is normally one.
            string sql = @" select * from  belrator_userkaoqinset";

            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        #endregion

        #region 促销方案
        /// <summary>
        /// Creates the PromoBtype table on first use. When sysobjects reports exactly one object of
        /// that name, nothing is created.
        /// </summary>
        public bool CreatePromoBtype(string DBName)
        {
            StringBuilder sb = new StringBuilder();

            string sql = @"Select Count(*) From sysobjects where name='PromoBtype'";
            if (DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(sql).ToString() == "1")
            { return true; }

            sb = new StringBuilder();
            sb.Append(@" CREATE TABLE PromoBtype(  ");
            // Nub is an identity column, which lets GetNoClient insert four values without a
            // column list: they fill BillNumberID, Bfullname, usercode and BtypeID in that order.
            sb.Append(@" [Nub]  [int] IDENTITY (1, 1) NOT NULL ,   ");
            sb.Append(@" [BillNumberID]  [varchar] (500) default '' ,  ");
            sb.Append(@" [Bfullname]  [varchar] (500) default '' ,  ");
            sb.Append(@" [usercode]  [varchar] (500) default '' ,  ");
            sb.Append(@" [BtypeID]  [varchar] (100) default '' );  ");

            DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExecuteSql(sb.ToString());
            return true;

        }

        #region 客户促销获取及搜索

        /// <summary>
        /// 获取促销方案／堆头
        /// </summary>
        /// <param name="ptypeId"></param>
        /// <param name="strDateLD"></param>
        /// <param name="endDateLD"></param>
        /// <param name="strDateCX"></param>
        /// <param name="endDateCX"></param>
        /// <param name="pageSize"></param>
        /// <param name="page"></param>
        /// <param name="counts"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetPromoRule(string ptypeId, string strDateLD,
            string endDateLD, string strDateCX, string endDateCX, int pageSize, int page, ref int counts, string DBName)
        {
            // Every filter is optional, and each adds an " and" fragment after the fixed where
            // condition in both queries.
            string strWhere = string.Empty;

            if (!string.IsNullOrEmpty(ptypeId))
            {
                strWhere += string.Format(" and pp.PtypeID='{0}'", EscapeSql(ptypeId));
            }
            if (!string.IsNullOrEmpty(strDateLD))
            {
                // CreateDate is cast to date, so its time part is ignored and both bounds include
                // the whole day.
                strWhere += string.Format("  and CAST(data.CreateDate as date)>='{0}'", EscapeSql(strDateLD));
            }
            if (!string.IsNullOrEmpty(endDateLD))
            {
                strWhere += string.Format("  and CAST(data.CreateDate as date)<='{0}'", EscapeSql(endDateLD));
            }
            if (!string.IsNullOrEmpty(strDateCX))
            {
                // Both promotion-date bounds test StartDate only; EndDate is never compared.
                strWhere += string.Format(" and data.StartDate>='{0}'", EscapeSql(strDateCX));
            }
            if (!string.IsNullOrEmpty(endDateCX))
            {
                strWhere += string.Format(" and data.StartDate<='{0}'", EscapeSql(endDateCX));
            }

            // page is a row offset, not a page number: page 20 with pageSize 10 returns rows 21 to
            // 30. No numbers rows by BillCode descending and Nid numbers them by No descending, so
            // Nid 1 is the lowest BillCode. The left joins exist for the PtypeID filter, and GROUP
            // BY folds their repeated rows back into one row per plan. Belrator_User.Deleted='0'
            // in the where clause drops plans whose creator has no user row. Only PromoType '0'
            // plans that are neither deleted nor stopped appear.
            string strsql = string.Format(@"select * from (
                                        select row_number() over(order by No desc)Nid,* from (
                                        select row_number() over(order by billcode desc)No,data.*,Belrator_User.LoginName FullName from  
                                        (
                                        select p.BillNumberID,p.BillCode,p.PromoName,p.PromoType,p.Loginid,
                                        p.CreateDate,p.StartDate,p.EndDate,p.PromoDays,p.PromoDayDetail,p.StartTime,
                                        p.EndTime,p.PromoPtypeQty,p.Commet from Belrator_PromoRule p
                                        where 
                                        p.deleted!='1' and p.isstop!='1' and PromoType='0'
                                        )  
                                        data left join Belrator_PromoPtype  pp on pp.BillNumberID=data.BillNumberID    
                                        left join Belrator_PromoBtype pb on pb.BillNumberID=data.BillNumberID   
                                        left JOIN Belrator_Promoetype pe  on pe.BillNumberID=data.BillNumberID   
                                        left join Belrator_PromoStock ps on ps.BillNumberID=data.BillNumberID   
                                        left join belrator_user on Belrator_User.LoginID=data.Loginid  
                                        where 1=1 and Belrator_User.Deleted='0' {0}
                                        GROUP by   
                                        data.BillNumberID,data.BillCode,data.PromoName,data.PromoType,data.Loginid,  
                                         data.CreateDate,data.StartDate,data.EndDate,data.PromoDays,Belrator_User.LoginName,  
                                         data.PromoDayDetail,data.StartTime,data.EndTime,data.PromoPtypeQty,data.Commet 
                                         ) n ) T where T.Nid between {1} and {2}", strWhere, page + 1, page + pageSize);

            // The count query uses the same filters and grouping without the paging bounds, so
            // counts is the total number of plans over all pages.
            string strSqlCount = string.Format(@" select count(*) from (
                                        select row_number() over(order by billcode desc)No,data.*,Belrator_User.LoginName FullName from  
                                        (
                                        select p.BillNumberID,p.BillCode,p.PromoName,p.PromoType,p.Loginid,
                                        p.CreateDate,p.StartDate,p.EndDate,p.PromoDays,p.PromoDayDetail,p.StartTime,
                                        p.EndTime,p.PromoPtypeQty,p.Commet from Belrator_PromoRule p
                                        where 
                                        p.deleted!='1' and p.isstop!='1' and PromoType='0'
                                        )  
                                        data left join Belrator_PromoPtype  pp on pp.BillNumberID=data.BillNumberID    
                                        left join Belrator_PromoBtype pb on pb.BillNumberID=data.BillNumberID   
                                        left JOIN Belrator_Promoetype pe  on pe.BillNumberID=data.BillNumberID   
                                        left join Belrator_PromoStock ps on ps.BillNumberID=data.BillNumberID   
                                        left join belrator_user on Belrator_User.LoginID=data.Loginid  
                                        where 1=1 and Belrator_User.Deleted='0' {0}
                                        GROUP by   
                                        data.BillNumberID,data.BillCode,data.PromoName,data.PromoType,data.Loginid,  
                                         data.CreateDate,data.StartDate,data.EndDate,data.PromoDays,Belrator_User.LoginName,  
                                         data.PromoDayDetail,data.StartTime,data.EndTime,data.PromoPtypeQty,data.Commet 
                                         ) T ", strWhere);

            // counts is set before the page is read, and both queries run separately on the same
            // database.
            counts = (int)DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(strSqlCount);
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strsql).Tables[0];
        }
        #endregion

        #region 导入促销模板
        /// <summary>
        ///  导入促销方案
        /// </summary>
        /// <param name="billCode"></param>
        /// <param name="staDate"></param>
        /// <param name="endDate1"></param>
        /// <param name="btypeids"></param>
        /// <param name="LoginId"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool ImportPeriodPromotionData(string billCode, string staDate, string endDate1, string btypeids, string LoginId, string DBName)
        {
            return false;
        }
        #endregion

        #region 删除促销记录
        public override bool DelPrmnotionData(string Id, string DBName)
        {
            // The plan header is only flagged deleted and stamped with the time, while its rule
            // lines and its customer, product, employee and stock rows are removed. All six
            // statements go as one batch. The PromoBtype and PromoStock tables filled by
            // GetNoClient and GetNotStock are not touched.
            string strSql = @" update Belrator_PromoRule set deleted='1',xiwamaxtime='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + @"'  where BillNumberID='" + EscapeSql(Id) + @"' ;";
            strSql += @" delete from Belrator_PromoRule_list  where BillNumberID='" + EscapeSql(Id) + @"' ;";
            strSql += @" delete from Belrator_Promobtype where BillNumberID='" + EscapeSql(Id) + @"' ;";
            strSql += @" delete from Belrator_Promoptype where BillNumberID='" + EscapeSql(Id) + @"' ;";
            strSql += @" delete from Belrator_Promoetype  where BillNumberID='" + EscapeSql(Id) + @"' ;";
            strSql += @" delete from Belrator_PromoStock  where BillNumberID='" + EscapeSql(Id) + @"' ;";

            // The result depends on the affected count that ExcueNoQuery reports for the whole
            // batch.
            if (DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) <= 0)
            {
                return false;
            }
            return true;

        }
        #endregion

        #region 获取单据通用流水
        public override DataTable GetMaxBIllcode(string type, string DBName)
        {
            // Returns one row holding the highest BillCode among non-deleted plans of this
            // PromoType whose code begins with 'Cxd'. BillCode is null when none match. The
            // comparison is on text, not on numbers.
            string strSql = @" select max(BillCode) BillCode from Belrator_PromoRule where PromoType='" + EscapeSql(type) + "' and BillCode like 'Cxd%'  and  deleted=0";
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }
        #endregion

        #region 客户渠道

        /// <summary>
        /// 存储要添加的渠道属性
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="billNid"></param>
        /// <returns></returns>
        public bool GetNoClient(string btypeid, string billNid, string DBName)
        {
            try
            {
                // Entries use the same "prefix,text;" format and "00000" rule as in
                // GetCusPtypeAlarmSet. A malformed entry throws inside the try, and the method
                // returns false.
                string[] chckbtype = btypeid.Split(';');


                // The query reads customers from btype using the same prefix and leaf conditions
                // that GetCusPtypeAlarmSet builds for products.
                string isNoClient = "select *from btype  where";
                for (int i = 0; i < chckbtype.Length; i++)
                {
                    string btypeValue = chckbtype[i].Substring(0, chckbtype[i].IndexOf(','));
                    if (btypeValue == "00000")
                    {
                        isNoClient += string.Format("{0}  soncount ={1}", i == 0 ? "" : "  or", 0);
                    }
                    else if (i == 0)
                    {
                        isNoClient += string.Format("  typeId like '{0}%'  and soncount ='0'", EscapeSql(btypeValue));
                    }
                    else
                    {
                        isNoClient += string.Format("  or  typeId like '{0}%' and soncount='0'", EscapeSql(btypeValue));
                    }
                }

                DataTable dtbtype = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(isNoClient).Tables[0];

                string strSql = string.Empty;
                for (int k = 0; k < dtbtype.Rows.Count; k++)
                {
                    // Values are inserted by position after the identity column: bill id, customer
                    // name, user code, customer id. Nothing checks for existing rows, so calling
                    // this twice adds duplicates, which GetPromoBtype hides.
                    strSql += string.Format("insert into PromoBtype values('{0}','{1}','{2}','{3}');",
                        EscapeSql(billNid), EscapeSql(Convert.ToString(dtbtype.Rows[k]["FullName"])), EscapeSql(Convert.ToString(dtbtype.Rows[k]["UserCode"])), EscapeSql(Convert.ToString(dtbtype.Rows[k]["typeId"])));
                }

                // true when the insert batch affected any row. An exception from the prefix
                // parsing or from the database also gives false.
                return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 获取客户属性
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="billNid"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="count"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetPromoBtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
        {
            // The table is created before any insert or read, so the later queries never run
            // against a missing table.
            CreatePromoBtype(DBName);
            if (!string.IsNullOrEmpty(btypeid))
            {
                // A non-empty btypeid first adds the matching customers, and a failure returns
                // null instead of a table, which callers have to handle.
                if (!GetNoClient(btypeid, billNid, DBName))
                {
                    return null;
                }
            }


            // The partition keeps one row per customer id (ordering by getdate() picks an
            // arbitrary one), which hides duplicates from repeated adds. Num then numbers the
            // distinct customers by id, and page works as a row offset: page 0 with pagesize 10
            // returns Num 1 to 10.
            string strSql = string.Format(@"select num,nub,billnumberid,bfullname,usercode,btypeid from (
                                            select ROW_NUMBER()over(order by btypeid )Num,nub,billnumberid,bfullname,usercode,btypeid from
                                            (
                                            select  row_number() over(partition by btypeid order by getdate()) no,nub,billnumberid,bfullname,usercode,btypeid from PromoBtype
                                            where  billnumberid='{2}'
                                            ) t
                                            where no=1 
                                            )n where n.num between {0} and {1}", page + 1, page + pagesize, EscapeSql(billNid));

            // The count covers distinct customers of the bill, matching what the paged query can
            // return.
            string strCount = string.Format(@"select count(*) from (
                                            select  row_number() over(partition by btypeid order by getdate()) no,nub,billnumberid,bfullname,usercode,btypeid from PromoBtype
                                            where  billnumberid='{0}'
                                            ) t
                                            where no=1 ", EscapeSql(billNid));

            count = (int)DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(strCount);
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];

        }

        public override bool SetPtypeqty(string pqty, string billNumberID, string DBName)
        {
            // Sets qty on every PromoPtype row of the bill, not on one product.
            string strSql = string.Format("update PromoPtype set qty='{0}' where billNumberID='{1}' ", EscapeSql(pqty), EscapeSql(billNumberID));
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
        }

        public override bool DelPromoBtypeByID(string btypeid, string billnumberId, string DBName)
        {
            // Removes all rows of that customer in the bill, duplicates included. false when none
            // matched.
            string strSql = string.Format("delete PromoBtype where BtypeID='{0}' and billNumberID='{1}' ", EscapeSql(btypeid), EscapeSql(billnumberId));
            if (DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) <= 0)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region 客户堆头

        /// <summary>
        /// 创建堆头表
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public bool CreatPromoStock(string DBName)
        {
            // Works like CreatePromoBtype for the PromoStock table. The column order BillNumberID,
            // fullname, usercode, typeID is what GetNotStock's positional insert relies on.
            StringBuilder sb = new StringBuilder();

            string sql = @"Select Count(*) From sysobjects where name='PromoStock'";
            if (DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(sql).ToString() == "1")
            { return true; }

            sb = new StringBuilder();
            sb.Append(@" CREATE TABLE PromoStock (  ");
            sb.Append(@" [Nub]  [int] IDENTITY (1, 1) NOT NULL ,   ");
            sb.Append(@" [BillNumberID]  [varchar] (500) default '' ,  ");
            sb.Append(@" [fullname]  [varchar] (500) default '' ,  ");
            sb.Append(@" [usercode]  [varchar] (500) default '' ,  ");
            sb.Append(@" [typeID]  [varchar] (100) default '' );  ");

            DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sb.ToString());
            return true;
        }

        /// <summary>
        /// Reads from the stock table instead of btype. The btypeid argument carries store prefixes
        /// in the same "prefix,text;" format with the same "00000" rule, and any exception returns
        /// false.
        /// </summary>
        public bool GetNotStock(string btypeid, string billNid, string DBName)
        {
            try
            {
                string[] chckbtype = btypeid.Split(';');
                string strClient = "select *from stock  where";
                for (int i = 0; i < chckbtype.Length; i++)
                {
                    string btypeValue = chckbtype[i].Substring(0, chckbtype[i].IndexOf(','));
                    if (btypeValue == "00000")
                    {
                        strClient += string.Format("{0}  soncount ={1}", i == 0 ? "" : "  or", 0);
                    }
                    else if (i == 0)
                    {
                        strClient += string.Format("  typeId like '{0}%' and soncount ='0'", EscapeSql(btypeValue));
                    }
                    else
                    {
                        strClient += string.Format("  or  typeId like '{0}%' and soncount ='0'", EscapeSql(btypeValue));
                    }
                }

                DataTable dtstock = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strClient).Tables[0];

                string strSql = string.Empty;

                for (int k = 0; k < dtstock.Rows.Count; k++)
                {
                    // As in GetNoClient, rows are appended with no check, so repeated calls
                    // duplicate stores.
                    strSql += string.Format("insert into PromoStock values('{0}','{1}','{2}','{3}');",
                        EscapeSql(billNid), EscapeSql(Convert.ToString(dtstock.Rows[k]["FullName"])), EscapeSql(Convert.ToString(dtstock.Rows[k]["UserCode"])), EscapeSql(Convert.ToString(dtstock.Rows[k]["typeId"])));
                }

                return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
            }
            catch
            {
                return false;
            }
        }
        public override DataTable GetPromoStock(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
        {
            // Mirrors GetPromoBtype: ensures the table exists, optionally adds the stores, returns
            // null when adding fails, then pages distinct store ids by typeid with page as a row
            // offset.
            CreatPromoStock(DBName);
            if (!string.IsNullOrEmpty(btypeid))
            {
                if (!GetNotStock(btypeid, billNid, DBName))
                {
                    return null;
                }
            }

            string strSql = string.Format(@"select num,nub,billnumberid,fullname,usercode,typeid from (
                            select ROW_NUMBER()over(order by typeid )Num,nub,billnumberid,fullname,usercode,typeid from
                            ( select  row_number() over(partition by typeid order by getdate()) no,nub,billnumberid,fullname,usercode,typeid from PromoStock where billNumberID='{2}'
                            ) t where no=1  )n where n.num between {0} and {1}", page + 1, page + pagesize, EscapeSql(billNid));

            // Counts distinct stores of the bill, so duplicates do not inflate the total.
            string strCount = string.Format(@"select count(*) from (
                                            select  row_number() over(partition by typeid order by getdate()) no,nub,billnumberid,fullname,usercode,typeid from PromoStock 
                                            where billNumberID='{0}') t where no=1 ", EscapeSql(billNid));

            count = (int)DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(strCount);
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];

        }

        public override bool DelPromoStockByID(string typeid, string billNumberID, string DBName)
        {
            // Removes every row of that store in the bill. The result is true when at least one
            // row was deleted.
            string strSql = string.Format("delete PromoStock where typeID='{0}' and billNumberID='{1}'", EscapeSql(typeid), EscapeSql(billNumberID));
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
        }
        #endregion

        #endregion


    }
}
