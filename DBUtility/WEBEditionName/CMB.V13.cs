/*
 * Builds and runs raw T-SQL text against the database picked by name through
 * SQLDBManger.getDbHelper. It covers three areas: promotion bills, dealer registration records and
 * filter lists for uploaded images. A promotion bill is edited in the shared HttpPromoPtype
 * staging table, keyed by BillNumberID. Rows are loaded by SaveHttpPtype, SavePromoHttpPtpype or
 * IntoHttpBill, edited by the Set and Del methods, and saved into Belrator_HttpBillindex and its
 * _list table by SaveAddHttpBill or SaveUpdateHttpBill. Staging can hold duplicate rows per
 * TypeId_, so every reader keeps one row per product through ROW_NUMBER() partitioned by TypeId_.
 * Text values are quoted with SqlText, and column names with SqlTrimmedName.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
using System.Data.SqlClient;
using Model;
using DBUtility;
using DBUtility.DBManager;

namespace DBUtility.WEBEditionName
{
    public partial class CMBV13 : BaseWEBEditionName
    {
        #region 发货订单
        /// <summary>
        /// WEB复制调拨单[2016-09-12]
        /// </summary>
        /// <param name="billNid">单号</param>
        /// <param name="btypeid">往来单位ID</param>
        /// <param name="DBName">动态数据库名称</param>
        /// <returns>bool</returns>
        public override bool CopyHttpbill(string btypeid, string billNid, string DBName)
        {
            // Each ';'-separated segment must contain a comma, and only the text before its first
            // comma is used. A segment without a comma makes IndexOf return -1, and Substring then
            // throws. This also happens for an empty btypeid, because splitting it gives one empty
            // segment.
            string[] SZtyoeids = btypeid.Split(';');
            string SSql = string.Empty;
            for (int i = 0; i < SZtyoeids.Length; i++)
            {
                // The loop builds an OR-chain of leaf filters. For "001,x;00000,y" it gives "
                // typeId like '001%' and soncount ='0'  or  soncount =0". AND binds tighter than
                // OR, so each prefix test stays paired with its own soncount test.
                string GetSZtyoeid = SZtyoeids[i].Substring(0, SZtyoeids[i].IndexOf(','));
                // The code "00000" drops the prefix test, so that segment matches every leaf row
                // (soncount 0) in the table.
                if (GetSZtyoeid == "00000")
                {
                    SSql += string.Format("{0}  soncount ={1}", i == 0 ? "" : "  or", 0);
                }
                else if (i == 0)
                {
                    SSql += string.Format("  typeId like '{0}%' and soncount ='0'", SqlText(GetSZtyoeid));
                }
                else
                {
                    SSql += string.Format("  or  typeId like '{0}%' and soncount ='0'", SqlText(GetSZtyoeid));
                }
            }
            string SSql1 = string.Format("select typeId from btype where {0}", SSql);
            // Only the first result table is read. If no btype row matches, nothing is copied and
            // the method still returns true.
            DataTable Dtable = SQLDBManger.getDbHelper(DBName).Query(SSql1).Tables[0];
            if (Dtable != null && Dtable.Rows.Count > 0)
            {
                foreach (DataRow item in Dtable.Rows)
                {
                    // Two INSERT statements run as one batch. For each matched unit, the header
                    // and all list rows of bill {0} are copied under the new bill id {3}. BTypeid
                    // is set to the matched unit and xiwamaxtime is set to the current time,
                    // formatted with the current culture.
                    string Sql = string.Format(@"insert into Belrator_HttpBillindex(BillId,Billhttpname,BTypeid,BillDate,BillArriveDate,Etypeid,comment,deleted,isstop,xiwamaxtime)
                                                select '{3}',Billhttpname,'{1}',BillDate,BillArriveDate,Etypeid,comment,deleted,isstop,'{2}'
                                                from Belrator_HttpBillindex where BillId='{0}'
                                                insert into Belrator_HttpBillindex_list (BillId,PTypeid,httpprice,httpqty,comment,deleted,isstop,xiwamaxtime)
                                                select '{3}',Ptypeid,httpprice,httpqty,comment,deleted,isstop,'{2}' 
                                                from Belrator_HttpBillindex_list where BillId='{0}'", SqlText(billNid), SqlText(item["typeId"]),
                                                                                                     System.DateTime.Now, CreateNewID());
                    // CreateNewID is called once per matched row, so each copied bill gets its own
                    // id from that call.
                    SQLDBManger.getDbHelper(DBName).ExcueNoQuery(Sql);
                }
            }
            // Returns true whatever the inserts affected. Failures surface only as exceptions from
            // the helper.
            return true;
        }
        /// <summary>
        /// 创建临时表[2016-09-12]
        /// </summary>
        /// <param name="DBName">动态数据库名称</param>
        /// <returns>bool</returns>
        public override bool CreateHttpPromoPtype(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // The table is created only when sysobjects reports exactly one object with this name.
            // Any other count falls through to CREATE TABLE.
            string Sql = "Select Count(*) From sysobjects where name='HttpPromoPtype'";
            if (SQLDBManger.getDbHelper(DBName).GetFirstCell(Sql).ToString() == "1")
            {
                return true;
            }
            strSql = new StringBuilder();
            // Every column except the identity Nub is varchar with an empty-string default,
            // including Price and qty. Numeric checks later in the file therefore have to CAST
            // these columns.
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
        /// 获取编码[2016-09-12]
        /// </summary>
        /// <param name="DBName">动态数据库名称</param>
        /// <returns>bool</returns>
        public override bool SaveHttpPtype(string ptypeId, string billNid, string DBName)
        {
            // Any exception in the loop or the insert becomes false, including the Substring
            // failure on a segment with no comma. GetHttpPtype relies on this false return to send
            // back null.
            try
            {

                string[] SZtyoeids = ptypeId.Split(';');
                string SSql = string.Empty;
                for (int i = 0; i < SZtyoeids.Length; i++)
                {
                    // The filter is built the same way as in CopyHttpbill, but it is applied to
                    // ptype, so a leading "00000" selects every leaf product.
                    string GetSZtyoeid = SZtyoeids[i].Substring(0, SZtyoeids[i].IndexOf(','));
                    if (GetSZtyoeid == "00000")
                    {
                        SSql += string.Format("{0}  soncount ={1}", i == 0 ? "" : "  or", 0);
                    }
                    else if (i == 0)
                    {
                        SSql += string.Format("  typeId like '{0}%' and soncount ='0'", SqlText(GetSZtyoeid));
                    }
                    else
                    {
                        SSql += string.Format("  or  typeId like '{0}%' and soncount ='0'", SqlText(GetSZtyoeid));
                    }
                }
                string SSql1 = string.Format("select '{1}',FullName,UserCode,typeId,case when recPrice is not null then recPrice else '0.00' end,'0','' from ptype where {0}", SSql, SqlText(billNid));
                string strSql = string.Format("insert into HttpPromoPtype(BillNumberID,TypeName,UserCode,TypeId_,Price,qty,Comment) {0}", SSql1);
                // No existing rows are removed first, so calling this again for the same bill adds
                // a second copy of each product. The readers collapse these copies.
                SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 获取编码[2016-09-12]
        /// </summary>
        /// <param name="DBName">动态数据库名称</param>
        /// <returns>DataTable</returns>
        public override DataTable GetHttpPtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
        {
            // Makes sure the staging table exists before anything inserts into it or reads from
            // it.
            CreateHttpPromoPtype(DBName);
            // A non-empty btypeid is passed on as the product filter to SaveHttpPtype. An empty
            // one skips loading and just pages through what the bill already has staged.
            if (!string.IsNullOrEmpty(btypeid) && !SaveHttpPtype(btypeid, billNid, DBName))
            {
                return null;//如果往来单位不为空，并且插入临时商品失败，返回空
            }

            CreateHttpPromoPtype(DBName);
            // page is a zero-based row offset, not a page number. With page=20 and pagesize=10,
            // rows 21 to 30 by TypeId_ are returned. The inner ROW_NUMBER, ordered by the constant
            // getdate(), keeps one arbitrary row per TypeId_ (no=1).
            string strSql = string.Format(@"select * from (
                                            select ROW_NUMBER()over(order by TypeId_ )Num,* from
                                            (
                                            select ROW_NUMBER()over(partition by TypeId_ order by getdate() )no,* from HttpPromoPtype where BillNumberID='{2}'
                                            ) t
                                            where no=1)n where n.num between {0} and {1}", page + 1, page + pagesize, SqlText(billNid));
            // The count uses the same one-row-per-product rule as the page query, so it matches
            // the paging total. It is written to the ref parameter before the page itself is
            // fetched.
            string counts = string.Format(@"select Count(*) from (
                                            select ROW_NUMBER()over(partition by TypeId_ order by getdate() )no,* from HttpPromoPtype where BillNumberID='{0}'
                                            ) t
                                            where no=1", SqlText(billNid));
            // The (int) cast unboxes the first cell, so it needs the helper to return the COUNT
            // result as a boxed int.
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(counts);
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }
        /// <summary>
        /// 设置数量、价格、备注 [2016-09-22]
        /// </summary>
        /// <param name="price">Set价格</param>
        /// <param name="qty">Set数量</param>
        /// <param name="billNid">单据编号</param>
        /// <param name="DBName">动态数据库名称</param>
        /// <returns>bool</returns>
        public override bool SethttpPricQty(string price, string qty, string billNid, string DBName)
        {
            // Sets the same qty and price on every staged row of the bill, duplicates included.
            // Returns true when at least one row changed.
            string Sql = string.Format("update HttpPromoPtype set qty='{0}' , price='{1}' where billnumberid='{2}'", SqlText(qty), SqlText(price), SqlText(billNid));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(Sql) > 0;
        }
        /// <summary>
        /// 设置表（HttpPromoPtype）的值 [2016-09-22]
        /// </summary>
        /// <param name="value">要设置的值[2016-09-22]</param>
        /// <param name="field">要设置的属性列名[2016-09-22]</param>
        /// <param name="tyepid">要设置的商品编号[2016-09-22]</param>
        /// <returns>bool</returns>
        public override bool SetPriceOrQtyOrComment(string value, string field, string tyepid, string billNid, string DBName)
        {
            // field is trimmed and bracket-quoted, so " qty " becomes [qty] and a]b becomes
            // [a]]b]. Every duplicate row for the product within the bill gets the value.
            string Sql = string.Format(@"update HttpPromoPtype set {0}='{1}' where typeId_='{2}' and BillNumberID='{3}'", SqlTrimmedName(field), SqlText(value), SqlText(tyepid), SqlText(billNid));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(Sql) > 0;
        }
        /// <summary>
        /// 确认数据量与价格是否有空[2016-09-22]
        /// </summary>
        /// <param name="billnumberId">单据编号</param>
        /// <param name="DBName">链接字符串</param>
        /// <returns>bool</returns>
        public override bool BoolHttpBillBtype(string billnumberId, string DBName)
        {
            // Counts distinct products in the bill whose price or qty is zero or below. In SQL
            // Server, the empty-string default converts to 0 and is counted. Text that is not
            // numeric makes CAST raise an error.
            string Sql = string.Format(@"select COUNT(N0) from (
                                    select ROW_NUMBER()over(partition by TypeId_ order by getdate())N0,* from HttpPromoPtype 
                                    where BillNumberID='{0}' AND (CAST(Price as float) <=0 or CAST(qty as int)<=0)
                                    ) t where t.N0=1", SqlText(billnumberId));
            // True means at least one product still lacks a positive price or quantity.
            return Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(Sql)) > 0;
        }
        /// <summary>
        /// 保存新建促销单[2016-09-22]
        /// </summary>
        /// <param name="billnumberId">单据编号</param>
        /// <param name="httpBillName">单据名称</param>
        /// <param name="btypeid">往来单位编码</param>
        /// <param name="staDate">开始日期</param>
        /// <param name="endDate">到货日期</param>
        /// <param name="LoginID">经办人</param>
        /// <param name="DBName">链接字符串</param>
        /// <returns>bool</returns>
        public override bool SaveAddHttpBill(string billnumberId, string httpBillName, string btypeid, string staDate, string endDate, string LoginID, string DBName)
        {
            // A positional INSERT with 15 values. It depends on the table's column order: the six
            // arguments first, then fixed empty or '0' fields, and the current time last.
            string Sql = string.Format(@"insert into Belrator_HttpBillindex 
                                    values('{0}','{1}','{2}','{3}','{4}','{5}','','0','0','','','','','','{6}')
                                    ", SqlText(billnumberId), SqlText(httpBillName), SqlText(btypeid), SqlText(staDate), SqlText(endDate), SqlText(LoginID), System.DateTime.Now);
            // The list insert and the staging cleanup run only if the header insert affected at
            // least one row.
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(Sql) > 0)
            {
                // Copies one row per TypeId_ from staging into the bill's list, with deleted and
                // isstop set to '0' and the current time stamped.
                string Sql2 = string.Format(@"insert into Belrator_HttpBillindex_list(BillId,PTypeid,httpprice,httpqty,comment,deleted,isstop,xiwamaxtime)
                                            select billNumberID,TypeId_,Price,qty,Comment,'0','0','{0}' from(
                                            select ROW_NUMBER()over(partition by TypeId_ order by getdate())N0,* from HttpPromoPtype where BillNumberID='{1}'
                                            ) t where N0=1", System.DateTime.Now, SqlText(billnumberId));
                if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(Sql2) > 0)
                {
                    // ClearHttpPromoBill's result becomes the method's result, so a save only
                    // reports true once the bill's staging step has also succeeded.
                    return ClearHttpPromoBill(billnumberId, DBName);
                }
            }
            return false;
        }
        /// <summary>
        /// 保存修改促销单[2016-09-22]
        /// </summary>
        /// <param name="billnumberId">单据编号</param>
        /// <param name="httpBillName">单据名称</param>
        /// <param name="btypeid">往来单位编码</param>
        /// <param name="staDate">开始日期</param>
        /// <param name="endDate">到货日期</param>
        /// <param name="LoginID">经办人</param>
        /// <param name="DBName">链接字符串</param>
        /// <returns>bool</returns>
        public override bool SaveUpdateHttpBill(string billnumberId, string httpBillName, string btypeid, string staDate, string endDate, string LoginID, string DBName)
        {
            // The header is updated by BillId. LoginID is written to Etypeid.
            string Sql = string.Format(@"update Belrator_HttpBillindex 
                            set Billhttpname='{1}',BTypeid='{2}',BillDate='{3}',BillArriveDate='{4}',Etypeid='{5}'
                            where BillId='{0}'", SqlText(billnumberId), SqlText(httpBillName), SqlText(btypeid), SqlText(staDate), SqlText(endDate), SqlText(LoginID));
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(Sql) > 0)
            {
                string Sql1 = string.Format(@"delete Belrator_HttpBillindex_list where BillId='{0}'", SqlText(billnumberId));
                // With xact_abort on, a runtime error rolls back the whole transaction, so the old
                // list is deleted and the new one inserted together or not at all. The check is on
                // whether any staged rows exist. When none do, the batch leaves the existing list
                // untouched.
                string Sql2 = string.Format(@"set xact_abort on
                                            if exists(select 1 from HttpPromoPtype where BillNumberID='{1}')
                                            begin
                                            begin tran
                                            {2}
                                            insert into Belrator_HttpBillindex_list(BillId,PTypeid,httpprice,httpqty,comment,deleted,isstop,xiwamaxtime)
                                            select billNumberID,TypeId_,Price,qty,Comment,'0','0','{0}' from(
                                            select ROW_NUMBER()over(partition by TypeId_ order by getdate())N0,* from HttpPromoPtype where BillNumberID='{1}'
                                            ) t where N0=1
                                            commit tran
                                            end", System.DateTime.Now, SqlText(billnumberId), Sql1);
                // The result depends on what ExcueNoQuery reports for this batch. Only a positive
                // count goes on to clear the bill's staging rows.
                if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(Sql2) > 0)
                {
                    return ClearHttpPromoBill(billnumberId, DBName);
                }
            }
            return false;
        }
        /// <summary>
        /// 随机将数据重网页保存到临时表[2016-10-17]
        /// </summary>
        /// <param name="billNid">单据编号</param>
        /// <param name="DBName">链接字符串</param>
        /// <returns>bool</returns>
        public override bool SavePromoHttpPtpype(string billNid, string DBName)
        {
            // Creates the staging table first, because this can be the first call that touches it
            // for a bill being reopened.
            CreateHttpPromoPtype(DBName);
            // Loads the saved, non-deleted list rows of the bill back into staging. Names come
            // from ptype through a LEFT JOIN, so TypeName and UserCode are null for products
            // missing from ptype. Existing staged rows are not cleared first.
            string Sql = string.Format(@"insert into  HttpPromoPtype (BillNumberID,TypeId_,Price,qty,Comment,UserCode,TypeName)
                                        select t.BillId,t.PTypeid,t.httpprice,t.httpqty,t.comment,p.UserCode,p.FullName from (
                                        select BillId,PTypeid,httpprice,httpqty,comment from Belrator_HttpBillindex_list where BillId='{0}' and deleted='0'
                                        )t left join ptype p on p.typeId=t.PTypeid ", SqlText(billNid));
            // Returns false when the bill has no non-deleted list rows.
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(Sql) > 0;
        }
        /// <summary>
        /// 删除明细商品[2016-09-22]
        /// </summary>
        /// <param name="typeid">明细列表编码</param>
        /// <param name="billnid">单据编号</param>
        /// <param name="DBName">链接字符串</param>
        /// <returns>bool</returns>
        public override bool DelHttpPtype(string typeid, string billnid, string DBName)
        {
            // Removes every staged copy of the product within the bill.
            string Sql = string.Format("delete HttpPromoPtype where BillNumberID='{0}' and TypeId_='{1}'", SqlText(billnid), SqlText(typeid));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(Sql) > 0;
        }
        /// <summary>
        /// 清除促销单的临时表[2016-09-22]
        /// </summary>
        /// <param name="DBName">链接字符串</param>
        /// <returns>bool</returns>
        public override bool ClearHttpPromoPtype(string DBName)
        {
            // Empties the whole staging table for every bill, but only when it exists as a user
            // table. The table itself is kept.
            string Sql = string.Format(@"IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'HttpPromoPtype') AND type in (N'U'))
                                                delete HttpPromoPtype");
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(Sql);
            // Always true. Errors surface only as exceptions from the helper.
            return true;
        }
        /// <summary>
        /// 根据往来单位到货天数导入清闲单[2016-12-13]
        /// </summary>
        /// <param name="staDate">到货起</param>
        /// <param name="endDate">到货止</param>
        /// <param name="btypeid">往来单位编码</param>
        /// <param name="billNid">单据编号</param>
        /// <param name="DBName">链接字符串</param>
        /// <returns>bool</returns>
        public override bool IntoHttpBill(string staDate, string endDate, string btypeid, string billNid, string DBName)
        {
            string whereselect = string.Empty;
            // Each non-empty argument adds one AND clause. A missing argument simply leaves out
            // that part of the filter.
            if (!string.IsNullOrEmpty(staDate))
            {
                // Style 20 turns the document date into a 'yyyy-mm-dd' string, so staDate and
                // endDate compare as text. They must use the same format for the range to hold.
                whereselect += " and  convert(varchar(10),dn.date,20)>='" + SqlText(staDate) + "' ";
            }
            if (!string.IsNullOrEmpty(endDate))
            {
                whereselect += " and convert(varchar(10),dn.date,20)<='" + SqlText(endDate) + "' ";
            }
            if (!string.IsNullOrEmpty(btypeid))
            {
                whereselect += " and  dn.btypeid='" + SqlText(btypeid) + "' ";
            }

            // Takes every distinct product that appears in documents of type '11' within the
            // filters and stages it for billNid, with Price and qty '0'. GROUP BY gives one row
            // per product and name set.
            string sql = string.Format(@"insert into HttpPromoPtype(Typeid_,TypeName,UserCode,Comment,BillNumberID,Price,qty)
                                              select  p.PtypeId TypeID_,p.FullName,p.UserCode,p.comment,'{0}','0','0'  
                                            from (  select  bd.PtypeId,wp.FullName,wp.ParID,wp.UserCode,wp.comment   
                                            from dlyndx dn,BakDly bd,PType wp where dn.Vchcode=bd.Vchcode  and wp.typeId=bd.PtypeId  
                                            {1} and dn.VchType='11'  group by bd.PtypeId,wp.FullName,wp.ParID,wp.UserCode,wp.comment     )p   
                                            left join (Select PTypeID_,UnitID_,UnitNum,UnitName,UnitRate,RateType,IsDefault,Comment From Belrator_PTypeUnits 
                                            where IsDefault=1)unit on unit.PTypeID_ =p.PtypeId   
                                            where p.PtypeId   not in (SELECT PTypeid from Belrator_HttpBillindex_list WHERE 
				                                    BillId IN ( SELECT BillId from Belrator_HttpBillindex WHERE BTypeid='{3}' AND deleted=0 AND BillArriveDate>='{2}' ) AND deleted=0 ) ", SqlText(billNid), whereselect, SqlText(staDate), SqlText(btypeid));

            // Returns false when nothing was staged, for example when every product in range is
            // already on an existing bill.
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) <= 0)
            {
                return false;
            }
            return true;
        }
        #endregion
        //2017-03-22 经销商授权
        #region 经销商授权
        /// <summary>
        /// 判断是否有Belrator_DealersData表
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override bool IsHaveDealersData(string DbName)
        {

            // Checks for any sysobjects entry with this name, whatever its type.
            string sql = "Select Name From sysobjects where name='Belrator_DealersData'";
            if (SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取Belrator_DealersData表数据
        /// </summary>
        /// <param name="VirualName"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override DataTable GetDealersData(string VirualName, string DbName)
        {
            // An empty virtual name selects rows where Virtual is null or empty. Nearly every
            // dealer method below builds its Virtual filter the same way.
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = "  Virtual='" + SqlText(VirualName) + "' ";
            }
            else
            {
                VirualName = "  (Virtual is null or Virtual='') ";
            }
            // TOP 1 with no ORDER BY, so if several rows match, which one comes back is not fixed
            // by the query.
            string sql = "select top 1 PCHardWareInfo,FirstStartTime,RegisterTime,RegisterEndTime,RegisterUsercount,Type,IsStop from Belrator_DealersData where " + VirualName + "; ";
            return SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 获取Belrator_DealersImieInfo表数据
        /// </summary>
        /// <param name="VirualName"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override DataTable GetDealersRegisterInfo(string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = "  Virtual='" + SqlText(VirualName) + "' ";
            }
            else
            {
                VirualName = "  (Virtual is null or Virtual='') ";
            }

            // Returns the matching row with the highest Num.
            string sql = " select top 1 * from   belrator_DealersImieInfo where " + VirualName + "   ORDER by Num DESC   ";
            return SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 修改Belrator_DealersImieInfo表注册信息
        /// </summary>
        /// <param name="Cusercode">注册号</param>
        /// <param name="Company">公司</param>
        /// <param name="Sheng">省</param>
        /// <param name="Shi">市</param>
        /// <param name="RegisterType">注册类型</param>
        /// <param name="Person">联系人</param>
        /// <param name="Tel">联系电话</param>
        /// <param name="Usercount">电话台数</param>
        /// <param name="Payfor">价格</param>
        /// <param name="banben">版本</param>
        /// <param name="id">唯一身份码</param>
        /// <param name="virtualname">虚机名</param>
        /// <param name="DbName">链接字符串</param>
        /// <returns></returns>
        public override bool UpdateDealersRegisterInfo(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount, string Payfor, string banben, string id, string virtualname, string DbName)
        {
            string virtualName = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                virtualName = " Virtual='" + SqlText(virtualname) + "'";
            }
            else
            {
                virtualName = " Virtual is null or Virtual=''";
            }
            string sql = " update belrator_DealersImieInfo set Cusercode='" + SqlText(Cusercode) + "',Company='" + SqlText(Company) + "',Sheng='" + SqlText(Sheng) + "',Shi='" + SqlText(Shi) + "',RegisterType='" + SqlText(RegisterType) + "',Person='" + SqlText(Person) + "', Tel='" + SqlText(Tel) + "',Usercount='" + SqlText(Usercount) + "',Payfor='" + SqlText(Payfor) + "',banben='" + SqlText(banben) + "' where RegisterUniqueID='" + SqlText(id) + "' and (" + virtualName + ") ";
            // Only a negative count returns false. An update that matches no rows still returns
            // true.
            if (SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sql) < 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取停用注册码
        /// </summary>
        /// <param name="virtualname"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override DataTable GetDealerstRegisterIstop(string virtualname, string DbName)
        {
            string virtualName = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                virtualName = " Virtual='" + SqlText(virtualname) + "'";
            }
            else
            {
                virtualName = " Virtual is null or Virtual=''";
            }
            // Returns the RegisterUniqueID of the latest stopped registration (highest Num with
            // IsStop '1') for the virtual name.
            string sql = " select top 1 RegisterUniqueID from belrator_DealersImieInfo WHERE IsStop='1' and (" + virtualName + ") ORDER by Num DESC ";
            return SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 修改Belrator_DealersImieInfo
        /// </summary>
        /// <param name="type"></param>
        /// <param name="uniqueid"></param>
        /// <param name="pcid"></param>
        /// <param name="Cusercode"></param>
        /// <param name="Company"></param>
        /// <param name="Sheng"></param>
        /// <param name="Shi"></param>
        /// <param name="Person"></param>
        /// <param name="Tel"></param>
        /// <param name="Usercount"></param>
        /// <param name="PayFor"></param>
        /// <param name="banben"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override bool UpdateDealersImieInfo(string type, string uniqueid, string pcid, string Cusercode, string Company, string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor, string banben, string DbName)
        {
            StringBuilder SqlStr = new StringBuilder();
            bool IsRight = false;
            string sql = " select count(*) num from belrator_DealersImieInfo   where RegisterUniqueID='" + SqlText(uniqueid) + "' and IsStop='0'  ";
            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
            if (dt.Rows.Count > 0)
            {
                // An active registration already exists, so the method returns true without
                // writing anything.
                if (int.Parse(dt.Rows[0][0].ToString()) > 0)
                {
                    IsRight = true;
                }
                else
                {
                    // Inserts a new active registration (IsStop '0'), with type written to
                    // RegisterType. No Virtual value is set here.
                    SqlStr.Append("  insert into belrator_DealersImieInfo(RegisterType,RegisterUniqueID,PCHardWareInfo,Cusercode,Company,Sheng,Shi,Person,Tel,Usercount,Payfor,banben,IsStop) values('" + SqlText(type) + "','" + SqlText(uniqueid) + "','" + SqlText(pcid) + "','" + SqlText(Cusercode) + "','" + SqlText(Company) + "','" + SqlText(Sheng) + "','" + SqlText(Shi) + "','" + SqlText(Person) + "','" + SqlText(Tel) + "','" + SqlText(Usercount) + "','" + SqlText(PayFor) + "','" + SqlText(banben) + "','0')");
                    IsRight = SQLDBManger.getDbHelper(DbName).ExcueNoQuery(SqlStr.ToString()) > 0 ? true : false;
                }
            }
            return IsRight;
        }

        /// <summary>
        /// 获取Belrator_DealersData表中的数据
        /// </summary>
        /// <param name="VirualName"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override DataTable GetDealersUserLife(string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " Virtual='" + SqlText(VirualName) + "' ";
            }
            else
            {
                VirualName = " (Virtual is null or Virtual='') ";
            }
            // Returns every matching row, not just one.
            string sql = "select RegisterEndTime,IsStop from Belrator_DealersData where " + VirualName;
            return SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 修改Belrator_DealersData表数据
        /// </summary>
        /// <param name="model"></param>
        /// <param name="virualname"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override bool UpdateDealersData(Model.Belrator_Register model, string virualname, string DbName)
        {
            string virualName = "";
            if (!string.IsNullOrEmpty(virualname))
            {
                virualName = " and Virtual='" + SqlText(virualname) + "' ";
            }
            else
            {
                virualName = " and (Virtual='' or Virtual is null) ";
            }

            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Belrator_DealersData set ");
            // Each of the six fields is written either as a quoted value or as SQL null. Every
            // branch ends with a comma, so the SET list always has six entries.
            if (model.RegisterTime != null)
            {
                strSql.Append("RegisterTime='" + SqlText(model.RegisterTime) + "',");
            }
            else
            {
                strSql.Append("RegisterTime= null ,");
            }
            if (model.RegisterEndTime != null)
            {
                strSql.Append("RegisterEndTime='" + SqlText(model.RegisterEndTime) + "',");
            }
            else
            {
                strSql.Append("RegisterEndTime= null ,");
            }
            if (model.RegisterUsercount != null)
            {
                strSql.Append("RegisterUsercount='" + SqlText(model.RegisterUsercount) + "',");
            }
            else
            {
                strSql.Append("RegisterUsercount= null ,");
            }
            if (model.RegisterHardWareInfo != null)
            {
                strSql.Append("RegisterHardWareInfo='" + SqlText(model.RegisterHardWareInfo) + "',");
            }
            else
            {
                strSql.Append("RegisterHardWareInfo= null ,");
            }
            if (model.Type != null)
            {
                strSql.Append("Type='" + SqlText(model.Type) + "',");
            }
            else
            {
                strSql.Append("Type= null ,");
            }
            if (model.IsStop != null)
            {
                strSql.Append("IsStop='" + SqlText(model.IsStop) + "',");
            }
            else
            {
                strSql.Append("IsStop= null ,");
            }
            // Removes the trailing comma from the last assignment. For example, "IsStop='1',"
            // becomes "IsStop='1'". The last comma in the text is always this one, because nothing
            // follows it.
            int n = strSql.ToString().LastIndexOf(",");
            strSql.Remove(n, 1);
            // Rows are matched by hardware info and the virtual filter. The update returns true
            // only if at least one row changed.
            strSql.Append(" where pchardwareinfo='" + SqlText(model.Pchardware) + "'  " + virualName);
            if (SQLDBManger.getDbHelper(DbName).ExcueNoQuery(strSql.ToString()) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取注册人数
        /// </summary>
        /// <param name="VirualName"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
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

            // Users count unless deleted is '1'. Null counts as active. The count is read from the
            // first cell of the first table.
            string sql = "select count(*) from Belrator_DealersRegisterUser where (deleted!='1' or deleted is null) " + VirualName + " ;";
            return int.Parse(SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0].Rows[0][0].ToString());
        }

        /// <summary>
        /// 修改Belrator_DealersImieInfo注册信息表数据
        /// </summary>
        /// <param name="pcid"></param>
        /// <param name="uniqueid"></param>
        /// <param name="VirualName"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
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
            // Stops the registration by setting IsStop to '1' rather than deleting the row. pcid
            // plays no part in the query.
            string sql = " UPDATE   Belrator_DealersImieInfo SET IsStop='1' where RegisterUniqueID='" + SqlText(uniqueid) + "' " + VirualName + "  ";
            if (SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sql.ToString()) <= 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 删除Belrator_DealersRegisterUser表数据
        /// </summary>
        /// <param name="VirualName"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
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
            // Deletes every registered user under the virtual name. Returns false when there were
            // none.
            string sql = "delete from Belrator_DealersRegisterUser where " + VirualName + " ;  ";
            if (SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sql) <= 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 查询Belrator_DealersRegisterUser表数据
        /// </summary>
        /// <param name="imie"></param>
        /// <param name="name"></param>
        /// <param name="type"></param>
        /// <param name="tel"></param>
        /// <param name="order"></param>
        /// <param name="virualname"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override DataTable GetUserRegisterInfo(string imie, string name, string type, string tel, string order, string virualname, string DbName)
        {
            // Each non-empty search term is trimmed and matched anywhere with LIKE. SqlText
            // doubles only quotes, so % and _ typed into a term still act as wildcards.
            string strwhere = "";
            if (!string.IsNullOrEmpty(name))
            {
                strwhere += " and  UserName like '%" + SqlText(name.Trim()) + "%'";
            }
            if (!string.IsNullOrEmpty(type))
            {
                strwhere += " and  PhoneType like '%" + SqlText(type.Trim()) + "%'";
            }
            if (!string.IsNullOrEmpty(tel))
            {
                strwhere += " and  PhoneTel like '%" + SqlText(tel.Trim()) + "%'";
            }
            if (!string.IsNullOrEmpty(imie))
            {
                strwhere += " and  Imie like '%" + SqlText(imie.Trim()) + "%'";
            }
            if (!string.IsNullOrEmpty(virualname))
            {
                virualname = " Virtual='" + SqlText(virualname) + "' ";
            }
            else
            {
                virualname = " (Virtual='' or Virtual is null) ";
            }
            // "1=1 and" lets the filter fragments, each starting with " and", be appended
            // directly. deleted1 holds one of two fixed labels, chosen by whether deleted equals
            // 0. Results are ordered by num.
            string sql = " select  Guid,UpID,UserName,PhoneType,PhoneTel,Imie,UsePeople,LoginDate,CASE WHEN deleted=0 THEN '离职' ELSE '恢复' END deleted1,deleted from belrator_DealersRegisterUser where 1=1 and " + virualname + strwhere + "  order by num";
            return SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 修改Belrator_DealersRegisterUser表User_Upid
        /// </summary>
        /// <param name="Guid"></param>
        /// <param name="upid"></param>
        /// <param name="VirualName"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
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
            // Updates UpID for the user with this Guid under the virtual name. This method runs
            // through ExecuteSql instead of ExcueNoQuery.
            string sql = " update belrator_DealersRegisterUser set UpID='" + SqlText(upid) + "' WHERE Guid='" + SqlText(Guid) + "'" + VirualName;
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(sql) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 删除Belrator_DealersRegisterUser表数据
        /// </summary>
        /// <param name="imie"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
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
            // Removes the user's rows for this imie under the virtual name. True when at least one
            // row was deleted.
            string sql = "delete from  belrator_DealersRegisterUser where imie='" + SqlText(imie) + "' " + VirualName;
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(sql) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 修改Belrator_DealersRegisterUser表数据
        /// </summary>
        /// <param name="Guid"></param>
        /// <param name="deleted"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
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
            string sql = " update belrator_DealersRegisterUser set Deleted='" + SqlText(deleted) + "' WHERE Guid='" + SqlText(Guid) + "' " + VirualName;
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(sql) > 0)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region 2017-05-26
        /// <summary>
        /// 根据客户筛选
        /// </summary>
        /// <param name="contion">搜索条件</param>
        /// <param name="DbName">链接字符串</param>
        /// <returns></returns>
        public override DataTable GetDataByCus(string contion, string DbName)
        {
            // contion is appended verbatim after the WHERE clause, without escaping. Callers must
            // pass a complete fragment that starts with a connector such as " and". The inner
            // query keeps only Btypeid from images whose header and line are not deleted. DISTINCT
            // leaves one row per unit, and FullName is null when btype has no match.
            string strSql = @"select distinct  c.FullName, list.btypeid as orderid from 
              ( select '' billdate,'' BillId,u.Btypeid,'' etypeid ,'' ImageTypeID 
              from Belrator_UpLoadImage_list l,Belrator_UpLoadImage u where l.deleted!='1' and l.BillId=u.BillId  and u.deleted!='1' 
              )list left join btype c on c.TypeID=list.Btypeid where list.Btypeid!=''  " + contion;
            return SQLDBManger.getDbHelper(DbName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// 根据业务员筛选
        /// </summary>
        /// <param name="contion">搜索条件</param>
        /// <param name="DbName">链接字符串</param>
        /// <returns></returns>
        public override DataTable GetDataByEmp(string contion, string DbName)
        {
            // Lists each employee id that has non-deleted uploads, with the LoginName from
            // belrator_user. The name is null when there is no match. contion is appended
            // verbatim.
            string strSql = @" select distinct r.LoginName FullName ,u.etypeid as orderid   from Belrator_UpLoadImage u 
            left join belrator_user r on r.loginid  =u.etypeid where  u.etypeid!=''  and u.deleted!='1'  " + contion;
            return SQLDBManger.getDbHelper(DbName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// 根据图片类型筛选
        /// </summary>
        /// <param name="contion">搜索条件</param>
        /// <param name="DbName">链接字符串</param>
        /// <returns></returns>
        public override DataTable GetDataByImgType(string contion, string DbName)
        {
            // i.Typename!='' in the WHERE clause drops rows with no matching image type, even
            // though the join is a LEFT JOIN.
            string strSql = @" select distinct  u.ImageTypeID as orderid,i.Typename FullName  from Belrator_UpLoadImage_LIST u  
                        left join Belrator_ImageType i on i.TypelId =u.ImageTypeID   where u.ImageTypeID!='' and  u.deleted!='1' and i.Typename!='' " + contion;

            return SQLDBManger.getDbHelper(DbName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// 根据上传日期筛选
        /// </summary>
        /// <param name="contion">搜索条件</param>
        /// <param name="DbName">链接字符串</param>
        /// <returns></returns>
        public override DataTable GetDataByDate(string contion, string DbName)
        {
            // In SQL Server, SUBSTRING starting at 0 with length 11 returns the first 10
            // characters. Each distinct upload day is therefore both the label and the key.
            string strSql = @"select distinct  SUBSTRING(u.billdate,0,11) FullName,SUBSTRING(u.billdate,0,11) as orderid 
                          from Belrator_UpLoadImage u where 1=1  and u.deleted!='1' " + contion;

            return SQLDBManger.getDbHelper(DbName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// 获取图片类型
        /// </summary>
        /// <param name="DbName">链接字符串</param>
        /// <returns></returns>
        public override DataTable GetImgType(string DbName)
        {
            // UNION ALL adds one row with an empty id and name alongside the image types, which
            // gives lists a blank choice.
            string strSql = " select '' TypeID_,'' FullName union all SELECT TypelId as TypeID_,Typename FullName  FROM Belrator_ImageType ";

            return SQLDBManger.getDbHelper(DbName).Query(strSql).Tables[0];
        }
        #endregion

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(object value)
        {
            // Null turns into an empty string through Convert.ToString, and each single quote is
            // doubled. For example, a'b becomes a''b, which keeps the value inside its quoted SQL
            // literal.
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// 将列名以方括号限定并转义其中的右方括号
        /// </summary>
        private static string SqlTrimmedName(string value)
        {
            // A null value throws on Trim. Otherwise the trimmed name is wrapped in brackets with
            // each ] doubled.
            return "[" + value.Trim().Replace("]", "]]") + "]";
        }
    }
}
