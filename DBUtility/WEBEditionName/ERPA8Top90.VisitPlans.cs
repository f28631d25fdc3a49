/*
 * Reads and maintains visit plans in a SQL database: plan headers in Belrator_EmBaiCusPlan, their
 * customer rows in Belrator_EmBaiCusPlan_list linked by BillId, and the route customers and btype
 * records used to fill them. Dealer settings in Belrator_DealersSysdata are read and written here
 * as well. Every method builds SQL text, passes each quoted value through SafeSql, and runs it
 * through the helper that DBManager.SQLDBManger.getDbHelper returns for DBName. The sort column of
 * the plan rows is shared state across several methods. Some methods number it when it is blank,
 * deletions close the gap it leaves, and UpOrDown swaps it between neighbouring customers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;

namespace DBUtility.WEBEditionName
{
    public partial class ERPA8Top90 : BaseWEBEditionName
    {
        #region 获取所有拜访计划 即销售方案
        /// <summary>
        /// 获取所有拜访计划 即销售方案
        /// </summary>
        public override DataTable GetAllCallPlanningList(string DBName)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT * FROM BELRATOR_EMBAICUSPLAN");
            // Tables[0] is the first result set; the header rows come back unfiltered and with no
            // ORDER BY.
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(builder.ToString()).Tables[0];
        }
        #endregion

        #region 删除拜访计划 即销售方案
        /// <summary>
        /// 删除拜访计划 即销售方案
        /// </summary>
        public override int DelCallPlanning(string billid, string DBName)
        {
            StringBuilder builder = new StringBuilder();
            // Both deletes run as one batch with the same escaped billid, removing the header and
            // all of its customer rows together.
            builder.Append("DELETE FROM Belrator_EmBaiCusPlan WHERE BILLID = '" + SafeSql(billid) + "';");
            builder.Append("DELETE FROM Belrator_EmBaiCusPlan_list WHERE BILLID = '" + SafeSql(billid) + "';");
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(builder.ToString());
        }
        #endregion

        #region 获取拜访计划的拜访按户详情
        /// <summary>
        /// 获取拜访计划的拜访按户详情
        /// </summary>
        public override DataTable GetCallPlanningDetailList(int page ,int pagesize,ref int count,string loginid, string date,string DBName)
        {
            // The count uses the same joins and filters as the paged query below, so the pager's
            // total matches it: rows for one employee (ETYPEID equal to loginid) on one exact
            // BILLDATE, whose user is neither deleted nor stopped, with a non-blank customer name.
            string countsql = string.Format(@"SELECT COUNT(*) FROM BELRATOR_EMBAICUSPLAN BILLINDEX         
                                    LEFT JOIN BELRATOR_EMBAICUSPLAN_LIST LIST ON LIST.BILLID=BILLINDEX.BILLID    
                                    LEFT JOIN (SELECT LODE.BTYPEID,LODE.LODEID,USERCODE,FULLNAME,LODE.LOGINID FROM BELRATOR_BTYPECUSLODE LODE  
                                    LEFT JOIN BELRATOR_BTYPELODE ON LODE.LODEID=BELRATOR_BTYPELODE.NUM)D ON D.BTYPEID=LIST.CUSTOMERID  AND D.LOGINID=BILLINDEX.ETYPEID   AND LIST.LODEID=D.LODEID  
                                    LEFT JOIN BELRATOR_USER ON BELRATOR_USER.LOGINID=BILLINDEX.ETYPEID  LEFT JOIN BELRATOR_CUSTOMERUNIONTYPE CUSTYPE ON  
                                    CUSTYPE.BTYPEID=LIST.CUSTOMERID LEFT JOIN BELRATOR_CUSTOMERSETTYPE TYPEE ON TYPEE.TYPEID_=CUSTYPE.TYPEID    
                                    LEFT JOIN  BTYPE ON BTYPE.TYPEID=LIST.CUSTOMERID  LEFT JOIN AREATYPE ON  BTYPE.AREATYPEID=AREATYPE.TYPEID    
                                    WHERE  1=1 AND BILLINDEX.BILLDATE='{1}'  AND BILLINDEX.ETYPEID='{0}'   AND BELRATOR_USER.DELETED='0' 
                                    AND  BELRATOR_USER.ISSTOP='0'  AND LIST.CUSTOMERNAME!='' ", SafeSql(loginid), SafeSql(date));
            // count is written through the ref parameter before the page is fetched, from the
            // first cell of the count query.
            count=Convert.ToInt32(   DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(countsql));


            StringBuilder builder = new StringBuilder();
            // page is a row offset, not a page number: ROW_NUMBER over SORT numbers the grouped
            // rows, and the range page+1 to page+pagesize is inclusive, so page=20 and pagesize=10
            // return NID 21 to 30. The GROUP BY over every selected column collapses duplicate
            // rows produced by the joins.
            builder.Append(string.Format(@"SELECT *  FROM (SELECT ROW_NUMBER()OVER(ORDER BY SORT) NID,BILLINDEX.BILLID,BILLINDEX.ETYPEID,LOGINNAME,BILLINDEX.BILLDATE,
                                    LIST.CUSTOMERID,LIST.CUSTOMERNAME,D.FULLNAME FULLNAME
                                    ,BTYPE.TELANDADDRESS ADDRESS,AREATYPE.FULLNAME AREA,LIST.NUM,LIST.SORT ,BTYPE.TEL1 TEL     FROM BELRATOR_EMBAICUSPLAN BILLINDEX         
                                    LEFT JOIN BELRATOR_EMBAICUSPLAN_LIST LIST ON LIST.BILLID=BILLINDEX.BILLID    
                                    LEFT JOIN (SELECT LODE.BTYPEID,LODE.LODEID,USERCODE,FULLNAME,LODE.LOGINID FROM BELRATOR_BTYPECUSLODE LODE  
                                    LEFT JOIN BELRATOR_BTYPELODE ON LODE.LODEID=BELRATOR_BTYPELODE.NUM)D ON D.BTYPEID=LIST.CUSTOMERID  AND D.LOGINID=BILLINDEX.ETYPEID  AND LIST.LODEID=D.LODEID   
                                    LEFT JOIN BELRATOR_USER ON BELRATOR_USER.LOGINID=BILLINDEX.ETYPEID  LEFT JOIN BELRATOR_CUSTOMERUNIONTYPE CUSTYPE ON  
                                    CUSTYPE.BTYPEID=LIST.CUSTOMERID LEFT JOIN BELRATOR_CUSTOMERSETTYPE TYPEE ON TYPEE.TYPEID_=CUSTYPE.TYPEID    
                                    LEFT JOIN  BTYPE ON BTYPE.TYPEID=LIST.CUSTOMERID  LEFT JOIN AREATYPE ON  BTYPE.AREATYPEID=AREATYPE.TYPEID    
                                    WHERE  1=1 AND BILLINDEX.BILLDATE='{1}'  AND BILLINDEX.ETYPEID='{0}'   AND BELRATOR_USER.DELETED='0' 
                                    AND  BELRATOR_USER.ISSTOP='0'  AND LIST.CUSTOMERNAME!=''  
                                    GROUP BY BILLINDEX.BILLID,BILLINDEX.ETYPEID,LOGINNAME,BILLINDEX.BILLDATE,
                                    LIST.CUSTOMERID,LIST.CUSTOMERNAME,D.FULLNAME
                                   ,BTYPE.TEL1,AREATYPE.FULLNAME,LIST.NUM,LIST.SORT,BTYPE.TELANDADDRESS )T WHERE T.NID BETWEEN {2} AND {3} ", SafeSql(loginid), SafeSql(date), page + 1, page + pagesize));
          
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(builder.ToString()).Tables[0];
        }
        #endregion

        #region 获取新建销售方案详情
        /// <summary>
        /// 获取新建销售方案详情
        /// </summary>
        /// <param name="billid"></param>
        /// <param name="etypeid"></param>
        /// <param name="date"></param>
        public override DataTable GetNewCallPlanningList(string Billid, ref string etypeid, ref string date, string DBName)
        {
            StringBuilder builder = new StringBuilder();
            // Customer rows of the plan, in sort order, used to decide whether the sort column
            // still needs numbering.
            builder.Append(" select * from Belrator_EmBaiCusPlan_list where billid='" + SafeSql(Billid) + "' order by sort;");
            DataTable dt = DBManager.SQLDBManger.getDbHelper(DBName).Query(builder.ToString()).Tables[0];
            // Only the first row's sort is checked; if it is blank, every row of the plan gets a
            // new number.
            if (dt.Rows.Count > 0 && string.IsNullOrEmpty(dt.Rows[0]["sort"].ToString()))
            {
                // n starts at 1 and is raised before each use, so numbering starts at 2: three
                // rows receive 2, 3 and 4, each row matched by billid and num.
                int n = 1;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    n = n + 1;
                    builder.Append("update Belrator_EmBaiCusPlan_list set sort ='" + n + "' where billid='" + SafeSql(Billid) + "' and num='" + dt.Rows[i]["num"].ToString() + "' ;");
                }
            }
            // builder still holds the SELECT from above, so this batch re-runs it ahead of any
            // UPDATEs, and runs only that SELECT when no numbering was needed. It must finish
            // before the detail query at the end so that ordering by list.sort sees the new
            // numbers.
            DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(builder.ToString());


            StringBuilder builder_detail = new StringBuilder();
            // One row per customer of the plan with route name, address and area; the GROUP BY
            // removes duplicates from the joins, and the same user and non-blank-name filters as
            // the paged list apply.
            builder_detail.Append(string.Format(@"select  billindex.BillId,billindex.ETypeid,LoginName,billindex.BillDate,d.LODEID
                                            ,list.Customerid,list.CustomerName,d.fullname FULLNAME
                                           ,btype.TelAndAddress Address,AreaType.fullname area,list.num,list.sort     FROm Belrator_EmBaiCusPlan billindex         
                                           left join Belrator_EmBaiCusPlan_list list on list.BillId=billindex.BillId    
                                           left join (select lode.Btypeid,lode.Lodeid,FullName,lode.loginid from Belrator_BtypeCusLode lode  
                                           left join Belrator_Btypelode on lode.Lodeid=Belrator_BtypeLode.num)d on d.Btypeid=list.Customerid  and d.loginid=billindex.ETypeid   AND list.Lodeid=d.Lodeid   
                                           left join Belrator_User on Belrator_User.LoginID=billindex.ETypeid  left JOIN Belrator_CustomerUnionType custype on  
                                           custype.BTypeid=list.Customerid left join Belrator_CustomerSetType typee on typee.TypeId_=custype.TypeID    
                                           left join  btype on btype.typeid=list.Customerid  left join AreaType on  btype.AreaTypeID=AreaType.typeId    
                                           where  1=1 and billindex.Billid='{0}'   and Belrator_User.Deleted='0' 
                                           and  Belrator_User.IsStop='0'  and list.CustomerName!=''   group by billindex.BillId,billindex.ETypeid,LoginName,billindex.BillDate,d.LODEID
                                            ,list.Customerid,list.CustomerName,d.fullname 
                                           ,btype.TelAndAddress ,AreaType.fullname ,list.num,list.sort order by list.sort", SafeSql(Billid)));
          
            StringBuilder builder_sel = new StringBuilder();
            builder_sel.Append(string.Format(@"select * from    Belrator_EmBaiCusPlan where Billid='{0}' ", SafeSql(Billid)));
            DataTable dt_sel = DBManager.SQLDBManger.getDbHelper(DBName).Query(builder_sel.ToString()).Tables[0];
            // etypeid and date are only overwritten when the header exists; otherwise the caller's
            // values are left as passed in.
            if (dt_sel.Rows.Count > 0)
            {
                etypeid = dt_sel.Rows[0]["etypeid"].ToString();
                date = dt_sel.Rows[0]["billdate"].ToString();
            }
         
            // The detail query runs last, after any sort numbering has been written.
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(builder_detail.ToString()).Tables[0];
        }
        #endregion

        #region 新建销售方案删除客户
        /// <summary>
        /// 新建销售方案删除客户
        /// </summary>
        public override int DelCallPlanningCustomer(string billid, string customerid, string num, string DBName)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(" delete  from Belrator_EmBaiCusPlan_list  where BillId='" + SafeSql(billid) + "'  and Customerid='" + SafeSql(customerid) + "'and num='" + SafeSql(num) + "' ");
            // The deleted row's sort is read before the DELETE below runs, because afterwards the
            // row is gone; both use the same billid, customerid and num key.
            string delsort = Convert.ToString(DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(" select sort from Belrator_EmBaiCusPlan_list  where BillId='" + SafeSql(billid) + "'  and Customerid='" + SafeSql(customerid) + "'and num='" + SafeSql(num) + "' "));
            int n = DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(builder.ToString());
            // Renumbering only happens when a row was actually removed. With sorts 1,2,3,4 and row
            // 2 deleted, rows 3 and 4 become 2 and 3, closing the gap.
            if (n > 0)
            {
                StringBuilder builder_EmBaiCusPlan_list = new StringBuilder();
                // UPDATE and SELECT go in one batch; the UPDATE yields no result set, so Tables[0]
                // holds the plan's remaining rows.
                builder_EmBaiCusPlan_list.Append("update Belrator_EmBaiCusPlan_list set sort=sort-1 where  billid='" + SafeSql(billid) + "' and sort>'" + SafeSql(delsort) + "'; ");
                builder_EmBaiCusPlan_list.Append(" select * from Belrator_EmBaiCusPlan_list  where BillId='" + SafeSql(billid) + "'");
                DataTable dt = DBManager.SQLDBManger.getDbHelper(DBName).Query(builder_EmBaiCusPlan_list.ToString()).Tables[0];
                // When no customer rows remain, the header is deleted as well and n becomes the
                // count from that delete.
                if (dt.Rows.Count <= 0)
                {
                    StringBuilder detaillist = new StringBuilder();
                    detaillist.Append(" delete  from Belrator_EmBaiCusPlan  where BillId='" + SafeSql(billid) + "'");
                    n = DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(detaillist.ToString());
                }
            }
            // Returns 0 when nothing matched the key, in which case no renumbering was attempted.
            return n;
        }
        #endregion

        #region 销售方案 升序 降序
        /// <summary>
        /// 销售方案 升序 降序
        /// </summary>
        public override int UpOrDown(string billid, int sort, string customerid, string newcustomerid, string operation, string DBName)
        {
            StringBuilder builder = new StringBuilder();
            // Swaps sort between customerid and its neighbour newcustomerid. For "up" with sort=3,
            // customerid gets 2 and the neighbour gets 3; for "down" customerid gets 4 and the
            // neighbour 3. The neighbour's current sort is not read, so the caller must pass the
            // adjacent customer. Rows are matched by customer and plan, not num, so every row of
            // that customer in the plan changes. Any other operation leaves the batch empty.
            if (operation == "up")
            {
                builder.Append(string.Format(@"update Belrator_EmBaiCusPlan_list set sort = {1} where Customerid='{0}' and BillId='{2}';", SafeSql(customerid), sort - 1, SafeSql(billid)));
                builder.Append(string.Format(@"update Belrator_EmBaiCusPlan_list set sort = {1} where Customerid='{0}' and BillId='{2}' ;", SafeSql(newcustomerid), sort, SafeSql(billid)));
            }
            else if (operation == "down")
            {
                builder.Append(string.Format(@"update Belrator_EmBaiCusPlan_list set sort = {1} where Customerid='{0}' and BillId='{2}' ;", SafeSql(customerid), sort + 1, SafeSql(billid)));
                builder.Append(string.Format(@"update Belrator_EmBaiCusPlan_list set sort = {1} where Customerid='{0}' and BillId='{2}' ;", SafeSql(newcustomerid), sort, SafeSql(billid)));
            }
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(builder.ToString());
        }
        #endregion

        #region 根据线路获取客户
        /// <summary>
        /// 根据线路获取客户
        /// </summary>
        public override DataTable GetCusByLode(string strWhere, string DBName)
        {
            StringBuilder builder_lode = new StringBuilder();
            // strWhere must be a complete SQL condition; it is spliced in as given here, into each
            // UPDATE and into the joined query below, so it has to be valid in all three.
            builder_lode.Append(" select * from Belrator_BtypeCusLode  where " + strWhere + " order by sort");
            DataTable dt_lode = DBManager.SQLDBManger.getDbHelper(DBName).Query(builder_lode.ToString()).Tables[0];
            if (dt_lode.Rows.Count > 0)
            {
                StringBuilder builder_update = new StringBuilder();
                // As in GetNewCallPlanningList only the first row decides, but numbering here
                // starts at 1: three route rows get 1, 2 and 3, matched by num together with
                // strWhere.
                if (string.IsNullOrEmpty(dt_lode.Rows[0]["sort"].ToString()))
                {
                    int n = 0;
                    for (int i = 0; i < dt_lode.Rows.Count; i++)
                    {
                        n = n + 1;
                        builder_update.Append(" update Belrator_BtypeCusLode  set sort='" + n + "' where num='" + dt_lode.Rows[i]["num"].ToString() + "' and " + strWhere + " ; ");
                    }
                    DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(builder_update.ToString());
                }
            }
            StringBuilder builder = new StringBuilder();
            // btype.deleted='0' sits in the join condition, so a deleted customer leaves null
            // btype columns, and fullname != '' then drops that row because a comparison with null
            // is not true.
            builder.Append(@"select  lode.sort,lode.lodeid,lode.num,btype.typeid  TypeID_,btype.fullname FullName,btype.TelAndAddress Address,AreaType.name area,btype.LinkMan1 Person,
                                     btype.LinkTel1,btype.Tel1  Tel from Belrator_BtypeCusLode lode left join btype on btype.typeid = lode.Btypeid  and btype.deleted = '0'
                                     left join AreaType on  btype.AreaTypeID = AreaType.typeId   where  btype.fullname != '' and " + strWhere + "  order by lode.sort");
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(builder.ToString()).Tables[0];
        }
        #endregion

        #region 保存线路
        /// <summary>
        /// 保存线路
        /// </summary>
        public override int SaveCustomerLine(string sql, string DBName)
        {
            // Runs the caller-built SQL unchanged and returns the helper's result.
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
        }
        #endregion

        #region 验证选择的开始，结束时段是否所存在方案
        /// <summary>
        /// 验证选择的开始，结束时段是否所存在方案
        /// </summary>
        /// <param name="etypeid"></param>
        /// <param name="date"></param>
        public override DataTable IfExistDate(string etypeid, string date, string DBName)
        {
            StringBuilder builder = new StringBuilder();
            // Returns at most one BillId; an empty table means the employee has no plan whose
            // BillDate equals date. EndDate is not compared.
            builder.Append(" select top 1 BillId from Belrator_EmBaiCusPlan where  ETypeid='" + SafeSql(etypeid) + "' and BillDate='" + SafeSql(date) + "'   ");
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(builder.ToString()).Tables[0];
        }
        #endregion

        #region 通过billid获取计划
        /// <summary>
        /// 通过billid获取计划
        /// </summary>
        /// <param name="billid"></param>
        public override DataTable GetEmBaiCusPlanById(string billid, ref int sort, string DBName)
        {
            StringBuilder builder_count = new StringBuilder();
            builder_count.Append(" select * from Belrator_EmBaiCusPlan_list where billid='" + SafeSql(billid) + "' and deleted =0  ");
            DataTable dtt = DBManager.SQLDBManger.getDbHelper(DBName).Query(builder_count.ToString()).Tables[0];
            // sort receives the number of non-deleted customer rows, which a caller can use as the
            // current highest position.
            sort = dtt.Rows.Count;

            StringBuilder builder = new StringBuilder();
            builder.Append(" select * from Belrator_EmBaiCusPlan where billid='" + SafeSql(billid) + "' and deleted =0  ");
            // dtt is reused for the header rows; the table is empty when the header is deleted or
            // missing, even if sort is above zero.
            dtt = DBManager.SQLDBManger.getDbHelper(DBName).Query(builder.ToString()).Tables[0];
            return dtt;
        }
        #endregion

        #region 通过loginid获取线路下客户
        /// <summary>
        /// 通过loginid获取线路下客户
        /// </summary>
        public override DataTable GetCustomersdByloginid(string lode, string billid, string DBName)
        {
            StringBuilder builder = new StringBuilder();
            // Customers on route lode that are not already in plan billid; btype.deleted=0 in the
            // WHERE also drops route entries without a btype row.
            builder.Append("select lode.Btypeid TypeID_,FullName FullName,UserCode UserCode,TelAndAddress address from Belrator_BtypeCusLode lode LEFT JOIN btype on btype.typeId=lode.Btypeid where btype.deleted=0 and  lodeid='" + SafeSql(lode) + "' and  lode.Btypeid not in (select Customerid from Belrator_EmBaiCusPlan_list where BillId='" + SafeSql(billid) + "') ");
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(builder.ToString()).Tables[0];
        }
        #endregion

        #region 生成GUI
        /// <summary>
        /// 生成GUI
        /// </summary>
        public override string GenerateId()
        {
            long i = 1;
            // Multiplies (byte + 1) over the 16 GUID bytes, each factor 1 to 256; in the default
            // unchecked context the long product wraps around.
            foreach (byte b in Guid.NewGuid().ToByteArray())
                i *= ((int)b + 1);
            // The current tick count is subtracted and the result is printed in hex; a negative
            // value prints as its 16-digit two's complement form. Nothing checks the id against
            // the database.
            return string.Format("{0:x}", i - DateTime.Now.Ticks);
        }
        #endregion

        #region 获取线路下的客户
        /// <summary>
        /// 获取线路下的客户
        /// </summary>
        public override DataTable GetLodeCusList(string lode,string DBName)
        {
            StringBuilder builder = new StringBuilder();
            // Same route lookup as GetCustomersdByloginid without excluding a plan's customers,
            // and the address column is taken from btype.area.
            builder.Append(" select lode.Btypeid TypeID_,FullName FullName,UserCode UserCode,btype.area address from Belrator_BtypeCusLode lode LEFT JOIN btype on btype.typeId=lode.Btypeid where btype.deleted=0 and  lodeid='" + SafeSql(lode) + "' ");
           
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(builder.ToString()).Tables[0];
        }
        #endregion

        #region 获取简易的销售方案
        /// <summary>
        /// 获取简易的销售方案
        /// </summary>
        public override DataTable GetSimpleCallPlanningList(string begindate, string enddate, string etypeid, string customerid, string DBName)
        {
            // Each optional filter is appended only when its argument is non-empty, and all of
            // them are joined with AND after 1=1.
            string endtext = string.Empty;
            if (!string.IsNullOrEmpty(customerid))
            {
                endtext = " and  b.customerid ='" + SafeSql(customerid) + "' ";
            }
            if (!string.IsNullOrEmpty(etypeid))
            {
                endtext += " and a.etypeid = '" + SafeSql(etypeid) + "' ";
            }
            if (!string.IsNullOrEmpty(begindate))
            {
                // begindate is compared with BillDate and enddate with EndDate, so with both given
                // only plans lying wholly inside the range are returned.
                endtext += " and BillDate >= '" + SafeSql(begindate) + "' ";
            }
            if (!string.IsNullOrEmpty(enddate))
            {
                endtext += " and EndDate <= '" + SafeSql(enddate) + "' ";
            }
            // CUSCOUNT counts only rows whose customer is not deleted and whose plan row is not
            // stopped; a plan with none gets NULL rather than 0 from the left join. DISTINCT
            // collapses the one-row-per-customer repetition from the join with B, and newest
            // XIWAMAXTIME comes first.
            string sql = @"SELECT DISTINCT A.BILLID, A.ETYPENAME,A.ETYPEID, A.BILLDATE, A.ENDDATE,A.DAYS,A.LOGINID,T.CUSCOUNT,A.XIWAMAXTIME FROM BELRATOR_EMBAICUSPLAN A 
                                        LEFT JOIN BELRATOR_EMBAICUSPLAN_LIST B ON A.BILLID=B.BILLID
                                        LEFT JOIN (SELECT A. BILLID,COUNT(B.BILLID) AS CUSCOUNT  FROM BELRATOR_EMBAICUSPLAN A 
                                        LEFT JOIN BELRATOR_EMBAICUSPLAN_LIST B ON A.BILLID=B.BILLID
                                        LEFT JOIN BTYPE C ON C.TYPEID=B.CUSTOMERID   WHERE C.DELETED='0' AND B.ISSTOP='0' GROUP BY A.BILLID) T ON T.BILLID=A.BILLID 
                                        WHERE  1=1 " + endtext + " ORDER BY  A.XIWAMAXTIME DESC";
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }
        #endregion

        #region 获取计划列表
        /// <summary>
        /// 获取计划列表
        /// </summary>
        public override DataTable GetSimpleCallPlannings(string DBName)
        {
            StringBuilder builder = new StringBuilder();
            // Unfiltered; cusCount counts every customer row, and COUNT(b.billid) gives 0 for a
            // plan without rows. There is no ORDER BY.
            builder.Append(@"select distinct a.billid, a.etypename, a.BillDate, a.enddate,a.days,a.ETypeid,a.loginid,t.cusCount,a.xiwamaxtime from Belrator_EmBaiCusPlan a 
                                        left join Belrator_EmBaiCusPlan_list b on a.billid = b.billid
                                        left join(select a.billid, count(b.billid) as cusCount  from Belrator_EmBaiCusPlan a
                                        left join Belrator_EmBaiCusPlan_list b on a.billid = b.billid group by a.billid) t on t.billid = a.billid ");
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(builder.ToString()).Tables[0];
        }
        #endregion

        #region 删除简易的销售方案
        /// <summary>
        /// 删除简易的销售方案
        /// </summary>
        public override int DelSimpleCallPlanning(string billid, string DBName)
        {
            StringBuilder builder = new StringBuilder();
            // Removes the header and all customer rows of one plan in a single batch.
            builder.Append("delete from Belrator_EmBaiCusPlan where billid='" + SafeSql(billid) + "' ; delete from Belrator_EmBaiCusPlan_list where billid='" + SafeSql(billid) + "'");
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(builder.ToString());
        }
        #endregion

        #region 获取简销售方案的详情
        /// <summary>
        /// 获取简销售方案的详情
        /// </summary>
        public override DataTable GetSimpleCallPlanningDetailList(string billid, string DBName)
        {
            StringBuilder builder = new StringBuilder();
            // The nested join attaches AreaType to btype first and then joins that to the plan
            // rows ON a.customerid=b.typeid. Filters on b.deleted and p.billid in the WHERE drop
            // rows whose customer has no btype row; stopped and deleted plan rows are also left
            // out.
            builder.Append(@"select  a.*,b.usercode usercode,AreaType.fullname area,p.billdate,p.enddate,p.etypeid from Belrator_EmBaiCusPlan_list  a 
                                left join Belrator_EmBaiCusPlan p on p.billid=a.billid left join btype b 
                                left join AreaType on  b.AreaTypeID=AreaType.typeId on a.customerid=b.typeid where a.isstop='0' and b.deleted=0 and p.billid='" + SafeSql(billid) + "' and a.deleted=0 order by a.sort");
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(builder.ToString()).Tables[0];
        }
        #endregion

        #region 获取简易销售方案详情
        /// <summary>
        /// 获取简易销售方案详情
        /// billid 计划ID
        /// </summary>
        public override DataTable GetNewSimpleCallPlanningList(string billid, string DBName)
        {
            StringBuilder builder = new StringBuilder();
            // Same joins and filters as GetSimpleCallPlanningDetailList, returning fewer columns
            // renamed for the simple plan page.
            builder.Append(@"select a.Customerid btypeid,a.CustomerName bfullname,a.Address address,b.usercode usercode,AreaType.fullname Area,p.billdate,p.enddate,p.etypeid from Belrator_EmBaiCusPlan_list  a 
                                left join Belrator_EmBaiCusPlan p on p.billid=a.billid left join btype b left join AreaType on  b.AreaTypeID=AreaType.typeId
                                on a.customerid = b.typeid where a.isstop='0' and b.deleted=0 and  p.billid = '" + SafeSql(billid) + "' and a.deleted = 0 order by a.sort");
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(builder.ToString()).Tables[0];
        }
        #endregion

        #region 删除简易销售方案的客户根据计划ID
        /// <summary>
        /// 删除简易销售方案的客户根据计划ID
        /// </summary>
        public override int DelNewSimpleCallPlanning(string billid, string customerid, string num, string DBName)
        {
            StringBuilder builder = new StringBuilder();
            // Same delete, renumber and empty-plan cleanup as DelCallPlanningCustomer.
            builder.Append(" delete  from Belrator_EmBaiCusPlan_list  where BillId='" + SafeSql(billid) + "'  and Customerid='" + SafeSql(customerid) + "'and num='" + SafeSql(num) + "' ");
            string delsort = Convert.ToString(DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(" select sort from Belrator_EmBaiCusPlan_list  where BillId='" + SafeSql(billid) + "'  and Customerid='" + SafeSql(customerid) + "'and num='" + SafeSql(num) + "' "));
            int n = DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(builder.ToString());
            if (n > 0)
            {
                StringBuilder builder_EmBaiCusPlan_list = new StringBuilder();
                builder_EmBaiCusPlan_list.Append("update Belrator_EmBaiCusPlan_list set sort=sort-1 where  billid='" + SafeSql(billid) + "' and sort>'" + SafeSql(delsort) + "'; ");
                builder_EmBaiCusPlan_list.Append(" select * from Belrator_EmBaiCusPlan_list  where BillId='" + SafeSql(billid) + "'");
                DataTable dt = DBManager.SQLDBManger.getDbHelper(DBName).Query(builder_EmBaiCusPlan_list.ToString()).Tables[0];
                if (dt.Rows.Count <= 0)
                {
                    StringBuilder detaillist = new StringBuilder();
                    detaillist.Append(" delete  from Belrator_EmBaiCusPlan  where BillId='" + SafeSql(billid) + "'");
                    // Unlike DelCallPlanningCustomer, this result is ignored, so the method always
                    // returns the count of deleted customer rows.
                    DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(detaillist.ToString());
                }

            }
            return n;
        }
        #endregion

        #region 获取使用范围
        /// <summary>
        /// 获取使用范围
        /// </summary>
        public override DataTable GetLodeCusListByLodeid(string where, string billid, string DBName)
        {
            StringBuilder builder = new StringBuilder();
            // where is placed right after the join and followed by "and", so it must begin with
            // the WHERE keyword. Customers already in plan billid are excluded, and rows follow
            // route order.
            builder.Append(" select lode.Btypeid TypeID_,FullName FullName,UserCode UserCode,TelAndAddress address from Belrator_BtypeCusLode lode LEFT JOIN btype on btype.typeId=lode.Btypeid  " + where + "  and  btype.deleted=0 and lode.Btypeid  not in (select customerid from Belrator_EmBaiCusPlan_list where billid ='" + SafeSql(billid) + "') order by lode.sort");
           
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(builder.ToString()).Tables[0];
        }
        #endregion

        #region 获取简易销售方案的客户可选择的范围
        /// <summary>
        /// 获取简易销售方案的客户可选择的范围
        /// </summary>
        public override DataTable GetSelectCustomersToSimple(string customerid, string billid, string DBName)
        {
            // customerid holds ';'-separated entries, each "code,flag". When customerid is empty,
            // like starts as " 1=1 or", which after the final trim matches every customer.
            string[] customerarray = new string[0];
            string like = string.Empty;
            if (!string.IsNullOrEmpty(customerid))
            {
                customerarray = customerid.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            }
            else
            {
                like = " 1=1 or";
            }
            StringBuilder builder = new StringBuilder();
            for (int i = 0 ; i < customerarray.Length ; i++)
            {
                // Each entry must contain a comma, since arry[1] is read unconditionally.
                string[] arry = customerarray[i].Split(',');
                // Flag "0" gives a prefix match on code; code "00000" gives '0000%'; any other
                // entry matches code followed by 0. Example: "001,0;002,1" builds c.typeid like
                // '001%' or c.typeid like '0020%'.
                if (arry[1] == "0")
                {
                    like += " c.typeid like '" + SafeSql(arry[0]) + "%' or";
                }
                else if (arry[0] == "00000")
                {
                    like += " c.typeid like '0000%' or";
                }
                else
                {
                    like += " c.typeid like '" + SafeSql(arry[0]) + "0%' or";
                }
            }
            // Every term ends in " or", so cutting the last two characters leaves a valid
            // condition. If customerid holds only ';' characters, like stays empty and Remove
            // throws ArgumentOutOfRangeException.
            like = like.Remove(like.Length - 2, 2);
            // Only leaf customers (sonnum=0) that are not deleted and not already in plan billid
            // are returned.
            builder.Append(@" select c.typeid  btypeid,c.fullname bfullname,c.usercode usercode,c.telandaddress address,c.Area  from btype c left join AreaType on  c.AreaTypeID=AreaType.typeId left join  Belrator_CustomerUnionType ct on ct.BTypeid=c.typeid left join   Belrator_CustomerSetType typee on typee.TypeId_=ct.TypeID left join Belrator_Latitude la on la.Btypeid=c.typeid   where c.deleted=0 and  c.sonnum=0 and (" + like + ")  and c.typeid  not in (select customerid from Belrator_EmBaiCusPlan_list where billid='" + SafeSql(billid) + "')");
          
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(builder.ToString()).Tables[0];
        }
        #endregion

        #region 保存时根据保存时填写的天数来取消未保存的计划
        /// <summary>
        /// 保存时根据保存时填写的天数来取消未保存的计划
        /// </summary>
        public override int DelNoSaveSimpleCallPlanning(string count, string issave, string DBName)
        {
            int top;
            // A non-numeric count leaves top at 0, and TOP 0 selects nothing, so nothing is
            // deleted.
            int.TryParse(count, out top);
            StringBuilder builder = new StringBuilder();
            // "no" deletes the N header rows with the highest NUM; any other issave first skips
            // the single highest NUM. With NUM 10 to 15 and count 3, "no" deletes 13, 14 and 15,
            // while the other branch deletes 12, 13 and 14 and keeps 15. Only the header table is
            // touched.
            if (issave == "no")
            {
                builder.Append("DELETE FROM Belrator_EmBaiCusPlan WHERE NUM IN (SELECT TOP " + top + " NUM FROM  Belrator_EmBaiCusPlan  ORDER BY NUM DESC )");
            }
            else
            {
                builder.Append("DELETE FROM Belrator_EmBaiCusPlan WHERE NUM IN (SELECT TOP " + top + " NUM FROM  Belrator_EmBaiCusPlan where num not in(select  max(NUM) FROM  Belrator_EmBaiCusPlan) ORDER BY NUM DESC)");
            }
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(builder.ToString());
        }
        #endregion

        #region 简易销售方案选择客户
        /// <summary>
        /// 简易销售方案选择客户
        /// </summary>
        public override DataTable GetSimpleCustomeres(string customerid, string DBName)
        {
            string[] customerarray = new string[0];
            string like = string.Empty;
            // Same customerid format, prefix rules and empty-input behaviour as
            // GetSelectCustomersToSimple, without excluding a plan's existing customers.
            if (!string.IsNullOrEmpty(customerid))
            {
                customerarray = customerid.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            }
            else
            {
                like = " 1=1 or";
            }
            StringBuilder builder = new StringBuilder();
            for (int i = 0 ; i < customerarray.Length ; i++)
            {
                string[] arry = customerarray[i].Split(',');
                if (arry[1] == "0")
                {
                    like += " c.typeid like '" + SafeSql(arry[0]) + "%' or";
                }
                else if (arry[0] == "00000")
                {
                    like += " c.typeid like '0000%' or";
                }
                else
                {
                    like += " c.typeid like '" + SafeSql(arry[0]) + "0%' or";
                }
            }
            // Drops the trailing "or"; with no terms at all, Remove has nothing to cut and throws.
            like = like.Remove(like.Length - 2, 2);
            builder.Append(@" select c.usercode  usercode,c.typeid btypeid,c.fullname bfullname,c.telandaddress address,c.Area  from btype c left join AreaType on  c.AreaTypeID=AreaType.typeId left join  Belrator_CustomerUnionType ct on ct.BTypeid=c.typeid left join   Belrator_CustomerSetType typee on typee.TypeId_=ct.TypeID left join Belrator_Latitude la on la.Btypeid=c.typeid   where c.deleted=0 and c.sonnum=0 and (" + like + ")");

            return DBManager.SQLDBManger.getDbHelper(DBName).Query(builder.ToString()).Tables[0];
        }
        #endregion

        #region 获取经销商配置
        /// <summary>
        /// 获取经销商配置
        /// </summary>
        public override DataTable GetDealersSysdata(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // One UNION ALL row per matching TypeName. DefaultPriceWay values lose their first two
            // characters and Defaultpriceset values their first six, keeping up to 20 after that,
            // so SUBSTRING('abcdefgh',3,20) yields 'cdefgh'. Empty values are returned unchanged,
            // and NULL falls to the ELSE branch and stays NULL.
            strSql.Append(@"
                    select TypeName,FullName,TypeValues,Comment,Feld1,Feld2,Feld3  from Belrator_DealersSysdata
                    where TypeName in ( 'DefaultStock','UserPower','UsePriceTrack','IfNewDataUpdate')
                    union all SELECT TypeName,FullName,CASE WHEN TypeValues!='' THEN SUBSTRING(TypeValues,3,20) ELSE TypeValues END AS TypeValues,Comment,Feld1,Feld2,Feld3  FROM dbo.Belrator_DealersSysdata WHERE TypeName='DefaultPriceWay'
                    union all SELECT TypeName,FullName,CASE WHEN TypeValues!='' THEN SUBSTRING(TypeValues,7,20) ELSE TypeValues END AS TypeValues,Comment,Feld1,Feld2,Feld3 FROM dbo.Belrator_DealersSysdata WHERE TypeName='Defaultpriceset'
                    union all SELECT TypeName,FullName,TypeValues,Comment,Feld1,Feld2,Feld3 FROM dbo.Belrator_DealersSysdata WHERE TypeName='StockStandards'
                    union all SELECT TypeName,FullName,TypeValues,Comment,Feld1,Feld2,Feld3 FROM dbo.Belrator_DealersSysdata WHERE TypeName='IsDefaultPrice'
                    UNION ALL select TypeName,FullName,TypeValues,Comment,Feld1,Feld2,Feld3  from  Belrator_DealersSysdata
                    where TypeName in ( 'UploadMainImage','UploadMainLog')");
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        #endregion

        #region 保存用户配置
        /// <summary>
        /// 保存用户配置
        /// </summary>
        public override bool SaveUserConfiguration(string DefaultStock, string UsePriceTrack, string IfNewDataUpdate, string DefaultPriceWay, string Defaultpriceset, string UserPower, string StockStandards, string IsDefaultPrice, string DBName)
        {
            // Only non-empty arguments produce an UPDATE, so a setting cannot be cleared to empty
            // here. Each TypeName comes from GetVarName over a lambda referring to that parameter,
            // and all statements are concatenated into one batch.
            string sql = "";
            if (!string.IsNullOrEmpty(DefaultStock))
                sql += string.Format("update  Belrator_DealersSysdata set TypeValues='{0}' where TypeName='{1}'", SafeSql(DefaultStock), GetVarName(p => DefaultStock));
            if (!string.IsNullOrEmpty(UsePriceTrack))
              
                sql += string.Format("update  Belrator_DealersSysdata set TypeValues='{0}' where TypeName='{1}'", SafeSql(UsePriceTrack), GetVarName(p => UsePriceTrack));
            if (!string.IsNullOrEmpty(IfNewDataUpdate))
       
                sql += string.Format("update  Belrator_DealersSysdata set TypeValues='{0}' where TypeName='{1}'", SafeSql(IfNewDataUpdate), GetVarName(p => IfNewDataUpdate));
            if (!string.IsNullOrEmpty(DefaultPriceWay))
             
                sql += string.Format("update  Belrator_DealersSysdata set TypeValues='{0}' where TypeName='{1}'", SafeSql(DefaultPriceWay), GetVarName(p => DefaultPriceWay));
            if (!string.IsNullOrEmpty(Defaultpriceset))
               
                sql += string.Format("update  Belrator_DealersSysdata set TypeValues='{0}' where TypeName='{1}'", SafeSql(Defaultpriceset), GetVarName(p => Defaultpriceset));
            if (!string.IsNullOrEmpty(UserPower))
               
                sql += string.Format("update  Belrator_DealersSysdata set TypeValues='{0}' where TypeName='{1}'", SafeSql(UserPower), GetVarName(p => UserPower));
            if (!string.IsNullOrEmpty(StockStandards))
                
                sql += string.Format("update  Belrator_DealersSysdata set TypeValues='{0}' where TypeName='{1}'", SafeSql(StockStandards), GetVarName(p => StockStandards));
            if (!string.IsNullOrEmpty(IsDefaultPrice))
              
                sql += string.Format("update  Belrator_DealersSysdata set TypeValues='{0}' where TypeName='{1}'", SafeSql(IsDefaultPrice), GetVarName(p => IsDefaultPrice));
            // false when the batch reports no affected rows, which includes the case where every
            // argument was empty and sql is "".
            if (DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) <= 0)
                return false;
            return true;
        }
        #endregion

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SafeSql(string value)
        {
            // Doubles each single quote so a value fits inside a quoted SQL literal, e.g. it's
            // becomes it''s; null is returned as null.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
