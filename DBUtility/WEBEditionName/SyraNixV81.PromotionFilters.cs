  /*
   * Builds SQL text from caller values and runs it on the helper that
   * DBManager.SQLDBManger.getDbHelper(DBName) returns for the named database. The code covers four
   * areas: a customer stock export measured against alarm limits, upkeep of per-customer product
   * alarm rows, attendance people and settings, and promotion rules with three work tables
   * (PromoBtype, PromoStock, PromoPtype). Each work-table getter first creates its table when it
   * is absent. It then, when given a selection, inserts matching leaf rows not yet linked to the
   * bill, and finally counts and reads one page. Quoted string arguments pass through
   * EscapeSqlLiteral. No state is kept between calls; only the database is shared.
   */
  using DBUtility.DBManager;
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        /// <summary>
        /// Returns an empty string for null; otherwise returns ToString with each single quote
        /// doubled, so O'Neil becomes O''Neil and stays inside one quoted literal. It takes object
        /// so DataRow cells can be passed directly, and DBNull.Value turns into an empty string.
        /// </summary>
        private static string EscapeSqlLiteral(object value)
        {
            return value == null ? string.Empty : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="StartTime"></param>
        /// <param name="EndTime"></param>
        /// <param name="cusid"></param>
        /// <param name="empid"></param>
        /// <returns></returns>
        public override DataTable GetExcelPtypeStock(string StartTime, string EndTime, string cusid, string empid, string DBName)
        {
            // Each filter is optional: a null or empty argument leaves its clause out, so that
            // dimension is not restricted. Every clause starts with " and" so it can follow the
            // fixed BillTypeID test. For example, cusid B01 adds " and bx.BTypeID_='B01' ".
            StringBuilder sb = new StringBuilder();
            string condition = "";
            if (!string.IsNullOrEmpty(StartTime))
            {
                condition += " and  bx.BillDate >='" + EscapeSqlLiteral(StartTime) + "' ";
            }

            if (!string.IsNullOrEmpty(EndTime))
            {
                condition += " and  bx.BillDate  <='" + EscapeSqlLiteral(EndTime) + "' ";
            }

            if (!string.IsNullOrEmpty(cusid))
            {
                condition += " and bx.BTypeID_='" + EscapeSqlLiteral(cusid) + "' ";

            }

            if (!string.IsNullOrEmpty(empid))
            {
                condition += " and bx.ETypeID_='" + EscapeSqlLiteral(empid) + "' ";
            }
            // NewT wraps the two-level aggregate so the outer ORDER BY can sort by the summed qty,
            // largest first. Nid numbers rows by qty ascending, and newid() gives each row a fresh
            // random id on every call.
            sb.Append(" select * from (");
            // maxcha is the room left under the maximum, and MINcha is the amount over the
            // minimum. When a limit is the empty string, the sum itself is returned instead. With
            // maxlimit '100', minlimit '10' and summed qty 36, maxcha is 64.00 and MINcha is
            // 26.00. A NULL limit is not equal to '', so ISNULL turns it into 0.00; maxcha then
            // becomes -36.00.
            sb.Append("      select ROW_NUMBER()over(order by qty)Nid, newid() id,sum(ff.concertqty) qty,ff.maxlimit,CASE WHEN ff.maxlimit='' THEN sum(ff.concertqty) ELSE  CAST(ISNULL(ff.maxlimit,'0.00') AS DECIMAL(10,2))-CAST(sum(CAST(ff.concertqty AS DECIMAL(10,2))) AS DECIMAL(10,2)) END AS  maxcha,CASE WHEN ff.minlimit='' THEN sum(ff.concertqty) ELSE  CAST(sum(CAST(ff.concertqty AS DECIMAL(10,2)))-CAST(ISNULL(ff.minlimit,'0.00') AS DECIMAL(10,2)) AS DECIMAL(10,2)) END AS  MINcha,");
            sb.Append(" ff.minlimit,ff.BillDate,ff.LoginID,ff.LoginName,ff.BTypeID_   , ");
            sb.Append(" ff.fullname bfullname,ff.PTypeID_,ff.usercode,ff.sUserCode,ff.sFullName,ff.pfullname,ff.KTypeID_, ");
            // concertqty converts each line's PDAQty into the unit of the alarm limit. If the
            // limit uses the default unit and the line uses another unit, the quantity is
            // multiplied by the line unit's rate: 3 boxes at rate 12 give 36. If the limit uses a
            // non-default unit and the line uses the default, the quantity is divided by the
            // limit's rate: 24 at rate 12 gives 2.00. When no limit row matches, limit.IsDefault
            // is NULL, so the ELSE branch is taken.
            sb.Append(" unitname,ff.Comment  from (  select  limit.maxqty  as maxlimit,case WHEN ");
            sb.Append(" limit.IsDefault='1' THEN  case WHEN wu.IsDefault='1' then  sum(c.PDAQty ) ");
            sb.Append("                 else  sum(c.PDAQty*wu.unitrate) END   else   case WHEN wu.IsDefault='1' then  sum(CAST(c.PDAQty AS DECIMAL(10,2))/CAST(ISNULL(limit.unitrate,'1') AS DECIMAL(10,2))) ");
            sb.Append(" else  sum(c.PDAQty) END  end as  concertqty,  limit.minqty  as minlimit,    ");
            sb.Append("  bx.BillDate,bx.ETypeID_ LoginID,employee.fullname LoginName,bx.BTypeID_,btype. fullname, c.PTypeID_, ");
            sb.Append(" ptype.UserCode usercode,stock.UserCode sUserCode, stock.FullName sFullName,    ptype.FullName pfullname, ");
            // The unit label shown is the limit's unit name when one is set; otherwise it is the
            // line's own UintName.
            sb.Append("  c.KTypeID_,CASE WHEN isnull(limit.unitname,'')='' THEN C.UintName ELSE  limit.unitname END AS unitname,c.comment,sum(c.PDAQty) qty from belrator_cusstock bx left join(    ");
            sb.Append(" select billNumberID, PTypeID_,KTypeID_,UintName,PDAQty,comment from belrator_cusstock_List    )c  ");
            sb.Append(" on bx.billNumberID=c.BillNumberID  left join employee on employee.typeId=bx.ETypeID_ left join   ");
            sb.Append(" btype on bx.BTypeID_=btype.typeId left join ptype on c.PTypeID_=ptype.typeId    left join stock  ");
            // The limit subquery pairs each alarm list row with its header to get the customer. It
            // keeps only rows that are neither deleted nor stopped, and adds the rate and default
            // flag of the limit's unit. It is then matched to each line by product and by the
            // bill's customer.
            sb.Append("  on stock.typeId=bx.KTypeID_   left join (select list.billnumberid,billindex.btypeid, list.ptypeid, ");
            sb.Append(" list.unitid,list.unitname,u.IsDefault,u.UnitRate, list.max  maxqty,list.min minqty from  ");
            sb.Append(" Belrator_CusPtypeAlarmSetting billindex,Belrator_CusPtypeAlarmSetting_list list left join  ");
            sb.Append(" Belrator_PTypeUnits u on u.PTypeID_=list.ptypeid and u.UnitID_=list.unitid  where list.billnumberid =  ");
            sb.Append("  billindex.billnumberid and list.deleted='0' and list.isstop='0')limit on limit.ptypeid=c.PTypeID_  ");
            sb.Append(" and bx.BTypeID_=limit.btypeid left join Belrator_PTypeUnits wu on wu.ptypeid_=c.PTypeID_ and ");
            // Only bills of type 520 are read. The optional filter text is appended right after
            // this fixed test.
            sb.Append("  wu.unitname=c.UintName  where bx.BillTypeID='520'     " + condition);
            sb.Append("    group by  bx.BillDate,c.PTypeID_    ,c.KTypeID_,limit.unitname, ");
            sb.Append("  stock.UserCode,ptype.UserCode,stock.FullName , c.UintName,  c.comment,ptype.FullName,bx.ETypeID_, ");
            sb.Append("  employee.FullName ,bx.BTypeID_,btype.fullname,limit.maxqty,limit.minqty,limit.UnitRate,wu.unitrate ,  ");
            // The outer grouping also includes ff.qty, so inner rows with different raw quantities
            // stay as separate output rows.
            sb.Append("  limit.IsDefault,limit.IsDefault,wu.IsDefault)ff group by ff.maxlimit,ff.minlimit,ff.BillDate, ");
            sb.Append("  ff.LoginID,ff.LoginName,ff.BTypeID_  ,ff.fullname,ff.PTypeID_,ff.usercode,ff.sUserCode,ff.sFullName, ");
            sb.Append("  ff.pfullname,ff.KTypeID_,unitname,ff.Comment,ff.qty ) NewT  order by Newt.qty desc  ");

            // Only the first table of the returned DataSet is used.
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(sb.ToString()).Tables[0];
        }
        #region 客户产品设置报警
        /// <summary>
        /// 客户产品报警库存上下限数量.. 
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="fieldValue"></param>
        /// <param name="fieldValue2"></param>
        /// <param name="type"></param>
        /// <param name="billnumberid"></param>
        /// <returns></returns>
        public override int UpdatePtypeAlarmSetValue(string btypeid, string fieldValue, string fieldValue2, string type, string billnumberid, string DBName)
        {
            // type chooses which column to change. "1" sets unitid from fieldValue and unitname
            // from fieldValue2. "2" sets max and "3" sets min, both from fieldValue; fieldValue2
            // is used only for "1". The btypeid argument is matched against the ptypeid column.
            string strSql = "";
            if (type == "1")
            {
                strSql = " update Belrator_CusPtypeAlarmSetting_list set unitid='" + EscapeSqlLiteral(fieldValue) + "',unitname='" + EscapeSqlLiteral(fieldValue2) + "' where ptypeid='" + EscapeSqlLiteral(btypeid) + "' and billnumberid='" + EscapeSqlLiteral(billnumberid) + "'";
            }
            else if (type == "2")
            {
                strSql = " update Belrator_CusPtypeAlarmSetting_list set max='" + EscapeSqlLiteral(fieldValue) + "' where ptypeid='" + EscapeSqlLiteral(btypeid) + "' and billnumberid='" + EscapeSqlLiteral(billnumberid) + "'";
            }
            else if (type == "3")
            {
                strSql = " update Belrator_CusPtypeAlarmSetting_list set min='" + EscapeSqlLiteral(fieldValue) + "' where ptypeid='" + EscapeSqlLiteral(btypeid) + "' and billnumberid='" + EscapeSqlLiteral(billnumberid) + "'";
            }

            // For any other type, strSql stays empty, and that empty text is still passed to
            // ExcueNoQuery, whose result is returned.
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql);
        }

        /// <summary>
        /// 删除客户产品报警数量设置 
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="billnumberid"></param>
        /// <returns></returns>
        public override bool DelCusPtypeAlarmSet(string btypeid, string billnumberid, string DBName)
        {
            // btypeid is compared with the ptypeid column. The method returns false when the
            // helper reports zero or fewer affected rows.
            string strSql = "delete from Belrator_CusPtypeAlarmSetting_list where billnumberid ='" + EscapeSqlLiteral(billnumberid) + "' and ptypeid='" + EscapeSqlLiteral(btypeid) + "'";
            if (DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) <= 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 验证客户产品报警库存设置完整性... 
        /// </summary>
        /// <param name="btypeid"></param>
        /// <returns></returns>
        public override DataTable CheckCusPtypeAlarmSet(string btypeid, string DBName)
        {
            // Lists the products of one customer whose active alarm rows have an empty max, min or
            // unitid, limited to active headers and non-deleted products. An empty table means
            // every row is filled in. A NULL column does not equal '', so only empty strings are
            // reported.
            string strSql = string.Format(@"SELECT a.Ptypeid typeid ,p.FullName FROM Belrator_CusPtypeAlarmSetting_list a,Belrator_CusPtypeAlarmSetting b ,ptype p 
                                        WHERE a.BillNumberID=b.BillNumberID  AND  a.Ptypeid=p.typeId AND b.Btypeid='{0}' 
                                         AND (Max='' OR min ='' OR unitid='') AND a.deleted=0 AND a.isstop=0 AND b.deleted=0 AND b.isstop=0 AND p.deleted=0 ", EscapeSqlLiteral(btypeid));
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }
        #endregion

        #region 多店考勤
        //获取人员
        public override DataTable GetPersonList(string DBName)
        {
            // Grouping by Num, login id and name collapses repeated rows into one row per distinct
            // combination, ordered by login id.
            string strSql = " select Num,Kaoqinloginid Loginid,Kaoqinname LoginName from   belrator_userkaoqindata group by Kaoqinloginid ,Kaoqinname,num order by Kaoqinloginid asc";
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        //判断人员是否存在
        public override int IsHavePerson(string LoginID, string DBName)
        {
            string strSql = " select count(*) from belrator_userkaoqindata where Kaoqinloginid='" + EscapeSqlLiteral(LoginID) + "'";
            // Returns how many rows hold that login id, so a value above 1 is possible. Rows[0][0]
            // is the single count cell.
            return Convert.ToInt32(DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0].Rows[0][0]);

        }

        //保存人员
        public override int SavePersonData(string[] LoginID, string[] LoginName, string DBName)
        {
            // For each index, the row for that id is deleted and then inserted again, so saving an
            // existing id replaces its row instead of adding a duplicate. LoginName must have at
            // least as many items as LoginID. All statements go in one batch, each stamped with
            // the current local time as yyyy-MM-dd HH:mm:ss.
            StringBuilder strSql = new StringBuilder();
            for (int i = 0; i < LoginID.Length; i++)
            {
                strSql.Append(" delete from belrator_userkaoqindata where Kaoqinloginid='" + EscapeSqlLiteral(LoginID[i]) + "'");
                strSql.Append(" insert into belrator_userkaoqindata(Kaoqinloginid,Kaoqinname,xiwamaxtime)values('" + EscapeSqlLiteral(LoginID[i]) + "','" + EscapeSqlLiteral(LoginName[i]) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "');");
            }
            // The batch's affected-row result from ExcueNoQuery is returned as-is. An empty
            // LoginID array sends empty text.
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        //删除人员
        public override int DelPersonData(string LoginID, string DBName)
        {
            // Removes every row carrying that login id.
            string strSql = " delete from  belrator_userkaoqindata where Kaoqinloginid ='" + EscapeSqlLiteral(LoginID) + "' ";
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql);
        }

        //保存考勤设置
        public override bool SaveAttendanceData(string KaoqinWeeks, string KaoqinBeginTime, string KaoqinEndTime, string KaoqinLAteTime, string KaoqinLAteTime2, string KaoqinoverTime, string KaoqinoverTime2, string Kaoqincompanyaddress, string kaoqincompanylat, string Kaoqinrange, string ifPhoto, string DBName)
        {
            // belrator_userkaoqinset is used as a single settings row. A count of "0" inserts the
            // row; otherwise an UPDATE with no WHERE clause rewrites every existing row.
            bool bl = false;
            string strSql2 = " select count(*) from  belrator_userkaoqinset";
            if (DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql2).Tables[0].Rows[0][0].ToString() == "0")
            {
                string strSql = "  insert into belrator_userkaoqinset(KaoqinWeeks,KaoqinEndTime,KaoqinLAteTime,KaoqinLAteTime2,KaoqinoverTime,KaoqinoverTime2,Kaoqincompanyaddress,kaoqincompanylat,KaoqinBeginTime,xiwamaxtime,Kaoqinrange,ifPhoto)    values('" + EscapeSqlLiteral(KaoqinWeeks) + "','" + EscapeSqlLiteral(KaoqinEndTime) + "','" + EscapeSqlLiteral(KaoqinLAteTime) + "','" + EscapeSqlLiteral(KaoqinLAteTime2) + "','" + EscapeSqlLiteral(KaoqinoverTime) + "','" + EscapeSqlLiteral(KaoqinoverTime2) + "','" + EscapeSqlLiteral(Kaoqincompanyaddress) + "','" + EscapeSqlLiteral(kaoqincompanylat) + "','" + EscapeSqlLiteral(KaoqinBeginTime) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','" + EscapeSqlLiteral(Kaoqinrange) + "','" + EscapeSqlLiteral(ifPhoto) + "') ";
                // Success means at least one row was affected. xiwamaxtime is always set to the
                // current time.
                bl = DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0 ? true : false;
            }
            else
            {
                string strSql = "  update belrator_userkaoqinset set KaoqinWeeks='" + EscapeSqlLiteral(KaoqinWeeks) + "',KaoqinEndTime='" + EscapeSqlLiteral(KaoqinEndTime) + "',KaoqinLAteTime='" + EscapeSqlLiteral(KaoqinLAteTime) + "',KaoqinLAteTime2='" + EscapeSqlLiteral(KaoqinLAteTime2) + "',KaoqinoverTime='" + EscapeSqlLiteral(KaoqinoverTime) + "',KaoqinoverTime2='" + EscapeSqlLiteral(KaoqinoverTime2) + "',Kaoqincompanyaddress='" + EscapeSqlLiteral(Kaoqincompanyaddress) + "',kaoqincompanylat='" + EscapeSqlLiteral(kaoqincompanylat) + "',KaoqinBeginTime='" + EscapeSqlLiteral(KaoqinBeginTime) + "',xiwamaxtime='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',Kaoqinrange='" + EscapeSqlLiteral(Kaoqinrange) + "',ifPhoto='" + EscapeSqlLiteral(ifPhoto) + "'  ";
                bl = DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0 ? true : false;
            }
            return bl;
        }
        //更新经纬度
        public override bool UpdateLatitudeLongitude(string DBName, string lonLat)
        {
            // Follows the same one-row pattern as SaveAttendanceData but touches only
            // Kaoqincompanylat. The insert branch also stamps xiwamaxtime; the update branch
            // leaves it unchanged.
            string strSql = " select count(*) from  belrator_userkaoqinset";
            string updtesql = string.Empty;
            // The (int) cast unboxes the count(*) value returned by GetFirstCell.
            if ((int)DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(strSql) > 0)
            {
                updtesql = string.Format(@"update belrator_userkaoqinset set Kaoqincompanylat='{0}'", EscapeSqlLiteral(lonLat));
            }
            else
            {
                updtesql = string.Format(@"insert into belrator_userkaoqinset(Kaoqincompanylat,xiwamaxtime)values('{0}','{1}')",
                    EscapeSqlLiteral(lonLat), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(updtesql) > 0;
        }
        //获取考勤设置
        public override DataTable GetAttendanceSetting(string DBName)
        {
            // Returns every settings row; callers read the single row this table is kept to.
            string strSql = " select * from  belrator_userkaoqinset";
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }
        #endregion

        #region 创建墈商品促销单表
        /// <summary>
        /// Looks for a sysobjects entry named PromoBtype and creates the table only when the count
        /// is not "1". It returns true on both paths and ignores the ExecuteSql result. Nub is an
        /// identity column, giving the insertion order that the paging queries rely on.
        /// </summary>
        public bool CreatePromoBtype(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            string selectsql = @"Select Count(*) From sysobjects where name='PromoBtype'";
            if (DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(selectsql).ToString() == "1")
            {
                return true;
            }
            strSql = new StringBuilder();
            strSql.Append(@" CREATE TABLE PromoBtype(  ");
            strSql.Append(@" [Nub]  [int] IDENTITY (1, 1) NOT NULL ,   ");
            strSql.Append(@" [BillNumberID]  [varchar] (500) default '' ,  ");
            strSql.Append(@" [Bfullname]  [varchar] (500) default '' ,  ");
            strSql.Append(@" [usercode]  [varchar] (500) default '' ,  ");
            strSql.Append(@" [BtypeID]  [varchar] (100) default '' );  ");

            DBManager.SQLDBManger.getDbHelper(DBName).ExecuteSql(strSql.ToString());
            return true;
        }
        /// <summary>
        /// The LD dates filter on the calendar date of CreateDate, and the CX dates filter on
        /// StartDate. The optional ptypeId is tested against the joined Belrator_PromoPtype rows,
        /// so a rule appears if any of its products matches.
        /// </summary>
        public override DataTable GetPromoRule(string ptypeId, string strDateLD, string endDateLD, string strDateCX, string endDateCX, int pageSize, int page, ref int counts, string DBName)
        {
            string Condition = string.Empty;
            if (!string.IsNullOrEmpty(ptypeId))
            {
                Condition += string.Format(" and pp.PtypeID='{0}'", EscapeSqlLiteral(ptypeId));
            }

            if (!string.IsNullOrEmpty(strDateLD))
            {
                Condition += string.Format("  and CAST(data.CreateDate as date)>='{0}'", EscapeSqlLiteral(strDateLD));
            }

            if (!string.IsNullOrEmpty(endDateLD))
            {
                Condition += string.Format("  and CAST(data.CreateDate as date)<='{0}'", EscapeSqlLiteral(endDateLD));
            }

            if (!string.IsNullOrEmpty(strDateCX))
            {
                Condition += string.Format(" and data.StartDate>='{0}'", EscapeSqlLiteral(strDateCX));
            }

            if (!string.IsNullOrEmpty(endDateCX))
            {
                Condition += string.Format(" and data.StartDate<='{0}'", EscapeSqlLiteral(endDateCX));
            }

            // Only rules with PromoType '0' that are neither deleted nor stopped, and whose
            // creator is a non-deleted user, are listed. Because the user test sits in WHERE,
            // rules with no matching user are dropped. The joins to the link tables repeat rows;
            // GROUP BY folds them back to one row per rule. No numbers rows by BillCode
            // descending, and Nid reverses that order, so Nid 1 is the smallest BillCode. page is
            // a row offset: page 20 with pageSize 10 returns Nid 21 to 30.
            string sql = string.Format(@"select * from (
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
                                         ) n ) T where T.Nid between {1} and {2}", Condition, page + 1, page + pageSize);
            // This repeats the filters and grouping of the page query without the window, so
            // counts is the total number of rules that match.
            string sqlCount = string.Format(@" select count(*) from (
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
                                         ) T ", Condition);

            // The total is written to the ref parameter before the page is read.
            counts = (int)DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlCount);
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 导入阶段促销品
        /// </summary>
        /// <returns></returns>
        public override bool ImportPeriodPromotionData(string billCode, string staDate, string endDate1, string btypeids, string LoginId, string DBName)
        {
            return false;
        }

        public override bool DelPrmnotionData(string Id, string DBName)
        {
            // Marks the rule header deleted and stamps xiwamaxtime, then deletes its list rows and
            // its customer, product, employee and stock link rows, all in one batch. The work
            // tables PromoBtype, PromoStock and PromoPtype are not touched. Returns false when the
            // helper reports zero or fewer rows.
            string strSql = " update Belrator_PromoRule set deleted='1',xiwamaxtime='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'  where BillNumberID='" + EscapeSqlLiteral(Id) + "' ;";
            strSql += " delete from Belrator_PromoRule_list  where BillNumberID='" + EscapeSqlLiteral(Id) + "' ;";
            strSql += " delete from Belrator_Promobtype where BillNumberID='" + EscapeSqlLiteral(Id) + "' ;";
            strSql += " delete from Belrator_Promoptype where BillNumberID='" + EscapeSqlLiteral(Id) + "' ;";
            strSql += " delete from Belrator_Promoetype  where BillNumberID='" + EscapeSqlLiteral(Id) + "' ;";
            strSql += " delete from Belrator_PromoStock  where BillNumberID='" + EscapeSqlLiteral(Id) + "' ;";
            if (DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) <= 0)
            {
                return false;
            }
            return true;
        }

        public override DataTable GetMaxBIllcode(string type, string DBName)
        {
            // Returns a one-row table holding the largest BillCode starting with Cxd among
            // non-deleted rules of the type; the value is NULL when there are none. The maximum is
            // a string comparison, so Cxd9 ranks above Cxd10.
            string sql = " select max(BillCode) BillCode from Belrator_PromoRule where PromoType='" + EscapeSqlLiteral(type) + "' and BillCode like 'Cxd%' and deleted=0";
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 当添加客户不存在时
        /// </summary>
        /// <returns></returns>
        public bool GetNoClient(string btypeid, string billNid, string DBName)
        {
            // btypeid is a ';'-separated list of entries, and each entry's id is the text before
            // its first comma. An entry without a comma, including the empty entry after a
            // trailing ';', makes Substring throw. The catch then returns false.
            try
            {
                string[] ArrValuep = btypeid.Split(';');
                string sqlstrAll = "select *from( select *from btype  where";
                for (int i = 0; i < ArrValuep.Length; i++)
                {
                    string btyp = ArrValuep[i].Substring(0, ArrValuep[i].IndexOf(','));
                    // 00000 selects every leaf customer (soncount 0). Any other id selects leaf
                    // customers whose typeId starts with it. AND binds tighter than OR, so
                    // "A01,x;A02,y" becomes "typeId like 'A01%' and soncount ='0' or typeId like
                    // 'A02%' and soncount='0'".
                    if (btyp == "00000")
                    {
                        sqlstrAll += string.Format(i == 0 ? "  soncount ={0}" : "  or  soncount ={0}", 0);
                    }
                    else if (i == 0)
                    {
                        sqlstrAll += string.Format("  typeId like '{0}%'  and soncount ='0'", EscapeSqlLiteral(btyp));
                    }
                    else
                    {
                        sqlstrAll += string.Format("  or  typeId like '{0}%' and soncount='0'", EscapeSqlLiteral(btyp));
                    }
                }

                // Customers already linked to this bill are excluded, so calling again for the
                // same selection adds nothing new.
                sqlstrAll += ") T  where typeId not in ( select btypeid from  PromoBtype where BillNumberID='" + EscapeSqlLiteral(billNid) + "')";
                DataTable dtsqlList = DBManager.SQLDBManger.getDbHelper(DBName).Query(sqlstrAll).Tables[0];
                //无数据

                if (dtsqlList == null || dtsqlList.Rows.Count < 1)
                {
                    // Nothing left to add still counts as success.
                    return true;
                }
                string sqlstrofile = string.Empty;
                foreach (DataRow dritem in dtsqlList.Rows)
                {
                    // The insert lists no columns, so the four values fill BillNumberID,
                    // Bfullname, usercode and BtypeID in table order; the identity column Nub is
                    // skipped.
                    sqlstrofile += string.Format("insert into PromoBtype values('{0}','{1}','{2}','{3}');", EscapeSqlLiteral(billNid), EscapeSqlLiteral(dritem["FullName"]), EscapeSqlLiteral(dritem["UserCode"]), EscapeSqlLiteral(dritem["typeId"]));
                }
                // All inserts run as one batch. The method returns true when the helper reports
                // more than zero rows.
                return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlstrofile) > 0;

            }
            catch
            { return false; }
        }
        /// <summary>
        /// Ensures the table exists, merges any selection into it, then pages the rows. A failed
        /// merge returns null instead of a table. An empty btypeid skips the merge and only reads.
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

            // page is a count of rows to skip, not a page index. Rows whose Nub is among the first
            // page rows of the bill are excluded, and the next pagesize rows are returned. For
            // example, page 20 and pagesize 10 give the 21st to 30th rows.
            string sql = string.Format(@"select Top {0} nub,billnumberid,bfullname,usercode,btypeid 
	                                            from PromoBtype 
                                            where  billnumberid='{2}' AND Nub NOT IN 
	                                            (
	                                            select TOP {1} nub
			                                            from PromoBtype 
	                                            where  billnumberid='{2}'
	                                            )", pagesize, page, EscapeSqlLiteral(billNid));
            string sqlcount = string.Format("select count(*) from PromoBtype where  billnumberid='{0}'", EscapeSqlLiteral(billNid));
            // count holds the total rows for the bill, independent of paging.
            count = (int)DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlcount);
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 删除客户
        /// </summary>
        /// <param name="btypeid"></param>
        /// <returns></returns>
        public override bool DelPromoBtypeByID(string btypeid, string billnumberId, string DBName)
        {
            // Removes one customer's link from this bill's work table. Returns false when nothing
            // was deleted.
            string sql = string.Format("delete PromoBtype where BtypeID='{0}' and billNumberID='{1}' ", EscapeSqlLiteral(btypeid), EscapeSqlLiteral(billnumberId));
            if (DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) <= 0)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region 促销品带出仓库数据
        /// <summary>
        /// Same existence check and creation as CreatePromoBtype, for the PromoStock table, but run
        /// through ExcueNoQuery; it returns true on both paths.
        /// </summary>
        public bool CreatPromoStock(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            string selectsql = @"Select Count(*) From sysobjects where name='PromoStock'";
            if (DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(selectsql).ToString() == "1")
            {
                return true;
            }
            strSql = new StringBuilder();
            strSql.Append(@" CREATE TABLE PromoStock (  ");
            strSql.Append(@" [Nub]  [int] IDENTITY (1, 1) NOT NULL ,   ");
            strSql.Append(@" [BillNumberID]  [varchar] (500) default '' ,  ");
            strSql.Append(@" [fullname]  [varchar] (500) default '' ,  ");
            strSql.Append(@" [usercode]  [varchar] (500) default '' ,  ");
            strSql.Append(@" [typeID]  [varchar] (100) default '' );  ");

            DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
            return true;

        }

        /// <summary>
        /// 当添加仓库不存在时
        /// </summary>
        /// <returns></returns>
        public bool GetNotStock(string btypeid, string billNid, string DBName)
        {
            // Reads the ';'-separated "id,..." entries the same way GetNoClient does, but selects
            // leaf rows from stock. 00000 selects every leaf row, and an entry without a comma
            // ends in the catch, returning false.
            try
            {
                string[] ArrValuep = btypeid.Split(';');
                string sqlstrAll = "select *from( select *from stock  where";
                for (int i = 0; i < ArrValuep.Length; i++)
                {
                    string btyp = ArrValuep[i].Substring(0, ArrValuep[i].IndexOf(','));
                    if (btyp == "00000")
                    {
                        sqlstrAll += string.Format(i == 0 ? "  soncount ={0}" : "  or  soncount ={0}", 0);
                    }
                    else if (i == 0)
                    {
                        sqlstrAll += string.Format("  typeId like '{0}%' and soncount ='0'", EscapeSqlLiteral(btyp));
                    }
                    else
                    {
                        sqlstrAll += string.Format("  or  typeId like '{0}%' and soncount ='0'", EscapeSqlLiteral(btyp));
                    }
                }

                // Stock ids already linked to this bill are skipped.
                sqlstrAll += ") s where typeId NOT IN ( select typeId from PromoStock where BillNumberID='" + EscapeSqlLiteral(billNid) + "')";
                DataTable dtsqlList = DBManager.SQLDBManger.getDbHelper(DBName).Query(sqlstrAll).Tables[0];
                //无数据

                if (dtsqlList == null || dtsqlList.Rows.Count < 1)
                {
                    return true;
                }
                string sqlstrofile = string.Empty;
                foreach (DataRow dritem in dtsqlList.Rows)
                {
                    // Positional insert into BillNumberID, fullname, usercode and typeID, with Nub
                    // assigned by identity.
                    sqlstrofile += string.Format("insert into PromoStock values('{0}','{1}','{2}','{3}');", EscapeSqlLiteral(billNid), EscapeSqlLiteral(dritem["FullName"].ToString()), EscapeSqlLiteral(dritem["UserCode"]), EscapeSqlLiteral(dritem["typeId"]));
                }
                return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlstrofile) > 0;

            }
            catch
            { return false; }
        }
        /// <summary>
        /// Same flow as GetPromoBtype on PromoStock: ensure the table, merge any selection (null on
        /// failure), count, then skip page rows and return pagesize rows.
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

            string sql = string.Format(@"select Top {0}  nub,billnumberid,fullname,usercode,typeid 
	                                            from PromoStock 
                                            where billNumberID='{2}' AND Nub NOT IN 
                                            (
                                                select Top {1} nub
	                                                from PromoStock 
                                                where billNumberID='{2}'
                                            )", pagesize, page, EscapeSqlLiteral(billNid));
            string sqlcount = string.Format("select count(*) from  PromoStock where billNumberID='{0}'", EscapeSqlLiteral(billNid));
            count = (int)DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlcount);
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        public override bool DelPromoStockByID(string typeid, string billNumberID, string DBName)
        {
            // Returns true when at least one matching row was deleted.
            string sql = string.Format("delete PromoStock where typeID='{0}' and billNumberID='{1}'", EscapeSqlLiteral(typeid), EscapeSqlLiteral(billNumberID));
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }
        #endregion

        #region 创建促销品品项表
        /// <summary>
        /// Creates PromoPtype once, checked through sysobjects. The column order matters because
        /// GetPeriodPromotion inserts without a column list.
        /// </summary>
        public bool CreatePromoPtype(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            string selectsql = @"Select Count(*) From sysobjects where name='PromoPtype'";
            if (DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(selectsql).ToString() == "1")
            {
                return true;
            }
            strSql = new StringBuilder();
            strSql.Append(@" CREATE TABLE PromoPtype (  ");
            strSql.Append(@" [Nub]  [int] IDENTITY (1, 1) NOT NULL ,   ");
            strSql.Append(@" [BillNumberID]  [varchar] (500) default '' ,  ");
            strSql.Append(@" [price]  [varchar] (500) default '' ,  ");
            strSql.Append(@" [unitid]  [varchar] (500) default '' ,  ");
            strSql.Append(@" [unitname]  [varchar] (500) default '' ,  ");
            strSql.Append(@" [comment]  [varchar] (500) default '' ,  ");
            strSql.Append(@" [FullName]  [varchar] (500) default '' ,  ");
            strSql.Append(@" [UserCode]  [varchar] (500) default '' ,  ");
            strSql.Append(@" [ParId]  [varchar] (500) default '' ,  ");
            strSql.Append(@" [qty]  [varchar] (500) default '' ,  ");
            strSql.Append(@" [TypeId_]  [varchar] (100) default '' );  ");

            DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
            return true;
        }

        /// <summary>
        /// 阶段促销
        /// </summary>
        /// <returns></returns>
        public bool GetPeriodPromotion(string btypeid, string billNid, string DBName)
        {
            // Unlike the customer and stock helpers, an entry without a comma is used whole, so
            // "A01;A02" works. An empty entry, such as the one after a trailing ';', produces like
            // '%' and therefore matches every leaf product.
            try
            {

                string sqlstrAll = string.Empty;
                string[] ArrValuep = btypeid.Split(';');
                for (int i = 0; i < ArrValuep.Length; i++)
                {
                    string btyp = ArrValuep[i].IndexOf(',') > 0 ? ArrValuep[i].Substring(0, ArrValuep[i].IndexOf(',')) : ArrValuep[i];
                    if (btyp == "00000")
                    {
                        sqlstrAll += string.Format(i == 0 ? "  p.soncount ={0}" : "  or  p.soncount ={0}", 0);
                    }
                    else if (i == 0)
                    {
                        sqlstrAll += string.Format("  p.typeId like '{0}%' and p.soncount ='0'", EscapeSqlLiteral(btyp));
                    }
                    else
                    {
                        sqlstrAll += string.Format("  or  p.typeId like '{0}%' and p.soncount ='0'", EscapeSqlLiteral(btyp));
                    }
                }

                // Each product is joined only to its default unit, so unitid, unitname and price
                // (from recPrice) come from that unit. A product with no default unit still
                // appears, with NULLs. The alias funllname is read back under that exact name.
                // Products already on the bill are excluded.
                string StrCusstock = string.Format(@"select * from (
                                                select UnitID_ as unitid,recPrice as price,UnitName,p.Comment as comment,p.FullName as funllname,UserCode,ParId,P.typeId as typeid
                                                    from ptype p left join Belrator_PTypeUnits i on i.PTypeID_=p.typeId  and i.IsDefault='1'
                                                where {0}
                                         ) n where  typeid NOT IN (
                                                select typeid_ from PromoPtype where BillNumberID='{1}'
                                            )", sqlstrAll, EscapeSqlLiteral(billNid));
                DataTable dtsqlList = DBManager.SQLDBManger.getDbHelper(DBName).Query(StrCusstock).Tables[0];
                //无数据

                if (dtsqlList == null || dtsqlList.Rows.Count < 1)
                {
                    return true;
                }
                string sqlstrofile = string.Empty;
                foreach (DataRow dritem in dtsqlList.Rows)
                {
                    // Values fill BillNumberID, price, unitid, unitname, comment, FullName,
                    // UserCode, ParId, qty and TypeId_ in order. An empty or NULL price becomes
                    // "1", comment is a single space and qty starts at "1".
                    sqlstrofile += string.Format(@"insert into PromoPtype 
                                    values('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}');", EscapeSqlLiteral(billNid)
                                   , EscapeSqlLiteral(dritem["price"].ToString() == "" ? "1" : dritem["price"]), EscapeSqlLiteral(dritem["unitid"]), EscapeSqlLiteral(dritem["unitname"]), " ", EscapeSqlLiteral(dritem["funllname"]), EscapeSqlLiteral(dritem["UserCode"]), EscapeSqlLiteral(dritem["ParId"]), "1", EscapeSqlLiteral(dritem["typeid"]));
                }
                // Returns true when the insert batch reports more than zero rows; an exception
                // anywhere returns false.
                return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlstrofile) > 0;
            }
            catch { return false; }
        }

        /// <summary>
        /// Same flow as the other work-table getters: create PromoPtype if needed, merge products
        /// from the selection, then return the window after skipping page rows. Every column is
        /// returned.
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

            string sql = string.Format(@"select top {0} * 
	                                            from PromoPtype 
                                            where billNumberID='{2}' AND Nub NOT IN 
	                                            (
	                                            select top {1} Nub 
		                                            from PromoPtype 
	                                            where billNumberID='{2}'
	                                            )", pagesize, page, EscapeSqlLiteral(billNid));
            string sqlcount = string.Format("select count(*) from PromoPtype where billNumberID='{0}'", EscapeSqlLiteral(billNid));
            count = (int)DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlcount);
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 删除促销品品项
        /// </summary>
        /// <param name="typeid"></param>
        /// <returns></returns>
        public override bool DelPromoPtypeByID(string typeid, string billNumberID, string DBName)
        {
            // The format indexes are swapped in the text, so {1} is the bill and {0} is the
            // product id matched against TypeId_.
            string sql = string.Format("delete Promoptype where billNumberID='{1}' and  TypeId_='{0}'", EscapeSqlLiteral(typeid), EscapeSqlLiteral(billNumberID));
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }
        public override bool SetPrices(string price, string billNumberID, string DBName)
        {
            // Sets the same price on every product row of the bill. Returns true when at least one
            // row changed.
            string sql = string.Format("update PromoPtype set price='{0}' where billNumberID='{1}' ", EscapeSqlLiteral(price), EscapeSqlLiteral(billNumberID));
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }
        #endregion
    }
}
