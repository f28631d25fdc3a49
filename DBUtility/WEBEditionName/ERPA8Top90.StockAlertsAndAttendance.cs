/*
 * Runs SQL text built from strings against the database named by DBName, with a helper fetched
 * from SQLDBManger.getDbHelper on each call. It covers four areas: a customer safety-stock demand
 * report, each customer's product alarm list, attendance staff and settings, and turning promotion
 * prices into promotion rules. The methods shown keep no fields of their own and work together
 * only through tables. The alarm list moves through steps: GetCusPtypeAlarmSet adds products with
 * empty unit, max and min, UpdatePtypeAlarmSetValue fills them, CheckCusPtypeAlarmSet lists what
 * is still empty and DelPtypeAlarmSetNull deletes the leftovers. The stock report reads those
 * limits, and ImportPeriodPromotionData builds one rule per price row with GetNewBillCode and
 * InsertPromotionPtype.
 */
using System;
using System.Text;
using DBUtility.DBManager;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// ERPA8版本
    /// </summary>
    public partial class ERPA8Top90 : BaseWEBEditionName
    {
        #region 【客户商品安全库存需求导出】-【客户商品安全库存查】以及【客户商品安全库存查】页面显示查询语句

       

        /// <summary>
        /// Builds the safety-stock demand report, copies it into a work table of its own, sets count
        /// to the total row count and returns one slice. page is the number of rows to skip, not a
        /// page index: pageSize 20 with page 40 returns rows 41 to 60 of that table.
        /// </summary>
        public override System.Data.DataTable GetPtypeStock(string StartTime, string EndTime, string cusid, string empid, int pageSize, int page, ref int count, string DBName)
        {
            StringBuilder sb = new StringBuilder();

            // Each filter fragment starts with " and " so it can follow the fixed bill-type
            // condition at the end of the inner query. A null or empty argument leaves that filter
            // out, and both date bounds are inclusive.
            string where = "";
            if (!string.IsNullOrEmpty(StartTime))
            {
                where += " and  bx.BillDate >='" + EscapeSql(StartTime) + "' ";
            }
            if (!string.IsNullOrEmpty(EndTime))
            {
                where += " and  bx.BillDate  <='" + EscapeSql(EndTime) + "' ";
            }
            // cusid is matched against bx.BTypeID_, the customer column, and empid against
            // bx.ETypeID_, which the report shows as LoginID.
            if (!string.IsNullOrEmpty(cusid))
            {
                where += " and bx.BTypeID_='" + EscapeSql(cusid) + "' ";
            }
            if (!string.IsNullOrEmpty(empid))
            {
                where += " and bx.ETypeID_='" + EscapeSql(empid) + "' ";

            }

            // The outer query sums the converted quantities and derives maxcha (upper limit minus
            // sum) and mincha (sum minus lower limit) as DECIMAL(10,2). With maxlimit 50, minlimit
            // 10 and a sum of 32, maxcha is 18 and mincha is 22. An empty-string limit makes its
            // column repeat the sum. With no matching limit row, ISNULL makes the limit 0, so
            // maxcha is -32 and mincha is 32.
            sb.Append(@"      select  newid() id,sum(ff.concertqty) qty,ff.maxlimit,CASE WHEN ff.maxlimit='' THEN sum(ff.concertqty) ELSE  CAST(ISNULL(ff.maxlimit,'0.00') AS DECIMAL(10,2))-CAST(sum(CAST(ff.concertqty AS DECIMAL(10,2))) AS DECIMAL(10,2)) END AS  maxcha,CASE WHEN ff.minlimit='' THEN sum(ff.concertqty) ELSE  CAST(sum(CAST(ff.concertqty AS DECIMAL(10,2)))-CAST(ISNULL(ff.minlimit,'0.00') AS DECIMAL(10,2)) AS DECIMAL(10,2)) END AS  mincha,");
            sb.Append(@" ff.minlimit,ff.BillDate,ff.LoginID,ff.LoginName,ff.BTypeID_   , ");
            sb.Append(@" ff.fullname bfullname,ff.PTypeID_,ff.usercode,ff.sUserCode,ff.sFullName,ff.pfullname,ff.KTypeID_, ");
            sb.Append(@" unitname,ff.Comment  from (  select  limit.maxqty  as maxlimit,case WHEN ");
            // concertqty expresses sold quantities in the limit's unit. With a default-unit limit,
            // PDAQty is kept as it is when the sold unit is also default, and is otherwise
            // multiplied by the sold unit's unitrate: 3 sold in a unit of rate 12 counts as 36.
            // With a limit in another unit, default-unit quantities are divided by the limit
            // unit's rate, and other quantities are kept as they are.
            sb.Append(@" limit.IsDefault='1' THEN  case WHEN wu.IsDefault='1' then  sum(c.PDAQty ) ");
            sb.Append(@"                 else  sum(c.PDAQty*wu.unitrate) END   else   case WHEN wu.IsDefault='1' then  sum(CAST(c.PDAQty AS DECIMAL(10,2))/CAST(ISNULL(limit.unitrate,'1') AS DECIMAL(10,2))) ");
            sb.Append(@" else  sum(c.PDAQty) END  end as  concertqty,  limit.minqty  as minlimit,    ");
            sb.Append(@"  bx.BillDate,bx.ETypeID_ LoginID,employee.fullname LoginName,bx.BTypeID_,btype. fullname, c.PTypeID_, ");
            sb.Append(@" ptype.UserCode usercode,stock.UserCode sUserCode, stock.FullName sFullName,    ptype.FullName pfullname, ");
            // unitname shows the limit's unit when one is set and falls back to the unit written
            // on the sold line; qty here is the raw, unconverted sum of PDAQty.
            sb.Append(@"  c.KTypeID_,CASE WHEN isnull(limit.unitname,'')='' THEN C.UintName ELSE  limit.unitname END AS unitname,c.comment,sum(c.PDAQty) qty from belrator_cusstock bx left join(    ");
            sb.Append(@" select billNumberID, PTypeID_,KTypeID_,UintName,PDAQty,comment from belrator_cusstock_List    )c  ");
            sb.Append(@" on bx.billNumberID=c.BillNumberID  left join employee on employee.typeId=bx.ETypeID_ left join   ");
            sb.Append(@" btype on bx.BTypeID_=btype.typeId left join ptype on c.PTypeID_=ptype.typeId    left join stock  ");
            sb.Append(@"  on stock.typeId=bx.KTypeID_   left join (select list.billnumberid,billindex.btypeid, list.ptypeid, ");
            sb.Append(@" list.unitid,list.unitname,u.IsDefault,u.UnitRate, list.max  maxqty,list.min minqty from  ");
            sb.Append(@" Belrator_CusPtypeAlarmSetting billindex,Belrator_CusPtypeAlarmSetting_list list left join  ");
            sb.Append(@" Belrator_PTypeUnits u on u.PTypeID_=list.ptypeid and u.UnitID_=list.unitid  where list.billnumberid =  ");
            // limit is every customer's active alarm-list rows (deleted and isstop both '0'), each
            // with its unit's rate and default flag. It is matched to sold lines by product and to
            // the bill by customer, so a product gets no limit for a customer whose list lacks it.
            sb.Append(@"  billindex.billnumberid and list.deleted='0' and list.isstop='0')limit on limit.ptypeid=c.PTypeID_  ");
            // wu finds the sold line's unit by name, which supplies the rate and default flag that
            // the conversion above uses.
            sb.Append(@" and bx.BTypeID_=limit.btypeid left join Belrator_PTypeUnits wu on wu.ptypeid_=c.PTypeID_ and ");
            sb.Append(@"  wu.unitname=c.UintName  where bx.BillTypeID='520' " + where + "");
            sb.Append(@"    group by  bx.BillDate,c.PTypeID_    ,c.KTypeID_,limit.unitname, ");
            sb.Append(@"  stock.UserCode,ptype.UserCode,stock.FullName , c.UintName,  c.comment,ptype.FullName,bx.ETypeID_, ");
            sb.Append(@"  employee.FullName ,bx.BTypeID_,btype.fullname,limit.maxqty,limit.minqty,limit.UnitRate,wu.unitrate ,  ");
            // The outer GROUP BY leaves out the inner keys for unit rates, unit flags and the sold
            // unit name. Inner rows that differ only in those keys, and that also have the same
            // raw qty, are merged here, and their converted quantities add up in
            // sum(ff.concertqty).
            sb.Append(@"  limit.IsDefault,limit.IsDefault,wu.IsDefault)ff group by ff.maxlimit,ff.minlimit,ff.BillDate, ");
            sb.Append(@"  ff.LoginID,ff.LoginName,ff.BTypeID_  ,ff.fullname,ff.PTypeID_,ff.usercode,ff.sUserCode,ff.sFullName, ");
            sb.Append(@"  ff.pfullname,ff.KTypeID_,unitname,ff.Comment,ff.qty  order by ff.BillDate,ff.BTypeID_ desc");


            StringBuilder sb1 = new StringBuilder();
            // The "N" format gives 32 hex digits with no dashes, so the name needs no brackets in
            // the statements below.
            string tableName = "recorSQ_" + Guid.NewGuid().ToString("N");
            // The sysobjects lookup removes any leftover table with this name before CREATE TABLE
            // runs, because that statement fails on a name that already exists.
            string sqlcmd = "Select Count(*) From sysobjects where name='" + tableName + "'";

            // Each call fills a work table of its own and drops it after reading, so the count and
            // the slice reflect only this query's rows.
            if (SQLDBManger.getDbHelper(DBName).sqltoname(sqlcmd, 0) == "1")
            {
                sb1 = new StringBuilder();
                sb1.Append(" drop table " + tableName + ";");
                SQLDBManger.getDbHelper(DBName).ExecuteSql(sb1.ToString());
            }
            sb1 = new StringBuilder();
            // Every column is nvarchar(150), so the report's numbers and dates are stored as text,
            // and the later ordering by BillDate compares strings. The columns follow the order of
            // the INSERT column list below.
            sb1.Append(" CREATE TABLE " + tableName + "( ");
            sb1.Append(" [id] [nvarchar](150),");//默认
            sb1.Append(" [qty] [nvarchar](150),");//"总量"
            sb1.Append(" [maxlimit] [nvarchar](150),");//"安全库存上限"
            sb1.Append(" [maxcha] [nvarchar](150),");//"上限差异数"
            sb1.Append(" [MINcha] [nvarchar](150),");//"下限差异数"
            sb1.Append(" [minlimit] [nvarchar](150),");//"安全库存下限"
            sb1.Append(" [BillDate] [nvarchar](150),");//"销售日期"
            sb1.Append(" [LoginID] [nvarchar](150),");//"操作员编码"
            sb1.Append(" [LoginName] [nvarchar](150),");//"操作员名称"
            sb1.Append(" [BTypeID_] [nvarchar](150),");//"客户编码"
            sb1.Append(" [Bfullname] [nvarchar](150),");//"客户名称"
            sb1.Append(" [PTypeID_] [nvarchar](150),");//"商品编码"
            sb1.Append(" [usercode] [nvarchar](150),");//"商品条码"
            sb1.Append(" [sUserCode] [nvarchar](150),");//"仓库编码"
            sb1.Append(" [sFullName] [nvarchar](150),");//"仓库名称"
            sb1.Append(" [pfullname] [nvarchar](150),");//"商品名称"
            sb1.Append(" [KTypeID_] [nvarchar](150),");//"仓库编号"
            sb1.Append(" [unitname] [nvarchar](150),");//"单位名称"
            sb1.Append(" [comment] [nvarchar](150));");//"备注"
            SQLDBManger.getDbHelper(DBName).ExecuteSql(sb1.ToString());
            //向表里插入数据
            string InSQL = "insert into " + tableName + "(id,qty,maxlimit,maxcha,MINcha,minlimit,BillDate,LoginID,LoginName\r\n                           ,BTypeID_,Bfullname,PTypeID_,usercode,sUserCode,sFullName,pfullname,KTypeID_,unitname,comment)  " + sb.ToString();
            // INSERT ... SELECT copies the whole report into the work table; the result of Query
            // is not read.
            SQLDBManger.getDbHelper(DBName).Query(InSQL);    
            string SilSQL = "select count(id) from " + tableName + ";";
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(SilSQL).Tables[0];
            // newid() gives every row an id, so count(id) is the full number of report rows before
            // paging; for example, 45 rows with pageSize 20 fill three slices.
            count = int.Parse(dt.Rows[0][0].ToString());
            // The slice skips the first page ids in the same order and takes the next pageSize
            // rows. id is the last sort key, so rows with equal BillDate and BTypeID_ still have a
            // fixed order and never land in two slices. With page 0 the inner TOP 0 excludes
            // nothing.
            SilSQL = " select top " + pageSize + " id,qty,maxlimit,maxcha,MINcha,minlimit,BillDate,LoginID,LoginName"+
                        " ,BTypeID_,Bfullname,PTypeID_,usercode,sUserCode,sFullName,pfullname,KTypeID_,unitname,comment from " + tableName +
                        " where id  not in(  select top " + page + " id from " + tableName + " order by BillDate,BTypeID_ desc,id ) order by BillDate,BTypeID_ desc,id;";
            dt = SQLDBManger.getDbHelper(DBName).Query(SilSQL.ToString()).Tables[0];
            // The work table is dropped only after the slice has been read into dt.
            SQLDBManger.getDbHelper(DBName).ExecuteSql(" drop table " + tableName + ";");

            return dt;
        }


        #endregion
        #region 商品资料查询语句
        /// <summary>
        /// 商品资料查询语句
        /// </summary>
        /// <returns></returns>
        public override DataTable GetPtypeById(string typeId, string DBName)
        {
            // Only products not marked deleted come back; an unknown or deleted typeId yields an
            // empty table.
            string strSql = "SELECT typeId,ParId,UserCode,FullName,Standard,Type FROM ptype WHERE  deleted=0 and  typeid='" + EscapeSql(typeId) + "' ";
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }
        #endregion
        #region 去掉商品客户安全库存数据库中有些为空的数据
        /// <summary>
        /// 去掉商品客户安全库存数据库中有些为空的数据
        /// </summary>
        /// <returns></returns>
        public override bool DelPtypeAlarmSetNull(string DBName)
        {
            // Rows with an empty max, min or unit are the placeholders that GetCusPtypeAlarmSet
            // inserts for new products. This statement removes them for every customer at once.
            string strSql = "DELETE FROM Belrator_CusPtypeAlarmSetting_list  WHERE Max='' OR min ='' OR unitid=''";
            // Zero affected rows gives false, which includes the case where there were no
            // placeholder rows to remove.
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) < 1)
            {
                return false;
            }
            else
            {
                return true;
            }

        }
        #endregion
        #region 修改客户商品安全库存数据
        /// <summary>
        /// 修改客户商品安全库存数据
        /// </summary>
        /// <param name="btypeid"></param>
        /// <returns></returns>
        public override DataTable GetCusPtypeAlarmSet(string btypeid, string ptypeid, string DBName)
        {
            // A customer's settings header is any row for btypeid whose deleted flag is not '1';
            // when several exist, the first one returned supplies billnumberid.
            string strsql = "select * from Belrator_CusPtypeAlarmSetting where btypeid='" + EscapeSql(btypeid) + "' and deleted!='1'";
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(strsql).Tables[0];
            string billnumberid = string.Empty;
            if (dt.Rows.Count > 0)
            {
                billnumberid = dt.Rows[0]["billnumberid"].ToString();
            }
            else
            {
                // With no header yet, one is created under a new id, so the product rows added
                // below have a bill number to belong to.
                billnumberid = GenerateId();
                strsql = " insert into Belrator_CusPtypeAlarmSetting(BillNumberID,Btypeid,deleted,isstop) values('" + billnumberid + "','" + EscapeSql(btypeid) + "','0','0') ";
                SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql);
            }

            string btypeWhere = "";
            // An empty btypeid drops the customer filter, so the list queries below return the
            // rows of every customer.
            if (!string.IsNullOrEmpty(btypeid))
            {
                btypeWhere = " and billindex.btypeid='" + EscapeSql(btypeid) + "'  ";
            }
            string CodeWhere = string.Empty;
            string strsql1 = string.Empty;
            // Without ptypeid the method only reads the current list and adds nothing.
            if (string.IsNullOrEmpty(ptypeid))
            {
                // Only active list rows are kept. Because ptype.deleted=0 sits in WHERE, rows
                // whose product is missing or deleted are dropped despite the LEFT JOIN. Rows are
                // ordered by product id.
                strsql1 = string.Format(@"select billindex.billnumberid,list.ptypeid typeId,ptype.UserCode,ptype.Standard,ptype.Type,ptype.FullName,list.unitid,list.unitname,list.max,list.min 
                                        from Belrator_CusPtypeAlarmSetting billindex,Belrator_CusPtypeAlarmSetting_list list left join ptype on ptype.typeId=list.ptypeid 
                                                                      where billindex.billnumberid=list.billnumberid and list.deleted='0' and list.isstop='0' and  ptype.deleted=0 {0} order by list.ptypeid", btypeWhere);
                return SQLDBManger.getDbHelper(DBName).Query(strsql1).Tables[0];
            }
            else
            {
                // ptypeid is a list of items separated by ';', and only the part of each item
                // before its first comma is used as a code. An item with no comma, such as the
                // empty item after a trailing ';', makes Substring throw.
                string[] CodeArray = ptypeid.Split(';');
                for (int i = 0; i < CodeArray.Length; i++)
                {
                    string Code = CodeArray[i].Substring(0, CodeArray[i].IndexOf(','));

                    // The code "00000" selects every product with soncount 0 rather than a prefix
                    // match.
                    if (Code == "00000")
                    {

                        CodeWhere += string.Format((i == 0 ? "" : "  or ") + "  p.soncount ={0}", 0);
                        continue;
                    }
                    // Items are joined with "or", and AND binds tighter than OR. So "001,a;0203,b"
                    // selects products with soncount '0' whose typeId starts with either 001 or
                    // 0203.
                    if (i == 0)
                    {
                        CodeWhere += string.Format("  p.typeId like '{0}%' and p.soncount ='0'", EscapeSql(Code));
                    }
                    else
                    {
                        CodeWhere += string.Format("  or  p.typeId like '{0}%' and p.soncount ='0'", EscapeSql(Code));
                    }
                }

                // Products already on any list row for this customer are left out, whatever that
                // row's deleted or isstop flags, so a product is not added twice. DISTINCT removes
                // the duplicates that the unit join produces.
                string sqlstrPtype = string.Format(@"select DISTINCT p.Comment as comment,p.FullName as funllname,UserCode,ParId,P.typeId as typeid
                                        from  ptype p left join Belrator_PTypeUnits i on i.PTypeID_=p.typeId 
                                        where ({0} ) and p.deleted=0 and p.typeId  NOT IN (SELECT Ptypeid FROM Belrator_CusPtypeAlarmSetting a, Belrator_CusPtypeAlarmSetting_list b
                                                 WHERE a.BillNumberID=b.BillNumberID AND  Btypeid='{1}' )", CodeWhere, EscapeSql(btypeid));
                DataTable dtPtype = SQLDBManger.getDbHelper(DBName).Query(sqlstrPtype).Tables[0];
                if (dtPtype.Rows.Count > 0)
                {
                    string ins = string.Empty;
                    for (int j = 0; j < dtPtype.Rows.Count; j++)
                    {
                        // New rows carry empty unit, max and min. They stay incomplete until
                        // UpdatePtypeAlarmSetValue fills them; meanwhile CheckCusPtypeAlarmSet
                        // reports them and DelPtypeAlarmSetNull deletes them.
                        ins += " insert into Belrator_CusPtypeAlarmSetting_list(BillNumberID,Ptypeid,unitid,unitname,Max,min,deleted,isstop) values('" + billnumberid + "','" + EscapeSql(dtPtype.Rows[j]["typeid"].ToString()) + "','','','','','0','0') ";
                    }
                    // All the inserts go to the database as one batch.
                    SQLDBManger.getDbHelper(DBName).ExcueNoQuery(ins);
                }
                // Returns the customer's whole active list, now including the products just added.
                strsql1 = string.Format(@"select billindex.billnumberid,list.ptypeid typeId,ptype.UserCode,ptype.Standard,ptype.Type,ptype.FullName,list.unitid,list.unitname,list.max,list.min 
                                        from Belrator_CusPtypeAlarmSetting billindex,Belrator_CusPtypeAlarmSetting_list list left join ptype on ptype.typeId=list.ptypeid 
                                                                      where billindex.billnumberid=list.billnumberid and list.deleted='0' and list.isstop='0' and  ptype.deleted=0 {0} order by list.ptypeid", btypeWhere);
                return SQLDBManger.getDbHelper(DBName).Query(strsql1).Tables[0];
            }

        }
        #endregion
        #region 【客户商品安全库存需求导出】【客户商品安全库存需求页面】导出【EXCEL查询语句】

        /// <summary>
        /// Returns the same report as GetPtypeStock in a single table, without a work table or
        /// paging. The query is wrapped as NewT so that an outer query can order the rows.
        /// </summary>
        public override System.Data.DataTable GetExcelPtypeStock(string StartTime, string EndTime, string cusid, string empid, string DBName)
        {
            StringBuilder sb = new StringBuilder();

            string where = "";
            if (!string.IsNullOrEmpty(StartTime))
            {
                where += " and  bx.BillDate >='" + EscapeSql(StartTime) + "' ";
            }
            if (!string.IsNullOrEmpty(EndTime))
            {
                where += " and  bx.BillDate  <='" + EscapeSql(EndTime) + "' ";
            }
            if (!string.IsNullOrEmpty(cusid))
            {
                where += " and bx.BTypeID_='" + EscapeSql(cusid) + "' ";
            }
            if (!string.IsNullOrEmpty(empid))
            {
                where += " and bx.ETypeID_='" + EscapeSql(empid) + "' ";

            }
            //自动编号与原SQL排序
            sb.Append(" select * from (");

            // Nid adds a ROW_NUMBER over qty as the first column. Here the lower difference column
            // is named MINcha.
            sb.Append(@"      select ROW_NUMBER()over(order by qty)Nid, newid() id,sum(ff.concertqty) qty,ff.maxlimit,CASE WHEN ff.maxlimit='' THEN sum(ff.concertqty) ELSE  CAST(ISNULL(ff.maxlimit,'0.00') AS DECIMAL(10,2))-CAST(sum(CAST(ff.concertqty AS DECIMAL(10,2))) AS DECIMAL(10,2)) END AS  maxcha,CASE WHEN ff.minlimit='' THEN sum(ff.concertqty) ELSE  CAST(sum(CAST(ff.concertqty AS DECIMAL(10,2)))-CAST(ISNULL(ff.minlimit,'0.00') AS DECIMAL(10,2)) AS DECIMAL(10,2)) END AS  MINcha,");
            sb.Append(@" ff.minlimit,ff.BillDate,ff.LoginID,ff.LoginName,ff.BTypeID_   , ");
            sb.Append(@" ff.fullname bfullname,ff.PTypeID_,ff.usercode,ff.sUserCode,ff.sFullName,ff.pfullname,ff.KTypeID_, ");
            sb.Append(@" unitname,ff.Comment  from (  select  limit.maxqty  as maxlimit,case WHEN ");
            sb.Append(@" limit.IsDefault='1' THEN  case WHEN wu.IsDefault='1' then  sum(c.PDAQty ) ");
            sb.Append(@"                 else  sum(c.PDAQty*wu.unitrate) END   else   case WHEN wu.IsDefault='1' then  sum(CAST(c.PDAQty AS DECIMAL(10,2))/CAST(ISNULL(limit.unitrate,'1') AS DECIMAL(10,2))) ");
            sb.Append(@" else  sum(c.PDAQty) END  end as  concertqty,  limit.minqty  as minlimit,    ");
            sb.Append(@"  bx.BillDate,bx.ETypeID_ LoginID,employee.fullname LoginName,bx.BTypeID_,btype. fullname, c.PTypeID_, ");
            sb.Append(@" ptype.UserCode usercode,stock.UserCode sUserCode, stock.FullName sFullName,    ptype.FullName pfullname, ");
            sb.Append(@"  c.KTypeID_,CASE WHEN isnull(limit.unitname,'')='' THEN C.UintName ELSE  limit.unitname END AS unitname,c.comment,sum(c.PDAQty) qty from belrator_cusstock bx left join(    ");
            sb.Append(@" select billNumberID, PTypeID_,KTypeID_,UintName,PDAQty,comment from belrator_cusstock_List    )c  ");
            sb.Append(@" on bx.billNumberID=c.BillNumberID  left join employee on employee.typeId=bx.ETypeID_ left join   ");
            sb.Append(@" btype on bx.BTypeID_=btype.typeId left join ptype on c.PTypeID_=ptype.typeId    left join stock  ");
            sb.Append(@"  on stock.typeId=bx.KTypeID_   left join (select list.billnumberid,billindex.btypeid, list.ptypeid, ");
            sb.Append(@" list.unitid,list.unitname,u.IsDefault,u.UnitRate, list.max  maxqty,list.min minqty from  ");
            sb.Append(@" Belrator_CusPtypeAlarmSetting billindex,Belrator_CusPtypeAlarmSetting_list list left join  ");
            sb.Append(@" Belrator_PTypeUnits u on u.PTypeID_=list.ptypeid and u.UnitID_=list.unitid  where list.billnumberid =  ");
            sb.Append(@"  billindex.billnumberid and list.deleted='0' and list.isstop='0')limit on limit.ptypeid=c.PTypeID_  ");
            sb.Append(@" and bx.BTypeID_=limit.btypeid left join Belrator_PTypeUnits wu on wu.ptypeid_=c.PTypeID_ and ");
            sb.Append(@"  wu.unitname=c.UintName  where bx.BillTypeID='520' " + where + "");
            sb.Append(@"    group by  bx.BillDate,c.PTypeID_    ,c.KTypeID_,limit.unitname, ");
            sb.Append(@"  stock.UserCode,ptype.UserCode,stock.FullName , c.UintName,  c.comment,ptype.FullName,bx.ETypeID_, ");
            sb.Append(@"  employee.FullName ,bx.BTypeID_,btype.fullname,limit.maxqty,limit.minqty,limit.UnitRate,wu.unitrate ,  ");
            sb.Append(@"  limit.IsDefault,limit.IsDefault,wu.IsDefault)ff group by ff.maxlimit,ff.minlimit,ff.BillDate, ");
            sb.Append(@"  ff.LoginID,ff.LoginName,ff.BTypeID_  ,ff.fullname,ff.PTypeID_,ff.usercode,ff.sUserCode,ff.sFullName, ");
            sb.Append(@"  ff.pfullname,ff.KTypeID_,unitname,ff.Comment,ff.qty ) NewT");
            // The rows come out with the largest summed quantity first.
            sb.Append(@"  order by Newt.qty desc  ");
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(sb.ToString()).Tables[0];


            return dt;
        }


        #endregion
        #region 【客户商品安全库存需求导出】-【客户商品安全库存查】操作【更新】对应的SQL

        /// <summary>
        /// 更新安全库存信息
        /// </summary>
        /// <param name="btypeid">商品编码</param>
        /// <param name="fieldValue">值</param>
        /// <param name="type">1单位2最大值3最小值</param>
        /// <returns></returns>
        public override int UpdatePtypeAlarmSetValue(string btypeid, string fieldValue, string fieldValue2, string type, string billnumberid, string DBName)
        {
            string edit = "";
            // type selects the column: "1" writes unitid and unitname from fieldValue and
            // fieldValue2, while "2" writes max and "3" writes min from fieldValue alone. btypeid
            // is compared with ptypeid, so the row is found by product within bill billnumberid.
            // Any other type leaves edit empty.
            if (type == "1")
            {
                edit = @" update Belrator_CusPtypeAlarmSetting_list set unitid='" + EscapeSql(fieldValue) + "',unitname='" + EscapeSql(fieldValue2) + "' where ptypeid='" + EscapeSql(btypeid) + "' and billnumberid='" + EscapeSql(billnumberid) + "'";

            }
            else if (type == "2")
            {
                edit = @" update Belrator_CusPtypeAlarmSetting_list set max='" + EscapeSql(fieldValue) + "' where ptypeid='" + EscapeSql(btypeid) + "' and billnumberid='" + EscapeSql(billnumberid) + "'";
            }
            else if (type == "3")
            {
                edit = @" update Belrator_CusPtypeAlarmSetting_list set min='" + EscapeSql(fieldValue) + "' where ptypeid='" + EscapeSql(btypeid) + "' and billnumberid='" + EscapeSql(billnumberid) + "'";
            }
            // Returns the count from ExcueNoQuery, which is 0 when no row has that bill and
            // product.
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(edit);
        }
        #endregion
        #region 从客户商品安全库存中删除
        /// <summary>
        /// 从客户商品安全库存中删除
        /// </summary>
        /// <param name="btypeid"></param>
        /// <returns></returns>
        public override bool DelCusPtypeAlarmSet(string btypeid, string billnumberid, string DBName)
        {
            // Removes the row whose ptypeid equals btypeid from bill billnumberid; the header row
            // stays.
            string edit = "delete from Belrator_CusPtypeAlarmSetting_list where billnumberid ='" + EscapeSql(billnumberid) + "' and ptypeid='" + EscapeSql(btypeid) + "'";
            // Returns true only when at least one row was deleted.
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(edit) <= 0)
            {
                return false;
            }
            else
            {
                return true;
            }

        }

        #region 【修改客户商品安全库存数据】【检查是否都输入完【再订量，安全库存】数据】
        /// <summary>
        /// 检查是否都填写了【再订量，安全库存】
        /// </summary>
        /// <param name="btypeid"></param>
        /// <returns></returns>
        public override System.Data.DataTable CheckCusPtypeAlarmSet(string btypeid, string DBName)
        {
            // Lists the customer's products whose unit, max or min is still empty, counting only
            // header, list and product rows that are not deleted or stopped. An empty table means
            // every row is complete.
            string edit = string.Format(@"SELECT a.Ptypeid typeid ,p.FullName FROM Belrator_CusPtypeAlarmSetting_list a,Belrator_CusPtypeAlarmSetting b ,ptype p 
                                        WHERE a.BillNumberID=b.BillNumberID  AND  a.Ptypeid=p.typeId AND b.Btypeid='{0}' and  p.deleted=0 
                                         AND (Max='' OR min ='' OR unitid='') AND a.deleted=0 AND a.isstop=0 AND b.deleted=0 AND b.isstop=0 AND p.deleted=0 ", EscapeSql(btypeid));
            return SQLDBManger.getDbHelper(DBName).Query(edit).Tables[0];


        }
        #endregion

        #region 获取订单人员
        /// <summary>
        /// 获取订单人员
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetPersonList(string DBName)
        {
            // Grouping on login id, name and Num returns each distinct combination once, ordered
            // by login id.
            string sql = " select Num,Kaoqinloginid Loginid,Kaoqinname LoginName from   belrator_userkaoqindata group by Kaoqinloginid ,Kaoqinname,num order by Kaoqinloginid asc";
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];


        }

        public override int IsHavePerson(string LoginID, string DBName)
        {
            string sql = " select count(*) from belrator_userkaoqindata where Kaoqinloginid='" + EscapeSql(LoginID) + "'";
            // This is the number of attendance rows for the login id; 0 means there are none.
            return int.Parse(SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0].Rows[0][0].ToString());
        }

        public override int SavePersonData(string[] LoginID, string[] LoginName, string DBName)
        {
            StringBuilder str = new StringBuilder();
            // LoginName is read at the same index i, so it must have at least as many entries as
            // LoginID.
            for (int i = 0; i < LoginID.Length; i++)
            {
                // Deleting before inserting makes a save replace that login id's rows instead of
                // adding duplicates. Every pair goes in one batch, and each insert stamps
                // xiwamaxtime with the local time.
                str.Append(" delete from belrator_userkaoqindata where Kaoqinloginid='" + EscapeSql(LoginID[i]) + "'");
                str.Append(" insert into belrator_userkaoqindata(Kaoqinloginid,Kaoqinname,xiwamaxtime)values('" + EscapeSql(LoginID[i]) + "','" + EscapeSql(LoginName[i]) + "','" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "');");
            }
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(str.ToString());
        }

        public override int DelPersonData(string LoginID, string DBName)
        {
            string sql = " delete from  belrator_userkaoqindata where Kaoqinloginid ='" + EscapeSql(LoginID) + "' ";
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
        }
        #endregion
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
        public override bool SaveAttendanceData(string KaoqinWeeks, string KaoqinBeginTime, string KaoqinEndTime, string KaoqinLAteTime, string KaoqinLAteTime2, string KaoqinoverTime, string KaoqinoverTime2,
            string Kaoqincompanyaddress, string kaoqincompanylat, string Kaoqinrange, string ifPhoto, string DBName)
        {
            bool flag = false;
            string textexit = " select count(*) from  belrator_userkaoqinset";
            // The settings table is treated as a single row: an empty table gets an INSERT, and
            // otherwise an UPDATE without WHERE overwrites every row.
            if (SQLDBManger.getDbHelper(DBName).Query(textexit).Tables[0].Rows[0][0].ToString() == "0")
            {
                string sqlText = "  insert into belrator_userkaoqinset(KaoqinWeeks,KaoqinEndTime,KaoqinLAteTime,KaoqinLAteTime2,KaoqinoverTime,KaoqinoverTime2,Kaoqincompanyaddress,kaoqincompanylat,KaoqinBeginTime,xiwamaxtime,Kaoqinrange,ifPhoto)    values('" + EscapeSql(KaoqinWeeks) + "','" + EscapeSql(KaoqinEndTime) + "','" + EscapeSql(KaoqinLAteTime) + "','" + EscapeSql(KaoqinLAteTime2) + "','" + EscapeSql(KaoqinoverTime) + "','" + EscapeSql(KaoqinoverTime2) + "','" + EscapeSql(Kaoqincompanyaddress) + "','" + EscapeSql(kaoqincompanylat) + "','" + EscapeSql(KaoqinBeginTime) + "','" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','" + EscapeSql(Kaoqinrange) + "','" + EscapeSql(ifPhoto) + "') ";
                // Returns true when at least one row was affected.
                flag = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlText) > 0 ? true : false;
            }
            else
            {
                string sqlText = "  update belrator_userkaoqinset set KaoqinWeeks='" + EscapeSql(KaoqinWeeks) + "',KaoqinEndTime='" + EscapeSql(KaoqinEndTime) + "',KaoqinLAteTime='" + EscapeSql(KaoqinLAteTime) + "',KaoqinLAteTime2='" + EscapeSql(KaoqinLAteTime2) + "',KaoqinoverTime='" + EscapeSql(KaoqinoverTime) + "',KaoqinoverTime2='" + EscapeSql(KaoqinoverTime2) + "',Kaoqincompanyaddress='" + EscapeSql(Kaoqincompanyaddress) + "',kaoqincompanylat='" + EscapeSql(kaoqincompanylat) + "',KaoqinBeginTime='" + EscapeSql(KaoqinBeginTime) + "',xiwamaxtime='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',Kaoqinrange='" + EscapeSql(Kaoqinrange) + "',ifPhoto='" + EscapeSql(ifPhoto) + "'  ";
                flag = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlText) > 0 ? true : false;
            }

            return flag;
        }

        public override bool UpdateLatitudeLongitude(string DBName, string lonLat)
        {
            string checkSql = " select count(*) from  belrator_userkaoqinset";
            string sqlText = string.Empty;
            // The cast expects the count(*) result as an int. With rows present only
            // Kaoqincompanylat changes, and an empty table gets a row holding just that value and
            // the timestamp.
            if ((int)SQLDBManger.getDbHelper(DBName).GetFirstCell(checkSql) > 0)
            {
                sqlText = string.Format("update belrator_userkaoqinset set Kaoqincompanylat='{0}'", EscapeSql(lonLat));
            }
            else
            {
                sqlText = string.Format("insert into belrator_userkaoqinset(Kaoqincompanylat,xiwamaxtime)values('{0}','{1}')", EscapeSql(lonLat), System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlText) > 0;
        }
        /// <summary>
        /// 获取考期设置
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetAttendanceSetting(string DBName)
        {
            // Returns every row of the settings table, which is empty when nothing has been saved
            // yet.
            string getSql = " select * from  belrator_userkaoqinset";
            return SQLDBManger.getDbHelper(DBName).Query(getSql).Tables[0];
        }
        #endregion

        /// <summary>
        /// 促销单周期性导入数据
        /// </summary>
        /// <returns></returns>
        public override bool ImportPeriodPromotionData(string billCode, string staDate, string endDate1, string btypeids, string LoginId, string DBName)
        {
            // Selects prices whose product is not deleted, whose EndDate is today or later (today
            // as yyyy-mm-dd text from convert style 20), and whose WriteDate lies between staDate
            // and endDate1 inclusive. A price is also skipped when its product is already in a
            // non-deleted PromoType 0 rule that starts on or after the price's StartDate.
            string sqlCmd = string.Format(@"SELECT PromoteId ,StartDate ,EndDate,
                                BtypeId ,KtypeId ,EtypeId ,
                                WriteDate ,PtypeId ,PromotePrice,t.FullName
                                FROM PromotePrice p LEFT JOIN ptype t ON p.PtypeId=t.typeId
                                WHERE t.deleted=0 and  EndDate>=convert(varchar(10),getdate(),20) and WriteDate<='{0}' and WriteDate>='{1}' 
                                    AND  PtypeId NOT IN  (SELECT b.PtypeID FROM Belrator_PromoRule a, Belrator_Promoptype b WHERE a.BillNumberID=b.BillNumberID
                                    AND a.deleted=0 AND a.StartDate>=p.StartDate and PromoType=0 )", EscapeSql(endDate1), EscapeSql(staDate));
            DataTable dtPeriodPromotion = SQLDBManger.getDbHelper(DBName).Query(sqlCmd).Tables[0];
            string strReturn = string.Empty;
            string StartDate = string.Empty;
            string EndDate = string.Empty;
            string PromoDayDetail = string.Empty;
            string BillNumberID = string.Empty;
            string PromoName = string.Empty;
            if (dtPeriodPromotion.Rows.Count > 0)
            {
                // Each price row becomes its own rule with PromoType 0, seven days listing every
                // weekday, and hours 00:00:01 to 23:59:59.
                for (int i = 0; i < dtPeriodPromotion.Rows.Count; i++)
                {
                    // Each row gets a new bill code and id; only the part of the code before its
                    // first comma is stored.
                    billCode = GetNewBillCode(DBName);
                    BillNumberID = GenerateId();
                    StartDate = Convert.ToDateTime(dtPeriodPromotion.Rows[i]["StartDate"].ToString()).ToString("yyyy-MM-dd");
                    EndDate = Convert.ToDateTime(dtPeriodPromotion.Rows[i]["EndDate"].ToString()).ToString("yyyy-MM-dd");
                    PromoDayDetail = "周日,周一,周二,周三,周四,周五,周六";
                    // The name joins a fixed prefix, the product's full name and WriteDate as
                    // yyyyMMdd.
                    PromoName = "促销" + dtPeriodPromotion.Rows[i]["FullName"].ToString() + Convert.ToDateTime(dtPeriodPromotion.Rows[i]["WriteDate"].ToString()).ToString("yyyyMMdd");
                    // The header and an empty Belrator_PromoRule_list row are sent as one batch.
                    // CreateDate is the current culture's short date with '/' replaced by '-', and
                    // Commet is a fixed import note.
                    strReturn = string.Format(@"insert into Belrator_PromoRule(BillNumberID,BillCode,
                                        PromoName,PromoType,Loginid,CreateDate,StartDate,EndDate,PromoDays,
                                        PromoDayDetail,StartTime,EndTime,PromoPtypeQty,Commet,deleted,
                                        isstop,PConfig,BConfig,SConfig,EConfig,obligate2,obligate3,obligate4,obligate5,obligate6,xiwamaxtime)
                                        values( '{0}','{1}','{2}','0','{3}',
		                                '{4}','{5}','{6}','{7}','{8}',
		                                '{9}','{10}','{11}','{12}','0','0','1','1','1','1','','','','','','{13}'
		                                ); ", BillNumberID, billCode.Split(',')[0], EscapeSql(PromoName), EscapeSql(LoginId),
                        DateTime.Now.ToShortDateString().Replace("/", "-"), StartDate, EndDate, 7, PromoDayDetail, "00:00:01", "23:59:59", 1, "从管家婆数据导入", DateTime.Now);
                    strReturn = strReturn + "insert into Belrator_PromoRule_list(BillNumberID,xiwamaxtime) values('" + BillNumberID + "','" + System.DateTime.Now.ToString() + "') ;";
                    int result = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strReturn);
                    string ptypeId = dtPeriodPromotion.Rows[i]["PtypeId"].ToString();
                    string price = dtPeriodPromotion.Rows[i]["PromotePrice"].ToString();
                    string btypeID = dtPeriodPromotion.Rows[i]["btypeID"].ToString();
                    string ktypeId = dtPeriodPromotion.Rows[i]["ktypeid"].ToString();
                    string etypeid = dtPeriodPromotion.Rows[i]["etypeid"].ToString();
                    // The product, customer, store and employee links are added only when the
                    // header batch affected rows.
                    if (result > 0)
                    {
                        InsertPromotionPtype(BillNumberID, ptypeId, price, DBName);
                        InsertPromotionBtype(BillNumberID, btypeID, DBName);
                        InsertPromotionStock(BillNumberID, ktypeId, DBName);
                        InsertPromotionEtype(BillNumberID, etypeid, DBName);//促销员
                    }
                }
                // Returns true as soon as any price row was found, whatever the inserts returned,
                // and false when none matched.
                return true;
            }
            else
            {
                return false;
            }
        }

        private string GetNewBillCode(string DBName)
        {
            string strReturn = string.Empty;
            DataTable dt = GetMaxBIllcode("0", DBName);
            // The first four characters of the first cell, such as "Cxd-", are dropped, which
            // leaves date digits followed by an 8-digit counter. An empty cell is replaced by
            // today's date in yyyy-MM-dd form.
            string maxcode = dt.Rows[0][0].ToString() == "" ? System.DateTime.Now.ToString("yyyy-MM-dd") : dt.Rows[0][0].ToString().Substring(4);
            string number = string.Empty;
            if (maxcode != "0")
            {
                // With D as today's yyyyMMdd, a stored "Cxd-" + D + "00000041" gives D +
                // "00000042". A code from another day, or the dashed form used for an empty cell,
                // restarts at 00000001. Substring(8) of the dashed form is just the day, which
                // int.Parse accepts.
                string date = maxcode.Substring(0, 8);
                int count = int.Parse(maxcode.Substring(8));
                if (date == System.DateTime.Now.ToString("yyyyMMdd"))
                {
                    count++;
                    number = date + count.ToString("00000000");
                }
                else
                {
                    number = System.DateTime.Now.ToString("yyyyMMdd") + "00000001";
                }
            }
            if (dt.Rows.Count > 0)
            {
                // When maxcode is "0", number stays empty and the code is just "Cxd-".
                strReturn = "Cxd-" + number;
            }
            return strReturn;
        }

        /// <summary>
        /// 促销单据自动生成促销品项信息方法。
        /// </summary>
        /// <param name="billNumberID"></param>
        /// <param name="ptypeid"></param>
        /// <param name="price"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public int InsertPromotionPtype(string billNumberID, string ptypeid, string price, string DBName)
        {
            // The first unit row returned for the product supplies unitid and unitname; if the
            // product has no units, both are empty strings.
            string sqlCmdUnit = @"SELECT UnitID_,UnitName FROM Belrator_PTypeUnits where PTypeID_='" + EscapeSql(ptypeid) + "'";
            DataTable dtUnit = SQLDBManger.getDbHelper(DBName).Query(sqlCmdUnit).Tables[0];
            string unit = string.Empty;
            string unitName = string.Empty;
            if (dtUnit.Rows.Count > 0)
            {
                unit = dtUnit.Rows[0]["UnitID_"].ToString();
                unitName = dtUnit.Rows[0]["UnitName"].ToString();
            }
            // Adds one product row per rule, with qty 1, an empty comment and the price as passed
            // in.
            string strReturn = string.Format(@"insert into belrator_PromoPtype (BillNumberID,price,unitid,unitname,comment,ptypeId,
                                        qty,xiwamaxtime) values('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}')
                        ", EscapeSql(billNumberID), EscapeSql(price), EscapeSql(unit), EscapeSql(unitName), "", EscapeSql(ptypeid), 1, System.DateTime.Now.ToString());
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strReturn);
        }

        private static string EscapeSql(string value)
        {
            // Doubling each single quote keeps the value inside one quoted SQL literal, so a'b
            // becomes a''b. A null value comes back as null, which string concatenation adds as
            // nothing.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
