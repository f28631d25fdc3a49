/*
 * Keeps the working data for online-edition shopping plans and dealer registration in a SQL Server
 * database, through SQL text sent to the helper that SQLDBManger.getDbHelper returns for the given
 * database name. A plan has a header row in Belrator_HttpBillindex and product rows in
 * Belrator_HttpBillindex_list. Its products are edited in a shared scratch table, HttpPromoPtype,
 * keyed by BillNumberID. The usual order is: create the scratch table, fill it from product types,
 * sales bills or a saved list, edit price, qty or comment, then save. Saving writes the header and
 * the de-duplicated scratch rows and clears the bill. The registration and photo regions read and
 * update dealer, device, user and image tables, each filtered by an optional Virtual name.
 */
using DBUtility.DBManager;
using Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 标准版本的
    /// </summary>
    public partial class ERPA8Top90 : BaseWEBEditionName
    {
        /// <summary>
        /// 索引表信息
        /// </summary>
        public override System.Data.DataTable GetHttpBillindex(string btypeid, string date, string endate, int pageSize, int page, ref int count, string DBName)
        {
            // Each optional filter is appended as an " and ..." fragment, so an empty string
            // leaves only the fixed deleted ='0' condition.
            string strWhere = string.Empty;
            if (!string.IsNullOrEmpty(btypeid))
            {
                strWhere = strWhere + string.Format(" and  BTypeid='{0}'", SqlText(btypeid));
            }
            if (!string.IsNullOrEmpty(date))
            {
                // BillDate is cast to datetime, so the bounds compare as dates rather than as
                // text.
                strWhere = strWhere + string.Format(" and CAST(BillDate as datetime) >='{0}'", SqlText(date));
            }
            if (!string.IsNullOrEmpty(endate))
            {
                strWhere = strWhere + string.Format(" and CAST(BillDate as datetime)<='{0}'", SqlText(endate));
            }
            // page is a row offset, not a page index: with page=20 and pageSize=10 the inner
            // numbering keeps rows 21 to 30, newest BillDate first.
            string strsql = string.Format(@"select ROW_NUMBER()over(order by BillDate desc) Nid,no,billid,UserCode,Billhttpname ,BTypeid,
                                        BillDate,BillArriveDate,FullName,isstop from (
                                        select ROW_NUMBER()over(order by b.BillDate desc) no,b.billid,c.UserCode, b.Billhttpname ,b.BTypeid,
                                        b.BillDate,b.BillArriveDate,c.FullName,b.isstop 
                                        from Belrator_HttpBillindex b left  join btype c   
                                        on b.BTypeid =c.TypeID
                                        where  b.deleted ='0' {2}
                                        ) t where no between {0} and {1} ", page + 1, page + pageSize, strWhere);
            // The count uses the same filters but no join, so it gives the total number of
            // matching headers for the pager, not the size of the returned page.
            string str1 = string.Format(@"select count(BillId) from Belrator_HttpBillindex  where deleted ='0' {0}", strWhere);
            // The cell is cast straight to int, so the helper has to return the COUNT value
            // unboxed as an int.
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(str1);
            return SQLDBManger.getDbHelper(DBName).Query(strsql).Tables[0];
        }

        /// <summary>
        /// 复制索引表单
        /// </summary>
        /// <param name="btypeid">复制到的终端类型</param>
        /// <param name="billNid">要复制的购物方案单Id</param>
        public override bool CopyHttpbill(string btypeid, string billNid, string DBName)
        {
            // Each ';'-separated entry must contain a comma; the text before the first comma is
            // the type prefix, and an entry without one makes Substring throw.
            string[] btypeArr = btypeid.Split(new char[1] { ';' });//;分割
            string strWhere = string.Empty;
            for (int i = 0; i < btypeArr.Length; i++)
            {
                string str = btypeArr[i].Substring(0, btypeArr[i].IndexOf(','));
                // The prefix 00000 adds a bare soncount =0 term, which matches every leaf terminal
                // type, not just those under one prefix.
                if (str == "00000")
                {
                    strWhere = strWhere + (i == 0 ? "" : "  or ") + string.Format(@"  soncount ={0}", 0);
                }
                else
                {
                    if (i == 0)
                    {
                        // AND binds tighter than OR in SQL, so "001,a;002,b" becomes typeId like
                        // '001%' and soncount='0' or typeId like '002%' and soncount='0', one
                        // leaf-only group per prefix.
                        strWhere = strWhere + string.Format(@"  typeId like '{0}%' and soncount ='0'", SqlText(str));
                    }
                    else
                    {
                        strWhere = strWhere + string.Format(@"  or  typeId like '{0}%' and soncount ='0'", SqlText(str));
                    }
                }
            }
            string strsql = string.Format(@"select typeId from btype where {0}",strWhere);
            System.Data.DataTable dtbtype = SQLDBManger.getDbHelper(DBName).Query(strsql).Tables[0];
            // Every leaf terminal type found gets its own copy of the plan; if none match, nothing
            // is inserted and the method still returns true.
            if (dtbtype != null && dtbtype.Rows.Count > 0)
            {
                foreach (System.Data.DataRow dr in dtbtype.Rows)
                {
                    // CreateNewID is evaluated once per loop pass, so each copy gets a new BillId
                    // that is shared by its header row and its product rows, and xiwamaxtime is
                    // stamped with the current time.
                    string str = string.Format(@"insert into Belrator_HttpBillindex(BillId,Billhttpname,BTypeid,BillDate,BillArriveDate,Etypeid,comment,deleted,isstop,xiwamaxtime)
                                                select '{3}',Billhttpname,'{1}',BillDate,BillArriveDate,Etypeid,comment,deleted,isstop,'{2}'
                                                from Belrator_HttpBillindex where BillId='{0}'
                                                insert into Belrator_HttpBillindex_list (BillId,PTypeid,httpprice,httpqty,comment,deleted,isstop,xiwamaxtime)
                                                select '{3}',Ptypeid,httpprice,httpqty,comment,deleted,isstop,'{2}' 
                                                from Belrator_HttpBillindex_list where BillId='{0}'", SqlText(billNid), dr["typeId"], DateTime.Now, CreateNewID());

                    SQLDBManger.getDbHelper(DBName).ExcueNoQuery(str);
                }
            }
            return true;
        }

        /// <summary>
        /// 创建临时表
        /// </summary>
        public override bool CreateHttpPromoPtype(string DBName)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // The table is looked up by exact name in sysobjects; when it already exists the
            // method returns at once, so calling it repeatedly is harmless.
            string sqlCheck = "Select Count(*) From sysobjects where name='HttpPromoPtype'";
            if (SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlCheck).ToString() == "1")
            {
                return true;
            }
            strSql = new System.Text.StringBuilder();
            // Every data column is varchar, so Price and qty hold text; later checks CAST them to
            // numbers.
            strSql.Append(" CREATE TABLE HttpPromoPtype (  ");
            strSql.Append(" [Nub]  [int] IDENTITY (1, 1) NOT NULL ,   ");
            strSql.Append(" [BillNumberID]  [varchar] (500) default '' ,  ");
            strSql.Append(" [TypeName]  [varchar] (500) default '' ,  ");
            strSql.Append(" [Price]  [varchar] (500) default '' ,  ");
            strSql.Append(" [qty]  [varchar] (500) default '' ,  ");
            strSql.Append(" [Comment]  [varchar] (500) default '' ,  ");
            strSql.Append(" [UserCode]  [varchar] (500) default '' ,  ");
            strSql.Append(" [TypeId_]  [varchar] (100) default '' );  ");
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
            return true;
        }
        /// <summary>
        /// 保存线网版购物方案临时表
        /// </summary>
        /// <param name="ptypeId">购物方案里商品编号用分号隔开</param>
        public override bool SaveHttpPtype(string ptypeId, string billNid, string DBName)
        {
            try
            {
                // Product entries use the same "prefix,rest;..." format and prefix rules as
                // CopyHttpbill, here matched against the ptype table.
                string[] ptypeArr = ptypeId.Split(new char[1] { ';' });//;分割
                string strWhere = string.Empty;
                for (int i = 0; i < ptypeArr.Length; i++)
                {
                    string str = ptypeArr[i].Substring(0, ptypeArr[i].IndexOf(','));
                    if (str == "00000")
                    {
                        strWhere = strWhere + (i == 0 ? "" : "  or ") + string.Format(@"  soncount ={0}", 0);
                    }
                    else
                    {
                        if (i == 0)
                        {
                            strWhere = strWhere +string.Format(@"  typeId like '{0}%' and soncount ='0'", SqlText(str));
                        }
                        else
                        {
                            strWhere = strWhere +string.Format( @"  or  typeId like '{0}%' and soncount ='0'", SqlText(str));
                        }
                    }
                }
                // The selected columns line up by position with the insert list below: bill id,
                // name, code, type id, recPrice (or '0.00' when null), qty '0' and an empty
                // comment.
                string strSqlInser = string.Format(@"select '{1}',FullName,UserCode,typeId,case when recPrice is not null then recPrice else '0.00' end,'0','' from ptype where {0}", strWhere, SqlText(billNid));
                string strsql = string.Format("insert into HttpPromoPtype(BillNumberID,TypeName,UserCode,TypeId_,Price,qty,Comment) {0}", strSqlInser);
                // Rows are added, never replaced, so saving the same product twice leaves
                // duplicate rows; the readers below keep one row per TypeId_.
                SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql);
                return true;
            }
            catch (Exception ex)
            {
                // Any failure, including an entry without a comma, is turned into false, and
                // GetHttpPtype then returns null.
                return false;
            }
        }

        /// <summary>
        /// 获取线网版购物方案临时表
        /// </summary>
        /// <param name="btypeid">购物方案里商品编号用分号隔开</param>
        /// <param name="pagesize">一页显示数量</param>
        /// <param name="page">第几页数</param>
        /// <param name="count">局部或全局总方案数</param>
        public override System.Data.DataTable GetHttpPtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
        {
            // The scratch table must exist before SaveHttpPtype inserts into it and before the
            // queries below read it.
            CreateHttpPromoPtype(DBName);
            // New products are inserted only when btypeid is non-empty; otherwise the current
            // scratch rows for the bill are just paged.
            if (!string.IsNullOrEmpty(btypeid) && !SaveHttpPtype(btypeid, billNid, DBName))
            {
                return null;
            }
            CreateHttpPromoPtype(DBName);
            // The inner ROW_NUMBER partitioned by TypeId_ keeps one row per product (the order
            // within a partition is arbitrary), and the outer numbering by TypeId_ applies the
            // same row-offset paging as GetHttpBillindex.
            string strGh = string.Format(@"select * from (
                                            select ROW_NUMBER()over(order by TypeId_ )Num,* from
                                            (
                                            select ROW_NUMBER()over(partition by TypeId_ order by getdate() )no,* from HttpPromoPtype where BillNumberID='{2}'
                                            ) t
                                            where no=1)n where n.num between {0} and {1}",
                       page + 1, page + pagesize, SqlText(billNid));

            // The count runs the same one-row-per-product filter, so it matches the number of rows
            // that paging can reach.
            string strGh1 = string.Format(@"select Count(*) from (
                                            select ROW_NUMBER()over(partition by TypeId_ order by getdate() )no,* from HttpPromoPtype where BillNumberID='{0}'
                                            ) t
                                            where no=1", SqlText(billNid));
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(strGh1);
            return SQLDBManger.getDbHelper(DBName).Query(strGh).Tables[0];
        }
        /// <summary>
        /// 设置购物方案内商品数量和价格
        /// </summary>
        /// <param name="price">价格</param>
        /// <param name="qty">数量</param>
        /// <param name="billNid">购物方案ID</param>
        public override bool SethttpPricQty(string price, string qty, string billNid, string DBName)
        {
            // This sets the same qty and price on every scratch row of the bill, not on one
            // product.
            string str = string.Format(@"update HttpPromoPtype set qty='{0}' , price='{1}' where billnumberid='{2}'", SqlText(qty), SqlText(price), SqlText(billNid));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(str) > 0;
        }
        /// <summary>
        /// 设置单个购物方案商品内数量和价格
        /// </summary>
        /// <param name="value">值</param>
        /// <param name="field">值类型price为价格，qty为数量，Comment为描述</param>
        /// <param name="tyepid">商品Id</param>
        public override bool SetPriceOrQtyOrComment(string value, string field, string tyepid, string billNid, string DBName)
        {
            // field names the column to set; wrapping it in brackets and doubling any ']' keeps it
            // a single identifier, so "qty" becomes [qty].
            string column = field == null ? null : "[" + field.Replace("]", "]]") + "]";
            string str = string.Format(@"update HttpPromoPtype set {0}='{1}' where typeId_='{2}' and BillNumberID='{3}'", column, SqlText(value), SqlText(tyepid), SqlText(billNid));
            // The update touches every duplicate row of that product in the bill, and the result
            // is true when at least one row changed.
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(str) > 0;
        }
        //判断线网版购物方案中是否有数量或价格不大于零的商品，有则返回true
        public override bool BoolHttpBillBtype(string billnumberId, string DBName)
        {
            // Price and qty are cast from text, so a value that is not numeric makes the query
            // fail instead of counting; N0=1 counts each product at most once.
            string strSql = string.Format(@"select COUNT(N0) from (
                                    select ROW_NUMBER()over(partition by TypeId_ order by getdate())N0,* from HttpPromoPtype 
                                    where BillNumberID='{0}' AND (CAST(Price as float) <=0 or CAST(qty as int)<=0)
                                    ) t where t.N0=1", SqlText(billnumberId));
            return Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(strSql)) > 0;
        }
        //保存新添加的方案
        public override bool SaveAddHttpBill(string billnumberId, string httpBillName, string btypeid, string staDate, string endDate, string LoginID, string DBName)
        {
            // The insert lists no columns, so the 15 values depend on the table's column order:
            // id, name, terminal type, start and end date, login id, then fixed defaults, and the
            // current time in the last slot.
            string strInser = string.Format(@"insert into Belrator_HttpBillindex 
                                    values('{0}','{1}','{2}','{3}','{4}','{5}','','0','0','','','','','','{6}')
                                    ",
                              SqlText(billnumberId)
                                      , SqlText(httpBillName)
                                      , SqlText(btypeid)
                                      , SqlText(staDate)
                                      , SqlText(endDate)
                                      , SqlText(LoginID)
                                      , DateTime.Now);
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strInser) > 0)
            {
                // Only one scratch row per TypeId_ is copied into the list, stamped with the
                // current time and marked not deleted and not stopped.
                string strInserCode = string.Format(@"insert into Belrator_HttpBillindex_list(BillId,PTypeid,httpprice,httpqty,comment,deleted,isstop,xiwamaxtime)
                                            select billNumberID,TypeId_,Price,qty,Comment,'0','0','{0}' from(
                                            select ROW_NUMBER()over(partition by TypeId_ order by getdate())N0,* from HttpPromoPtype where BillNumberID='{1}'
                                            ) t where N0=1", DateTime.Now, SqlText(billnumberId));
                // If the header insert worked but no product rows were copied, the header stays
                // saved, the scratch rows are kept, and the method returns false.
                if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strInserCode) > 0)
                {
                    // On success the result comes from ClearHttpPromoBill for this bill.
                    return ClearHttpPromoBill(billnumberId, DBName);
                }
            }
            return false;
        }
        //保存编辑后的线网版方案
        public override bool SaveUpdateHttpBill(string billnumberId, string httpBillName, string btypeid, string staDate, string endDate, string LoginID, string DBName)
        {
            string strUpdate = string.Format(@"update Belrator_HttpBillindex 
                            set Billhttpname='{1}',BTypeid='{2}',BillDate='{3}',BillArriveDate='{4}',Etypeid='{5}'
                            where BillId='{0}'"
                  , SqlText(billnumberId)
                  , SqlText(httpBillName)
                  , SqlText(btypeid)
                  , SqlText(staDate)
                  , SqlText(endDate)
                  , SqlText(LoginID));
            // The product list is rebuilt only when the header update matched at least one row.
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strUpdate) > 0)
            {
                string strDel = string.Format(@"delete Belrator_HttpBillindex_list where BillId='{0}'", SqlText(billnumberId));
                // With xact_abort on, the delete and re-insert run in one transaction, so an error
                // rolls back both and the old list survives; when the bill has no scratch rows,
                // the whole batch is skipped and the saved list is left as it was.
                string strInserCode = string.Format(@"set xact_abort on
                                            if exists(select 1 from HttpPromoPtype where BillNumberID='{1}')
                                            begin
                                            begin tran
                                            {2}
                                            insert into Belrator_HttpBillindex_list(BillId,PTypeid,httpprice,httpqty,comment,deleted,isstop,xiwamaxtime)
                                            select billNumberID,TypeId_,Price,qty,Comment,'0','0','{0}' from(
                                            select ROW_NUMBER()over(partition by TypeId_ order by getdate())N0,* from HttpPromoPtype where BillNumberID='{1}'
                                            ) t where N0=1
                                            commit tran
                                            end", DateTime.Now, SqlText(billnumberId), strDel);
                if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strInserCode) > 0)
                {
                    return ClearHttpPromoBill(billnumberId, DBName);
                }
            }
            return false;
        }
        /// <summary>
        /// 将订单单里的数据保存到线网版购物表
        /// </summary>
        /// <param name="billNid">购物方案ID</param>
        /// <param name="DBName">连接服务器名</param>
        public override bool SavePromoHttpPtpype(string billNid, string DBName)
        {
            // Loading a saved plan for editing needs the scratch table, so it is created first if
            // absent.
            CreateHttpPromoPtype(DBName);
            // The left join followed by p.deleted=0 drops list rows whose product is missing from
            // ptype or is marked deleted, so only live products come back into the scratch table.
            string strSave = string.Format(@"insert into  HttpPromoPtype (BillNumberID,TypeId_,Price,qty,Comment,UserCode,TypeName)
                                        select t.BillId,t.PTypeid,t.httpprice,t.httpqty,t.comment,p.UserCode,p.FullName from (
                                        select BillId,PTypeid,httpprice,httpqty,comment from Belrator_HttpBillindex_list where BillId='{0}' and deleted='0'
                                        )t left join ptype p on p.typeId=t.PTypeid  where  p.deleted=0", SqlText(billNid));
            // A plan whose list has no live products returns false even though the statement
            // succeeded.
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSave) > 0;
        }
        /// <summary>
        /// 删除购物方案里的商品
        /// </summary>
        public override bool DelHttpPtype(string typeid, string billnid, string DBName)
        {
            // All rows of that product in the bill are removed, including duplicates left by
            // repeated saves.
            string strDel = string.Format(@"delete HttpPromoPtype where BillNumberID='{0}' and TypeId_='{1}'", SqlText(billnid), SqlText(typeid));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strDel) > 0;
        }
        //删除临时表内的数据
        public override bool ClearHttpPromoPtype(string DBName)
        {
            // This empties the scratch table for every bill, not just one; the IF guard skips the
            // delete when the table does not exist.
            string strDel = string.Format(@"IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'HttpPromoPtype') AND type in (N'U'))
                                                delete HttpPromoPtype");
            // True is returned only when the helper reports a positive affected count, so an
            // already empty table gives false.
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strDel) <= 0)
            {
                return false;
            }
            return true;
        }
        //提取订单数据
        public override bool IntoHttpBill(string staDate, string endDate, string btypeid, string billNid, string DBName)
        {
            string strWhere = string.Empty;
            if (!string.IsNullOrEmpty(staDate))
            {
                // convert style 20 turns billdate into yyyy-mm-dd text, and the comparison is done
                // on that text, which orders the same way as the dates.
                strWhere = strWhere + " and  convert(varchar(10),dn.billdate,20)>='" + SqlText(staDate) + "' ";
            }
            if (!string.IsNullOrEmpty(endDate))
            {
                strWhere = strWhere + " and  convert(varchar(10),dn.billdate,20)<='" + SqlText(endDate) + "' ";
            }
            // A terminal type is required: without btypeid nothing is inserted and the method
            // returns false.
            if (!string.IsNullOrEmpty(btypeid))
            {
                strWhere = strWhere + " and  dn.btypeid='" + SqlText(btypeid) + "' ";
            }
            else
            {
                return false;
            }
            // Products sold to the terminal in the date range are grouped so each appears once,
            // inserted with price and qty '0', and left out when an active plan for the same
            // terminal type that arrives on or after staDate already lists them.
            string strSql = string.Format(@"insert into HttpPromoPtype(Typeid_,TypeName,UserCode,Comment,BillNumberID,Price,qty)
                                             select p.PtypeId TypeID_,p.FullName,p.UserCode ,p.comment,'{0}','0','0'    from ( 
                                             select bd.PtypeId,wp.FullName,wp.ParID,wp.UserCode  ,wp.Comment   from BillIndex dn,salebill bd,
                                                PType wp where  wp.deleted=0 and dn.BillNumberId=bd.BillNumberId  and wp.typeId=bd.PtypeId 
                                            {1} and dn.BillType='11' group by bd.PtypeId,wp.FullName,wp.ParID,wp.UserCode,wp.Comment      )p 
                                             left join (Select PTypeID_,UnitID_,UnitNum,UnitName,UnitRate,RateType,IsDefault,Comment From Belrator_PTypeUnits 
                                             where IsDefault=1)unit on unit.PTypeID_ =p.PtypeId  where p.PtypeId  not in (SELECT PTypeid from Belrator_HttpBillindex_list WHERE 
											BillId IN ( SELECT BillId from Belrator_HttpBillindex WHERE BTypeid='{3}' AND deleted=0 AND BillArriveDate>='{2}' ) AND deleted=0 ) ",
                SqlText(billNid), strWhere, SqlText(staDate), SqlText(btypeid));
            // No qualifying products gives false, the same result as a missing btypeid.
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) <= 0)
            {
                return false;
            }
            return true;
        }

        #region 线网版注册方法
        /// <summary>
        /// 判断该服务器端是否有此表
        /// </summary>
        public override bool IsHaveDealersData(string DbName)
        {
            // Only the table's existence is tested, by exact name in sysobjects; its contents are
            // not read.
            string str = "Select Name From sysobjects where name='Belrator_DealersData'";
            if (SQLDBManger.getDbHelper(DbName).Query(str).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 得到注册信息
        /// </summary>
        public override System.Data.DataTable GetDealersData(string VirualName, string DbName)
        {
            //字段顺序 PCHardWareInfo,FirstStartTime,RegisterTime,RegisterEndTime,RegisterUsercount
            if (!string.IsNullOrEmpty(VirualName))
            {
                // A non-empty Virtual name selects its own rows; an empty one selects rows whose
                // Virtual is null or empty, and the registration methods below use the same rule.
                VirualName = "  Virtual='" + SqlText(VirualName) + "' ";
            }
            else
            {
                VirualName = "  (Virtual is null or Virtual='') ";
            }
            // top 1 with no ORDER BY returns whichever matching row the server gives first;
            // callers get an empty table when nothing matches.
            string sql = "select top 1 PCHardWareInfo,FirstStartTime,RegisterTime,RegisterEndTime,RegisterUsercount,Type,IsStop from Belrator_DealersData where " + VirualName + "; ";
            
            return SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
        }

        /// <summary>
        /// Returns the newest device-registration row (highest Num) for the Virtual name, or an
        /// empty table when there is none.
        /// </summary>
        public override System.Data.DataTable GetDealersRegisterInfo(string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = "  Virtual='" + SqlText(VirualName) + "' ";
            }
            else
            {
                VirualName = "  (Virtual is null or Virtual='') ";
            }
            string sql = " select top 1 * from   belrator_DealersImieInfo where " + VirualName + "   ORDER by Num DESC   ";
            return SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];

        }
        /// <summary>
        /// 修改数据库里的最新的注册信息
        /// </summary>
        public override bool UpdateDealersRegisterInfo(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount, string Payfor, string banben, string id, string virtualname, string DbName)
        {
            string per = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                per = " Virtual='" + SqlText(virtualname) + "'";
            }
            else
            {
                // The parentheses added around per below are needed because this branch contains
                // OR, which would otherwise escape the RegisterUniqueID condition.
                per = " Virtual is null or Virtual=''";
            }
            string sql = " update belrator_DealersImieInfo set Cusercode='" + SqlText(Cusercode) + "',Company='" + SqlText(Company) + "',Sheng='" + SqlText(Sheng) + "',Shi='" + SqlText(Shi) + "',RegisterType='" + SqlText(RegisterType) + "',Person='" + SqlText(Person) + "', Tel='" + SqlText(Tel) + "',Usercount='" + SqlText(Usercount) + "',Payfor='" + SqlText(Payfor) + "',banben='" + SqlText(banben) + "' where RegisterUniqueID='" + SqlText(id) + "' and (" + per + ") ";
            // Only a negative count gives false, so an update that matched no row still returns
            // true.
            if (SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sql) < 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 得到停用状态码
        /// </summary>
        public override System.Data.DataTable GetDealerstRegisterIstop(string virtualname, string DbName)
        {
            string per = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                per = " Virtual='" + SqlText(virtualname) + "'";
            }
            else
            {
                per = " Virtual is null or Virtual=''";
            }
            // Gives the RegisterUniqueID of the newest stopped record, or an empty table when none
            // is stopped.
            string sql = " select top 1 RegisterUniqueID from belrator_DealersImieInfo WHERE IsStop='1' and (" + per + ") ORDER by Num DESC ";
            return SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 修改数据库里的为Imie注册信息（只是临时修改用户使用次数和用户数量等相关信息）
        /// </summary>
        /// <param name="type">注册类型</param>
        /// <param name="uniqueid">注册码</param>
        /// <param name="pcid">硬件信息</param>
        /// <param name="Cusercode">用户代码</param>
        /// <param name="Company">公司名称</param>
        /// <param name="Sheng">省份</param>
        /// <param name="Shi">城市名</param>
        /// <param name="Person">联系人</param>
        /// <param name="Tel">公司电话</param>
        /// <param name="Usercount">使用量</param>
        /// <param name="PayFor">缴款状态</param>
        /// <param name="banben">版权信息</param>
        /// <param name="DbName">DbName数据库</param>
        public override bool UpdateDealersImieInfo(string type, string uniqueid, string pcid, string Cusercode, string Company, string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor, string banben, string DbName)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            bool Blon = false;

            // COUNT(*) always yields one row, so the outer Rows.Count check passes and the
            // decision rests on the count.
            string sql1 = " select count(*) num from belrator_DealersImieInfo   where RegisterUniqueID='" + SqlText(uniqueid) + "' and IsStop='0' ";
            System.Data.DataTable dt1 = SQLDBManger.getDbHelper(DbName).Query(sql1).Tables[0];
            if (dt1.Rows.Count > 0)
            {
                // An active record with this registration code already exists, so nothing is
                // written and true is returned; the other details are not updated.
                if (int.Parse(dt1.Rows[0][0].ToString()) > 0)
                {

                    Blon = true;
                }
                else
                {
                    // Otherwise a new active record (IsStop '0') is inserted, including when only
                    // stopped records carry this code.
                    strSql.Append("  insert into belrator_DealersImieInfo(RegisterType,RegisterUniqueID,PCHardWareInfo,Cusercode,Company,Sheng,Shi,Person,Tel,Usercount,Payfor,banben,IsStop) values('" + SqlText(type) + "','" + SqlText(uniqueid) + "','" + SqlText(pcid) + "','" + SqlText(Cusercode) + "','" + SqlText(Company) + "','" + SqlText(Sheng) + "','" + SqlText(Shi) + "','" + SqlText(Person) + "','" + SqlText(Tel) + "','" + SqlText(Usercount) + "','" + SqlText(PayFor) + "','" + SqlText(banben) + "','0')");
                    Blon = SQLDBManger.getDbHelper(DbName).ExcueNoQuery(strSql.ToString()) > 0 ? true : false;
                }
            }
            return Blon;
        }
        /// <summary>
        /// 取出过期时间
        /// </summary>
        public override System.Data.DataTable GetDealersUserLife(string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " Virtual='" + SqlText(VirualName) + "' ";
            }
            else
            {
                VirualName = " (Virtual is null or Virtual='') ";
            }
            // Unlike GetDealersData, every matching row is returned, not just one.
            string sql = "select RegisterEndTime,IsStop from Belrator_DealersData where " + VirualName;
            return SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
        }
        /// <summary>
        /// 修改注册信息表
        /// </summary>
        public override bool UpdateDealersData(Belrator_Register model, string virualname, string DbName)
        {
            string virname = "";
            if (!string.IsNullOrEmpty(virualname))
            {
                // The Virtual condition is appended after the hardware-info match in the WHERE
                // clause below.
                virname = " and Virtual='" + SqlText(virualname) + "' ";
            }
            else
            {
                virname = " and (Virtual='' or Virtual is null) ";
            }
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // Each of the six fields is written either as a quoted value or as null, so a null
            // property clears that column instead of leaving it unchanged.
            strSql.Append("update Belrator_DealersData set ");
            if (model.RegisterTime != null)
            {
                strSql.Append("RegisterTime='" + SqlText(Convert.ToString(model.RegisterTime)) + "',");
            }
            else
            {
                strSql.Append("RegisterTime= null ,");
            }
            if (model.RegisterEndTime != null)
            {
                strSql.Append("RegisterEndTime='" + SqlText(Convert.ToString(model.RegisterEndTime)) + "',");
            }
            else
            {
                strSql.Append("RegisterEndTime= null ,");
            }
            if (model.RegisterUsercount != null)
            {
                strSql.Append("RegisterUsercount='" + SqlText(Convert.ToString(model.RegisterUsercount)) + "',");
            }
            else
            {
                strSql.Append("RegisterUsercount= null ,");
            }
            if (model.RegisterHardWareInfo != null)
            {
                strSql.Append("RegisterHardWareInfo='" + SqlText(Convert.ToString(model.RegisterHardWareInfo)) + "',");
            }
            else
            {
                strSql.Append("RegisterHardWareInfo= null ,");
            }
            if (model.Type != null)
            {
                strSql.Append("Type='" + SqlText(Convert.ToString(model.Type)) + "',");
            }
            else
            {
                strSql.Append("Type= null ,");
            }
            if (model.IsStop!= null)
            {
                strSql.Append("IsStop='" + SqlText(Convert.ToString(model.IsStop)) + "',");
            }
            else
            {
                strSql.Append("IsStop= null ,");
            }
            // Every appended SET item ends with a comma, so the last comma is always the one after
            // IsStop; removing it gives e.g. "IsStop= null  where ...".
            int n = strSql.ToString().LastIndexOf(",");
            strSql.Remove(n, 1);
            // The row is matched by the model's Pchardware value plus the Virtual condition; true
            // means at least one row changed.
            strSql.Append(" where pchardwareinfo='" + SqlText(Convert.ToString(model.Pchardware)) + "'  " + virname);
            if (SQLDBManger.getDbHelper(DbName).ExcueNoQuery(strSql.ToString()) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 得到用户机数
        /// </summary>
        public override int GetDealersRegisterUserCount(string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " and  Virtual='" + SqlText(VirualName) + "'";
            }
            else
            {
                VirualName = " and (Virtual is null or Virtual='')";
            }
            // Users with deleted null or any value other than '1' are counted.
            string sql = "select count(*) from Belrator_DealersRegisterUser where (deleted!='1' or deleted is null) " + VirualName + " ;";
            // COUNT(*) always returns one row, so reading the first cell does not fail on an empty
            // table.
            return int.Parse(SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0].Rows[0][0].ToString());
        }
        /// <summary>
        /// 停用使用信息
        /// </summary>
        public override bool DelDealersImieInfo(string pcid, string uniqueid, string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " and  Virtual='" + SqlText(VirualName) + "'";
            }
            else
            {
                VirualName = " and (Virtual is null or Virtual='')";
            }
            // The record is not deleted: IsStop is set to '1' on every record with this code,
            // which later makes UpdateDealersImieInfo insert a fresh active one.
            string sql = " UPDATE   Belrator_DealersImieInfo SET IsStop='1' where RegisterUniqueID='" + SqlText(uniqueid) + "' " + VirualName + "  ";
            if (SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sql.ToString()) <= 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 删除注册用户机数
        /// </summary>
        public override bool DelDealersRegisterUser(string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = "   Virtual='" + SqlText(VirualName) + "' ";
            }
            else
            {
                VirualName = "  (Virtual is null or Virtual='') ";
            }
            // Every user row for the Virtual name is deleted; false comes back when there were
            // none to delete.
            string sql = "delete from Belrator_DealersRegisterUser where " + VirualName + " ;  ";
            if (SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sql) <= 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Each search value, trimmed, is a contains-match filter; empty values are ignored, and
        /// the rows come back ordered by Num with a text label chosen from the deleted flag.
        /// </summary>
        public override System.Data.DataTable GetUserRegisterInfo(string imie, string name, string type, string tel, string order, string virualname, string DbName)
        {
            string sql = "";
            if (!string.IsNullOrEmpty(name))
            {
                sql = sql + " and  UserName like '%" + SqlText(name.Trim()) + "%'";
            }
            if (!string.IsNullOrEmpty(type))
            {
                sql = sql + " and  PhoneType like '%" + SqlText(type.Trim()) + "%'";
            }
            if (!string.IsNullOrEmpty(tel))
            {
                sql = sql + " and  PhoneTel like '%" + SqlText(tel.Trim()) + "%'";
            }
            if (!string.IsNullOrEmpty(imie))
            {
                sql = sql + " and  Imie like '%" + SqlText(imie.Trim()) + "%'";
            }
            if (!string.IsNullOrEmpty(virualname))
            {
                virualname = " Virtual='" + SqlText(virualname) + "' ";
            }
            else
            {
                virualname = " (Virtual='' or Virtual is null) ";
            }
            // The Virtual condition comes first, so each optional filter can start with " and";
            // deleted1 shows the first label when deleted is 0 and the second for any other value.
            string strSql = " select  Guid,UpID,UserName,PhoneType,PhoneTel,Imie,UsePeople,LoginDate,CASE WHEN deleted=0 THEN '离职' ELSE '恢复' END deleted1,deleted from belrator_DealersRegisterUser where 1=1 and " + virualname + sql + "  order by num";
            return SQLDBManger.getDbHelper(DbName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// Sets UpID on the user row with this Guid inside the Virtual scope, using ExecuteSql;
        /// true means at least one row changed.
        /// </summary>
        public override bool UpdateDealersUserUpID(string Guid, string upid, string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " and Virtual='" + SqlText(VirualName) + "' ";
            }
            else
            {
                VirualName = " and (Virtual is null or Virtual='') ";
            }
            string sql = " update belrator_DealersRegisterUser set UpID='" + SqlText(upid) + "' WHERE Guid='" + SqlText(Guid) + "'" + VirualName;
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(sql) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 删除使用信息
        /// </summary>
        public override bool UpdateDealersOne(string imie, string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " and Virtual='" + SqlText(VirualName) + "' ";
            }
            else
            {
                VirualName = " and (Virtual is null or Virtual='') ";
            }
            // Every user row with this Imie in the Virtual scope is physically deleted, unlike
            // DealersLeavingorRestore, which only changes a flag.
            string sql = "delete from  belrator_DealersRegisterUser where imie='" + SqlText(imie) + "' " + VirualName;
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(sql) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 离职恢复
        /// </summary>
        public override bool DealersLeavingorRestore(string Guid, string deleted, string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " and Virtual='" + SqlText(VirualName) + "' ";
            }
            else
            {
                VirualName = " and (Virtual is null or Virtual='') ";
            }
            // The flag value is written as given; rows set to '1' are then left out of
            // GetDealersRegisterUserCount.
            string sql = " update belrator_DealersRegisterUser set Deleted='" + SqlText(deleted) + "' WHERE Guid='" + SqlText(Guid) + "' " + VirualName;
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(sql) > 0)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region 线网版相片管理

        /// <summary>
        /// contion is appended as-is after the last condition, so callers must start it with " and"
        /// or another clause that continues the WHERE.
        /// </summary>
        public override System.Data.DataTable GetDataByCus(string contion, string DbName)
        {
            // One row per customer that has non-deleted uploaded images; the blank placeholder
            // columns in the inner select are not used by the outer query.
            string strSql = @"select distinct  c.FullName, list.btypeid as orderid from 
              ( select '' billdate,'' BillId,u.Btypeid,'' etypeid ,'' ImageTypeID 
              from Belrator_UpLoadImage_list l,Belrator_UpLoadImage u where l.deleted!='1' and l.BillId=u.BillId  and u.deleted!='1' 
              )list left join btype c on c.TypeID=list.Btypeid where list.Btypeid!=''  "+contion;
            return SQLDBManger.getDbHelper(DbName).Query(strSql).Tables[0];
        }

        public override System.Data.DataTable GetDataByEmp(string contion, string DbName)
        {
            // Distinct uploaders of non-deleted images, named by login name; orderid carries the
            // uploader's etypeid.
            string strSql = @" select distinct r.LoginName FullName ,u.etypeid as orderid   from Belrator_UpLoadImage u 
            left join belrator_user r on r.loginid  =u.etypeid where  u.etypeid!=''  and u.deleted!='1'  "+contion;
            return SQLDBManger.getDbHelper(DbName).Query(strSql).Tables[0];
        }

        public override System.Data.DataTable GetDataByImgType(string contion, string DbName)
        {
            // Distinct image types used by non-deleted image rows, keeping only types with a
            // non-empty name.
            string strSql = @" select distinct  u.ImageTypeID as orderid,i.Typename FullName  from Belrator_UpLoadImage_LIST u  
                        left join Belrator_ImageType i on i.TypelId =u.ImageTypeID   where u.ImageTypeID!='' and  u.deleted!='1' and i.Typename!='' " + contion;
            return SQLDBManger.getDbHelper(DbName).Query(strSql).Tables[0];
        }

        public override System.Data.DataTable GetDataByDate(string contion, string DbName)
        {
            // In SQL Server, SUBSTRING with start 0 and length 11 returns the first 10 characters,
            // so a billdate stored as "yyyy-mm-dd hh:mm" groups by its date part.
            string strSql = @"select distinct  SUBSTRING(u.billdate,0,11) FullName,SUBSTRING(u.billdate,0,11) as orderid " +
                          @" from Belrator_UpLoadImage u where 1=1  and u.deleted!='1' "+ contion;

            return SQLDBManger.getDbHelper(DbName).Query(strSql).Tables[0];
        }

        public override System.Data.DataTable GetImgType(string DbName)
        {
            // The union adds one row with empty id and name to the list of image types.
            string strSql = " select '' TypeID_,'' FullName union all SELECT TypelId as TypeID_,Typename FullName  FROM Belrator_ImageType ";
            return SQLDBManger.getDbHelper(DbName).Query(strSql).Tables[0];
        }


    }

        #endregion

}
