/*
 * Data access for promotion bills and dealer registration records, run against a SQL Server
 * database that each call picks by its DBName or DbName argument. Editing a promotion bill goes
 * through a staging table, HttpPromoPtype, whose rows are grouped by BillNumberID.
 * CreateHttpPromoPtype makes sure that table exists. SaveHttpPtype, IntoHttpBill or
 * SavePromoHttpPtpype fill it, the Set methods edit it, and BoolHttpBillBtype checks it.
 * SaveAddHttpBill or SaveUpdateHttpBill then copy the staged rows into Belrator_HttpBillindex and
 * Belrator_HttpBillindex_list. The registration methods scope their rows by a Virtual column, and
 * most literals go through SqlText before being spliced into SQL text.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using DBUtility;
using DBUtility.DBManager;
using System.Collections.Generic;

namespace DBUtility.WEBEditionName
{
    public partial class LanriRix : BaseWEBEditionName
    {
         #region 删除通知公告
        /// <summary>
        /// 删除通知公告
        /// </summary>
        public override int DelNotice(string noticeid, string DBName)
        {
            
            StringBuilder strSql = new StringBuilder();
            // The notice id is quote-escaped by SqlText and embedded as a string literal; the
            // method returns whatever count ExcueNoQuery reports.
            strSql.Append("DELETE FROM Belrator_DealersNotice WHERE NOTICEID='" + SqlText(noticeid) + "'");

            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        #endregion
        #region 出勤图片列表
        public override DataTable GetInOutImg(string loginID, string aQDate, string aFlag, string DBName)
        {
            // Each attendance row can carry up to three image columns, so the query is three UNION
            // ALL branches, one for each of Image1, Image3 and Image2. A branch only yields a row
            // when its column is non-empty, so one check-in with two images gives two rows. The
            // alt column takes one label when SignType is '1' and the other label for any other
            // value. The final ORDER BY applies to the whole union, sorting by loginid and then by
            // src descending.
            string str = string.Format(@"select  Image1 as src,Image1 as thumb,case SignType when '1' then '签到'  else '签退' end as alt,loginid as pid
                                        from  belrator_userkaoqin  where LoginID='{0}' and SignType='{1}' and Image1!=''  and Date='{2}' UNION   ALL
                                        select  Image3 as src,Image3 as thumb,case SignType when '1' then '签到'  else '签退' end as alt,loginid as pid
                                        from  belrator_userkaoqin  where LoginID='{0}' and SignType='{1}' and Image3!=''  and Date='{2}' UNION   ALL
                                        select Image2 as src,Image2 as thumb ,case SignType when '1' then '签到'  else '签退' end as alt,loginid as pid 
                                        from  belrator_userkaoqin where LoginID='{0}'  and SignType='{1}' and Image2!=''  and Date='{2}' ORDER BY loginid,src DESC;", SqlText(loginID), SqlText(aFlag), SqlText(aQDate));
            // Only the first result table is returned, because the batch holds a single SELECT.
            return SQLDBManger.getDbHelper(DBName).Query(str).Tables[0];
        }
        #endregion
        #region 创建ID
        /// <summary>
        /// Builds an id string with no database round trip. It multiplies (byte + 1) for all 16
        /// bytes of a fresh GUID, subtracts the current DateTime.Now.Ticks, and formats the result
        /// as lowercase hex.
        /// </summary>
        public string CreateNewID()
        {
            // Starting at 1 keeps the product neutral until the first byte is multiplied in.
            // Adding 1 to each byte means a zero byte contributes a factor of 1, so it never
            // zeroes the product.
            long i = 1;
            foreach (byte b in Guid.NewGuid().ToByteArray())
            {
                i *= ((int)b + 1);
            }
            // Worked example: if every GUID byte were 0, i would stay 1, and 1 minus Ticks would
            // be negative. The x format writes a negative long as its 16-digit two's-complement
            // hex, so the id has no minus sign.
            return string.Format("{0:x}", i - DateTime.Now.Ticks);
        }
        #endregion
        #region 删除促销单
        /// <summary>
        ///  删除促销单
        ///  Date:2014-05-28
        ///  Desc:根据促销单号和经销商加经销商数据库名称 组字符串，将促销单数据变为删除
        /// </summary>
        public override bool delHttpBill(string billid, string DBName)
        {
            // Soft delete: both the line table and the header table get deleted='1' for the bill
            // in one batch. The method reports success when ExcueNoQuery's count is above zero.
            string str = string.Format(@"update Belrator_HttpBillindex_list set deleted='1' where BillId ='{0}';
                                         update Belrator_HttpBillindex set deleted='1' where BillId='{0}';", SqlText(billid));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(str) > 0;
        }
        #endregion
        #region 查询促销单
        /// <summary>
        ///  查询促销单促单
        ///  Date:2014-05-14
        ///  Desc:根据时间 组字符串来查询 某个时间段的促销单促单
        /// </summary>
        public override DataTable GetHttpBillindex(string btypeid, string date, string endate, int pageSize, int page, ref int count, string DBName)
        {
            // Holds extra WHERE conditions, each starting with " and ", so they can be pasted
            // after b.deleted='0'. Any filter argument that is null or empty is skipped.
            string str = String.Empty;
            if (!String.IsNullOrEmpty(btypeid))
            {
                str += String.Format(" and  b.BTypeid='{0}'", SqlText(btypeid));
            }
            if (!String.IsNullOrEmpty(date))
            {
                // BillDate is cast to datetime, so the date bounds compare as dates and not as
                // text. Both bounds are inclusive.
                str += String.Format(" and CAST(BillDate as datetime) >='{0}'", SqlText(date));
            }
            if (!String.IsNullOrEmpty(endate))
            {
                str += String.Format(" and CAST(BillDate as datetime)<='{0}'", SqlText(endate));
            }
            // Offset paging through NOT IN. Here page is the number of rows to skip, not a page
            // index: pageSize 10 and page 20 return up to 10 rows whose Num is not among the first
            // 20 matching rows. The same filter string is placed in both the outer query and the
            // inner query, so the skipped set and the returned set are drawn from the same rows.
            string Sql = string.Format(@"select top {0} b.billid,c.bUserCode UserCode, b.Billhttpname ,b.BTypeid,b.BillDate,b.BillArriveDate,c.bFullName FullName,b.isstop 
	                                        from Belrator_HttpBillindex b 
	                                        left  join btype c on b.BTypeid =c.bTypeID
                                        where  b.deleted ='0' {2}  And b.Num NOT IN 
                                            (
                                            select top {1} b.Num
	                                            from Belrator_HttpBillindex b 
	                                            left  join btype c on b.BTypeid =c.bTypeID
                                            where  b.deleted ='0' {2}
                                            ) ", pageSize, page, str);
            // The total row count uses the same filter without paging and is written to the ref
            // count for the caller's pager. The alias b keeps the b.BTypeid condition valid here.
            string SqlCount = string.Format("select count(BillId) from Belrator_HttpBillindex b where deleted ='0' {0}", str);
            // GetFirstCell's value is unboxed directly to int, which fits the int that COUNT
            // returns.
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(SqlCount);
            return SQLDBManger.getDbHelper(DBName).Query(Sql).Tables[0];
        }
        #endregion
        #region 复制促销单
        /// <summary>
        ///  复制促销单
        ///  Date:2014-05-19
        ///  Desc:根据客户，复制促销单
        /// </summary>
        public override bool CopyHttpbill(string btypeid, string billNid, string DBName)
        {
            #region  循环复制促销单促销信息
            // btypeid is a ';'-separated list, and each entry's text before its first comma is
            // used as a customer id prefix. An entry with no comma makes IndexOf return -1, and
            // Substring then throws ArgumentOutOfRangeException.
            string[] tp = btypeid.Split(';');
            string back = string.Empty;
            for (int i = 0; i < tp.Length; i++)
            {
                string backup = tp[i].Substring(0, tp[i].IndexOf(","));
                // Example: "0102,A;00000,B" gives "btypeId like '0102%' and soncount ='0'"
                // followed by "or soncount =0". The "00000" entry selects every customer row with
                // soncount 0. SQL binds AND before OR, so each prefix keeps its own soncount test.
                // Only the first entry omits the leading "or".
                if (backup == "00000")
                {
                    back += string.Format(i == 0 ? "  soncount ={0}" : "  or  soncount ={0}", 0);
                }
                else if (i == 0)
                {
                    back += string.Format("  btypeId like '{0}%' and soncount ='0'", SqlText(backup));

                }
                else
                {
                    back += string.Format("  or  btypeId like '{0}%' and soncount ='0'", SqlText(backup));

                }
            }
            string typeSql = string.Format("select btypeId from btype where {0}", back);
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(typeSql).Tables[0];
            // Each matching customer gets its own copy of the bill. A new id comes from
            // CreateNewID, xiwamaxtime is set to the current time, and the customer id is
            // replaced. Header and lines are copied in one batch, so the new lines share the new
            // BillId.
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    string copySql = string.Format(@"insert into Belrator_HttpBillindex(BillId,Billhttpname,BTypeid,BillDate,BillArriveDate,Etypeid,comment,deleted,isstop,xiwamaxtime)
                                                select '{3}',Billhttpname,'{1}',BillDate,BillArriveDate,Etypeid,comment,deleted,isstop,'{2}'
                                                from Belrator_HttpBillindex where BillId='{0}'
                                                insert into Belrator_HttpBillindex_list (BillId,PTypeid,httpprice,httpqty,comment,deleted,isstop,xiwamaxtime)
                                                select '{3}',Ptypeid,httpprice,httpqty,comment,deleted,isstop,'{2}' 
                                                from Belrator_HttpBillindex_list where BillId='{0}'", SqlText(billNid), dr["btypeId"], DateTime.Now, CreateNewID());
                    SQLDBManger.getDbHelper(DBName).ExcueNoQuery(copySql);

                }
            }
            #endregion

            // The method returns true whatever the number of rows found or copied.
            return true;
        }
        #endregion
        #region 创建储存促销产品的临时表
        /// <summary>
        ///  创建储存促销产品的临时表
        ///  Date:2014-05-14
        ///  Desc:创建储存促销产品的临时表
        /// </summary>
        public override bool CreateHttpPromoPtype(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // The table is created only when no object named HttpPromoPtype exists. The count is
            // compared as the text "1".
            string SqlCount = "Select Count(*) From sysobjects where name='HttpPromoPtype'";
            if (SQLDBManger.getDbHelper(DBName).GetFirstCell(SqlCount).ToString() == "1")
            {
                return true;
            }
            strSql = new StringBuilder();
            // Nub is an identity column that gives staged rows their order, and GetHttpPtype uses
            // it for paging. Price and qty are varchar, which is why BoolHttpBillBtype casts them
            // before comparing.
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
        #endregion

        #region//--保存促销单产品
        /// <summary>
        /// Date:2014-05-07
        /// Discrb: 新增商品至临时表
        /// </summary>
        public override bool SaveHttpPtype(string ptypeId, string billNid, string DBName)
        {
            try
            {

                // Same "id,name;id,name" parsing and "00000" rule as CopyHttpbill, applied to
                // product ids.
                string[] tp = ptypeId.Split(';');
                string back = string.Empty;
                for (int i = 0; i < tp.Length; i++)
                {
                    string backup = tp[i].Substring(0, tp[i].IndexOf(","));
                    if (backup == "00000")
                    {
                        back += String.Format(i == 0 ? "  soncount ={0}" : "  or  soncount ={0}", 0);
                    }
                    else if (i == 0)
                    {
                        back += string.Format("  ptypeId like '{0}%' and soncount ='0'", SqlText(backup));

                    }
                    else
                    {
                        back += string.Format("  or  ptypeId like '{0}%' and soncount ='0'", SqlText(backup));

                    }
                }
                // The OR chain is wrapped in parentheses so the isStop and deleted filters apply
                // to every alternative. Products already staged for this bill are excluded, so
                // adding the same selection twice creates no duplicates. New rows start with price
                // '0.00', qty '0' and an empty comment.
                string Ksql = string.Format(@"select * from (
                                                 select '{1}' BillNumberID,pFullName FullName,pUserCode UserCode,ptypeId typeId,'0.00' price,'0' qty,'' comment from ptype where ({0})  and isStop=0 and deleted=0

                                             )z where  typeid not in
                                                (
                                                     select typeid_ from HttpPromoPtype where BillNumberID='{1}'
                                                )", back, SqlText(billNid));
                // The INSERT column list follows the SELECT's column order: BillNumberID, name,
                // user code, type id, price, qty, comment.
                string Ksql2 = string.Format("insert into HttpPromoPtype(BillNumberID,TypeName,UserCode,TypeId_,Price,qty,Comment) {0}", Ksql);
                SQLDBManger.getDbHelper(DBName).ExcueNoQuery(Ksql2);
                return true;
            }
            catch
            {
                // Any exception, including a malformed list entry or a database error, is
                // swallowed and reported as false.
                return false;
            }
        }
        #endregion
        #region 获取临时表产品
        /// <summary>
        /// 获取临时表的产品
        /// Date:2014-05-14
        /// Desc:获取临时表的产品
        /// </summary>
        public override DataTable GetHttpPtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
        {
            // The staging table must exist before any insert or select against it.
            CreateHttpPromoPtype(DBName);
            if (!string.IsNullOrEmpty(btypeid))
            {
                // A non-empty product list is staged first. If that fails the method returns null,
                // not an empty table, and leaves count unchanged.
                if (!SaveHttpPtype(btypeid, billNid, DBName))
                {
                    return null;
                }
            }
            // By this point the table exists, so this second call returns early after its
            // existence check.
            CreateHttpPromoPtype(DBName);
            // The same NOT IN offset paging as GetHttpBillindex, keyed on Nub: page is the number
            // of rows skipped, and pagesize caps the rows returned.
            string Sql = string.Format(@"select top {0} * 
	                                        from HttpPromoPtype 
                                        where BillNumberID='{2}' And Nub NOT IN
	                                        (
		                                        select top {1} Nub 
			                                        from HttpPromoPtype 
		                                        where BillNumberID='{2}'
	                                        )", pagesize, page, SqlText(billNid));
            string SqlCount = string.Format("select Count(*) from HttpPromoPtype where BillNumberID='{0}'", SqlText(billNid));
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(SqlCount);
            return SQLDBManger.getDbHelper(DBName).Query(Sql).Tables[0];
        }
        #endregion

        #region 设置单价和数量
        /// <summary>
        /// 设置单价和数量
        /// Date:2014-05-14
        /// desc:设置单价和数量
        /// </summary>
        public override bool SethttpPricQty(string price, string qty, string billNid, string DBName)
        {
            // Sets qty and price on every staged row of the bill at once, not on a single product.
            // Format slot 0 is qty and slot 1 is price, matching the SET clause.
            string Sql = string.Format("update HttpPromoPtype set qty='{0}' , price='{1}' where billnumberid='{2}'", SqlText(qty), SqlText(price), SqlText(billNid));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(Sql) > 0;
        }
        #endregion
        #region 设置行价格，行数量,备注
        /// <summary>
        /// 设置行价格，行数量
        /// Date:2014-05-14
        /// desc:设置修改，行价格和行数量
        /// </summary>
        public override bool SetPriceOrQtyOrComment(string value, string field, string tyepid, string billNid, string DBName)
        {
            // The column name comes from the caller, so SqlName brackets it as an identifier and
            // the value is quoted as text. Example: field "Price" becomes [Price]. Only the row
            // for that product and bill changes.
            string Sql = string.Format("update HttpPromoPtype set {0}='{1}' where typeId_='{2}' and BillNumberID='{3}'",
                                        SqlName(field), SqlText(value), SqlText(tyepid), SqlText(billNid));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(Sql) > 0;
        }
        #endregion

        #region 判断临时表促销单产品价格和数量是否合理
        /// <summary>
        /// 判断临时表促销单产品价格和数量是否合理
        /// Date:2014-05-14
        /// </summary>
        /// <returns>返回true:存在数量或价格不合理的产品,返回false：数量和价格合理。</returns>
        public override bool BoolHttpBillBtype(string billnumberId, string DBName)
        {
            // Counts staged rows whose price or quantity, after casting, is zero or negative. A
            // true result means at least one row fails that check.
            string Sql = String.Format(@"select COUNT(*)  from HttpPromoPtype 
                                    where BillNumberID='{0}' AND (CAST(Price as float) <=0 or CAST(qty as int)<=0)", SqlText(billnumberId));
            return System.Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(Sql)) > 0;


        }
        #endregion
        #region 保存-保存、修改促销单产品
        /// <summary>
        /// 保存-保存、修改促销单产品
        /// Date:2014-05-14
        /// </summary>
        public override bool SaveAddHttpBill(string billnumberId, string httpBillName,
            string btypeid, string staDate, string endDate, string LoginID, string DBName)
        {
            // A positional insert with no column list, so the 15 values must match the table's
            // column order. Fields that are not supplied are written as empty strings or '0', and
            // the last slot gets the current time.
            string Sql = string.Format(@"insert into Belrator_HttpBillindex 
                                    values('{0}','{1}','{2}','{3}','{4}','{5}','','0','0','','','','','','{6}')
                                    ", SqlText(billnumberId), SqlText(httpBillName), SqlText(btypeid), SqlText(staDate), SqlText(endDate), SqlText(LoginID), DateTime.Now);
            // Lines are copied only after the header insert affects a row. If no rows are staged,
            // the second insert affects none and the method returns false, while the header row
            // stays in place.
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(Sql) > 0)
            {
                string Sql0 = string.Format(@"insert into Belrator_HttpBillindex_list(BillId,PTypeid,httpprice,httpqty,comment,deleted,isstop,xiwamaxtime)
                                            select billNumberID,TypeId_,Price,qty,Comment,'0','0','{0}' from HttpPromoPtype where BillNumberID='{1}'", DateTime.Now, SqlText(billnumberId));
                if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(Sql0) > 0)
                {
                    // Once both inserts succeed, the result comes from ClearHttpPromoBill for this
                    // bill.
                    return ClearHttpPromoBill(billnumberId, DBName);
                }
            }
            return false;
        }
        #endregion
        #region 保存-修改促销单产品
        /// <summary>
        /// 保存-修改促销单产品
        /// Date:2014-05-14
        /// </summary>
        public override bool SaveUpdateHttpBill(string billnumberId, string httpBillName,
            string btypeid, string staDate, string endDate, string LoginID, string DBName)
        {
            // LoginID is stored in Etypeid. The line swap below runs only when this update matched
            // the bill.
            string Sql = string.Format(@"update Belrator_HttpBillindex 
                            set Billhttpname='{1}',BTypeid='{2}',BillDate='{3}',BillArriveDate='{4}',Etypeid='{5}'
                            where BillId='{0}'", SqlText(billnumberId), SqlText(httpBillName), SqlText(btypeid), SqlText(staDate), SqlText(endDate), SqlText(LoginID));
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(Sql) > 0)
            {
                string Sql2 = string.Format("delete Belrator_HttpBillindex_list where BillId='{0}'", SqlText(billnumberId));

                // With xact_abort on, a runtime error in the transaction rolls back both the
                // delete and the insert, so the old lines are never removed without being
                // replaced. If nothing is staged for the bill, the whole block is skipped, the
                // existing lines are kept, and the method returns false.
                string Sql0 = string.Format(@"set xact_abort on
                                            if exists(select 1 from HttpPromoPtype where BillNumberID='{1}')
                                            begin
                                            begin tran
                                            {2}
                                            insert into Belrator_HttpBillindex_list(BillId,PTypeid,httpprice,httpqty,comment,deleted,isstop,xiwamaxtime)
                                            select billNumberID,TypeId_,Price,qty,Comment,'0','0','{0}'  from HttpPromoPtype where BillNumberID='{1}'
                                            commit tran
                                            end", DateTime.Now, SqlText(billnumberId), Sql2);
                if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(Sql0) > 0)
                {
                    // As in SaveAddHttpBill, success is decided by ClearHttpPromoBill once the
                    // lines are in place.
                    return ClearHttpPromoBill(billnumberId, DBName);
                }

            }
            return false;
        }
        #endregion
        #region 将表头中的产品复制到临时表
        /// <summary>
        ///  将表头中的产品复制到临时表
        ///  Date:2014-05-16
        ///  desc:复制表头中的产品数据到临时表
        /// </summary>
        public override bool SavePromoHttpPtpype(string billNid, string DBName)
        {
            CreateHttpPromoPtype(DBName);//创建临时表
            // Loads a saved bill's non-deleted lines into staging for editing, with product names
            // and codes looked up from ptype. The left join is followed by WHERE tests on p, so
            // lines whose product is missing, stopped or deleted are left out.
            string Sql = string.Format(@"insert into  HttpPromoPtype (BillNumberID,TypeId_,Price,qty,Comment,UserCode,TypeName)
                                        select t.BillId,t.PTypeid,t.httpprice,t.httpqty,t.comment,p.pUserCode,p.pFullName from (
                                        select BillId,PTypeid,httpprice,httpqty,comment from Belrator_HttpBillindex_list where BillId='{0}' and deleted='0'
                                        )t left join ptype p on p.ptypeId=t.PTypeid  where p.isStop=0 and p.deleted=0", SqlText(billNid));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(Sql) > 0;
        }
        #endregion

        #region 删除临时表产品
        /// <summary>
        /// 删除临时表中的产品
        /// Date:2014-05-14
        /// </summary>
        public override bool DelHttpPtype(string typeid, string billnid, string DBName)
        {
            // Removes one product from one bill's staged rows. The result is false when no such
            // row exists.
            string Sql = string.Format("delete HttpPromoPtype where BillNumberID='{0}' and TypeId_='{1}'", SqlText(billnid), SqlText(typeid));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(Sql) > 0;
        }
        #endregion

        #region 清空临时表
        /// <summary>
        /// 清空临时表
        /// Date:2014-05-14
        /// </summary>
        public override bool ClearHttpPromoPtype(string DBName)
        {
            // Clears the staged rows of every bill, not only one. The existence check lets this
            // run before the table has been created, and the method always returns true.
            string Sql = String.Format(@"IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'HttpPromoPtype') AND type in (N'U'))
                                                delete HttpPromoPtype");
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(Sql);//清空所有临时表中的数据
            return true;
        }
        #endregion
        #region 根据客户名称导入单据
        /// <summary>
        /// 根据客户名称导入单据
        /// Date:2014-04-22
        /// </summary>
        public override bool IntoHttpBill(string staDate, string endDate, string btypeid,
            string billNid, string DBName)
        {
            string back = string.Empty;
            // Conversion style 20 gives "yyyy-mm-dd hh:mi:ss", and varchar(10) keeps only the date
            // part. An input in yyyy-mm-dd form therefore compares correctly as text, with both
            // bounds inclusive.
            if (!String.IsNullOrEmpty(staDate))
            {
                back = back + " and  convert(varchar(10),dn.Date,20)>='" + SqlText(staDate) + "' ";
            }
            if (!String.IsNullOrEmpty(endDate))
            {
                back = back + " and  convert(varchar(10),dn.Date,20)<='" + SqlText(endDate) + "' ";
            }
            // A customer is required. Without one the method returns false before building any
            // SQL.
            if (!String.IsNullOrEmpty(btypeid))
            {
                back = back + " and  dn.btypeid='" + SqlText(btypeid) + "' ";
            }
            else
            {
                return false;
            }
            // Stages each distinct product from this customer's matching documents with price '0'
            // and qty '0'. Products that already appear on a live line of a live bill for this
            // customer arriving on or after staDate are excluded.
            string Ksql = string.Format(@"insert into HttpPromoPtype(Typeid_,TypeName,UserCode,Comment,BillNumberID,Price,qty)
                                            select p.PtypeId TypeID_,p.FullName,p.UserCode ,p.Comment,'{0}','0','0' from 
                                            (  
                                             select bd.PtypeId,wp.pFullName FullName,wp.ParID,wp.pUserCode UserCode,bd.comment   from dlyndx dn,BakDly bd,PType wp 
                                          where dn.Vchcode=bd.Vchcode and wp.PtypeId=bd.PtypeId {1}
                                        and dn.VchType='11' group by bd.PtypeId,wp.pFullName,wp.ParID,wp.pUserCode,bd.comment )p  
                                         left join (Select A.PTypeID as PTypeID_,B.UnitID_,OrdID+1 as UnitNum,B.FullName as UnitName, 
                                         C.URate as UnitRate,'0' as RateType,IsBase as IsDefault,C.Comment as Comment From PType A,Belrator_Units B,xw_PtypeUnit C 
                                          where A.PTypeID = C.PTypeID and a.isStop=0 and a.deleted=0 And B.FullName = LTrim(RTrim(C.Unit1)) and IsBase=1)unit  
                                          on unit.PTypeID_ =PtypeId where p.PtypeId   not in (SELECT PTypeid from Belrator_HttpBillindex_list WHERE 
					                                    BillId IN ( SELECT BillId from Belrator_HttpBillindex WHERE BTypeid='{3}' AND deleted=0 AND BillArriveDate>='{2}' ) AND deleted=0 ) ",
                                                        SqlText(billNid), back, SqlText(staDate), SqlText(btypeid));
            // Returns false when the insert adds no rows, for example when every candidate product
            // is already covered by an existing bill.
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(Ksql) <= 0)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region 判断当前经销商是否存在于LAN服务器中
        /// <summary>
        /// 判断当前经销商是否存在于LAN服务器中
        /// Date:2014-04-22
        /// </summary>
        public override bool IsHaveDealersData(string DbName)
        {
            // Presence of the Belrator_DealersData table is the test. The method checks for any
            // row returned by the sysobjects lookup.
            string skl = "Select Name From sysobjects where name='Belrator_DealersData'";
            if (SQLDBManger.getDbHelper(DbName).Query(skl).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region 获取注册授权期限
        /// <summary>
        /// 获取注册授权期限
        /// Date:2014-04-22
        /// </summary>
        public override DataTable GetDealersData(string VirualName, string DbName)
        {
            if (!String.IsNullOrEmpty(VirualName))
            {
                // Shared Virtual scoping: a non-empty name matches exactly, while null or empty
                // matches rows whose Virtual is null or ''. The parentheses keep that OR together.
                VirualName = "  Virtual='" + SqlText(VirualName) + "' ";
            }
            else
            {
                VirualName = "  (Virtual is null or Virtual='') ";
            }
            // Only one row is returned even if several match, and with no ORDER BY.
            string Ksql = "select top 1 PCHardWareInfo,FirstStartTime,RegisterTime,RegisterEndTime,RegisterUsercount," +
                            "Type,IsStop from Belrator_DealersData where " + VirualName + "; ";
            return SQLDBManger.getDbHelper(DbName).Query(Ksql).Tables[0];
        }
        #endregion
        #region 获取最近一条注册用户
        /// <summary>
        /// 获取最近一条注册用户
        /// Date:2014-04-22
        /// </summary>
        public override DataTable GetDealersRegisterInfo(string VirualName, string DbName)
        {
            if (!String.IsNullOrEmpty(VirualName))
            {
                VirualName = "  Virtual='" + SqlText(VirualName) + "' ";
            }
            else
            {
                VirualName = "  (Virtual is null or Virtual='') ";
            }
            // The newest record by Num comes first, so top 1 returns the most recent registration
            // for this Virtual scope.
            string ksql = " select top 1 * from   belrator_DealersImieInfo where " + VirualName + "   ORDER by Num DESC   ";

            return SQLDBManger.getDbHelper(DbName).Query(ksql).Tables[0];
        }
        #endregion
        #region 更新注册用户
        /// <summary>
        /// 更新注册用户
        /// Date:2014-04-22
        /// </summary>
        public override bool UpdateDealersRegisterInfo(string Cusercode, string Company,
            string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount,
            string Payfor, string banben, string id, string virtualname, string DbName)
        {
            string virtualstr = "";
            if (!String.IsNullOrEmpty(virtualname))
            {
                virtualstr = " Virtual='" + SqlText(virtualname) + "'";
            }
            else
            {
                // This form has no parentheses, so the query below wraps virtualstr in them to
                // keep the OR from escaping the RegisterUniqueID filter.
                virtualstr = " Virtual is null or Virtual=''";
            }
            string Ksql = " update belrator_DealersImieInfo set Cusercode='" + SqlText(Cusercode) + "',Company='" + SqlText(Company)
                + "',Sheng='" + SqlText(Sheng) + "',Shi='" + SqlText(Shi) + "',RegisterType='" + SqlText(RegisterType)
                + "',Person='" + SqlText(Person) + "', Tel='" + SqlText(Tel) + "',Usercount='" + SqlText(Usercount) + "',Payfor='" + SqlText(Payfor) + "'," +
                "banben='" + SqlText(banben) + "' where RegisterUniqueID='" + SqlText(id) + "' and (" + virtualstr + ") ";
            // Only a negative count is treated as failure, so an update that matches no row still
            // returns true.
            if (SQLDBManger.getDbHelper(DbName).ExcueNoQuery(Ksql) < 0)
            {
                return false;
            }
            return true;
        }
        #endregion
        #region 获取最近一条注册用户状态
        /// <summary>
        /// 获取最近一条注册用户状态
        /// Date:2014-04-22
        /// </summary>
        public override DataTable GetDealerstRegisterIstop(string virtualname, string DbName)
        {

            string virtualstr = "";
            if (!String.IsNullOrEmpty(virtualname))
            {
                virtualstr = " Virtual='" + SqlText(virtualname) + "'";
            }
            else
            {
                virtualstr = " Virtual is null or Virtual=''";
            }
            // Picks the id of the newest stopped registration in this Virtual scope. An empty
            // table means none is stopped.
            string Ksql = " select top 1 RegisterUniqueID from belrator_DealersImieInfo WHERE IsStop='1' and (" + virtualstr + ") ORDER by Num DESC ";

            return SQLDBManger.getDbHelper(DbName).Query(Ksql).Tables[0];
        }
        #endregion
        #region 更新登录信息
        /// <summary>
        /// 更新登录信息
        /// Date:2014-04-22
        /// </summary>
        /// <param name="type">类型（0指纹注册,,,1pc硬盘注册,,,,2usb_ed注册,,,3增卡）</param>
        /// <param name="uniqueid">唯一ID</param>
        /// <param name="pcid">pc标识ID</param>
        public override bool UpdateDealersImieInfo(string type, string uniqueid, string pcid,
            string Cusercode, string Company, string Sheng, string Shi, string Person, string Tel,
            string Usercount, string PayFor, string banben, string DbName)
        {
            StringBuilder Ksql = new StringBuilder();
            bool bo = false;
            // Counts active rows (IsStop '0') that already hold this unique id. A COUNT query
            // always returns exactly one row.
            string bksql = " select count(*) num from belrator_DealersImieInfo   where RegisterUniqueID='" + SqlText(uniqueid) + "' and IsStop='0'  ";
            DataTable dtb = SQLDBManger.getDbHelper(DbName).Query(bksql).Tables[0];
            if (dtb.Rows.Count > 0)
            {
                if (Int32.Parse(dtb.Rows[0][0].ToString()) > 0)
                {
                    // An active registration already exists, so nothing is written and the method
                    // reports true.
                    bo = true;
                }
                else
                {
                    // Otherwise a new active registration is inserted with IsStop '0'. The
                    // method's result depends on that insert affecting a row.
                    Ksql.Append("  insert into belrator_DealersImieInfo(RegisterType,RegisterUniqueID," +
                        "PCHardWareInfo,Cusercode,Company,Sheng,Shi,Person,Tel,Usercount,Payfor,banben,IsStop)" +
                        " values('" + SqlText(type) + "','" + SqlText(uniqueid) + "','" + SqlText(pcid) + "','" + SqlText(Cusercode) + "','" + SqlText(Company) + "','" + SqlText(Sheng) + "','" + SqlText(Shi) + "','" + SqlText(Person)
                        + "','" + SqlText(Tel) + "','" + SqlText(Usercount) + "','" + SqlText(PayFor) + "','" + SqlText(banben) + "','0')");

                    bo = SQLDBManger.getDbHelper(DbName).ExcueNoQuery(Ksql.ToString()) > 0;
                }
            }


            return bo;
        }
        #endregion

        #region 获取系统当前授权用户和注册期限
        /// <summary>
        /// 获取系统当前授权用户和注册期限
        /// Date:2014-04-22
        /// </summary>
        public override DataTable GetDealersUserLife(string VirualName, string DbName)
        {
            if (!String.IsNullOrEmpty(VirualName))
            {
                VirualName = " Virtual='" + SqlText(VirualName) + "' ";

            }
            else
            {
                VirualName = " (Virtual is null or Virtual='') ";
            }
            // Unlike GetDealersData there is no top 1, so every matching row is returned.
            string Ksql = "select RegisterEndTime,IsStop from Belrator_DealersData where " + VirualName;

            return SQLDBManger.getDbHelper(DbName).Query(Ksql).Tables[0];
        }
        #endregion
        #region 修改用户授权和期限
        /// <summary>
        /// 修改用户授权和期限
        /// Date:2014-04-22
        /// </summary>
        public override bool UpdateDealersData(Model.Belrator_Register model, string virualname, string DbName)
        {
            string virstr = "";
            if (!String.IsNullOrEmpty(virualname))
            {
                virstr = " and Virtual='" + SqlText(virualname) + "' ";
            }
            else
            {
                virstr = " and (Virtual='' or Virtual is null) ";
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Belrator_DealersData set ");
            // Each of the six properties adds either a quoted value or NULL, and every branch ends
            // with a comma. For example, if RegisterTime is null and the rest are set, the list
            // starts with "RegisterTime= null ,".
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
            // The trailing comma from the last branch is always the last comma in the builder, so
            // removing it at LastIndexOf leaves a valid SET list.
            int n = strSql.ToString().LastIndexOf(",");
            strSql.Remove(n, 1);
            // Rows are matched on pchardwareinfo plus the Virtual scope. The method returns true
            // only when at least one row changes.
            strSql.Append(" where pchardwareinfo='" + SqlText(model.Pchardware) + "'  " + virstr);

            if (SQLDBManger.getDbHelper(DbName).ExcueNoQuery(strSql.ToString()) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }

        }
        #endregion
        #region 获取当前经销商注册用户数
        /// <summary>
        /// 获取当前经销商注册用户数
        /// Date:2014-04-22
        /// </summary>
        public override int GetDealersRegisterUserCount(string VirualName, string DbName)
        {
            if (!String.IsNullOrEmpty(VirualName))
            {
                VirualName = " and  Virtual='" + SqlText(VirualName) + "'";
            }
            else
            {
                VirualName = " and (Virtual is null or Virtual='')";
            }
            // Users with deleted '1' are not counted, while null or any other deleted value is
            // counted. The count is read from the first cell of the first row and parsed as Int32.
            string Ksql = "select count(*) from Belrator_DealersRegisterUser where (deleted!='1' or deleted is null) " + VirualName + " ;";

            return Int32.Parse(SQLDBManger.getDbHelper(DbName).Query(Ksql).Tables[0].Rows[0][0].ToString());
        }
        #endregion
        #region 删除用户注册验证
        /// <summary>
        /// 删除用户注册验证
        /// Date:2014-04-22
        /// </summary>
        public override bool DelDealersImieInfo(string pcid, string uniqueid, string VirualName, string DbName)
        {
            if (!String.IsNullOrEmpty(VirualName))
            {
                VirualName = " and  Virtual='" + SqlText(VirualName) + "'";
            }
            else
            {
                VirualName = " and (Virtual is null or Virtual='')";
            }
            // Registration is ended by setting IsStop to '1', not by deleting the row. It returns
            // false when no row matched.
            string Ksql = " UPDATE   Belrator_DealersImieInfo SET IsStop='1' where RegisterUniqueID='" + SqlText(uniqueid) + "' "+VirualName+"  ";
            if (SQLDBManger.getDbHelper(DbName).ExcueNoQuery(Ksql.ToString()) <= 0)
            {
                return false;
            }
            return true;
        }
        #endregion
        #region 初始化用户注册验证
        /// <summary>
        /// 初始化用户注册验证
        /// Date:2014-04-22
        /// </summary>
        public override bool DelDealersRegisterUser(string VirualName, string DbName)
        {
            if (!String.IsNullOrEmpty(VirualName))
            {
                VirualName = "   Virtual='" + SqlText(VirualName) + "' ";
            }
            else
            {
                VirualName = "  (Virtual is null or Virtual='') ";
            }
            // Removes every registered user in this Virtual scope, and returns false when there
            // were none to delete.
            string ksql = "delete from Belrator_DealersRegisterUser where " + VirualName + " ;  ";
            if (SQLDBManger.getDbHelper(DbName).ExcueNoQuery(ksql) <= 0)
            {
                return false;
            }
            return true;
        }
        #endregion
        #region 查询用户注册验证
        /// <summary>
        /// 查询用户注册验证
        /// Date:2014-04-22
        /// </summary>
        public override DataTable GetUserRegisterInfo(string imie, string name, string type, string tel, string order, string virualname, string DbName)
        {
            string back = "";
            if (!String.IsNullOrEmpty(name))
            {
                // Each non-empty filter is trimmed and matched as a substring with LIKE '%…%', and
                // filters are combined with AND.
                back = back + " and  UserName like '%" + SqlText(name.Trim()) + "%'";
            }
            if (!String.IsNullOrEmpty(type))
            {
                back = back + " and  PhoneType like '%" + SqlText(type.Trim()) + "%'";
            }
            if (!String.IsNullOrEmpty(tel))
            {
                back = back + " and  PhoneTel like '%" + SqlText(tel.Trim()) + "%'";
            }
            if (!String.IsNullOrEmpty(imie))
            {
                back = back + " and  Imie like '%" + SqlText(imie.Trim()) + "%'";
            }
            if (!String.IsNullOrEmpty(virualname))
            {
                virualname = " Virtual='" + SqlText(virualname) + "' ";
            }
            else
            {
                virualname = " (Virtual='' or Virtual is null) ";
            }
            // deleted1 is a display label: one text when deleted is 0 and the other for any other
            // value. The raw deleted column is returned next to it.
            string str = " select  Guid,UpID,UserName,PhoneType,PhoneTel,Imie,UsePeople,LoginDate," +
                                    "CASE WHEN deleted=0 THEN '离职' ELSE '恢复' END deleted1,deleted " +
                                    "from belrator_DealersRegisterUser where 1=1 and " + virualname + back + "  order by num";
            return SQLDBManger.getDbHelper(DbName).Query(str).Tables[0];
        }
        #endregion
        /// <summary>
        /// 修改用户的上级
        /// Date:2014-04-23
        /// </summary>
        public override bool UpdateDealersUserUpID(string Guid, string upid, string VirualName, string DbName)
        {
            if (!String.IsNullOrEmpty(VirualName))
            {
                VirualName = " and Virtual='" + SqlText(VirualName) + "' ";
            }
            else
            {
                VirualName = " and (Virtual is null or Virtual='') ";
            }
            // Changes the UpID of one user found by Guid within the Virtual scope. This method
            // runs through ExecuteSql rather than ExcueNoQuery.
            string Ksql = " update belrator_DealersRegisterUser set UpID='" + SqlText(upid) + "' WHERE Guid='" + SqlText(Guid) + "'" + VirualName;
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(Ksql) > 0)
            {
                return true;
            }
            return false;
        }
        #region 客户端联网添加用户写入经销商
        /// <summary>
        /// 客户端联网添加用户写入经销商
        /// Date:2014-04-23
        /// </summary>
        public override bool UpdateDealersOne(string imie, string VirualName, string DbName)
        {
            if (!String.IsNullOrEmpty(VirualName))
            {
                VirualName = " and Virtual='" + SqlText(VirualName) + "' ";
            }
            else
            {
                VirualName = " and (Virtual is null or Virtual='') ";
            }
            // Matching users are deleted by imie within the Virtual scope. The result is true only
            // when a row was removed.
            string Ksql = "delete from  belrator_DealersRegisterUser where imie='" + SqlText(imie) + "' "+VirualName; 
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(Ksql) > 0)
            {
                return true;
            }
            return false;

        }
        #endregion
        /// <summary>
        /// 离职或恢复
        /// Date:2014-04-23
        /// </summary>
        public override bool DealersLeavingorRestore(string Guid, string deleted, string VirualName, string DbName)
        {
            if (!String.IsNullOrEmpty(VirualName))
            {
                VirualName = " and Virtual='" + SqlText(VirualName) + "' ";
            }
            else
            {
                VirualName = " and (Virtual is null or Virtual='') ";
            }
            // The caller's deleted value is stored as given, so this one method both marks a user
            // as left and restores them.
            string Ksql = " update belrator_DealersRegisterUser set Deleted='" + SqlText(deleted) + "' WHERE Guid='" + SqlText(Guid) + "' " + VirualName;
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(Ksql) > 0)
            {
                return true;
            }
            return false;
        }
        #region  下载图片服务器图片查询客户端数据的列表
        /// <summary>
        /// 查询客户端客户信息
        /// Date:2014-04-27
        /// </summary>
        public override DataTable GetDataByCus(string contion, string DbName)
        {
            // contion is appended verbatim after the existing WHERE conditions, so it must start
            // with a connective such as " and ". The same applies to the other GetDataBy methods.
            // This method lists distinct customers that have non-deleted uploaded images, with the
            // customer id as orderid.
            string kql = "select distinct  c.bFullName FullName, list.btypeid as orderid from " +
             "( select '' billdate,'' BillId,u.Btypeid,'' etypeid ,'' ImageTypeID " +
             "from Belrator_UpLoadImage_list l,Belrator_UpLoadImage u where l.deleted!='1' and l.BillId=u.BillId  and u.deleted!='1' " +
             ")list left join btype c on c.bTypeID=list.Btypeid where list.Btypeid!=''  " + contion;
            return SQLDBManger.getDbHelper(DbName).Query(kql).Tables[0];
        }
        /// <summary>
        /// 查询客户端员工信息
        /// Date:2014-04-27
        /// </summary>
        public override DataTable GetDataByEmp(string contion, string DbName)
        {
            // Lists distinct employees whose uploads are not deleted. A left join means an etypeid
            // with no user row still appears, with a null FullName.
            string back = " select distinct r.LoginName FullName ,u.etypeid as orderid   from Belrator_UpLoadImage u " +
  "left join belrator_user r on r.loginid  =u.etypeid where  u.etypeid!=''  and u.deleted!='1'  " + contion;
            return SQLDBManger.getDbHelper(DbName).Query(back).Tables[0];
        }
        /// <summary>
        /// 查询客户端图片类型信息
        /// Date:2014-04-27
        /// </summary>
        public override DataTable GetDataByImgType(string contion, string DbName)
        {
            // Image types are listed only when they have a non-empty type name.
            string back = " select distinct  u.ImageTypeID as orderid,i.Typename FullName  from Belrator_UpLoadImage_LIST u  " +
                        "left join Belrator_ImageType i on i.TypelId =u.ImageTypeID   where u.ImageTypeID!='' and  u.deleted!='1' and i.Typename!='' " + contion;
            return SQLDBManger.getDbHelper(DbName).Query(back).Tables[0];
        }
        /// <summary>
        /// 查询客户端日期信息
        /// Date:2014-04-27
        /// </summary>
        public override DataTable GetDataByDate(string contion, string DbName)
        {
            // In T-SQL, SUBSTRING from position 0 with length 11 yields the first 10 characters,
            // so a billdate in "yyyy-mm-dd …" form reduces to its date part. Both columns hold
            // that date.
            string back = "select distinct  SUBSTRING(u.billdate,0,11) FullName,SUBSTRING(u.billdate,0,11) as orderid " +
                          " from Belrator_UpLoadImage u where 1=1  and u.deleted!='1' " + contion;
            return SQLDBManger.getDbHelper(DbName).Query(back).Tables[0];
        }
        #endregion
        /// <summary>
        /// 获取图片类型
        /// Date:2014-04-27
        /// </summary>
        public override DataTable GetImgType(string DbName)
        {
            // A row with empty TypeID_ and FullName is placed before the real image types, giving
            // callers a blank first choice.
            string back = " select '' TypeID_,'' FullName union all SELECT TypelId as TypeID_,Typename FullName  FROM Belrator_ImageType ";
            return SQLDBManger.getDbHelper(DbName).Query(back).Tables[0];
        }

        /// <summary>
        /// 转义SQL字符串常量中的单引号
        /// </summary>
        private static string SqlText(object value)
        {
            // Doubling each single quote lets the text sit inside a '…' literal, so "it's" becomes
            // "it''s". A null value returns null, which string.Format and concatenation both
            // render as empty.
            return value == null ? null : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// 将列名包在方括号中
        /// </summary>
        private static string SqlName(string name)
        {
            // A closing bracket is doubled so the name stays inside one bracketed identifier. For
            // example, "a]b" becomes "[a]]b]".
            return name == null ? null : "[" + name.Replace("]", "]]") + "]";
        }
    }

}
