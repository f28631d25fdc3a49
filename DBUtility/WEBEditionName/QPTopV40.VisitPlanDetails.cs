/*
 * Provides the SQL data access for visit plans, route customer lists, dealer setting rows, and
 * product and stock lookups. Each method builds a T-SQL string, runs it through the helper that
 * SQLDBManger.getDbHelper returns for DBName, and hands back the first result table or an
 * affected-row count. A plan is one header row plus list rows that share its billid and are
 * ordered by a sort column. Several readers number that column when the first row has none, and
 * the deletes close the gap left by a removed row, then drop the header once its list is empty.
 * Setting rows are keyed by TypeName, and SaveUserConfiguration gets those keys from its own
 * parameter names through GetVarName.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using DBUtility.DBManager;
using System.Web;

using Newtonsoft.Json.Converters;
using System.Linq.Expressions;

namespace DBUtility.WEBEditionName
{
    public partial class QPTopV40 : BaseWEBEditionName
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted T-SQL literal, so O'Neil
        /// becomes O''Neil. Null passes through as null, which the concatenation and string.Format
        /// calls below render as empty text.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Reads a plan's customer list in three steps. First it numbers the sort column if needed,
        /// then it copies the header's etypeid and billdate into the ref parameters, and last it
        /// returns the joined list. The ref values are set before the final query runs.
        /// </summary>
        public override DataTable GetNewCallPlanningList(string Billid, ref string etypeid,ref string date, string DBName)
        {
            StringBuilder bulPlanning = new StringBuilder();
            bulPlanning.Append(" select * from Belrator_EmBaiCusPlan_list where billid='" + EscapeSqlValue(Billid) + "' order by sort;");
            string returnString = bulPlanning.ToString();

            DataTable plist = SQLDBManger.getDbHelper(DBName).Query(returnString).Tables[0];
             // Only the first row's sort is checked. If that row already has a value, later rows
             // with an empty sort are left as they are.
             if (plist.Rows.Count > 0 && string.IsNullOrEmpty(plist.Rows[0]["sort"].ToString()))
             {
                 // sort is incremented before it is used, so numbering starts at 2. Three rows get
                 // 2, 3 and 4.
                 int sort = 1;
                 for (int i = 0; i < plist.Rows.Count; i++)
                 {
                     sort++;
                     // Each update targets one list row by billid plus its num.
                     bulPlanning.Append("update Belrator_EmBaiCusPlan_list set sort ='" + sort + "' where billid='" + EscapeSqlValue(Billid) + "' and num='" + EscapeSqlValue(plist.Rows[i]["num"].ToString()) + "' ;");
                 }
             }
             // The batch still starts with the select from the start of the method, so it runs
             // even when no update was queued.
             SQLDBManger.getDbHelper(DBName).ExcueNoQuery(bulPlanning.ToString());



            StringBuilder strSql = new StringBuilder();
            // The WHERE clause compares list.Lodeid with d.Lodeid, so any list row without a
            // matching route link, whose link is matched on both customer and the plan's etypeid
            // as loginid, is dropped despite the left join. Rows are also dropped for deleted or
            // stopped users and for empty customer names. GROUP BY over every selected column
            // collapses the repeats that multiple customer-type links would produce.
            strSql.Append(string.Format(@"select  billindex.BillId,billindex.ETypeid,LoginName,billindex.BillDate,d.LODEID
                                           ,list.Customerid,list.CustomerName,d.fullname FULLNAME
                                           ,btype.TelAndAddress Address,AreaType.name area,list.num,list.sort     FROm Belrator_EmBaiCusPlan billindex         
                                           left join Belrator_EmBaiCusPlan_list list on list.BillId=billindex.BillId    
                                           left join (select lode.Btypeid,lode.Lodeid,FullName,lode.loginid from Belrator_BtypeCusLode lode  
                                           left join Belrator_Btypelode on lode.Lodeid=Belrator_BtypeLode.num)d on d.Btypeid=list.Customerid  and d.loginid=billindex.ETypeid    
                                           left join Belrator_User on Belrator_User.LoginID=billindex.ETypeid  left JOIN Belrator_CustomerUnionType custype on  
                                           custype.BTypeid=list.Customerid left join Belrator_CustomerSetType typee on typee.TypeId_=custype.TypeID    
                                           left join  btype on btype.typeid=list.Customerid  left join AreaType on  btype.AreaTypeID=AreaType.typeId    
                                           where  1=1 and billindex.Billid='{0}'   and Belrator_User.Deleted='0' AND list.Lodeid=d.Lodeid 
                                           and  Belrator_User.IsStop='0'  and list.CustomerName!=''  group by billindex.BillId,billindex.ETypeid,LoginName,billindex.BillDate,d.LODEID
                                            ,list.Customerid,list.CustomerName,d.fullname 
                                           ,btype.TelAndAddress ,AreaType.name ,list.num,list.sort order by list.sort", EscapeSqlValue(Billid)));

            StringBuilder strSql2 = new StringBuilder();
            strSql2.Append(string.Format(@"select * from    Belrator_EmBaiCusPlan where Billid='{0}' ", EscapeSqlValue(Billid)));
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(strSql2.ToString()).Tables[0];
            // When no header row exists, etypeid and date keep whatever values the caller passed
            // in.
            if (dt.Rows.Count > 0)
            {
                etypeid = dt.Rows[0]["etypeid"].ToString();
                date = dt.Rows[0]["billdate"].ToString();
            }


            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// Removes one customer row from a plan and shifts the later rows up one place. If that
        /// empties the list, it also deletes the header, and the returned count then comes from the
        /// header delete instead of the list delete.
        /// </summary>
        public override int DelCallPlanningCustomer(string billid, string customerid, string num, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@" delete  from Belrator_EmBaiCusPlan_list  where BillId='" + EscapeSqlValue(billid) + "'  and Customerid='" + EscapeSqlValue(customerid) + "'and num='" + EscapeSqlValue(num) + "' ");
            // The removed row's sort must be read here, before the delete on the next line runs,
            // because afterwards the row is gone.
            string delSort = Convert.ToString(SQLDBManger.getDbHelper(DBName).GetFirstCell("select sort from Belrator_EmBaiCusPlan_list where BillId='" + EscapeSqlValue(billid) + "' and Customerid='" + EscapeSqlValue(customerid) + "' and num='" + EscapeSqlValue(num) + "'"));
            int result= SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
            if (result > 0)
            {
                StringBuilder strSql2 = new StringBuilder();
                // The update returns no result set, so Tables[0] from this batch is the select
                // that follows it. Example: with sorts 1, 2 and 3, deleting sort 2 moves the row
                // at 3 to 2.
                strSql2.Append("update Belrator_EmBaiCusPlan_list set sort=sort-1 where  billid='" + EscapeSqlValue(billid) + "' and sort>'" + EscapeSqlValue(delSort) + "'; ");
                strSql2.Append(" select * from Belrator_EmBaiCusPlan_list  where BillId='" + EscapeSqlValue(billid) + "'");
                DataTable dt = SQLDBManger.getDbHelper(DBName).Query(strSql2.ToString()).Tables[0];
                // No rows left means the last customer was just removed, so the header is deleted
                // as well.
                if (dt.Rows.Count <= 0)
                {
                    StringBuilder strSql3 = new StringBuilder();
                    strSql3.Append(@" delete  from Belrator_EmBaiCusPlan  where BillId='" + EscapeSqlValue(billid) + "'");
                    result = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql3.ToString());
                }
            }
            return result;
        }
        /// <summary>
        /// Swaps a customer with its neighbour. For "up", customerid takes sort-1 and newcustomerid
        /// takes sort. For "down", customerid takes sort+1 and newcustomerid takes sort. Example:
        /// moving the customer at sort 3 up gives it 2 and puts the neighbour at 3. Any other
        /// operation leaves the batch empty.
        /// </summary>
        public override int UpOrDown(string billid, int sort,string customerid, string newcustomerid, string operation, string DBName)
        {
            
            StringBuilder strSql = new StringBuilder();
            if (operation == "up")
            {
                // Rows are matched by customer and bill only, so every row for that customer in
                // the bill gets the new sort.
                strSql.Append(string.Format(@"update Belrator_EmBaiCusPlan_list set sort = {1} where Customerid='{0}' and BillId='{2}';", EscapeSqlValue(customerid), sort - 1, EscapeSqlValue(billid)));
                strSql.Append(string.Format(@"update Belrator_EmBaiCusPlan_list set sort = {1} where Customerid='{0}' and BillId='{2}' ;", EscapeSqlValue(newcustomerid), sort, EscapeSqlValue(billid)));
              
            }
            else if (operation == "down")
            {
                strSql.Append(string.Format(@"update Belrator_EmBaiCusPlan_list set sort = {1} where Customerid='{0}' and BillId='{2}' ;", EscapeSqlValue(customerid), sort+1,EscapeSqlValue(billid)));
                strSql.Append(string.Format(@"update Belrator_EmBaiCusPlan_list set sort = {1} where Customerid='{0}' and BillId='{2}' ;", EscapeSqlValue(newcustomerid), sort, EscapeSqlValue(billid)));
              
            }

            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        /// <summary>
        /// The same strWhere text is spliced unquoted into three statements: the first select, each
        /// update, and the joined select where the route table is aliased lode. It therefore has to
        /// be a valid condition in every one of those contexts.
        /// </summary>
        public override DataTable GetCusByLode(string strWhere, string DBName)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append(" select * from Belrator_BtypeCusLode  where " + strWhere + " order by sort");
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
            if (dt.Rows.Count > 0)
            {
                StringBuilder strSql1 = new StringBuilder();
                // Only the first row is checked. Numbering here starts at 1, unlike the plan-list
                // numbering in GetNewCallPlanningList.
                if (string.IsNullOrEmpty(dt.Rows[0]["sort"].ToString()))
                {
                    int sort = 0;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        sort++;
                        // Each row is keyed by its num together with the caller's condition.
                        strSql1.Append(" update Belrator_BtypeCusLode  set sort='" + sort + "' where num='" + EscapeSqlValue(dt.Rows[i]["num"].ToString()) + "' and " + strWhere + " ; ");
                    }
                    SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql1.ToString());
                }

            }

            StringBuilder strSql2 = new StringBuilder();
            // The btype join carries deleted='0' in its ON clause. The WHERE test btype.fullname
            // != '' then drops rows with no matching live btype, because a NULL fullname never
            // compares true.
            strSql2.Append(@"select  lode.sort,lode.lodeid,lode.num,btype.typeid  TypeID_,btype.fullname FullName,btype.TelAndAddress Address,AreaType.name area,btype.LinkMan1 Person,
                                     btype.LinkTel1,btype.Tel1  Tel from Belrator_BtypeCusLode lode left join btype on btype.typeid = lode.Btypeid  and btype.deleted = '0'
                                     left join AreaType on  btype.AreaTypeID = AreaType.typeId   where  btype.fullname != '' and " + strWhere + "  order by lode.sort");
            return SQLDBManger.getDbHelper(DBName).Query(strSql2.ToString()).Tables[0];
        }
        /// <summary>
        /// Runs the caller's SQL exactly as given and returns the helper's affected-row count.
        /// </summary>
        public override int SaveCustomerLine(string sql, string DBName)
        {
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
        }
        /// <summary>
        /// Returns at most one BillId for the given employee and date. An empty table means that
        /// employee has no plan on that date.
        /// </summary>
        public override DataTable IfExistDate(string etypeid, string date, string DBName)
        {
            StringBuilder sbCallPlanning = new StringBuilder();
            sbCallPlanning.Append(" select top 1 BillId from Belrator_EmBaiCusPlan where  ETypeid='" + EscapeSqlValue(etypeid) + "' and BillDate='" + EscapeSqlValue(date) + "'   ");
            return SQLDBManger.getDbHelper(DBName).Query(sbCallPlanning.ToString()).Tables[0];
        }
        /// <summary>
        /// Sets sort to the number of non-deleted list rows in the bill. The table is then
        /// reassigned, so the method returns the non-deleted header rows, not the list.
        /// </summary>
        public override DataTable GetEmBaiCusPlanById(string billid, ref int sort, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@" select * from Belrator_EmBaiCusPlan_list where billid='" + EscapeSqlValue(billid) + "' and deleted =0  ");
            DataTable dtCus = SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
            sort = dtCus.Rows.Count;
            StringBuilder strSql1 = new StringBuilder();
            strSql1.Append(@" select * from Belrator_EmBaiCusPlan where billid='" + EscapeSqlValue(billid) + "' and deleted =0  ");
            dtCus = SQLDBManger.getDbHelper(DBName).Query(strSql1.ToString()).Tables[0];
            return dtCus;
        }
        public override DataTable GetCustomersdByloginid(string lode, string billid, string DBName)
        {
            StringBuilder strSql = new System.Text.StringBuilder();
            // Lists the route's customers that are not yet on the given bill, so the caller can
            // offer only customers that can still be added.
            strSql.Append(@"select lode.Btypeid TypeID_,FullName FullName,UserCode UserCode,TelAndAddress address from Belrator_BtypeCusLode lode LEFT JOIN btype on btype.typeId=lode.Btypeid where lodeid='" + EscapeSqlValue(lode) + "' and  lode.Btypeid not in (select Customerid from Belrator_EmBaiCusPlan_list where BillId='"+EscapeSqlValue(billid)+"') ");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// Multiplies (byte + 1) over the 16 bytes of a new GUID in a long, subtracts the current
        /// tick count, and formats the result as lowercase hex. Without checked arithmetic, the
        /// product overflows and wraps silently. A negative result prints as its 16-digit
        /// two's-complement hex.
        /// </summary>
        public override string GenerateId()
        {
            long i = 1;
            foreach (byte b in Guid.NewGuid().ToByteArray())
            {
                i = i * (b + 1);
            }
            return string.Format("{0:x}", i - DateTime.Now.Ticks);
        }
        public override DataTable GetLodeCusList(string lode, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns every customer linked to the route, with no exclusion by bill. The address
            // comes from btype.area rather than TelAndAddress.
            strSql.Append(@" select lode.Btypeid TypeID_,FullName FullName,UserCode UserCode,btype.area address from Belrator_BtypeCusLode lode LEFT JOIN btype on btype.typeId=lode.Btypeid where lodeid='" + EscapeSqlValue(lode) + "' ");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// Each filter is added only when its argument is non-empty. begindate bounds BillDate and
        /// enddate bounds EndDate, both compared as the caller's text. The join to the list rows
        /// lets the customer filter apply, and DISTINCT collapses the duplicates that join creates.
        /// </summary>
        public override DataTable GetSimpleCallPlanningList(string begindate, string enddate, string etypeid, string customerid, string DBName)
        {
            string strWhere = string.Empty;
            if (!string.IsNullOrEmpty(customerid))
            {
                strWhere = " and  b.customerid ='" + EscapeSqlValue(customerid) + "' ";
            }
            if (!string.IsNullOrEmpty(etypeid))
            {
                strWhere += " and a.etypeid = '" + EscapeSqlValue(etypeid) + "' ";
            }
            if (!string.IsNullOrEmpty(begindate))
            {
                strWhere += " and BillDate >= '" + EscapeSqlValue(begindate) + "' ";
            }
            if (!string.IsNullOrEmpty(enddate))
            {
                strWhere += " and EndDate <= '" + EscapeSqlValue(enddate) + "' ";
            }
            // T counts only list rows whose customer is a non-deleted btype and whose row is not
            // stopped. A plan with no such rows gets a NULL CUSCOUNT. Results are ordered newest
            // XIWAMAXTIME first.
            string sql = @"SELECT DISTINCT A.BILLID, A.ETYPENAME,A.ETYPEID, A.BILLDATE, A.ENDDATE,A.DAYS,A.LOGINID,T.CUSCOUNT,A.XIWAMAXTIME FROM BELRATOR_EMBAICUSPLAN A 
                                        LEFT JOIN BELRATOR_EMBAICUSPLAN_LIST B ON A.BILLID=B.BILLID
                                        LEFT JOIN (SELECT A. BILLID,COUNT(B.BILLID) AS CUSCOUNT  FROM BELRATOR_EMBAICUSPLAN A 
                                        LEFT JOIN BELRATOR_EMBAICUSPLAN_LIST B ON A.BILLID=B.BILLID
                                        LEFT JOIN BTYPE C ON C.TYPEID=B.CUSTOMERID   WHERE C.DELETED='0' AND B.ISSTOP='0' GROUP BY A.BILLID) T ON T.BILLID=A.BILLID 
                                        WHERE  1=1 " + strWhere + " ORDER BY  A.XIWAMAXTIME DESC";
            return SQLDBManger.getDbHelper(DBName).Query(sql.ToString()).Tables[0];
        }
        public override DataTable GetSimpleCallPlannings(string DBName)
        {
           
                StringBuilder strSql = new StringBuilder();
            // Unfiltered variant of the plan listing. Here cusCount counts every list row, with no
            // deleted or stopped checks, and no ORDER BY is applied.
            strSql.Append(@"select distinct a.billid, a.etypename, a.BillDate, a.enddate,a.days,a.ETypeid,a.loginid,t.cusCount,a.xiwamaxtime from Belrator_EmBaiCusPlan a 
                                        left join Belrator_EmBaiCusPlan_list b on a.billid = b.billid
                                        left join(select a.billid, count(b.billid) as cusCount  from Belrator_EmBaiCusPlan a
                                        left join Belrator_EmBaiCusPlan_list b on a.billid = b.billid group by a.billid) t on t.billid = a.billid ");

           
           return  SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        public override int DelSimpleCallPlanning(string billid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Deletes the header and all of its list rows in one batch.
            strSql.Append(@"delete from Belrator_EmBaiCusPlan where billid='" + EscapeSqlValue(billid) + "' ; delete from Belrator_EmBaiCusPlan_list where billid='" + EscapeSqlValue(billid) + "'");
           return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        public override DataTable GetSimpleCallPlanningDetailList(string billid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // The nested join attaches AreaType to btype first and then btype to the list row. The
            // WHERE on b.deleted then drops list rows whose customer has no btype row. Only
            // non-stopped, non-deleted rows are returned, in sort order.
            strSql.Append(@"select  a.*,b.usercode usercode,AreaType.fullname area,p.billdate,p.enddate,p.etypeid from Belrator_EmBaiCusPlan_list  a 
                                left join Belrator_EmBaiCusPlan p on p.billid=a.billid left join btype b 
                                left join AreaType on  b.AreaTypeID=AreaType.typeId on a.customerid=b.typeid where a.isstop='0' and b.deleted='0' and p.billid='" + EscapeSqlValue(billid) + "' and a.deleted=0 order by a.sort");
           return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
          
        }
        public override DataTable GetNewSimpleCallPlanningList(string billid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Same rows and filters as GetSimpleCallPlanningDetailList, but with customer columns
            // renamed btypeid and bfullname for the caller.
            strSql.Append(@"select a.Customerid btypeid,a.CustomerName bfullname,a.Address address,b.usercode usercode,AreaType.fullname Area,p.billdate,p.enddate,p.etypeid from Belrator_EmBaiCusPlan_list  a 
                                left join Belrator_EmBaiCusPlan p on p.billid=a.billid left join btype b left join AreaType on  b.AreaTypeID=AreaType.typeId
                                on a.customerid = b.typeid where a.isstop='0' and b.deleted=0 and  p.billid = '" + EscapeSqlValue(billid) + "' and a.deleted = 0 order by a.sort");
           return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// Same flow as DelCallPlanningCustomer, except that the returned count always comes from
        /// the list-row delete, even when the header is removed too.
        /// </summary>
        public override int DelNewSimpleCallPlanning(string billid, string customerid, string num, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@" delete  from Belrator_EmBaiCusPlan_list  where BillId='" + EscapeSqlValue(billid) + "'  and Customerid='" + EscapeSqlValue(customerid) + "'and num='" + EscapeSqlValue(num) + "' ");
            string delSort = Convert.ToString(SQLDBManger.getDbHelper(DBName).GetFirstCell("select sort from Belrator_EmBaiCusPlan_list where BillId='" + EscapeSqlValue(billid) + "' and Customerid='" + EscapeSqlValue(customerid) + "' and num='" + EscapeSqlValue(num) + "'"));
            int result = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
            if (result > 0)
            {
                StringBuilder strSql2 = new StringBuilder();
                strSql2.Append("update Belrator_EmBaiCusPlan_list set sort=sort-1 where  billid='" + EscapeSqlValue(billid) + "' and sort>'" + EscapeSqlValue(delSort) + "'; ");
                strSql2.Append(" select * from Belrator_EmBaiCusPlan_list  where BillId='" + EscapeSqlValue(billid) + "'");
                DataTable dt = SQLDBManger.getDbHelper(DBName).Query(strSql2.ToString()).Tables[0];
                if (dt.Rows.Count <= 0)
                {
                    StringBuilder strSql3 = new StringBuilder();
                    strSql3.Append(@" delete  from Belrator_EmBaiCusPlan  where BillId='" + EscapeSqlValue(billid) + "'");
                    SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql3.ToString());
                }
            }
            return result;
        }
        public override DataTable GetLodeCusListByLodeid(string where,string billid, string DBName)
        {
            StringBuilder strSql = new System.Text.StringBuilder();
            // The where text is appended directly after the join and followed by " and ...", so it
            // must begin with the WHERE keyword. Customers already on the bill are excluded, and
            // rows come back in route order.
            strSql.Append(@" select lode.Btypeid TypeID_,FullName FullName,UserCode UserCode,TelAndAddress address from Belrator_BtypeCusLode lode LEFT JOIN btype on btype.typeId=lode.Btypeid  " + where + "  and btype.deleted=0 and lode.Btypeid  not in (select customerid from Belrator_EmBaiCusPlan_list where billid ='" + EscapeSqlValue(billid)  + "') order by lode.sort");
           return  SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// customerid is a semicolon-separated list of "id,flag" pairs, and each pair adds one LIKE
        /// term joined by "or". Flag "0" matches typeid starting with id. Any other flag matches id
        /// followed by "0", and the literal "00000" becomes "0000%". Example: "00001,0;00002,1"
        /// gives "c.typeid like '00001%' or c.typeid like '000020%'".
        /// </summary>
        public override DataTable GetSelectCustomersToSimple(string customerid, string billid, string DBName)
        {
            string[] allId = new string[0];
            string seachWhere = string.Empty;
            if (!string.IsNullOrEmpty(customerid))
            {
                allId = customerid.Split(';');
            }
            else
            {
                // With no ids, the trimmed filter becomes " 1=1 ", which matches every live leaf
                // customer.
                seachWhere = " 1=1 or";
            }
            StringBuilder strSql = new System.Text.StringBuilder();
            for (int i = 0; i < allId.Length; i++)
            {
                string[] Sunnode = allId[i].Split(',');
                // Every segment must contain a comma. An empty segment, such as one left by a
                // trailing semicolon, has no index 1 and throws.
                if (Sunnode[1] == "0")
                {
                    seachWhere = seachWhere + " c.typeid like '" + EscapeSqlValue(Sunnode[0]) + "%' or";
                }
                else
                {
                    if (Sunnode[0] == "00000")
                    {
                        seachWhere += " c.typeid like '0000%' or";
                    }
                    else
                    {
                        seachWhere = seachWhere + " c.typeid like '" + EscapeSqlValue(Sunnode[0]) + "0%' or";
                    }
                }
            }
            // Removes the final "or", which every branch above leaves at the end of the text.
            seachWhere = seachWhere.Remove(seachWhere.Length - 2, 2);
            // Returns only non-deleted leaf customers (sonnum=0) that match the filter and are not
            // already on the bill.
            strSql.Append(@" select c.typeid  btypeid,c.fullname bfullname,c.usercode usercode,c.telandaddress address,c.Area  from btype c left join AreaType on  c.AreaTypeID=AreaType.typeId left join  Belrator_CustomerUnionType ct on ct.BTypeid=c.typeid left join   Belrator_CustomerSetType typee on typee.TypeId_=ct.TypeID left join Belrator_Latitude la on la.Btypeid=c.typeid   where c.deleted=0 and c.sonnum=0 and (" + seachWhere + ")  and c.typeid  not in (select customerid from Belrator_EmBaiCusPlan_list where billid='" + EscapeSqlValue(billid) + "')");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// Deletes recent plan headers by highest NUM, and touches header rows only. A count that
        /// fails to parse becomes 0, so TOP 0 deletes nothing. With issave "no", the top count rows
        /// go. Otherwise the single largest NUM is kept first. Example: with NUMs 7, 8 and 9 and
        /// count 2, "no" deletes 8 and 9, and any other value deletes 7 and 8.
        /// </summary>
        public override int DelNoSaveSimpleCallPlanning(string count, string issave, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            int topCount;
            int.TryParse(count, out topCount);
            if (issave == "no")
            {
                strSql.Append(@"DELETE FROM Belrator_EmBaiCusPlan WHERE NUM IN 
                                 (SELECT TOP " + topCount + " NUM FROM  Belrator_EmBaiCusPlan  ORDER BY NUM DESC )");
            }
            else
            {
                strSql.Append(@"DELETE FROM Belrator_EmBaiCusPlan WHERE NUM IN 
                                 (SELECT TOP " + topCount + " NUM FROM  Belrator_EmBaiCusPlan where num not in(select  max(NUM) FROM  Belrator_EmBaiCusPlan) ORDER BY NUM DESC)");
            }
           
           return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        /// <summary>
        /// Builds the same id-prefix filter as GetSelectCustomersToSimple, with the same comma
        /// requirement, but without excluding customers already on a bill.
        /// </summary>
        public override DataTable GetSimpleCustomeres(string customerid, string DBName)
        {
            string[] allId = new string[0];
            string seachWhere = string.Empty;
            if (!string.IsNullOrEmpty(customerid))
            {
                allId = customerid.Split(';');
            }
            else
            {
                seachWhere = " 1=1 or";
            }
           StringBuilder strSql = new System.Text.StringBuilder();
               
                  for (int i = 0; i < allId.Length; i++)
                        {
                            string[] Sunnode = allId[i].Split(',');
                            if (Sunnode[1] == "0")
                            {
                                seachWhere = seachWhere + " c.typeid like '" + EscapeSqlValue(Sunnode[0]) + "%' or";
                            }
                            else
                            {
                                if (Sunnode[0] == "00000")
                                {
                                    seachWhere += " c.typeid like '0000%' or";
                                }
                                else
                                {
                                    seachWhere = seachWhere + " c.typeid like '" + EscapeSqlValue(Sunnode[0]) + "0%' or";
                                }
                            }
                        }
                        seachWhere = seachWhere.Remove(seachWhere.Length - 2, 2);


                        strSql.Append(@" select c.usercode  usercode,c.typeid btypeid,c.fullname bfullname,c.telandaddress address,c.Area  from btype c left join AreaType on  c.AreaTypeID=AreaType.typeId left join  Belrator_CustomerUnionType ct on ct.BTypeid=c.typeid left join   Belrator_CustomerSetType typee on typee.TypeId_=ct.TypeID left join Belrator_Latitude la on la.Btypeid=c.typeid   where c.deleted=0 and c.sonnum=0 and (" + seachWhere + ")");
              return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        public override DataTable GetDealersSysdata(string DBName)
        {
            // Returns the setting rows as stored. The one exception is that non-empty
            // DefaultPriceWay values are cut to start at character 3, and non-empty
            // Defaultpriceset values at character 7, each up to 20 characters.
            StringBuilder strSql = new StringBuilder(@"select TypeName,FullName,TypeValues,Comment,Feld1,Feld2,Feld3  from Belrator_DealersSysdata
                                                    where TypeName in ( 'DefaultStock','UserPower','UsePriceTrack','IfNewDataUpdate')
                                                    union all SELECT TypeName,FullName,CASE WHEN TypeValues!='' THEN SUBSTRING(TypeValues,3,20) ELSE TypeValues END AS TypeValues,Comment,Feld1,Feld2,Feld3  FROM dbo.Belrator_DealersSysdata WHERE TypeName='DefaultPriceWay'
                                                    union all SELECT TypeName,FullName,CASE WHEN TypeValues!='' THEN SUBSTRING(TypeValues,7,20) ELSE TypeValues END AS TypeValues,Comment,Feld1,Feld2,Feld3 FROM dbo.Belrator_DealersSysdata WHERE TypeName='Defaultpriceset'
                                                     union all SELECT TypeName,FullName,TypeValues,Comment,Feld1,Feld2,Feld3 FROM dbo.Belrator_DealersSysdata WHERE TypeName='StockStandards'
                                                    union all SELECT TypeName,FullName,TypeValues,Comment,Feld1,Feld2,Feld3 FROM dbo.Belrator_DealersSysdata WHERE TypeName='IsDefaultPrice'
                                                    UNION ALL
                                                    select TypeName,FullName,TypeValues,Comment,Feld1,Feld2,Feld3  from Belrator_DealersSysdata
                                                    where TypeName in ( 'UploadMainImage','UploadMainLog')");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// Appends one update for each non-empty argument, setting TypeValues on the row whose
        /// TypeName equals that parameter's name. Renaming a parameter therefore changes which
        /// setting row it writes. The statements are concatenated into one batch, and the method
        /// returns true only when the helper reports more than zero rows affected.
        /// </summary>
        public override bool SaveUserConfiguration(string DefaultStock, string UsePriceTrack, string IfNewDataUpdate, string DefaultPriceWay, string Defaultpriceset, string UserPower, string StockStandards, string IsDefaultPrice, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            if (!string.IsNullOrEmpty(DefaultStock))
            {
                // The lambda body refers to the captured parameter, which the expression tree
                // represents as a member access, so GetVarName yields "DefaultStock". The lambda's
                // own p is never used.
                strSql.Append(string.Format(@"update  Belrator_DealersSysdata set TypeValues='{0}' where TypeName='{1}'", EscapeSqlValue(DefaultStock), GetVarName(p => DefaultStock)));
            }
            if (!string.IsNullOrEmpty(UsePriceTrack))
            {
                strSql.Append(string.Format(@"update  Belrator_DealersSysdata set TypeValues='{0}' where TypeName='{1}'", EscapeSqlValue(UsePriceTrack), GetVarName(p => UsePriceTrack)));
            }
            if (!string.IsNullOrEmpty(IfNewDataUpdate))
            {
                strSql.Append(string.Format(@"update  Belrator_DealersSysdata set TypeValues='{0}' where TypeName='{1}'", EscapeSqlValue(IfNewDataUpdate), GetVarName(p => IfNewDataUpdate)));
            }
            if (!string.IsNullOrEmpty(DefaultPriceWay))
            {
                strSql.Append(string.Format(@"update  Belrator_DealersSysdata set TypeValues='{0}' where TypeName='{1}'", EscapeSqlValue(DefaultPriceWay), GetVarName(p => DefaultPriceWay)));
            }
            if (!string.IsNullOrEmpty(Defaultpriceset))
            {
                strSql.Append(string.Format(@"update  Belrator_DealersSysdata set TypeValues='{0}' where TypeName='{1}'", EscapeSqlValue(Defaultpriceset), GetVarName(p => Defaultpriceset)));
            }
            if (!string.IsNullOrEmpty(UserPower))
            {
                strSql.Append(string.Format(@"update  Belrator_DealersSysdata set TypeValues='{0}' where TypeName='{1}'", EscapeSqlValue(UserPower), GetVarName(p => UserPower)));
            }
            if (!string.IsNullOrEmpty(StockStandards))
            {
                strSql.Append(string.Format(@"update  Belrator_DealersSysdata set TypeValues='{0}' where TypeName='{1}'", EscapeSqlValue(StockStandards), GetVarName(p => StockStandards)));
            }
            if (!string.IsNullOrEmpty(IsDefaultPrice))
            {
                strSql.Append(string.Format(@"update  Belrator_DealersSysdata set TypeValues='{0}' where TypeName='{1}'", EscapeSqlValue(IsDefaultPrice), GetVarName(p => IsDefaultPrice)));
            }
           
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString()) <= 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        public override string GetVarName(Expression<Func<string, string>> exp)
        {
            // Only a body that is a member access works. A body such as p => p is a parameter
            // expression, and the cast throws InvalidCastException.
            return ((MemberExpression)(exp.Body)).Member.Name;
        }

        public override bool UpdateMainImage(string DBName, string path)
        {
            string strSql = "UPDATE Belrator_DealersSysdata SET TypeValues='" + EscapeSqlValue(path) + "' WHERE TypeName='UploadMainImage'";
            // Returns true when at least one UploadMainImage row was updated.
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
        }

        public override bool UpdateMainLog(string DBName, string path)
        {
            string strSql = "UPDATE Belrator_DealersSysdata SET TypeValues='" + EscapeSqlValue(path) + "' WHERE TypeName='UploadMainLog'";
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
        }

        /// <summary>
        /// Returns the three image file-name fields that LoadMainImage fills.
        /// </summary>
        public override DataTable seleceMainImage(string DBName)
        {
            string strSql = "select Feld1,Feld2,Feld3 from Belrator_DealersSysdata  WHERE TypeName='UploadMainImage'";
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// File names are built from DBName plus the slot number, so string plus int gives
        /// "shop1.jpg" for DBName "shop". intfile n from 1 to 3 fills Feld1 through Feldn and
        /// blanks the remaining fields, and 0 blanks all three. Any other value returns false
        /// without touching the database. The escaped copy is used only inside the SQL, while the
        /// raw DBName still selects the database.
        /// </summary>
        public override bool LoadMainImage(string DBName, int intfile)
        {
            string imageName = EscapeSqlValue(DBName);
            if (intfile == 1)
            {
                string strSql1 = @"update Belrator_DealersSysdata set Feld1='" + imageName + 1 + ".jpg',Feld2='',Feld3='' WHERE TypeName='UploadMainImage'";
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql1) > 0;
            }
            else if (intfile == 2)
            {
                string strSql2 = @"update Belrator_DealersSysdata set Feld1='" + imageName + 1 + ".jpg',Feld2='" + imageName + 2 + ".jpg',Feld3='' WHERE TypeName='UploadMainImage'";
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql2) > 0;
            }
            else if (intfile == 3)
            {
                string strSql3 = @"update Belrator_DealersSysdata set Feld1='" + imageName + 1 + ".jpg',Feld2='" + imageName + 2 + ".jpg',Feld3='" + imageName + 3 + ".jpg' WHERE TypeName='UploadMainImage'";
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql3) > 0;
            }
            else if (intfile == 0)
            {
                string strSql0 = @"update Belrator_DealersSysdata set Feld1='',Feld2='',Feld3='' WHERE TypeName='UploadMainImage'";
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql0) > 0;
            }
            else { return false; }
        }


        public override bool DelUplodaLogoImg(string DBName)
        {
            // Blanks the logo path rather than deleting the row.
            string strSql = "UPDATE Belrator_DealersSysdata SET TypeValues='' WHERE TypeName='UploadMainLog'";
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
        }
        /// <summary>
        /// Filters product types by parent, or by '00000' when parid is null or empty. A search
        /// replaces the parent filter instead of adding to it, so matches come from every level but
        /// only leaf rows (Sonnum='0'). aSel "0" searches UserCode, "1" FullName and "2" namepy.
        /// Any other aSel keeps the parent filter.
        /// </summary>
        public override DataTable GetPtypeList(string aSel, string aCondition, string parid, string DBName)
        {

            string strWhere2 = string.Empty;

            if (!string.IsNullOrEmpty(parid))
            {
                if (parid.Length != 0)
                {
                    strWhere2 = " and parid='" + EscapeSqlValue(parid) + "' ";
                }
            }
            else
            {
                strWhere2 = " and parid='00000' ";
            }
            if (!string.IsNullOrEmpty(aSel) && !string.IsNullOrEmpty(aCondition))
            {
                if (aSel == "0")
                {
                    strWhere2 = " and  UserCode like '%" + EscapeSqlValue(aCondition.Trim()) + "%' and  Sonnum ='0' ";

                }
                else if (aSel == "1")
                {
                    strWhere2 = " and FullName like '%" + EscapeSqlValue(aCondition.Trim()) + "%' and  Sonnum ='0'  ";
                }
                else if (aSel == "2")
                {
                    strWhere2 = " and namepy like '%" + EscapeSqlValue(aCondition.Trim()) + "%'  and  Sonnum ='0' ";
                }
            }


            string strSql = @"SELECT  typeId, ParId, Sonnum, Soncount, UserCode, FullName,Standard, Type  FROM PType  where deleted=0 " + strWhere2 + " order by typeid asc;";
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }
        /// <summary>
        /// Pages stock rows numbered by typeId. NID runs from page+1 to page+pagesize, so page is a
        /// zero-based row offset, not a page number: page 20 with pagesize 10 returns rows 21 to
        /// 30. The slice is then ordered by parid.
        /// </summary>
        public override DataTable GetStore(string selType, string nameORcode, int pagesize, int page,string parid, string DBName)
        {
            string strWhere;
           
            if (string.IsNullOrEmpty(parid))
            {
                strWhere = " and  parid ='root'";
            }
            else
            {
                strWhere = " and  parid ='" + EscapeSqlValue(parid) + "'";
            }
             
            // A search replaces the parent filter, so results span all parents but only leaf rows.
            // selType "1" searches UserCode, and anything else searches FullName.
            if (!string.IsNullOrEmpty(nameORcode))
            {
                if (selType == "1")
                {
                    strWhere = string.Format(@"  and UserCode like '%{0}%' and sonnum='0' ", EscapeSqlValue(nameORcode));
                }
                else
                {
                    strWhere = string.Format(@"  and FullName like '%{0}%'  and sonnum='0'", EscapeSqlValue(nameORcode));
                }


            }
            string sql = string.Format(@"select * from 
                                    (select ROW_NUMBER()over(order by typeId) NID,typeId,parid,
                                     soncount,sonnum,FullName,UserCode from Stock
                                     where deleted='0' {2} ) t where NID between {3} and {4} order by parid " , page + 1,pagesize,strWhere,page+1,page+pagesize);
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }
        /// <summary>
        /// Builds the same filter as GetStore so the total matches what paging walks over. The two
        /// methods must change together.
        /// </summary>
        public override int GetStoreCount(string selType, string nameORcode, string parid, string DBName)
        {
            string sqlCount = "";

            string strWhere = "";

            if (string.IsNullOrEmpty(parid))
            {
                strWhere = " and  parid ='root'";
            }
            else
            {
                strWhere = " and  parid ='" + EscapeSqlValue(parid) + "'";
            }
            
            if (!string.IsNullOrEmpty(nameORcode))
            {
                if (selType == "1")
                {
                    strWhere = " and  usercode like '%" + EscapeSqlValue(nameORcode) + "%' and sonnum='0'";
                }
                else
                {
                    strWhere = " and  fullname like '%" + EscapeSqlValue(nameORcode) + "%' and sonnum='0'";
                }


            }
            sqlCount += "select count(*)  from Stock   where 1=1 and deleted='0'"+strWhere+" ";
            // The count is read from the first cell of the result and converted to int.
            return Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlCount));
        }
    }
}
