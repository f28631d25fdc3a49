/*
 * Reads and writes database tables for per-customer product stock alarm limits, a customer stock
 * export measured against those limits, attendance staff and attendance settings, and periodic
 * promotions copied from the PromotePrice table. Each method builds a SQL string, passes its text
 * inputs through SafeSql, and runs it with SQLDBManger.getDbHelper(DBName). No state is kept in
 * memory; all state lives in the tables. Alarm settings are one header row per customer linked by
 * BillNumberID to one list row per product. GetCusPtypeAlarmSet creates and seeds those rows, and
 * the update, delete and check methods then act on them. A promotion import writes a rule header
 * first and then its product, customer, stock and employee child rows.
 */
using System;
using System.Data;
using System.Text;
using DBUtility.DBManager;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 启品通功能扩展
    /// </summary>
    public partial class QPTopV40 : BaseWEBEditionName
    {
        /// <summary>
        /// 获取客户产品预警设置
        /// </summary>
        public override DataTable GetCusPtypeAlarmSet(string btypeid, string ptypeid, string DBName)
        {
            // Later statements concatenate these reassigned values, so the SafeSql results must
            // replace the parameters here.
            btypeid = SafeSql(btypeid);
            ptypeid = SafeSql(ptypeid);
            // The lookup skips headers whose deleted flag is '1'. If more than one header matches,
            // only the first row's billnumberid is used below.
            string strsql = "select * from Belrator_CusPtypeAlarmSetting where btypeid='" + btypeid + "' and deleted!='1'";
            DataTable tb = SQLDBManger.getDbHelper(DBName).Query(strsql).Tables[0];
            string billNumberId = string.Empty;
            //如果没有设置就创建
            if (tb.Rows.Count > 0)
            {
                // An existing header is reused, so new list rows attach to the same BillNumberID
                // on every call.
                billNumberId = tb.Rows[0]["billnumberid"].ToString();
            }
            else
            {
                // With no header found, one is created with deleted and isstop set to '0', so
                // later inserts have a BillNumberID to attach to. This also happens when btypeid
                // is empty, which creates a header with an empty Btypeid.
                billNumberId = GenerateId();
                strsql = " insert into Belrator_CusPtypeAlarmSetting(BillNumberID,Btypeid,deleted,isstop) values('" + billNumberId + "','" + btypeid + "','0','0') ";
                SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql);
            }

            // Stays empty when btypeid is empty, so the final query then returns active list rows
            // for every customer's header.
            string btypeidWhere = "";
            //如果不为空，特定查询
            if (!string.IsNullOrEmpty(btypeid))
            {
                btypeidWhere = " and billindex.btypeid='" + btypeid + "'  ";
            }

            string wheresql = string.Empty;
            string sql = string.Empty;
            // With no class filter, nothing is seeded and the current rows are returned at once.
            if (string.IsNullOrEmpty(ptypeid))
            {
                // The ptype.deleted=0 condition sits in the WHERE clause, so it also drops list
                // rows whose product has no ptype row, despite the left join.
                sql = string.Format(@"select billindex.billnumberid,list.ptypeid typeId,ptype.UserCode,ptype.Standard,ptype.Type,ptype.FullName,list.unitid,list.unitname,list.max,list.min 
                                        from Belrator_CusPtypeAlarmSetting billindex,Belrator_CusPtypeAlarmSetting_list list left join ptype on ptype.typeId=list.ptypeid 
                                                                      where billindex.billnumberid=list.billnumberid and list.deleted='0' and list.isstop='0' and ptype.deleted=0  {0} order by list.ptypeid", btypeidWhere);
                return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
            }

            //产品分类筛选
            string[] strs = ptypeid.Split(';');
            // ptypeid holds semicolon-separated entries, and the text before each entry's first
            // comma is a class code. For example, "001,A;002,B" yields "p.typeId like '001%' and
            // p.soncount ='0' or p.typeId like '002%' and p.soncount ='0'". An entry without a
            // comma, including an empty one after a trailing semicolon, makes IndexOf return -1,
            // and Substring then throws.
            for (int i = 0; i < strs.Length; i++)
            {
                string str = strs[i].Substring(0, strs[i].IndexOf(','));
                // Code 00000 adds only the soncount=0 test, so it matches every leaf product
                // rather than one class prefix.
                if (str == "00000")     //如果是非产品,查询为产品的分类
                {
                    // Only the first clause omits the leading "or", so the clause list stays valid
                    // inside the parentheses. AND binds tighter than OR, so each like/soncount
                    // pair is grouped on its own.
                    wheresql += string.Format(i == 0 ? "  p.soncount ={0}" : "  or  p.soncount ={0}", 0);
                    continue;
                }
                if (i == 0)
                {
                    wheresql += string.Format("  p.typeId like '{0}%' and p.soncount ='0'", str);
                }
                else
                {
                    wheresql += string.Format("  or  p.typeId like '{0}%' and p.soncount ='0'", str);
                }
            }

            //先查看是否有新东西需要更新到本次编号中
            string updatesql = string.Format(@"select DISTINCT p.Comment as comment,p.FullName as funllname,UserCode,ParId,P.typeId as typeid
                                        from  ptype p left join Belrator_PTypeUnits i on i.PTypeID_=p.typeId 
                                        where ({0} )  and p.deleted=0 and  p.typeId  NOT IN (SELECT Ptypeid FROM Belrator_CusPtypeAlarmSetting a, Belrator_CusPtypeAlarmSetting_list b
                                                 WHERE a.BillNumberID=b.BillNumberID AND  Btypeid='{1}' )", wheresql, btypeid);
            // newtb lists the leaf products in the chosen classes that have no list row under any
            // header for this btypeid. A repeat call therefore inserts nothing twice. DISTINCT
            // collapses the extra rows that the units join adds for products with several units.
            DataTable newtb = SQLDBManger.getDbHelper(DBName).Query(updatesql).Tables[0];
            if (newtb.Rows.Count > 0)
            {
                string Insertsql = string.Empty;
                for (int i = 0; i < newtb.Rows.Count; i++)
                {
                    // Seeded rows get an empty unit, max and min. CheckCusPtypeAlarmSet reports
                    // them until all three are filled.
                    Insertsql += " insert into Belrator_CusPtypeAlarmSetting_list(BillNumberID,Ptypeid,unitid,unitname,Max,min,deleted,isstop) values('" + billNumberId + "','" + SafeSql(newtb.Rows[i]["typeid"].ToString()) + "','','','','','0','0') ";
                }
                // All the inserts are concatenated and sent in one ExcueNoQuery call.
                SQLDBManger.getDbHelper(DBName).ExcueNoQuery(Insertsql);
            }

            //查询
            sql = string.Format(@"select billindex.billnumberid,list.ptypeid typeId,ptype.UserCode,ptype.Standard,ptype.Type,ptype.FullName,list.unitid,list.unitname,list.max,list.min 
                                        from Belrator_CusPtypeAlarmSetting billindex,Belrator_CusPtypeAlarmSetting_list list left join ptype on ptype.typeId=list.ptypeid 
                                                                      where billindex.billnumberid=list.billnumberid and list.deleted='0' and list.isstop='0' and ptype.deleted=0  {0} order by list.ptypeid", btypeidWhere);
            // This query is the same as the no-filter one. The class filter only decides which
            // products get seeded, and the returned table covers every active list row for the
            // customer.
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 获取客户产品库存信息EXCEL导出
        /// </summary>
        public override DataTable GetExcelPtypeStock(string StartTime, string EndTime, string cusid, string empid, string DBName)
        {
            StringBuilder sbsql = new StringBuilder();
            string strsql = "";
            // Each non-empty argument appends one AND clause. With all four empty, every bill of
            // type 520 is returned.
            if (!string.IsNullOrEmpty(StartTime))
            {
                strsql = strsql + " and  bx.BillDate >='" + SafeSql(StartTime) + "' ";
            }
            if (!string.IsNullOrEmpty(EndTime))
            {
                strsql = strsql + " and  bx.BillDate  <='" + SafeSql(EndTime) + "' ";
            }
            if (!string.IsNullOrEmpty(cusid))
            {
                strsql = strsql + " and bx.BTypeID_='" + SafeSql(cusid) + "' ";
            }
            if (!string.IsNullOrEmpty(empid))
            {
                strsql = strsql + " and bx.ETypeID_='" + SafeSql(empid) + "' ";
            }
            // There are three levels. The inner query sums PDAQty per bill date, product, stock,
            // unit and comment, converted into the alarm limit's unit. The middle level (ff)
            // groups again and computes the distances to the limits. The outer wrapper NewT only
            // orders the result.
            sbsql.Append(" select * from (");
            // maxcha is maxlimit minus quantity, and MINcha is quantity minus minlimit. For
            // example, with maxlimit '50', minlimit '10' and quantity 30, maxcha is 20 and MINcha
            // is 20. An empty-string limit puts the quantity itself in that column. A NULL limit
            // (no alarm row) fails the ='' test, and ISNULL turns it into 0.00, so maxcha becomes
            // the negated quantity. newid() gives every row a fresh random id.
            sbsql.Append("      select ROW_NUMBER()over(order by qty)Nid, newid() id,sum(ff.concertqty) qty,ff.maxlimit,CASE WHEN ff.maxlimit='' THEN sum(ff.concertqty) ELSE  CAST(ISNULL(ff.maxlimit,'0.00') AS DECIMAL(10,2))-CAST(sum(CAST(ff.concertqty AS DECIMAL(10,2))) AS DECIMAL(10,2)) END AS  maxcha,CASE WHEN ff.minlimit='' THEN sum(ff.concertqty) ELSE  CAST(sum(CAST(ff.concertqty AS DECIMAL(10,2)))-CAST(ISNULL(ff.minlimit,'0.00') AS DECIMAL(10,2)) AS DECIMAL(10,2)) END AS  MINcha,");
            sbsql.Append(" ff.minlimit,ff.BillDate,ff.LoginID,ff.LoginName,ff.BTypeID_   , ");
            sbsql.Append(" ff.fullname bfullname,ff.PTypeID_,ff.usercode,ff.sUserCode,ff.sFullName,ff.pfullname,ff.KTypeID_, ");
            sbsql.Append(" unitname,ff.Comment  from (  select  limit.maxqty  as maxlimit,case WHEN ");
            // When the limit's unit is the default unit, a bill in the default unit is summed as
            // is, and any other bill unit is multiplied by its unitrate. Example: 3 × 12 = 36.
            // When the limit's unit is not the default, bills in the default unit are divided by
            // the limit's unitrate, with NULL treated as 1: 24 / 12 = 2.00. Bills in other units
            // are summed unchanged.
            sbsql.Append(" limit.IsDefault='1' THEN  case WHEN wu.IsDefault='1' then  sum(c.PDAQty ) ");
            sbsql.Append("                 else  sum(c.PDAQty*wu.unitrate) END   else   case WHEN wu.IsDefault='1' then  sum(CAST(c.PDAQty AS DECIMAL(10,2))/CAST(ISNULL(limit.unitrate,'1') AS DECIMAL(10,2))) ");
            sbsql.Append(" else  sum(c.PDAQty) END  end as  concertqty,  limit.minqty  as minlimit,    ");
            sbsql.Append("  bx.BillDate,bx.ETypeID_ LoginID,employee.fullname LoginName,bx.BTypeID_,btype. fullname, c.PTypeID_, ");
            sbsql.Append(" ptype.UserCode usercode,stock.UserCode sUserCode, stock.FullName sFullName,    ptype.FullName pfullname, ");
            // The output unit name is the limit's unit when one is set, and the bill line's
            // UintName otherwise.
            sbsql.Append("  c.KTypeID_,CASE WHEN isnull(limit.unitname,'')='' THEN C.UintName ELSE  limit.unitname END AS unitname,c.comment,sum(c.PDAQty) qty from belrator_cusstock bx left join(    ");
            sbsql.Append(" select billNumberID, PTypeID_,KTypeID_,UintName,PDAQty,comment from belrator_cusstock_List    )c  ");
            sbsql.Append(" on bx.billNumberID=c.BillNumberID  left join employee on employee.typeId=bx.ETypeID_ left join   ");
            sbsql.Append(" btype on bx.BTypeID_=btype.typeId left join ptype on c.PTypeID_=ptype.typeId    left join stock  ");
            // The limit subquery keeps only active alarm list rows with their unit's IsDefault and
            // UnitRate. It is matched on both the product and the bill's customer, so one
            // customer's limits never apply to another's bills.
            sbsql.Append("  on stock.typeId=bx.KTypeID_   left join (select list.billnumberid,billindex.btypeid, list.ptypeid, ");
            sbsql.Append(" list.unitid,list.unitname,u.IsDefault,u.UnitRate, list.max  maxqty,list.min minqty from  ");
            sbsql.Append(" Belrator_CusPtypeAlarmSetting billindex,Belrator_CusPtypeAlarmSetting_list list left join  ");
            sbsql.Append(" Belrator_PTypeUnits u on u.PTypeID_=list.ptypeid and u.UnitID_=list.unitid  where list.billnumberid =  ");
            sbsql.Append("  billindex.billnumberid and list.deleted='0' and list.isstop='0')limit on limit.ptypeid=c.PTypeID_  ");
            sbsql.Append(" and bx.BTypeID_=limit.btypeid left join Belrator_PTypeUnits wu on wu.ptypeid_=c.PTypeID_ and ");
            // The literal bill type 520 is always applied, and the optional date, customer and
            // employee clauses follow it.
            sbsql.Append("  wu.unitname=c.UintName  where bx.BillTypeID='520' " + strsql);
            sbsql.Append("    group by  bx.BillDate,c.PTypeID_    ,c.KTypeID_,limit.unitname, ");
            sbsql.Append("  stock.UserCode,ptype.UserCode,stock.FullName , c.UintName,  c.comment,ptype.FullName,bx.ETypeID_, ");
            sbsql.Append("  employee.FullName ,bx.BTypeID_,btype.fullname,limit.maxqty,limit.minqty,limit.UnitRate,wu.unitrate ,  ");
            // The ff grouping includes ff.qty, so inner rows that differ only in raw quantity stay
            // as separate output rows.
            sbsql.Append("  limit.IsDefault,limit.IsDefault,wu.IsDefault)ff group by ff.maxlimit,ff.minlimit,ff.BillDate, ");
            sbsql.Append("  ff.LoginID,ff.LoginName,ff.BTypeID_  ,ff.fullname,ff.PTypeID_,ff.usercode,ff.sUserCode,ff.sFullName, ");
            // Rows come back with the largest quantity first.
            sbsql.Append("  ff.pfullname,ff.KTypeID_,unitname,ff.Comment,ff.qty ) NewT  order by Newt.qty desc  ");
            return SQLDBManger.getDbHelper(DBName).Query(sbsql.ToString()).Tables[0];
        }

        /// <summary>
        /// 更新产品预警设置
        /// </summary>
        public override int UpdatePtypeAlarmSetValue(string btypeid, string fieldValue, string fieldValue2, string type, string billnumberid, string DBName)
        {
            btypeid = SafeSql(btypeid);
            fieldValue = SafeSql(fieldValue);
            fieldValue2 = SafeSql(fieldValue2);
            billnumberid = SafeSql(billnumberid);
            string strsql = "";
            // type "1" writes fieldValue and fieldValue2 as unit id and name, type "2" writes max,
            // and type "3" writes min; fieldValue2 is used only by type "1". The btypeid argument
            // is compared with the ptypeid column, so callers pass the product id in it.
            if (type == "1")
            {
                strsql = " update Belrator_CusPtypeAlarmSetting_list set unitid='" + fieldValue + "',unitname='" + fieldValue2 + "' where ptypeid='" + btypeid + "' and billnumberid='" + billnumberid + "'";
            }
            else if (type == "2")
            {
                strsql = " update Belrator_CusPtypeAlarmSetting_list set max='" + fieldValue + "' where ptypeid='" + btypeid + "' and billnumberid='" + billnumberid + "'";
            }
            else if (type == "3")
            {
                strsql = " update Belrator_CusPtypeAlarmSetting_list set min='" + fieldValue + "' where ptypeid='" + btypeid + "' and billnumberid='" + billnumberid + "'";
            }
            // Any other type value leaves strsql empty, and that empty string is what gets
            // executed.
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql);
        }

        /// <summary>
        /// 删除产品预警设置
        /// </summary>
        public override bool DelCusPtypeAlarmSet(string btypeid, string billnumberid, string DBName)
        {
            // Deletes the list row outright, using the same product-id-in-btypeid convention. The
            // row's absence lets the NOT IN check in GetCusPtypeAlarmSet reseed the product with
            // empty limits the next time its class is requested.
            string strsql = "delete from Belrator_CusPtypeAlarmSetting_list where billnumberid ='" + SafeSql(billnumberid) + "' and ptypeid='" + SafeSql(btypeid) + "'";
            // Returns false when no row matched, and also for any non-positive count.
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql) <= 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检查产品预警设置
        /// </summary>
        public override DataTable CheckCusPtypeAlarmSet(string btypeid, string DBName)
        {
            // Lists the customer's products with an empty max, min or unit id. Only rows active on
            // both the header and the list, with a non-deleted product, are counted. Freshly
            // seeded rows always appear here.
            string strsql = string.Format(@"SELECT a.Ptypeid typeid ,p.FullName FROM Belrator_CusPtypeAlarmSetting_list a,Belrator_CusPtypeAlarmSetting b ,ptype p 
                                        WHERE a.BillNumberID=b.BillNumberID  AND  a.Ptypeid=p.typeId AND b.Btypeid='{0}' and p.deleted=0 
                                         AND (Max='' OR min ='' OR unitid='') AND a.deleted=0 AND a.isstop=0 AND b.deleted=0 AND b.isstop=0 AND p.deleted=0 ", SafeSql(btypeid));
            return SQLDBManger.getDbHelper(DBName).Query(strsql).Tables[0];
        }

        /// <summary>
        /// 获取考勤人员列表
        /// </summary>
        public override DataTable GetPersonList(string DBName)
        {
            // Grouping yields one row per distinct id, name and num combination, ordered by
            // attendance login id.
            string strsql = " select Num,Kaoqinloginid Loginid,Kaoqinname LoginName from   belrator_userkaoqindata group by Kaoqinloginid ,Kaoqinname,num order by Kaoqinloginid asc";
            return SQLDBManger.getDbHelper(DBName).Query(strsql).Tables[0];
        }

        /// <summary>
        /// 唯一性检查考勤人员
        /// </summary>
        public override int IsHavePerson(string LoginID, string DBName)
        {
            string strsql = " select count(*) from belrator_userkaoqindata where Kaoqinloginid='" + SafeSql(LoginID) + "'";
            // Returns the raw row count for the id. SavePersonData deletes before it inserts, so
            // the count is normally 0 or 1.
            return Convert.ToInt32(SQLDBManger.getDbHelper(DBName).Query(strsql).Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// 保存人员数据
        /// </summary>
        public override int SavePersonData(string[] LoginID, string[] LoginName, string DBName)
        {
            StringBuilder strsql = new StringBuilder();
            // LoginName[i] is paired with LoginID[i], so a LoginName array shorter than LoginID
            // throws. Each id is deleted and then reinserted. An id given twice, as ("a","x") and
            // ("a","y"), therefore ends as one row named "y".
            for (int i = 0; i < LoginID.Length; i++)
            {
                strsql.Append(" delete from belrator_userkaoqindata where Kaoqinloginid='" + SafeSql(LoginID[i]) + "'");
                // xiwamaxtime is stamped with the current local time as yyyy-MM-dd HH:mm:ss.
                strsql.Append(" insert into belrator_userkaoqindata(Kaoqinloginid,Kaoqinname,xiwamaxtime)values('" + SafeSql(LoginID[i]) + "','" + SafeSql(LoginName[i]) + "','" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "');");
            }
            // The whole batch goes in one call. An empty LoginID array sends an empty string.
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql.ToString());
        }

        /// <summary>
        /// 删除考勤人员
        /// </summary>
        public override int DelPersonData(string LoginID, string DBName)
        {
            string strsql = " delete from  belrator_userkaoqindata where Kaoqinloginid ='" + SafeSql(LoginID) + "' ";
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql);
        }

        /// <summary>
        /// 保存考勤设置
        /// </summary>
        public override bool SaveAttendanceData(string KaoqinWeeks, string KaoqinBeginTime, string KaoqinEndTime, string KaoqinLAteTime, string KaoqinLAteTime2, string KaoqinoverTime, string KaoqinoverTime2, string Kaoqincompanyaddress, string kaoqincompanylat, string Kaoqinrange, string ifPhoto, string DBName)
        {
            KaoqinWeeks = SafeSql(KaoqinWeeks);
            KaoqinBeginTime = SafeSql(KaoqinBeginTime);
            KaoqinEndTime = SafeSql(KaoqinEndTime);
            KaoqinLAteTime = SafeSql(KaoqinLAteTime);
            KaoqinLAteTime2 = SafeSql(KaoqinLAteTime2);
            KaoqinoverTime = SafeSql(KaoqinoverTime);
            KaoqinoverTime2 = SafeSql(KaoqinoverTime2);
            Kaoqincompanyaddress = SafeSql(Kaoqincompanyaddress);
            kaoqincompanylat = SafeSql(kaoqincompanylat);
            Kaoqinrange = SafeSql(Kaoqinrange);
            ifPhoto = SafeSql(ifPhoto);
            bool isok = false;
            // The settings table is treated as a single row. A count of 0 leads to an insert;
            // otherwise the update has no WHERE clause and rewrites every existing row.
            string strsql = " select count(*) from  belrator_userkaoqinset";
            if (SQLDBManger.getDbHelper(DBName).Query(strsql).Tables[0].Rows[0][0].ToString() == "0")
            {
                string insertsql = "  insert into belrator_userkaoqinset(KaoqinWeeks,KaoqinEndTime,KaoqinLAteTime,KaoqinLAteTime2,KaoqinoverTime,KaoqinoverTime2,Kaoqincompanyaddress,kaoqincompanylat,KaoqinBeginTime,xiwamaxtime,Kaoqinrange,ifPhoto)    values('" + KaoqinWeeks + "','" + KaoqinEndTime + "','" + KaoqinLAteTime + "','" + KaoqinLAteTime2 + "','" + KaoqinoverTime + "','" + KaoqinoverTime2 + "','" + Kaoqincompanyaddress + "','" + kaoqincompanylat + "','" + KaoqinBeginTime + "','" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','" + Kaoqinrange + "','" + ifPhoto + "') ";
                // Reports success when at least one row was affected. The update branch at 265
                // follows the same rule.
                isok = (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(insertsql) > 0 ? true : false);
            }
            else
            {
                string editsql = "  update belrator_userkaoqinset set KaoqinWeeks='" + KaoqinWeeks + "',KaoqinEndTime='" + KaoqinEndTime + "',KaoqinLAteTime='" + KaoqinLAteTime + "',KaoqinLAteTime2='" + KaoqinLAteTime2 + "',KaoqinoverTime='" + KaoqinoverTime + "',KaoqinoverTime2='" + KaoqinoverTime2 + "',Kaoqincompanyaddress='" + Kaoqincompanyaddress + "',kaoqincompanylat='" + kaoqincompanylat + "',KaoqinBeginTime='" + KaoqinBeginTime + "',xiwamaxtime='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',Kaoqinrange='" + Kaoqinrange + "',ifPhoto='" + ifPhoto + "'  ";
                isok = (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(editsql) > 0 ? true : false);
            }
            return isok;
        }

        /// <summary>
        /// 更新考勤设置经纬度
        /// </summary>
        public override bool UpdateLatitudeLongitude(string DBName, string lonLat)
        {
            string strsql = " select count(*) from  belrator_userkaoqinset";

            string strResult = string.Empty;
            // Uses the same single-row pattern as SaveAttendanceData. When the table is empty, the
            // insert fills only the coordinate and the timestamp, and the other columns take their
            // table defaults.
            if ((int)SQLDBManger.getDbHelper(DBName).GetFirstCell(strsql) > 0)
            {
                strResult = string.Format("update belrator_userkaoqinset set Kaoqincompanylat='{0}'", SafeSql(lonLat));
            }
            else
            {
                strResult = string.Format("insert into belrator_userkaoqinset(Kaoqincompanylat,xiwamaxtime)values('{0}','{1}')", SafeSql(lonLat), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            // True when the update or insert affected at least one row.
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strResult) > 0;
        }

        /// <summary>
        /// 获取考勤设置
        /// </summary>
        public override DataTable GetAttendanceSetting(string DBName)
        {
            // Returns every row. Under the save methods' single-row pattern, that is at most one
            // once a row exists.
            string strsql = " select * from  belrator_userkaoqinset";
            return SQLDBManger.getDbHelper(DBName).Query(strsql).Tables[0];
        }

        /// <summary>
        /// 保存定期促销导管家婆数据
        /// </summary>
        public override bool ImportPeriodPromotionData(string billCode, string staDate, string endDate1, string btypeids, string LoginId, string DBName)
        {
            // Picks PromotePrice rows that are still running: EndDate compared with today's date
            // as yyyy-mm-dd text from convert style 20. Each row must also have a WriteDate
            // between staDate ({1}) and endDate1 ({0}) inclusive and a non-deleted product.
            // Products already in a non-deleted type-0 rule that starts on or after the row's
            // StartDate are skipped, so an import already done is not repeated.
            string sql = string.Format(@"SELECT PromoteId ,StartDate ,EndDate,
                                BtypeId ,KtypeId ,EtypeId ,
                                WriteDate ,PtypeId ,PromotePrice,t.FullName
                                FROM PromotePrice p LEFT JOIN ptype t ON p.PtypeId=t.typeId
                                WHERE   EndDate>=convert(varchar(10),getdate(),20) and WriteDate<='{0}' and WriteDate>='{1}' and t.deleted=0  
                                    AND  PtypeId NOT IN  (SELECT b.PtypeID FROM Belrator_PromoRule a, Belrator_Promoptype b WHERE a.BillNumberID=b.BillNumberID
                                    AND a.deleted=0 AND a.StartDate>=p.StartDate and PromoType=0 )", SafeSql(endDate1), SafeSql(staDate));
            DataTable tb = SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
            string promoRuleSql = string.Empty;                 //促销主表SQL
            string startDate = string.Empty;                    //开始时间
            string endDate = string.Empty;                      //结束时间
            string weekDays = string.Empty;                     //星期
            string billnumberid = string.Empty;                 //billnumberid
            string promoName = string.Empty;                    //促销名称

            // Returns false only when no source rows matched. Otherwise it returns true, even if
            // some inserts affected nothing.
            if (tb.Rows.Count > 0)
            {
                // Each source row becomes its own rule, with a fresh bill code from GetNewBillCode
                // (overwriting the billCode argument) and a new BillNumberID. The rule covers all
                // seven weekdays, 00:00:01 to 23:59:59, with PromoType 0, PromoDays 7 and
                // PromoPtypeQty 1. The name is a fixed prefix plus the product name plus WriteDate
                // as yyyyMMdd.
                for (int i = 0; i < tb.Rows.Count; i++)
                {
                    //获取新的billcode
                    billCode = GetNewBillCode(DBName);
                    //生成Guid
                    billnumberid = GenerateId();
                    //开始时间
                    startDate = Convert.ToDateTime(tb.Rows[i]["StartDate"].ToString()).ToString("yyyy-MM-dd");
                    //结束时间设定
                    endDate = Convert.ToDateTime(tb.Rows[i]["EndDate"].ToString()).ToString("yyyy-MM-dd");
                    //星期
                    weekDays = "周日,周一,周二,周三,周四,周五,周六";
                    //促销名称
                    promoName = "促销" + tb.Rows[i]["FullName"].ToString() + Convert.ToDateTime(tb.Rows[i]["WriteDate"].ToString()).ToString("yyyyMMdd");

                    //主表
                    promoRuleSql = string.Format(@"insert into Belrator_PromoRule(BillNumberID,BillCode,
                                        PromoName,PromoType,Loginid,CreateDate,StartDate,EndDate,PromoDays,
                                        PromoDayDetail,StartTime,EndTime,PromoPtypeQty,Commet,deleted,
                                        isstop,PConfig,BConfig,SConfig,EConfig,obligate2,obligate3,obligate4,obligate5,obligate6,xiwamaxtime)
                                        values( '{0}','{1}','{2}','0','{3}',
		                                '{4}','{5}','{6}','{7}','{8}',
		                                '{9}','{10}','{11}','{12}','0','0','1','1','1','1','','','','','','{13}'
		                                ); ",
                                       billnumberid, SafeSql(billCode.Split(',')[0]), SafeSql(promoName), SafeSql(LoginId), DateTime.Now.ToShortDateString().Replace("/", "-"), startDate, endDate, 7, weekDays, "00:00:01", "23:59:59", 1, "从管家婆数据导入", DateTime.Now);
                    
                    // An empty list row carrying only BillNumberID and a timestamp goes in the
                    // same batch as the header.
                    promoRuleSql = promoRuleSql + "insert into Belrator_PromoRule_list(BillNumberID,xiwamaxtime) values('" + billnumberid + "','" + DateTime.Now.ToString() + "') ;";

                    //插入
                    int reuslt = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(promoRuleSql);

                    //获取商品编码
                    string ptypeId = tb.Rows[i]["PtypeId"].ToString();
                    //获取折扣价
                    string price = tb.Rows[i]["PromotePrice"].ToString();
                    //获取客户编码
                    string btypeId = tb.Rows[i]["btypeID"].ToString();
                    //仓库编码
                    string ktypeId = tb.Rows[i]["ktypeid"].ToString();
                    //业务员
                    string etyepId = tb.Rows[i]["etypeid"].ToString();

                    // The child tables are filled only when the header batch reported affected
                    // rows. Each child insert is a separate call, so a later one failing leaves
                    // the rule without that child.
                    if (reuslt > 0)
                    {
                        //商品促销表插入
                        InsertPromotionPtype(billnumberid, ptypeId, price, DBName);
                        //客户促销表插入(客户分类为空则赋值全部,客户为编码00001则为全部)
                        InsertPromotionBtype(billnumberid, btypeId, DBName);
                        //仓库促销表插入
                        InsertPromotionStock(billnumberid, ktypeId, DBName);
                        //业务员促销表插入
                        InsertPromotionEtype(billnumberid, etyepId, DBName);

                    }
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// 获取最新的单据编号
        /// </summary>
        /// <returns></returns>
        private string GetNewBillCode(string DBName)
        {
            string strReult = string.Empty;
            DataTable tbl = new DataTable();
            // The first cell of the first row is read directly. An empty table makes Rows[0] throw
            // before the Rows.Count check below is reached.
            tbl = GetMaxBIllcode("0", DBName);
            // An empty maximum code becomes today's date as yyyy-MM-dd. Otherwise the first four
            // characters are dropped, matching the length of the "Cxd-" prefix added below.
            string strMaxBillCode = tbl.Rows[0][0].ToString() == "" ? DateTime.Now.ToString("yyyy-MM-dd") : tbl.Rows[0][0].ToString().Substring(4);
            string newBillCode = string.Empty;
            // A remaining value of "0" leaves newBillCode empty, so the result is just "Cxd-".
            if (strMaxBillCode != "0")
            {
                // In the dashed-date case, the first eight characters contain dashes and never
                // equal today's yyyyMMdd. int.Parse reads the two day digits, and the else branch
                // starts a new sequence.
                string strTmp = strMaxBillCode.Substring(0, 8);
                // The characters after the eight-digit date are the sequence. For example, today's
                // date followed by 00000041 becomes the same date followed by 00000042.
                int keyid = int.Parse((strMaxBillCode.Substring(8)));
                if (strTmp == DateTime.Now.ToString("yyyyMMdd"))
                {
                    keyid = keyid + 1;
                    newBillCode = strTmp + keyid.ToString("00000000");
                }
                else
                {
                    // A maximum code from an earlier day restarts the sequence at 00000001 under
                    // today's date.
                    newBillCode = DateTime.Now.ToString("yyyyMMdd") + "00000001";
                }
            }

            // The prefix is added only when the table has rows; otherwise an empty string is
            // returned.
            if (tbl.Rows.Count > 0)
            {
                //赋值
                strReult = "Cxd-" + newBillCode;
            }
            return strReult;
        }

        /// <summary>
        /// 定期促销导入商品
        /// </summary>
        public int InsertPromotionPtype(string billNumberID, string ptypeid, string price, string DBName)
        {
            billNumberID = SafeSql(billNumberID);
            ptypeid = SafeSql(ptypeid);
            price = SafeSql(price);
            // The query has no ORDER BY, so the first unit row is whatever the database returns
            // first. A product with no units is stored with an empty unit id and name.
            string operateStr = "SELECT UnitID_,UnitName FROM Belrator_PTypeUnits where PTypeID_='" + ptypeid + "'";
            DataTable tb = SQLDBManger.getDbHelper(DBName).Query(operateStr).Tables[0];
            string unitid = string.Empty;       //单位id
            string unitName = string.Empty;     //单位名
            if (tb.Rows.Count > 0)
            {
                unitid = SafeSql(tb.Rows[0]["UnitID_"].ToString());
                unitName = SafeSql(tb.Rows[0]["UnitName"].ToString());
            }


            // Quantity is always 1 and the comment is empty. The timestamp uses
            // DateTime.Now.ToString(), which is formatted by the current culture.
            operateStr = string.Format(@"insert into belrator_PromoPtype (BillNumberID,price,unitid,unitname,comment,ptypeId,
                                        qty,xiwamaxtime) values('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}')
                        ", billNumberID, price, unitid, unitName, "", ptypeid, 1, DateTime.Now.ToString());

            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(operateStr);
        }

        /// <summary>
        /// 定期促销导入客户
        /// </summary>
        public int InsertPromotionBtype(string billNumberID, string btypeid, string DBName)
        {
            string operateStr = string.Empty;
            //客户编码为空或者是全部，就保存全部
            if (string.IsNullOrEmpty(btypeid) || btypeid == "00001")
            {
                operateStr = string.Format(@"insert into Belrator_PromoBtype(BillNumberID,BtypeID,type,xiwamaxtime)
                                    select '{0}', typeid ,'{1}','{2}' FROM btype WHERE deleted=0 and  sonnum=0 and parid!='00002'", SafeSql(billNumberID), '0', DateTime.Now.ToString());
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(operateStr);
            }

            operateStr = string.Format(@"insert into Belrator_PromoBtype(BillNumberID,BtypeID,type,xiwamaxtime)
                                    values('{0}','{1}','{2}','{3}');", SafeSql(billNumberID), SafeSql(btypeid), '0', DateTime.Now.ToString());
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(operateStr);
        }

        /// <summary>
        /// 定期促销导入仓库
        /// </summary>
        public int InsertPromotionStock(string billNumberID, string ktypeid, string DBName)
        {
            string operateStr = string.Empty;
            //仓库编码为空或者是全部，就保存全部
            if (string.IsNullOrEmpty(ktypeid) || ktypeid == "00000")
            {
                operateStr = string.Format(@"insert into Belrator_PromoStock(BillNumberID,ktypeID,type,xiwamaxtime)
                                    select '{0}', typeid ,'{1}','{2}' FROM stock WHERE sonnum=0", SafeSql(billNumberID), '0', DateTime.Now.ToString());
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(operateStr);
            }

            operateStr = string.Format(@"insert into Belrator_PromoStock(BillNumberID,ktypeID,type,xiwamaxtime)
                                    values('{0}','{1}','{2}','{3}');", SafeSql(billNumberID), SafeSql(ktypeid), '0', DateTime.Now.ToString());
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(operateStr);
        }

        /// <summary>
        /// 定期促销导入员工
        /// </summary>
        public int InsertPromotionEtype(string billNumberID, string etypeid, string DBName)
        {
            string operateStr = string.Empty;
            //员工编码为空或者是全部，就保存全部
            if (string.IsNullOrEmpty(etypeid) || etypeid == "00000")
            {
                operateStr = string.Format(@"insert into Belrator_PromoEtype(BillNumberID,etypeid,type,xiwamaxtime)
                                    select '{0}', typeid ,'{1}','{2}' FROM employee WHERE sonnum=0", SafeSql(billNumberID), '0', DateTime.Now.ToString());
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(operateStr);
            }

            operateStr = string.Format(@"insert into Belrator_PromoEtype(BillNumberID,etypeid,type,xiwamaxtime)
                                    values('{0}','{1}','{2}','{3}');", SafeSql(billNumberID), SafeSql(etypeid), '0', DateTime.Now.ToString());
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(operateStr);
        }

        /// <summary>
        /// 创建促销客户表
        /// </summary>
        /// <returns></returns>
        public bool CreatePromoBtype(string DBName)
        {
            StringBuilder loSql = new StringBuilder();
            // If sysobjects already has exactly one object named PromoBtype, it returns true
            // without changes. This table name is not the Belrator_PromoBtype table that the
            // import writes to.
            string sql = @"Select Count(*) From sysobjects where name='PromoBtype'";
            if (SQLDBManger.getDbHelper(DBName).GetFirstCell(sql).ToString() == "1")
            {
                return true;
            }
            //创建表
            loSql = new StringBuilder();
            // Nub is an identity column starting at 1. The other four columns default to an empty
            // string.
            loSql.Append(" CREATE TABLE PromoBtype(  ");
            loSql.Append(" [Nub]  [int] IDENTITY (1, 1) NOT NULL ,   ");
            loSql.Append(" [BillNumberID]  [varchar] (500) default '' ,  ");
            loSql.Append(" [Bfullname]  [varchar] (500) default '' ,  ");
            loSql.Append(" [usercode]  [varchar] (500) default '' ,  ");
            loSql.Append(" [BtypeID]  [varchar] (100) default '' );  ");
            // The result of ExecuteSql is not checked, so the method returns true after the call.
            SQLDBManger.getDbHelper(DBName).ExecuteSql(loSql.ToString());
            return true;
        }

        /// <summary>
        /// 获取定期促销数据
        /// </summary>
        public override DataTable GetPromoRule(string ptypeId, string strDateLD, string endDateLD, string strDateCX, string endDateCX, int pageSize, int page, ref int counts, string DBName)
        {
            string sqlwhere = string.Empty;
            // The product filter acts through the pp join. CreateDate is compared as a date,
            // inclusive at both ends. StartDate is compared to the promotion range as stored.
            if (!string.IsNullOrEmpty(ptypeId))
            {
                sqlwhere += string.Format(" and pp.PtypeID='{0}'", SafeSql(ptypeId));
            }

            if (!string.IsNullOrEmpty(strDateLD))
            {
                sqlwhere += string.Format("  and CAST(data.CreateDate as date)>='{0}'", SafeSql(strDateLD));
            }
            if (!string.IsNullOrEmpty(endDateLD))
            {
                sqlwhere += string.Format("  and CAST(data.CreateDate as date)<='{0}'", SafeSql(endDateLD));
            }
            if (!string.IsNullOrEmpty(strDateCX))
            {
                sqlwhere += string.Format(" and data.StartDate>='{0}'", SafeSql(strDateCX));
            }
            if (!string.IsNullOrEmpty(endDateCX))
            {
                sqlwhere += string.Format(" and data.StartDate<='{0}'", SafeSql(endDateCX));
            }

            // Grouping by the rule's columns collapses the repeats the four child left joins would
            // cause. No numbers rows by billcode descending, and Nid reverses that, so Nid 1 is
            // the lowest billcode. page is a row offset: page 20 with pageSize 10 returns Nid 21
            // to 30. Belrator_User.Deleted='0' drops rules whose Loginid has no user row.
            string orderSql = string.Format(@"select * from (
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
                                         ) n ) T where T.Nid between {1} and {2}", sqlwhere, page + 1, (page + pageSize));

            // Counts the same grouped rows as the page query, before paging, so counts is the
            // total number of filtered rules.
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
                                         ) T ", sqlwhere);
            // counts is filled before the page is fetched. The first cell is cast directly to int.
            counts = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlCount);
            return SQLDBManger.getDbHelper(DBName).Query(orderSql).Tables[0];
        }
    }
}
