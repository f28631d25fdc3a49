/*
 * Runs the data access for one edition (PELTEZA) by overriding methods of BaseWEBEditionName. Each
 * method builds a SQL string, inserting caller values through EscapeSql, and sends it to the
 * helper returned by SQLDBManger.getDbHelper(DBName). The class keeps no state of its own, and
 * everything is shared through the database. There are three groups of methods. The first reads
 * customer stock bills against per-customer product alarm limits and edits those limits. The
 * second handles attendance people and a one-row settings table. The third handles promotion
 * rules, whose customer, store and product pickers page through the PromoBtype, PromoStock and
 * PromoPtype tables; each Get* picker first creates its table if needed, then adds rows for the
 * current selection, then reads one page.
 */
using DBUtility.DBManager;
using System;
using System.Data;
using System.Text;
using System.Web;

namespace DBUtility.WEBEditionName
{
   public partial class PELTEZA : BaseWEBEditionName
    {
       #region 经销商客户库存清洗
       /// <summary>
       /// Returns stock lines from customer stock bills, grouped per bill date, customer, employee,
       /// product, store, unit and comment, with each line's quantity compared against that
       /// customer's active max/min alarm limits for the product. Each filter argument is optional;
       /// when all four are empty, only the fixed bill type condition applies.
       /// </summary>
       public override DataTable GetExcelPtypeStock(string StartTime, string EndTime, string cusid, string empid, string DBName)
       {
           StringBuilder strSql = new StringBuilder();
           // Every clause begins with "and" so the collected text can follow the fixed condition
           // in the WHERE clause further down. Example: StartTime "2020-01-01" alone gives " and
           // bx.BillDate >='2020-01-01' ".
           string sWhere = "";
           if (!string.IsNullOrEmpty(StartTime))
           {
               sWhere += " and  bx.BillDate >='" + EscapeSql(StartTime) + "' ";
           }
           if (!string.IsNullOrEmpty(EndTime))
           {
               sWhere += " and  bx.BillDate  <='" + EscapeSql(EndTime) + "' ";
           }
           if (!string.IsNullOrEmpty(cusid))
           {
               sWhere += " and bx.BTypeID_='" + EscapeSql(cusid) + "' ";
           }
           if (!string.IsNullOrEmpty(empid))
           {
               sWhere += " and bx.ETypeID_='" + EscapeSql(empid) + "' ";
           }
           strSql.Append(" select * from ("); 
           // maxcha is the limit minus the converted quantity and MINcha is the converted quantity
           // minus the limit. Example: maxlimit '100', minlimit '10', summed concertqty 30 gives
           // maxcha 70 and MINcha 20. A limit that is an empty string makes the column equal the
           // sum. When there is no limit row the limit is NULL, the '' test does not match, ISNULL
           // supplies 0.00, and a sum of 30 gives maxcha -30.
           strSql.Append("      select ROW_NUMBER()over(order by qty)Nid, newid() id,sum(ff.concertqty) qty,ff.maxlimit,CASE WHEN ff.maxlimit='' THEN sum(ff.concertqty) ELSE  CAST(ISNULL(ff.maxlimit,'0.00') AS DECIMAL(10,2))-CAST(sum(CAST(ff.concertqty AS DECIMAL(10,2))) AS DECIMAL(10,2)) END AS  maxcha,CASE WHEN ff.minlimit='' THEN sum(ff.concertqty) ELSE  CAST(sum(CAST(ff.concertqty AS DECIMAL(10,2)))-CAST(ISNULL(ff.minlimit,'0.00') AS DECIMAL(10,2)) AS DECIMAL(10,2)) END AS  MINcha,");
           strSql.Append(" ff.minlimit,ff.BillDate,ff.LoginID,ff.LoginName,ff.BTypeID_   , ");
           strSql.Append(" ff.fullname bfullname,ff.PTypeID_,ff.usercode,ff.sUserCode,ff.sFullName,ff.pfullname,ff.KTypeID_, ");
           // concertqty puts the counted PDAQty into the limit's unit. If both units are default,
           // or neither is, the sum is taken as is. If the limit unit is default and the entered
           // unit is not, the sum is multiplied by the entered unit's rate. If the entered unit is
           // default and the limit unit is not, the sum is divided by the limit unit's rate, with
           // 1 used when that rate is NULL. Example: 24 entered in the default unit against a
           // limit unit with rate 12 gives 2.00.
           strSql.Append(" unitname,ff.Comment  from (  select  limit.maxqty  as maxlimit,case WHEN ");
           strSql.Append(" limit.IsDefault='1' THEN  case WHEN wu.IsDefault='1' then  sum(c.PDAQty ) ");
           strSql.Append("                 else  sum(c.PDAQty*wu.unitrate) END   else   case WHEN wu.IsDefault='1' then  sum(CAST(c.PDAQty AS DECIMAL(10,2))/CAST(ISNULL(limit.unitrate,'1') AS DECIMAL(10,2))) ");
           strSql.Append(" else  sum(c.PDAQty) END  end as  concertqty,  limit.minqty  as minlimit,    ");
           strSql.Append("  bx.BillDate,bx.ETypeID_ LoginID,employee.fullname LoginName,bx.BTypeID_,btype. fullname, c.PTypeID_, ");
           strSql.Append(" ptype.UserCode usercode,stock.UserCode sUserCode, stock.FullName sFullName,    ptype.FullName pfullname, ");
           // The limit's unit name wins, and the name entered on the stock line is used only when
           // the limit has none.
           strSql.Append("  c.KTypeID_,CASE WHEN isnull(limit.unitname,'')='' THEN C.UintName ELSE  limit.unitname END AS unitname,c.comment,sum(c.PDAQty) qty from belrator_cusstock bx left join(    ");
           strSql.Append(" select billNumberID, PTypeID_,KTypeID_,UintName,PDAQty,comment from belrator_cusstock_List    )c  ");
           strSql.Append(" on bx.billNumberID=c.BillNumberID  left join employee on employee.typeId=bx.ETypeID_ left join   ");
           strSql.Append(" btype on bx.BTypeID_=btype.typeId left join ptype on c.PTypeID_=ptype.typeId    left join stock  ");
           // The limit subquery joins the active rows (deleted='0', isstop='0') of each alarm
           // setting to its header to get the customer, and attaches the rate and IsDefault flag
           // of the limit's unit. It is matched on both product and customer, so a limit applies
           // only to the customer whose setting holds it.
           strSql.Append("  on stock.typeId=bx.KTypeID_   left join (select list.billnumberid,billindex.btypeid, list.ptypeid, ");
           strSql.Append(" list.unitid,list.unitname,u.IsDefault,u.UnitRate, list.max  maxqty,list.min minqty from  ");
           strSql.Append(" Belrator_CusPtypeAlarmSetting billindex,Belrator_CusPtypeAlarmSetting_list list left join  ");
           strSql.Append(" Belrator_PTypeUnits u on u.PTypeID_=list.ptypeid and u.UnitID_=list.unitid  where list.billnumberid =  ");
           strSql.Append("  billindex.billnumberid and list.deleted='0' and list.isstop='0')limit on limit.ptypeid=c.PTypeID_  ");
           // wu is the product unit whose name equals the unit text entered on the stock line,
           // giving that unit's rate and default flag for the conversion above.
           strSql.Append(" and bx.BTypeID_=limit.btypeid left join Belrator_PTypeUnits wu on wu.ptypeid_=c.PTypeID_ and ");
           strSql.Append("  wu.unitname=c.UintName  where bx.BillTypeID='520'     " + sWhere);
           // The inner grouping includes the limit and unit-rate columns so that each conversion
           // branch sees a single rate. The outer grouping on ff merges rows that differ only in
           // those rate columns and sums their converted quantities.
           strSql.Append("    group by  bx.BillDate,c.PTypeID_    ,c.KTypeID_,limit.unitname, ");
           strSql.Append("  stock.UserCode,ptype.UserCode,stock.FullName , c.UintName,  c.comment,ptype.FullName,bx.ETypeID_, ");
           strSql.Append("  employee.FullName ,bx.BTypeID_,btype.fullname,limit.maxqty,limit.minqty,limit.UnitRate,wu.unitrate ,  ");
           strSql.Append("  limit.IsDefault,limit.IsDefault,wu.IsDefault)ff group by ff.maxlimit,ff.minlimit,ff.BillDate, ");
           strSql.Append("  ff.LoginID,ff.LoginName,ff.BTypeID_  ,ff.fullname,ff.PTypeID_,ff.usercode,ff.sUserCode,ff.sFullName, ");
           // Nid numbers rows by ascending qty, while the final order is descending qty. The id
           // column comes from newid(), so it changes on every call.
           strSql.Append("  ff.pfullname,ff.KTypeID_,unitname,ff.Comment,ff.qty ) NewT  order by Newt.qty desc  ");

           // Query returns a DataSet; only its first table, the result of the single SELECT, is
           // returned.
           return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
       }
       /// <summary>
       /// type picks the column to change in the alarm list row identified by the product id
       /// (passed as btypeid) and the setting bill: "1" writes unit id and unit name from
       /// fieldValue and fieldValue2, "2" writes max, and "3" writes min. fieldValue2 is read only
       /// for "1". The int from ExcueNoQuery is returned unchanged.
       /// </summary>
       public override int UpdatePtypeAlarmSetValue(string btypeid, string fieldValue, string fieldValue2, string type, string billnumberid, string DBName)
       {
           string sql = "";
           if (type == "1")
           {
               sql = " update Belrator_CusPtypeAlarmSetting_list set unitid='" + EscapeSql(fieldValue) + "',unitname='" + EscapeSql(fieldValue2) + "' where ptypeid='" + EscapeSql(btypeid) + "' and billnumberid='" + EscapeSql(billnumberid) + "'";
           }
           else if (type == "2")
           {
               sql = " update Belrator_CusPtypeAlarmSetting_list set max='" + EscapeSql(fieldValue) + "' where ptypeid='" + EscapeSql(btypeid) + "' and billnumberid='" + EscapeSql(billnumberid) + "'";
           }
           else if (type == "3")
           {
               sql = " update Belrator_CusPtypeAlarmSetting_list set min='" + EscapeSql(fieldValue) + "' where ptypeid='" + EscapeSql(btypeid) + "' and billnumberid='" + EscapeSql(billnumberid) + "'";
           }
           return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
       }
       /// <summary>
       /// Removes one product's row from an alarm setting bill. The result is false when
       /// ExcueNoQuery reports zero or fewer rows, so deleting a row that does not exist also gives
       /// false.
       /// </summary>
       public override bool DelCusPtypeAlarmSet(string btypeid, string billnumberid, string DBName)
       {
           string strSql = "delete from Belrator_CusPtypeAlarmSetting_list where billnumberid ='" + EscapeSql(billnumberid) + "' and ptypeid='" + EscapeSql(btypeid) + "'";
           if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) <= 0)
           {
               return false;
           }
           return true;
       }
       /// <summary>
       /// Lists the products in the customer's alarm settings whose Max, min or unitid is still an
       /// empty string. An empty table means every active row has all three filled in. A NULL value
       /// does not equal '' and so is not reported. The list row, the header and the product must
       /// all be active for a row to appear.
       /// </summary>
       public override DataTable CheckCusPtypeAlarmSet(string btypeid, string DBName)
       {
           string strSql = string.Format(@"SELECT a.Ptypeid typeid ,p.FullName FROM Belrator_CusPtypeAlarmSetting_list a,Belrator_CusPtypeAlarmSetting b ,ptype p 
                                        WHERE a.BillNumberID=b.BillNumberID  AND  a.Ptypeid=p.typeId AND b.Btypeid='{0}' 
                                         AND (Max='' OR min ='' OR unitid='') AND a.deleted=0 AND a.isstop=0 AND b.deleted=0 AND b.isstop=0 AND p.deleted=0 ", EscapeSql(btypeid));
           return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
       }
       #endregion 

       #region 经销商考勤设置
       /// <summary>
       /// 考勤人员列表
       /// </summary>
       /// <param name="DBName"></param>
       /// <returns></returns>
       public override DataTable GetPersonList(string DBName)
       {
           // Grouping merges repeated rows for the same login, name and Num. A login stored under
           // two names or numbers still appears once per combination.
           string sql = " select Num,Kaoqinloginid Loginid,Kaoqinname LoginName from   belrator_userkaoqindata group by Kaoqinloginid ,Kaoqinname,num order by Kaoqinloginid asc";
           return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
       }
       public override int IsHavePerson(string LoginID, string DBName)
       {
           // count(*) always returns exactly one row, so Rows[0][0] is present. Zero means the
           // login is not in the attendance list.
           string sql = " select count(*) from belrator_userkaoqindata where Kaoqinloginid='" + EscapeSql(LoginID) + "'";
           return Convert.ToInt32(SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0].Rows[0][0]);
       }
       /// <summary>
       /// LoginID and LoginName are parallel arrays, so LoginName must be at least as long as
       /// LoginID or the loop throws IndexOutOfRangeException. For each login, a delete comes
       /// before the insert, so saving a login that is already listed replaces its row instead of
       /// adding a second one. An empty array produces an empty command.
       /// </summary>
       public override int SavePersonData(string[] LoginID, string[] LoginName, string DBName)
       {
           StringBuilder strSql = new StringBuilder();
           for (int i = 0; i < LoginID.Length; i++)
           {
               strSql.Append(" delete from belrator_userkaoqindata where Kaoqinloginid='" + EscapeSql(LoginID[i]) + "'");
               // xiwamaxtime is stamped with the web server's local time, not the database
               // server's.
               strSql.Append(" insert into belrator_userkaoqindata(Kaoqinloginid,Kaoqinname,xiwamaxtime)values('" + EscapeSql(LoginID[i]) + "','" + EscapeSql(LoginName[i]) + "','" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "');");
           }
           // All the delete/insert pairs go out as one batch in one call, and the number from
           // ExcueNoQuery is returned as is.
           return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
       }
       public override int DelPersonData(string LoginID, string DBName)
       {
           string strSql = " delete from  belrator_userkaoqindata where Kaoqinloginid ='" + EscapeSql(LoginID) + "' ";
           return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql);
       }
       /// <summary>
       /// 保存考勤设置
       /// </summary>
       /// <param name="KaoqinWeeks"></param>
       /// <param name="KaoqinBeginTime"></param>
       /// <param name="KaoqinEndTime"></param>
       /// <param name="KaoqinLAteTime"></param>
       /// <param name="KaoqinLAteTime2"></param>
       /// <param name="KaoqinoverTime"></param>
       /// <param name="KaoqinoverTime2"></param>
       /// <param name="Kaoqincompanyaddress"></param>
       /// <param name="kaoqincompanylat"></param>
       /// <param name="Kaoqinrange"></param>
       /// <param name="ifPhoto"></param>
       /// <param name="DBName"></param>
       /// <returns></returns>
       public override bool SaveAttendanceData(string KaoqinWeeks, string KaoqinBeginTime, string KaoqinEndTime, string KaoqinLAteTime, string KaoqinLAteTime2, string KaoqinoverTime, string KaoqinoverTime2, string Kaoqincompanyaddress, string kaoqincompanylat, string Kaoqinrange, string ifPhoto, string DBName)
       {
           // belrator_userkaoqinset is used as a single-row table: with no rows the values are
           // inserted, otherwise they overwrite the existing row. Either way the result is true
           // only when ExcueNoQuery returns more than zero.
           bool flag = false;
           string sql = " select count(*) from  belrator_userkaoqinset";
           // The count is compared as text, so only the string "0" takes the insert branch.
           if (SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0].Rows[0][0].ToString() == "0")
           {
               string strSql1 = "  insert into belrator_userkaoqinset(KaoqinWeeks,KaoqinEndTime,KaoqinLAteTime,KaoqinLAteTime2,KaoqinoverTime,KaoqinoverTime2,Kaoqincompanyaddress,kaoqincompanylat,KaoqinBeginTime,xiwamaxtime,Kaoqinrange,ifPhoto)    values('" + EscapeSql(KaoqinWeeks) + "','" + EscapeSql(KaoqinEndTime) + "','" + EscapeSql(KaoqinLAteTime) + "','" + EscapeSql(KaoqinLAteTime2) + "','" + EscapeSql(KaoqinoverTime) + "','" + EscapeSql(KaoqinoverTime2) + "','" + EscapeSql(Kaoqincompanyaddress) + "','" + EscapeSql(kaoqincompanylat) + "','" + EscapeSql(KaoqinBeginTime) + "','" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','" + EscapeSql(Kaoqinrange) + "','" + EscapeSql(ifPhoto) + "') ";
               flag = (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql1) > 0 ? true : false);
           }
           else
           {
               // The update has no WHERE clause, so if the table ever holds several rows, all of
               // them get the same values.
               string strSql1 = "  update belrator_userkaoqinset set KaoqinWeeks='" + EscapeSql(KaoqinWeeks) + "',KaoqinEndTime='" + EscapeSql(KaoqinEndTime) + "',KaoqinLAteTime='" + EscapeSql(KaoqinLAteTime) + "',KaoqinLAteTime2='" + EscapeSql(KaoqinLAteTime2) + "',KaoqinoverTime='" + EscapeSql(KaoqinoverTime) + "',KaoqinoverTime2='" + EscapeSql(KaoqinoverTime2) + "',Kaoqincompanyaddress='" + EscapeSql(Kaoqincompanyaddress) + "',kaoqincompanylat='" + EscapeSql(kaoqincompanylat) + "',KaoqinBeginTime='" + EscapeSql(KaoqinBeginTime) + "',xiwamaxtime='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',Kaoqinrange='" + EscapeSql(Kaoqinrange) + "',ifPhoto='" + EscapeSql(ifPhoto) + "'  ";
               flag = (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql1) > 0 ? true : false);
           }
           return flag;
       }
       /// <summary>
       /// 修改地理位置信息
       /// </summary>
       /// <param name="DBName"></param>
       /// <returns></returns>
       public override bool UpdateLatitudeLongitude(string DBName, string lonLat)
       {
           // Uses the same one-row rule as SaveAttendanceData but touches only the location
           // column. When inserting, every other setting column keeps its table default and only
           // the location and the xiwamaxtime stamp are set.
           string sql = " select count(*) from  belrator_userkaoqinset";
           string strSql = string.Empty;
           if (Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(sql)) > 0)
           {
               strSql = string.Format("update belrator_userkaoqinset set Kaoqincompanylat='{0}'", EscapeSql(lonLat));
           }
           else
           {
               strSql = string.Format("insert into belrator_userkaoqinset(Kaoqincompanylat,xiwamaxtime)values('{0}','{1}')", EscapeSql(lonLat), System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
           }
           return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
       }
       /// <summary>
       /// 获取考勤设置
       /// </summary>
       /// <returns></returns>
       public override DataTable GetAttendanceSetting(string DBName)
       {
           // Returns every settings row. Under the one-row rule this is a single row, or none
           // before the first save.
           string sql = " select * from  belrator_userkaoqinset";
           return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
       }

       #endregion

       #region 促销规则
       #region 因为添加所需唯一门店创建表的数据
       /// <summary>
       /// Creates the PromoBtype table used by the customer picker unless sysobjects already holds
       /// an object with that name. The identity column Nub gives the order used for paging. It
       /// returns true in both cases and does not check the result of the CREATE; GetPromoBtype
       /// calls it before every read.
       /// </summary>
       public bool CreatePromoBtype(string DBName)
       {
           StringBuilder sql = new StringBuilder();
           string strsql = "Select Count(*) From sysobjects where name='PromoBtype'";
           if (SQLDBManger.getDbHelper(DBName).GetFirstCell(strsql).ToString() == "1")
           {
               return true;
           }
           sql = new StringBuilder();
           sql.Append(" CREATE TABLE PromoBtype(  ");
           sql.Append(" [Nub]  [int] IDENTITY (1, 1) NOT NULL ,   ");
           sql.Append(" [BillNumberID]  [varchar] (500) default '' ,  ");
           sql.Append(" [Bfullname]  [varchar] (500) default '' ,  ");
           sql.Append(" [usercode]  [varchar] (500) default '' ,  ");
           sql.Append(" [BtypeID]  [varchar] (100) default '' );  ");
           SQLDBManger.getDbHelper(DBName).ExecuteSql(sql.ToString());
           return true;
       }
       #endregion

       #region 促销规则
       /// <summary>
       /// Returns one page of active promotion rules of PromoType '0', with the creator's login
       /// name, filtered by an optional product, a creation-date range (compared as dates) and a
       /// start-date range. counts receives the total number of matching rules.
       /// </summary>
       public override DataTable GetPromoRule(string ptypeId, string strDateLD, string endDateLD, string strDateCX, string endDateCX, int pageSize, int page, ref int counts, string DBName)
       {
           string strWhere = string.Empty;
           if (!string.IsNullOrEmpty(ptypeId))
           {
               strWhere += string.Format(" and pp.PtypeID='{0}'", EscapeSql(ptypeId));
           }
           if (!string.IsNullOrEmpty(strDateLD))
           {
               strWhere += string.Format("  and CAST(data.CreateDate as date)>='{0}'", EscapeSql(strDateLD));
           }
           if (!string.IsNullOrEmpty(endDateLD))
           {
               strWhere += string.Format("  and CAST(data.CreateDate as date)<='{0}'", EscapeSql(endDateLD));
           }
           if (!string.IsNullOrEmpty(strDateCX))
           {
               strWhere += string.Format(" and data.StartDate>='{0}'", EscapeSql(strDateCX));
           }
           if (!string.IsNullOrEmpty(endDateCX))
           {
               strWhere += string.Format(" and data.StartDate<='{0}'", EscapeSql(endDateCX));
           }

           // No numbers rules by descending BillCode and Nid then numbers them by descending No,
           // so paging runs in ascending BillCode order. Example: codes A, B, C give No C=1, B=2,
           // A=3, so Nid A=1. page is a row offset, not a page number: page 20 with pageSize 10
           // selects Nid 21 to 30. The joins to the product, customer, employee and store tables
           // can repeat a rule, and GROUP BY folds the repeats back into one row. Only the product
           // join takes part in filtering. Because Belrator_User.Deleted is tested in WHERE, a
           // rule whose Loginid has no active user is left out.
           string strSql = string.Format(@"select * from (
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
                                         )n ) T where T.Nid between {1} and {2}", strWhere, page + 1, page + pageSize);
           // Uses the same inner query with the same filter but without row numbering limits, so
           // the total agrees with the rows being paged.
           string strSqlCounts = string.Format(@" select count(*) from (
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
           // The cast to int works because count(*) returns a SQL int.
           counts = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(strSqlCounts);

           return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
       }
       /// <summary>
       /// Always returns false and never reaches the database.
       /// </summary>
       public override bool ImportPeriodPromotionData(string billCode, string staDate, string endDate1, string btypeids, string LoginId, string DBName)
       {
           return false;
       }
       /// <summary>
       /// Marks the rule header as deleted and stamps xiwamaxtime, while the rule's list rows and
       /// its customer, product, employee and store rows are removed outright. The statements run
       /// as one batch, and success means only that ExcueNoQuery reported more than zero.
       /// </summary>
       public override bool DelPrmnotionData(string Id, string DBName)
       {
           string strSql = " update Belrator_PromoRule set deleted='1',xiwamaxtime='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'  where BillNumberID='" + EscapeSql(Id) + "' ;";

           strSql += " delete from Belrator_PromoRule_list  where BillNumberID='" + EscapeSql(Id) + "' ;";
           strSql += " delete from Belrator_Promobtype where BillNumberID='" + EscapeSql(Id) + "' ;";
           strSql += " delete from Belrator_Promoptype where BillNumberID='" + EscapeSql(Id) + "' ;";
           strSql += " delete from Belrator_Promoetype  where BillNumberID='" + EscapeSql(Id) + "' ;";
           strSql += " delete from Belrator_PromoStock  where BillNumberID='" + EscapeSql(Id) + "' ;";
           if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) <= 0)
           {
               return false;
           }
           return true;
       }
       /// <summary>
       /// Returns the largest BillCode starting with 'Cxd' among non-deleted rules of the given
       /// type. The comparison is on strings, so "Cxd9" ranks above "Cxd10". With no match, the
       /// aggregate still returns one row holding NULL.
       /// </summary>
       public override DataTable GetMaxBIllcode(string type, string DBName)
       {
           string strSql = " select max(BillCode) BillCode from Belrator_PromoRule where PromoType='" + EscapeSql(type) + "' and BillCode like 'Cxd%' and deleted=0";
           return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
       }
       #endregion

       #region 促销客户
       /// <summary>
       /// Adds to PromoBtype, for the bill billNid, every leaf customer (soncount 0) matching the
       /// selection that the bill does not already have. btypeid holds entries separated by ';',
       /// and in each entry the text before the first ',' is a type id prefix. It returns true when
       /// nothing is missing or the inserts report rows, and false when anything throws.
       /// </summary>
       public bool GetNoClient(string btypeid, string billNid, string DBName)
       {
           try
           {
               string[] arr = btypeid.Split(';');
               string sql = "select *from ( select *from btype  where";
               DataTable dt;
               string insert;
               for (int i = 0; i < arr.Length; i++)
               {
                   // An entry with no comma makes IndexOf return -1 and Substring throw, and the
                   // catch turns that into false. A trailing ';' leaves an empty last entry and
                   // fails the same way.
                   string btypeid1 = EscapeSql(arr[i].Substring(0, arr[i].IndexOf(',')));
                   // "00000" adds a soncount condition, joined with "or" unless it is the first entry.
                   if (btypeid1 == "00000")
                   {
                       sql += string.Format("{0}  soncount ={1}", i == 0 ? "" : "  or", 0);
                   }
                   else if (i == 0)
                   {
                       // Example: "001,A;002,B" gives "typeId like '001%' and soncount ='0' or
                       // typeId like '002%' and soncount='0'". AND binds tighter than OR, so each
                       // prefix stays paired with its own leaf test.
                       sql += string.Format("  typeId like '{0}%'  and soncount ='0'", btypeid1);
                   }
                   else
                   {
                       sql += string.Format("  or  typeId like '{0}%' and soncount='0'", btypeid1);
                   }
               }
               // Customers the bill already holds are filtered out here, so repeating the same
               // selection adds nothing twice.
               sql += ") T  where typeId not in ( select btypeid from  PromoBtype where BillNumberID='" + EscapeSql(billNid) + "')";
               dt = SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
               if (dt == null || dt.Rows.Count < 1)
               {
                   return true;
               }
               insert = string.Empty;
               for (int i = 0; i < dt.Rows.Count; i++)
               {
                   // The insert gives no column list, so the values follow the table's column
                   // order after the identity Nub: bill id, full name, user code, type id.
                   insert += string.Format("insert into PromoBtype values('{0}','{1}','{2}','{3}');",
                        EscapeSql(billNid), EscapeSql(dt.Rows[i]["FullName"].ToString()), EscapeSql(dt.Rows[i]["UserCode"].ToString()), EscapeSql(dt.Rows[i]["typeId"].ToString()));
               }

               return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(insert) > 0;
           }
           catch
           {
               return false;
           }
       }
       /// <summary>
       /// Calls run in a fixed order: make sure PromoBtype exists, add any customers from a
       /// non-empty selection, then read one page. It returns null when adding fails, so callers
       /// must check for null before using the table. page is the number of rows to skip, not a
       /// page index: page 20 with pagesize 10 returns the next 10 rows whose Nub is not among the
       /// first 20. count receives the bill's total.
       /// </summary>
       public override DataTable GetPromoBtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
       {
           CreatePromoBtype(DBName);
           if (!string.IsNullOrEmpty(btypeid))
           {
               if (!GetNoClient(btypeid, billNid, DBName))
               {
                   return null;
               }
           }
           string strSql = string.Format(@"select Top {0} nub,billnumberid,bfullname,usercode,btypeid 
	                                            from PromoBtype 
                                              where  billnumberid='{2}' AND Nub NOT IN 
	                                            (
	                                            select TOP {1} nub
		                                            from PromoBtype 
	                                            where  billnumberid='{2}'
	                                            )", pagesize, page, EscapeSql(billNid));
           string strCoun = string.Format("select count(*) from PromoBtype where  billnumberid='{0}'", EscapeSql(billNid));
           count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(strCoun);
           return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
       }
       /// <summary>
       /// Removes one customer from the bill's picker list. The result is false when nothing was
       /// deleted.
       /// </summary>
       public override bool DelPromoBtypeByID(string btypeid, string billnumberId, string DBName)
       {
           string strSql = string.Format("delete PromoBtype where BtypeID='{0}' and billNumberID='{1}' ", EscapeSql(btypeid), EscapeSql(billnumberId));
           if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) <= 0)
           {
               return false;
           }
           return true;
       }

       #endregion
       #region 促销门店
       /// <summary>
       /// Same create-if-missing step as CreatePromoBtype, for the PromoStock table behind the
       /// store picker. The CREATE is sent through ExcueNoQuery and its result is not checked.
       /// </summary>
       public bool CreatPromoStock(string DBName)
       {
           StringBuilder sql = new StringBuilder();
           string strsql = "Select Count(*) From sysobjects where name='PromoStock'";
           if (SQLDBManger.getDbHelper(DBName).GetFirstCell(strsql).ToString() == "1")
           {
               return true;
           }
           sql = new StringBuilder();
           sql.Append(" CREATE TABLE PromoStock (  ");
           sql.Append(" [Nub]  [int] IDENTITY (1, 1) NOT NULL ,   ");
           sql.Append(" [BillNumberID]  [varchar] (500) default '' ,  ");
           sql.Append(" [fullname]  [varchar] (500) default '' ,  ");
           sql.Append(" [usercode]  [varchar] (500) default '' ,  ");
           sql.Append(" [typeID]  [varchar] (100) default '' );  ");
           SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql.ToString());
           return true;
       }
       /// <summary>
       /// Same selection parsing, leaf filter and skipping of rows already present as GetNoClient,
       /// but it reads the stock table and fills PromoStock. An entry without a comma throws inside
       /// the try, and the method returns false.
       /// </summary>
       public bool GetNotStock(string btypeid, string billNid, string DBName)
       {
           try
           {
               string[] arr = btypeid.Split(';');
               string sql = "select *from( select *from stock  where";
               DataTable dt;
               string insert;
               for (int i = 0; i < arr.Length; i++)
               {
                   string btypeid1 = EscapeSql(arr[i].Substring(0, arr[i].IndexOf(',')));
                   if (btypeid1 == "00000")
                   {
                       sql += string.Format("{0}  soncount ={1}", i == 0 ? "" : "  or", 0);
                   }
                   else if (i == 0)
                   {
                       sql += string.Format("  typeId like '{0}%' and soncount ='0'", btypeid1);
                   }
                   else
                   {
                       sql += string.Format("  or  typeId like '{0}%' and soncount ='0'", btypeid1);
                   }
               }
               // Stores already linked to this bill are excluded, so a repeated selection inserts
               // nothing new.
               sql += ") s where typeId NOT IN ( select typeId from PromoStock where BillNumberID='" + EscapeSql(billNid) + "')";
               dt = SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
               if (dt == null || dt.Rows.Count < 1)
               {
                   return true;
               }
               insert = string.Empty;
               for (int i = 0; i < dt.Rows.Count; i++)
               {
                   insert += string.Format("insert into PromoStock values('{0}','{1}','{2}','{3}');",
                        EscapeSql(billNid), EscapeSql(dt.Rows[i]["FullName"].ToString()), EscapeSql(dt.Rows[i]["UserCode"].ToString()), EscapeSql(dt.Rows[i]["typeId"].ToString()));
               }

               return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(insert) > 0;
           }
           catch
           {
               return false;
           }
       }
       /// <summary>
       /// Same create, fill, then page order as GetPromoBtype, on PromoStock. A failed fill returns
       /// null, and page is a row offset.
       /// </summary>
       public override DataTable GetPromoStock(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
       {
           CreatPromoStock(DBName);
           if (!string.IsNullOrEmpty(btypeid))
           {
               if (!GetNotStock(btypeid, billNid, DBName))
               {
                   return null;
               }
           }
           string strSql = string.Format(@"select Top {0}  nub,billnumberid,fullname,usercode,typeid 
	                                            from PromoStock 
                                              where billNumberID='{2}' AND Nub NOT IN 
                                              (
                                                  select Top {1} nub
	                                                from PromoStock 
                                                  where billNumberID='{2}'
                                              )", pagesize, page, EscapeSql(billNid));
           string strCoun = string.Format("select count(*) from  PromoStock where billNumberID='{0}'", EscapeSql(billNid));
           count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(strCoun);

           return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
       }
       /// <summary>
       /// Removes one store from the bill's picker list. The result is true only when ExcueNoQuery
       /// reports more than zero.
       /// </summary>
       public override bool DelPromoStockByID(string typeid, string billNumberID, string DBName)
       {
           string strSql = string.Format("delete PromoStock where typeID='{0}' and billNumberID='{1}'", EscapeSql(typeid), EscapeSql(billNumberID));
           return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
       }
       #endregion

       #region 促销商品
       /// <summary>
       /// Creates PromoPtype for the product picker unless an object with that name exists. Nub is
       /// the identity used for paging, and the ten varchar columns are filled in this order by the
       /// insert in GetPeriodPromotion.
       /// </summary>
       public bool CreatePromoPtype(string DBName)
       {
           StringBuilder sql = new StringBuilder();
           string strsql = "Select Count(*) From sysobjects where name='PromoPtype'";
           if (SQLDBManger.getDbHelper(DBName).GetFirstCell(strsql).ToString() == "1")
           {
               return true;
           }
           sql = new StringBuilder();
           sql.Append(" CREATE TABLE PromoPtype (  ");
           sql.Append(" [Nub]  [int] IDENTITY (1, 1) NOT NULL ,   ");
           sql.Append(" [BillNumberID]  [varchar] (500) default '' ,  ");
           sql.Append(" [price]  [varchar] (500) default '' ,  ");
           sql.Append(" [unitid]  [varchar] (500) default '' ,  ");
           sql.Append(" [unitname]  [varchar] (500) default '' ,  ");
           sql.Append(" [comment]  [varchar] (500) default '' ,  ");
           sql.Append(" [FullName]  [varchar] (500) default '' ,  ");
           sql.Append(" [UserCode]  [varchar] (500) default '' ,  ");
           sql.Append(" [ParId]  [varchar] (500) default '' ,  ");
           sql.Append(" [qty]  [varchar] (500) default '' ,  ");
           sql.Append(" [TypeId_]  [varchar] (100) default '' );  ");
           SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql.ToString());
           return true;
       }
       /// <summary>
       /// Adds the bill's missing leaf products for the selection to PromoPtype, reading each
       /// product's default unit and recPrice. Unlike the customer and store versions, an entry
       /// without a comma, or with a comma at position 0, is used whole as the prefix. Example:
       /// "0102" gives "p.typeId like '0102%' and p.soncount ='0'".
       /// </summary>
       public bool GetPeriodPromotion(string btypeid, string billNid, string DBName)
       {
           try
           {
               string[] arr = btypeid.Split(';');
               string sqlwhere = string.Empty;
               for (int i = 0; i < arr.Length; i++)
               {
                   string d = EscapeSql(arr[i].IndexOf(',') > 0 ? arr[i].Substring(0, arr[i].IndexOf(',')) : arr[i]);
                   if (d == "00000")
                   {
                       sqlwhere += string.Format("{0}  p.soncount ={1}", i == 0 ? "" : "  or", 0);
                   }
                   else if (i == 0)
                   {
                       sqlwhere += string.Format("  p.typeId like '{0}%' and p.soncount ='0'", d);
                   }
                   else
                   {
                       sqlwhere += string.Format("  or  p.typeId like '{0}%' and p.soncount ='0'", d);
                   }
               }

               // The left join keeps only the default unit row. A product with no default unit
               // still appears, with NULL unit id, unit name and price.
               string sql = string.Format(@"select * from (
                                                select UnitID_ as unitid,recPrice as price,UnitName,p.Comment as comment,
                                                p.FullName as funllname,UserCode,ParId,P.typeId as typeid
                                                    from ptype p left join Belrator_PTypeUnits i on i.PTypeID_=p.typeId  
                                                    and  i.IsDefault='1'
                                                where {0}
                                         ) n where  typeid NOT IN (
                                                select typeid_ from PromoPtype where BillNumberID='{1}'
                                            )", sqlwhere, EscapeSql(billNid));
               DataTable dt = SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
               if (dt == null || dt.Rows.Count < 1)
               {
                   return true;
               }
               string b = string.Empty;
               for (int i = 0; i < dt.Rows.Count; i++)
               {
                   // Values follow the PromoPtype column order: bill id, price, unit id, unit
                   // name, comment, full name, user code, ParId, qty, type id. An empty or NULL
                   // price is stored as "1.00", the comment as one space, and qty as "1".
                   b += string.Format(@"insert into PromoPtype 
                                    values('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}');",
                        EscapeSql(billNid), string.IsNullOrEmpty(dt.Rows[i]["price"].ToString()) ? "1.00" : dt.Rows[i]["price"], EscapeSql(dt.Rows[i]["unitid"].ToString()), EscapeSql(dt.Rows[i]["unitname"].ToString()),
                        " ", EscapeSql(dt.Rows[i]["funllname"].ToString()), EscapeSql(dt.Rows[i]["UserCode"].ToString()), EscapeSql(dt.Rows[i]["ParId"].ToString()), "1",
                        EscapeSql(dt.Rows[i]["typeid"].ToString()));
               }
               return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(b) > 0;
           }
           catch
           {
               return false;
           }
       }
       /// <summary>
       /// Same create, fill, then page order as the customer and store pickers, on PromoPtype. It
       /// returns null when the fill fails, page is a row offset, and count receives the bill's
       /// total.
       /// </summary>
       public override DataTable GetPromoPtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
       {
           CreatePromoPtype(DBName);
           if (!string.IsNullOrEmpty(btypeid))
           {
               if (!GetPeriodPromotion(btypeid, billNid, DBName))
               {
                   return null;
               }
           }
           string strSql = string.Format(@"select top {0} * 
	                                            from PromoPtype 
                                            where billNumberID='{2}' AND Nub NOT IN 
	                                            (
	                                            select top {1} Nub 
		                                            from PromoPtype 
	                                            where billNumberID='{2}'
	                                            )", pagesize, page, EscapeSql(billNid));
           string strCoun = string.Format("select count(*) from PromoPtype where billNumberID='{0}'", EscapeSql(billNid));
           count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(strCoun);
           return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
       }
       public override bool DelPromoPtypeByID(string typeid, string billNumberID, string DBName)
       {
           // The format placeholders are reversed on purpose so that {1} holds the bill id and {0}
           // the product type id, matching the argument order.
           string strSql = string.Format("delete Promoptype where billNumberID='{1}' and  TypeId_='{0}'", EscapeSql(typeid), EscapeSql(billNumberID));
           return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
       }
       #endregion 
       #endregion 
    }
}
