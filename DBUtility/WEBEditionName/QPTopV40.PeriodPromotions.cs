/*
 * Builds T-SQL for promotion bills and runs it against the database named by DBName, through
 * SQLDBManger.getDbHelper. Chosen suppliers, stores, products and employees are staged in working
 * tables (PromoBtype, PromoStock, PromoPtype, PromoEtype, PromoPtype_List), which all bills share
 * and which are keyed by BillNumberID. Each working table is created on demand, filled from its
 * master table by a list of type-id prefixes, read back with duplicates removed and paged, and
 * edited one row at a time. AddSavePeriod and EditSavePeriod copy the staged rows into the
 * Belrator_ tables and write the Belrator_PromoRule header, InsertIntoPromo copies a saved bill
 * back into the working tables, and ClearPromo empties them. String arguments reach the SQL text
 * through QuoteSqlValue, or QuoteSqlName for column names.
 */
using System;
using System.Linq;
using System.Text;
using DBUtility.DBManager;
using System.Data;


namespace DBUtility.WEBEditionName
{
    public partial class QPTopV40 : BaseWEBEditionName
    {

        /// <summary>
        /// Turns any value into text to be placed between single quotes in SQL, doubling each quote
        /// inside it, so O'Neil becomes O''Neil. A null or DBNull value comes out as an empty
        /// string, which becomes '' in the statement. It adds no quotes of its own, so callers must
        /// wrap the result in '...'.
        /// </summary>
        private static string QuoteSqlValue(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Wraps a column name in square brackets and doubles any closing bracket, so a]b becomes
        /// [a]]b]. A null name gives [], which SQL Server rejects as an identifier.
        /// </summary>
        private static string QuoteSqlName(string name)
        {
            return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
        }

        /// <summary>
        /// 删除促销单及其明细
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool DelPrmnotionData(string Id, string DBName)
        {
            string sql = string.Empty;
            string safeId = QuoteSqlValue(Id);
            // The header row is only marked deleted='1' and given a fixed-format timestamp. The
            // detail rows in the five other tables are removed outright. All six statements go to
            // the server as one batch.
            sql = " update Belrator_PromoRule set deleted='1',xiwamaxtime='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'  where BillNumberID='" + safeId + "' ;";//促销单主表
            sql += " delete from Belrator_PromoRule_list  where BillNumberID='" + safeId + "' ;";//促销单列表
            sql += " delete from Belrator_Promobtype where BillNumberID='" + safeId + "' ;";      //促销供应商
            sql += " delete from Belrator_Promoptype where BillNumberID='" + safeId + "' ;";       //促销品种
            sql += " delete from Belrator_Promoetype  where BillNumberID='" + safeId + "' ;";      //促销业务员
            sql += " delete from Belrator_PromoStock  where BillNumberID='" + safeId + "' ;";      //促销仓库
            // Any result from ExcueNoQuery that is not positive is reported as false.
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) <= 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns a one-row table with a BillCode column that holds the largest code starting with
        /// 'Cxd' among live rules of the given PromoType. When no such rule exists, SQL MAX gives
        /// NULL, so the cell holds DBNull.
        /// </summary>
        public override DataTable GetMaxBIllcode(string type, string DBName)
        {
            string sql = " select max(BillCode) BillCode from Belrator_PromoRule where PromoType='" + QuoteSqlValue(type) + "' and BillCode like 'Cxd%' and deleted=0";
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        #region 促销供应商
        /// <summary>
        /// 获取供应商数据到促销供应商临时表
        /// </summary>
        /// <param name="btypeid"></param>
        /// <returns></returns>
        public bool GetNoClient(string btypeid, string billNid, string DBName)
        {
            try
            {
                // The input is a ';'-separated list of entries, and only the text before the first
                // ',' of each entry is used. For example, "00012,A;00034,B" gives " typeId like
                // '00012%' and soncount='0' or typeId like '00034%' and soncount='0'". SQL binds
                // AND tighter than OR, so each prefix keeps its own leaf test.
                string[] array = btypeid.Split(';');
                string strbtypeid = "select * from btype  where deleted=0 and ( ";
                for (int i = 0; i < array.Length; i++)
                {
                    // An entry with no ',' (including the empty entry left by a trailing ';')
                    // makes IndexOf return -1, so Substring throws. The catch below then turns
                    // this into a false result.
                    string childNodes = array[i].Substring(0, array[i].IndexOf(','));
                    // The prefix "00000" adds no typeId test. It selects every leaf record
                    // (soncount=0), and is joined with "or" unless it is the first entry.
                    if (childNodes == "00000")
                    {
                        strbtypeid += (i == 0 ? "" : "  or") + string.Format("  soncount ={0}", 0);
                    }
                    else if (i == 0)
                    {
                        strbtypeid += string.Format("  typeId like '{0}%'  and soncount ='0'", QuoteSqlValue(childNodes));
                    }
                    else
                    {
                        strbtypeid += string.Format("  or  typeId like '{0}%' and soncount='0'", QuoteSqlValue(childNodes));
                    }
                }
                // The closing parenthesis matches the "(" opened in the base query, so the OR
                // chain sits inside "deleted=0 and (...)".
                DataTable dtbtype = SQLDBManger.getDbHelper(DBName).Query(strbtypeid + " )").Tables[0];
                string strinsert = string.Empty;
                for (int i = 0; i < dtbtype.Rows.Count; i++)
                {
                    // Each row is inserted by position after the identity column Nub, as bill id,
                    // FullName, UserCode and typeId. All four values are concatenated into one
                    // batch. Calling this again for the same bill appends the same rows again, and
                    // the paged readers hide these duplicates.
                    strinsert += string.Format("insert into PromoBtype values('{0}','{1}','{2}','{3}');", QuoteSqlValue(billNid), QuoteSqlValue(dtbtype.Rows[i]["FullName"]), QuoteSqlValue(dtbtype.Rows[i]["UserCode"]), QuoteSqlValue(dtbtype.Rows[i]["typeId"]));
                }
                // The result is true only when ExcueNoQuery reports a positive count for the
                // insert batch.
                return (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strinsert)) > 0;
            }
            catch
            {
                // Any exception, from parsing the list or from the database, is reduced to false
                // without further detail.
                return false;
            }
        }

        /// <summary>
        /// 取得促销供应商
        /// </summary>
        /// <param name="btypeid">供应商编号</param>
        /// <param name="pagesize">每页行数</param>
        /// <param name="page">当前页</param>
        /// <param name="count">总行数</param>
        /// <returns></returns>
        public override DataTable GetPromoBtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
        {
            // CreatePromoBtype runs first so that the working table can be read and filled. A
            // non-empty btypeid adds master rows before the read, while an empty one only pages
            // what is already staged.
            CreatePromoBtype(DBName);
            if (!string.IsNullOrEmpty(btypeid))
            {
                // If staging fails, the method returns null and leaves count unchanged, so callers
                // must check for null before they use the table.
                if (!GetNoClient(btypeid, billNid, DBName))
                {
                    return null;
                }
            }
            // The inner ROW_NUMBER keeps one row per btypeid, and ordering by getdate() leaves the
            // choice of that row open. The outer ROW_NUMBER numbers the remaining rows by btypeid.
            // The page parameter works as a zero-based row offset: page=20 and pagesize=10 return
            // rows 21 to 30.
            string sql = $@"select num,nub,billnumberid,bfullname,usercode,btypeid from (
                                            select ROW_NUMBER()over(order by btypeid )Num,nub,billnumberid,bfullname,usercode,btypeid from
                                            (
                                            select  row_number() over(partition by btypeid order by getdate()) no,nub,billnumberid,bfullname,usercode,btypeid from PromoBtype
                                            where  billnumberid='{QuoteSqlValue(billNid)}'
                                            ) t
                                            where no=1 
                                            )n where n.num between {page + 1} and {page + pagesize}";
            // The count uses the same one-row-per-btypeid rule, so it matches the rows that paging
            // can return.
            string sql1 = $@"select count(*) from (
                                            select  row_number() over(partition by btypeid order by getdate()) no,nub,billnumberid,bfullname,usercode,btypeid from PromoBtype
                                            where  billnumberid='{QuoteSqlValue(billNid)}'
                                            ) t
                                            where no=1 ";
            // COUNT(*) comes back as a SQL int, so the unboxing cast to int matches it.
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(sql1);
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }
        /// <summary>
        /// 根据前台传递过来的编号删除一条临时表的数值
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="billnumberId"></param>
        /// <returns></returns>
        public override bool DelPromoBtypeByID(string btypeid, string billnumberId, string DBName)
        {
            // This removes every staged copy of that supplier for the bill, including duplicates,
            // and returns false when nothing matched.
            string sql = string.Format(" delete PromoBtype where BtypeID='{0}' and billNumberID='{1}' ", QuoteSqlValue(btypeid), QuoteSqlValue(billnumberId));
            return (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql)) > 0;
        }

        /// <summary>
        /// 判断表是否存在没有就创建
        /// 创建促销仓库表
        /// </summary>
        public bool CreatPromoStock(string DBName)
        {
            StringBuilder sb = new StringBuilder();
            string str = "Select Count(*) From sysobjects where name='PromoStock'";
            // The check looks only at the object name in sysobjects, so any existing object called
            // PromoStock counts as present. The method returns true whether or not the table was
            // created.
            if (SQLDBManger.getDbHelper(DBName).GetFirstCell(str).ToString() == "1") { return true; }
            sb = new StringBuilder();
            // Nub is an identity column, so the positional inserts elsewhere give only the four
            // columns after it, in this order.
            sb.Append(" CREATE TABLE PromoStock (  ");
            sb.Append(" [Nub]  [int] IDENTITY (1, 1) NOT NULL ,   ");
            sb.Append(" [BillNumberID]  [varchar] (500) default '' ,  ");
            sb.Append(" [fullname]  [varchar] (500) default '' ,  ");
            sb.Append(" [usercode]  [varchar] (500) default '' ,  ");
            sb.Append(" [typeID]  [varchar] (100) default '' );  ");
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sb.ToString());
            return true;
        }
        /// <summary>
        /// 获取门店数据到促销门店临时表
        /// </summary>
        /// <param name="btypeid"></param>
        /// <returns></returns>
        public bool GetNotStock(string btypeid, string billNid, string DBName)
        {
            try
            {
                string[] array = btypeid.Split(';');
                // This WHERE clause has no surrounding parentheses and no deleted filter, so the
                // stock query is only the OR chain of prefix tests built below.
                string strstock = "select *from stock  where";
                for (int i = 0; i < array.Length; i++)
                {
                    string childNodes = array[i].Substring(0, array[i].IndexOf(','));
                    if (childNodes == "00000")
                    {
                        strstock += (i == 0 ? "" : "  or") + string.Format("  soncount ={0}", 0);
                    }
                    else if (i == 0)
                    {
                        strstock += string.Format("  typeId like '{0}%' and soncount ='0'", QuoteSqlValue(childNodes));
                    }
                    else
                    {
                        strstock += string.Format("  or  typeId like '{0}%' and soncount ='0'", QuoteSqlValue(childNodes));
                    }
                }
                // An empty btypeid never reaches this method, because GetPromoStock checks for it
                // first. Any other list produces at least one condition, or throws inside the try
                // block.
                DataTable dtbtype = SQLDBManger.getDbHelper(DBName).Query(strstock).Tables[0];
                string strinsert = string.Empty;
                for (int i = 0; i < dtbtype.Rows.Count; i++)
                {
                    // The order of the values, bill id, FullName, UserCode and typeId, matches the
                    // PromoStock columns created in CreatPromoStock.
                    strinsert += string.Format("insert into PromoStock values('{0}','{1}','{2}','{3}');", QuoteSqlValue(billNid), QuoteSqlValue(dtbtype.Rows[i]["FullName"]), QuoteSqlValue(dtbtype.Rows[i]["UserCode"]), QuoteSqlValue(dtbtype.Rows[i]["typeId"]));
                }
                return (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strinsert)) > 0;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 取得IphonePromoStock
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public override DataTable GetPromoStock(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
        {
            // This follows the same flow as GetPromoBtype: ensure the table exists, optionally
            // stage master rows, then page one row per typeid.
            CreatPromoStock(DBName);
            if (!string.IsNullOrEmpty(btypeid))
            {
                if (!GetNotStock(btypeid, billNid, DBName))
                {
                    return null;
                }
            }
            // The rows returned are rows page+1 to page+pagesize, numbered by typeid after
            // duplicates are removed.
            string sql = $@"select num,nub,billnumberid,fullname,usercode,typeid from (
                            select ROW_NUMBER()over(order by typeid )Num,nub,billnumberid,fullname,usercode,typeid from
                            ( select  row_number() over(partition by typeid order by getdate()) no,nub,billnumberid,fullname,usercode,typeid from PromoStock where billNumberID='{QuoteSqlValue(billNid)}'
                            ) t where no=1  )n where n.num between {page + 1} and {page + pagesize}";
            string sql1 = $@"select count(*) from (
                                            select  row_number() over(partition by typeid order by getdate()) no,nub,billnumberid,fullname,usercode,typeid from PromoStock 
                                            where billNumberID='{QuoteSqlValue(billNid)}') t where no=1 ";
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(sql1);
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }
        /// <summary>
        /// 删除PromoStock中的一条数据
        /// </summary>
        /// <param name="typeid"></param>
        /// <returns></returns>
        public override bool DelPromoStockByID(string typeid, string billNumberID, string DBName)
        {
            // This deletes every staged row of that store for the bill, and returns false when no
            // row matched.
            string strsql = string.Format(" delete PromoStock where typeID='{0}' and billNumberID='{1}'", QuoteSqlValue(typeid), QuoteSqlValue(billNumberID));
            return (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql) > 0);
        }
        #endregion

        #region 促销临品种表
        /// <summary>
        /// 判断表是否存在没有就创建
        /// 创建IPhone促销临时表
        /// </summary>
        public bool CreatePromoPtype(string DBName)
        {
            StringBuilder sb = new StringBuilder();
            string str = "Select Count(*) From sysobjects where name='PromoPtype'";
            // PromoPtype is created only if no object with that name exists. The result is always
            // true.
            if (SQLDBManger.getDbHelper(DBName).GetFirstCell(str).ToString() == "1") { return true; }
            sb = new StringBuilder();
            // There are ten value columns after the identity column Nub. GetPeriodPromotion and
            // InsertIntoPromo both fill them in this exact order, ending with TypeId_.
            sb.Append(" CREATE TABLE PromoPtype (  ");
            sb.Append(" [Nub]  [int] IDENTITY (1, 1) NOT NULL ,   ");
            sb.Append(" [BillNumberID]  [varchar] (500) default '' ,  ");
            sb.Append(" [price]  [varchar] (500) default '' ,  ");
            sb.Append(" [unitid]  [varchar] (500) default '' ,  ");
            sb.Append(" [unitname]  [varchar] (500) default '' ,  ");
            sb.Append(" [comment]  [varchar] (500) default '' ,  ");
            sb.Append(" [FullName]  [varchar] (500) default '' ,  ");
            sb.Append(" [UserCode]  [varchar] (500) default '' ,  ");
            sb.Append(" [ParId]  [varchar] (500) default '' ,  ");
            sb.Append(" [qty]  [varchar] (500) default '' ,  ");
            sb.Append(" [TypeId_]  [varchar] (100) default '' );  ");
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sb.ToString());
            return true;
        }
        /// <summary>
        /// 获取商品数据到促销商品临时表
        /// </summary>
        /// <param name="btypeid"></param>
        /// <returns></returns>
        public bool GetPeriodPromotion(string btypeid, string billNid, string DBName)
        {
            try
            {
                string[] array = btypeid.Split(';');
                string strbtypeid = string.Empty;
                for (int i = 0; i < array.Length; i++)
                {
                    // Unlike the other builders, an entry with no ',' (or one that starts with
                    // ',') is used whole rather than throwing. An empty entry therefore gives like
                    // '%', which matches every leaf product.
                    string childNodes = array[i].IndexOf(',') > 0 ? array[i].Substring(0, array[i].IndexOf(',')) : array[i];
                    if (childNodes == "00000")
                    {
                        strbtypeid += (i == 0 ? "" : "  or") + string.Format("  p.soncount ={0}", 0);
                    }
                    else if (i == 0)
                    {
                        strbtypeid += string.Format("  p.typeId like '{0}%' and p.soncount ='0'", QuoteSqlValue(childNodes));
                    }
                    else
                    {
                        strbtypeid += string.Format("  or  p.typeId like '{0}%' and p.soncount ='0'", QuoteSqlValue(childNodes));
                    }
                }
                // The left join can produce several unit rows per product. Partitioning by typeId
                // and keeping no=1 leaves one row per product, but ordering by getdate() does not
                // decide which unit row that is. Products with no unit row get NULL unit and price
                // values.
                string sql1 = $@"select * from (
                                        select UnitID_ as unitid,recPrice as price,UnitName,p.Comment as comment,
                                        p.FullName as funllname,UserCode,ParId,P.typeId as typeid,row_number() over(partition by P.typeId order by getdate()) no 
                                        from 
                                        ptype p left join Belrator_PTypeUnits i on i.PTypeID_=p.typeId 
                                        where ({strbtypeid}) and p.deleted=0 
                                        ) n where  no=1";
                DataTable dtbtype = SQLDBManger.getDbHelper(DBName).Query(sql1).Tables[0];
                string strinsert = string.Empty;
                for (int i = 0; i < dtbtype.Rows.Count; i++)
                {
                    // The ten positional values follow the CreatePromoPtype column order. The
                    // lookups by "unitname" and "typeid" work because DataTable column lookup
                    // falls back to a case-insensitive match.
                    strinsert += string.Format(@"insert into PromoPtype 
                                    values('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}');", 
                        QuoteSqlValue(billNid),
                        QuoteSqlValue(string.IsNullOrEmpty(dtbtype.Rows[i]["price"].ToString())?"1.00": dtbtype.Rows[i]["price"]),
                        QuoteSqlValue(dtbtype.Rows[i]["unitid"]),
                        QuoteSqlValue(dtbtype.Rows[i]["unitname"]),
                        " ", /*选中的时候默认是空的*/
                        QuoteSqlValue(dtbtype.Rows[i]["funllname"]),
                        QuoteSqlValue(dtbtype.Rows[i]["UserCode"]),
                        QuoteSqlValue(dtbtype.Rows[i]["ParId"]),
                        "1",
                        QuoteSqlValue(dtbtype.Rows[i]["typeid"]));
                }
                // The result is true only for a positive count from the insert batch. Exceptions,
                // including those from the product query, are turned into false.
                return (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strinsert)) > 0;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 取得促销商品订单
        /// </summary>
        /// <param name="btypeid">品种</param>
        /// <param name="pagesize">每页行数</param>
        /// <param name="page">当前页</param>
        /// <param name="count">总行数</param>
        /// <returns></returns>
        public override DataTable GetPromoPtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
        {
            // This works like GetPromoBtype, keyed on TypeId_ and applied to products.
            CreatePromoPtype(DBName);
            if (!string.IsNullOrEmpty(btypeid))
            {
                if (!GetPeriodPromotion(btypeid, billNid, DBName))
                {
                    return null;
                }
            }
            // The select * returns the columns Num, no and then every PromoPtype column, so
            // callers see the two ranking columns in front of the table columns.
            string sql = $@"select * from (
                                            select ROW_NUMBER()over(order by TypeId_ )Num,* from
                                            (
                                            select  row_number() over(partition by TypeId_ order by getdate()) no,* from PromoPtype where billNumberID='{QuoteSqlValue(billNid)}'
                                            ) t
                                            where no=1 
                                            )n where n.num between {page + 1} and {page + pagesize}";
            // The count matches the paging query's rule of one row per TypeId_ for this bill.
            string sql1 = $@"select count(*) from (
                                            select  row_number() over(partition by TypeId_ order by getdate()) no,* from PromoPtype where billNumberID='{QuoteSqlValue(billNid)}'
                                            ) t where no=1";
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(sql1);
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }
        /// <summary>
        /// 根据前台传递过来的编号删除一条临时表的数值
        /// </summary>
        /// <param name="typeid"></param>
        /// <returns></returns>
        public override bool DelPromoPtypeByID(string typeid, string billNumberID, string DBName)
        {
            // The placeholders are listed out of order but are bound correctly: {1} is the bill id
            // and {0} is the product id.
            string strsql = string.Format(" delete Promoptype where billNumberID='{1}' and  TypeId_='{0}'", QuoteSqlValue(typeid), QuoteSqlValue(billNumberID));
            return (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql) > 0);
        }
        /// <summary>
        /// 更多促销价格
        /// </summary>
        /// <param name="price"></param>
        /// <returns></returns>
        public override bool SetPrices(string price, string billNumberID, string DBName)
        {
            // This sets the same price on every staged product row of the bill, duplicates
            // included, not just on one product.
            string strsql = string.Format(" update PromoPtype set price='{0}' where billNumberID='{1}' ", QuoteSqlValue(price), QuoteSqlValue(billNumberID));
            return (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql) > 0);
        }
        /// <summary>
        /// 更多促销品种表的内容
        /// </summary>
        /// <param name="typeid"></param>
        /// <param name="fieldValue"></param>
        /// <param name="fieldName"></param>
        /// <param name="fieldName2"></param>
        /// <returns></returns>
        public override bool SetPromoptype(string typeid, string fieldValue, string fieldName, string fieldValue2, string fieldName2, string billNumberID, string DBName)
        {
            // The column to set comes from the caller as fieldName and is bracket-quoted by
            // QuoteSqlName, while the value is quote-escaped. For example, fieldName "qty" and
            // value "3" produce "update Promoptype set [qty]='3' where TypeId_='...' and
            // billNumberID='...'".
            string strsql = string.Format(" update Promoptype set {1}='{2}' where TypeId_='{0}' and billNumberID='{3}';", QuoteSqlValue(typeid), QuoteSqlName(fieldName), QuoteSqlValue(fieldValue), QuoteSqlValue(billNumberID));
            // The second update is added only when fieldValue2 is non-empty, and fieldName2 is
            // used only in that case. Both statements run as one batch.
            if (!string.IsNullOrEmpty(fieldValue2))
            {
                strsql += string.Format(" update Promoptype set {1}='{2}' where TypeId_='{0}' and billNumberID='{3}';", QuoteSqlValue(typeid), QuoteSqlName(fieldName2), QuoteSqlValue(fieldValue2), QuoteSqlValue(billNumberID));
            }
            return (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql) > 0);
        }
        #endregion

        #region 促销业务员表
        /// <summary>
        /// 判断表是否存在没有就创建
        /// 创建业务员促销临时表
        /// </summary>
        public bool CreatePromoEtype(string DBName)
        {
            StringBuilder sb = new StringBuilder();
            string str = "Select Count(*) From sysobjects where name='PromoEtype'";
            // This is the same create-if-missing pattern used for PromoEtype, and it always
            // returns true.
            if (SQLDBManger.getDbHelper(DBName).GetFirstCell(str).ToString() == "1") { return true; }
            sb = new StringBuilder();
            // After Nub, GetNoEmployee and InsertIntoPromo fill the five columns by position as
            // bill id, fullname, usercode, parid and etypeID.
            sb.Append(" CREATE TABLE PromoEtype (  ");
            sb.Append(" [Nub]  [int] IDENTITY (1, 1) NOT NULL ,   ");
            sb.Append(" [BillNumberID]  [varchar] (500) default '' ,  ");
            sb.Append(" [fullname]  [varchar] (500) default '' ,  ");
            sb.Append(" [usercode]  [varchar] (500) default '' ,  ");
            sb.Append(" [parid]  [varchar] (500) default '' ,  ");
            sb.Append(" [etypeID]  [varchar] (100) default '' );  ");
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sb.ToString());
            return true;
        }
        /// <summary>
        /// 获取业务员部门数据到促销业务员临时表
        /// </summary>
        /// <param name="btypeid"></param>
        /// <returns></returns>
        public bool GetNoEmployee(string btypeid, string billNid, string DBName)
        {
            try
            {
                string[] array = btypeid.Split(';');
                string strbtypeid = string.Empty;
                for (int i = 0; i < array.Length; i++)
                {
                    // Entries need a ',' here, as in GetNoClient. Without one, Substring throws
                    // and the method returns false.
                    string childNodes = array[i].Substring(0, array[i].IndexOf(','));
                    if (childNodes == "00000")
                    {
                        strbtypeid += (i == 0 ? "" : "  or") + string.Format("  soncount ={0}", 0);
                    }
                    else if (i == 0)
                    {
                        strbtypeid += string.Format("  typeId like '{0}%' and soncount ='0'", QuoteSqlValue(childNodes));
                    }
                    else
                    {
                        strbtypeid += string.Format("  or  typeId like '{0}%' and soncount ='0'", QuoteSqlValue(childNodes));
                    }
                }
                // The condition string is used as is, without parentheses or a deleted filter, so
                // the employee query is only the prefix OR chain.
                string sql = $@"select * from employee where {strbtypeid}";
                DataTable dtbtype = SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
                string strinsert = string.Empty;
                for (int i = 0; i < dtbtype.Rows.Count; i++)
                {
                    // The employee's typeId is stored in the etypeID column. parid is copied as
                    // well so the record's parent id stays with it.
                    strinsert += string.Format("insert into PromoEtype values('{0}','{1}','{2}','{3}','{4}');", QuoteSqlValue(billNid), QuoteSqlValue(dtbtype.Rows[i]["FullName"]), QuoteSqlValue(dtbtype.Rows[i]["UserCode"]), QuoteSqlValue(dtbtype.Rows[i]["parid"]), QuoteSqlValue(dtbtype.Rows[i]["typeId"]));
                }
                return (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strinsert)) > 0;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 取得iPhonePromoEtype
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public override DataTable GetPromoEtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
        {
            CreatePromoEtype(DBName);
            if (!string.IsNullOrEmpty(btypeid))
            {
                if (!GetNoEmployee(btypeid, billNid, DBName))
                {
                    return null;
                }
            }
            // The paging column here is named Nid, unlike Num in the other readers. Rows page+1 to
            // page+pagesize are returned, with one row per etypeid.
            string sql = $@"select * from (
                                            select ROW_NUMBER()over(order by etypeid )Nid,* 
                                            from ( 
                                            select ROW_NUMBER()over(partition by etypeid order by getdate() )no,* from PromoEtype where BillNumberID='{QuoteSqlValue(billNid)}'
                                            ) t where no=1 ) n where Nid between {page + 1} and {page + pagesize} ";
            string sql1 = $@"select count(*) from( 
                                            select ROW_NUMBER()over(partition by etypeid order by getdate() )no,* from PromoEtype where BillNumberID='{QuoteSqlValue(billNid)}'
                                            ) t where no=1";
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(sql1);
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }
        /// <summary>
        /// 根据前台传递过来的编号删除一条临时表的数值
        /// </summary>
        /// <param name="typeid"></param>
        /// <returns></returns>
        public override bool DelPromoEtype(string typeid, string billNumberID, string DBName)
        {
            // This deletes every staged row of that employee for the bill, and returns false when
            // no row matched.
            string strsql = string.Format("delete from PromoEtype where etypeId='{0}' and billNumberID='{1}'", QuoteSqlValue(typeid), QuoteSqlValue(billNumberID));
            return (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql) > 0);
        }

        #endregion

        #region 促销单
        /// <summary>
        /// 修改
        /// 把单据修改后的临时表数据放到主表
        /// </summary>
        /// <param name="billNumberID"></param>
        /// <returns></returns>
        public override bool InsertIntoPromo(string billNumberID, string DBName)
        {
            // All five working tables must exist before the batch below inserts into them.
            CreatPromoStock(DBName);
            CreatePromoBtype(DBName);
            CreatePromoPtype(DBName);
            CreatePromoEtype(DBName);
            CreatePromoPtype_List(DBName);

            string safeBillNumberID = QuoteSqlValue(billNumberID);
            // The saved bill is copied back into the working tables for editing. The rows already
            // staged for the bill are not cleared first, so any rows already there remain, and the
            // readers' one-row-per-id rule keeps them from showing twice.
            string sql = string.Format(@"insert into PromoEtype(BillNumberID,FullName,UserCode,Parid,EtypeID)
                                        select w.BillNumberID,e.FullName,e.UserCode,e.Parid,w.EtypeID from belrator_PromoEtype  w left join employee e on e.typeId=w.EtypeID 
                                        where w.BillNumberID='{0}' and w.type='0';", safeBillNumberID);
            // Because the filter e.deleted=0 sits in the WHERE clause, suppliers with no live
            // btype row drop out, so this left join behaves like an inner join.
            sql += string.Format(@"insert into PromoBtype(BillNumberID,Bfullname,UserCode,BtypeID)
                                select w.BillNumberID,e.FullName,e.UserCode,w.BtypeID from belrator_PromoBtype  w left join btype e on e.typeId=w.BtypeID
                                where w.BillNumberID='{0}' and e.deleted=0 and w.type='0';", safeBillNumberID);
            // Only rows saved with type='0' are copied back. This is the value that
            // SavePromoStock, SavePromoBtype and SavePromoEmploee write.
            sql += string.Format(@"insert into PromoStock(BillNumberID,FullName,UserCode,typeId)
                                select w.BillNumberID,s.FullName,s.UserCode,s.typeId 
                                from 
                                Belrator_PromoStock w left join Stock s on w.KtypeID=s.typeId
                                where  w.BillNumberID='{0}' and  w.type='0'", safeBillNumberID);
            // Saved price, unit, comment and qty come from the Belrator row, and names come from
            // ptype. Products that are deleted or missing in ptype are dropped by p.deleted=0.
            sql += string.Format(@"insert into PromoPtype(BillNumberID,price,unitid,unitname,comment,FullName,UserCode,ParId,qty,TypeId_)
                                select w.BillNumberID,w.price,w.unitid,w.unitname,w.comment,p.FullName,p.UserCode,p.ParId,w.QTY,p.typeId from
                                Belrator_PromoPtype w left join ptype p on p.typeId=w.PtypeID
                                where w.BillNumberID='{0}' and p.deleted=0 ", safeBillNumberID);
            // Gift lines are rebuilt from Belrator_PromoRule_list. The header-only row written by
            // AddSavePeriod has a NULL GiftId, finds no ptype match, and is therefore filtered out
            // by p.deleted=0.
            sql += string.Format(@"insert into PromoPtype_List( BillNumberID,price,unitid,unitname,comment,FullName,UserCode,ParId,qty,TypeId_)
                                select BillNumberID,w.PromoPrice,unitid,unitname,Commet,GiftFullname,
                                GiftUsercode,p.ParId,GiftQty,GiftId from
                                Belrator_PromoRule_list w left join ptype p on w.GiftId=p.typeId where w.BillNumberID='{0}' and p.deleted=0 ", safeBillNumberID);
            // All five inserts run as one batch, and the result is true only when ExcueNoQuery
            // reports a positive count.
            return (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql)) > 0;
        }
        public override bool BoolPtomoPtype(string billNumberId, string DBName)
        {
            // This counts distinct staged products of the bill whose price, read as a float, is
            // zero or less. A price text that cannot be cast makes the query fail, and this method
            // does not catch that error.
            string sql = $@"select COUNT(*) from (
                            select ROW_NUMBER()over(partition by BillNumberID,Typeid_ order by getdate())No,* from PromoPtype 
                            ) t  where No='1' and BillNumberID='{QuoteSqlValue(billNumberId)}' and CAST(price as float)<=0";
            // True means at least one staged product has a non-positive price. For example, staged
            // prices "1.00" and "0" give a count of 1, so the result is true.
            if (Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(sql)) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 增加单纯的促销
        /// </summary>
        /// <param name="check"></param>
        /// <param name="pmStartDate"></param>
        /// <param name="pmEndDate"></param>
        /// <param name="strdatename"></param>
        /// <param name="enddatename"></param>
        /// <param name="txtbfullname"></param>
        /// <param name="rsRemark"></param>
        /// <param name="billNid"></param>
        /// <param name="billnumberId"></param>
        /// <param name="loginid"></param>
        /// <returns></returns>
        public override bool AddSavePeriod(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename,
            string txtbfullname, string rsRemark, string billNid, string billnumberId, string loginid, string DBName)
        {
            #region//把数据放到单据表中
            // The working tables are created first because the Save* calls below read from them.
            CreatPromoStock(DBName);
            CreatePromoBtype(DBName);
            CreatePromoPtype(DBName);
            CreatePromoEtype(DBName);
            CreatePromoPtype_List(DBName);

            // The staged stores, suppliers and employees are copied into their Belrator_ tables
            // before the header is written. These calls always return true, so their outcome has
            // no effect on the result.
            SavePromoStock(billnumberId, DBName);
            SavePromoBtype(billnumberId, DBName);
            SavePromoEmploee(billnumberId, DBName);
            #endregion
            #region//保存数据到主表
            // check is a ','-separated day list. Its element count fills one column and the raw
            // text fills the next, so "1,3,5" stores 3 and "1,3,5". An empty check still counts as
            // 1, because Split returns one empty element. SavePromoPtype is evaluated while the
            // format arguments are built, so the product rows are written before this statement
            // runs, and its distinct-product count fills {12}.
            string[] array = check.Split(',');
            // The values go in by position, so their order must match the column order of
            // Belrator_PromoRule.
            string StrCommand = string.Format(@"insert into Belrator_PromoRule values(
		                                '{0}','{1}','{2}','0','{3}',
		                                '{4}','{5}','{6}','{7}','{8}',
		                                '{9}','{10}','{11}','{12}','0','0','1','1','1','1','','','','','','{13}'
		                                );insert into Belrator_PromoRule_list(BillNumberID,xiwamaxtime) values('{0}','{13}')", 
                                        QuoteSqlValue(billnumberId), QuoteSqlValue(billNid), QuoteSqlValue(txtbfullname), QuoteSqlValue(loginid), DateTime.Now.ToShortDateString().Replace("/", "-"), QuoteSqlValue(pmStartDate), QuoteSqlValue(pmEndDate),
                                        array.Length, QuoteSqlValue(check), QuoteSqlValue(strdatename), QuoteSqlValue(enddatename), SavePromoPtype(billnumberId, DBName).ToString(), QuoteSqlValue(rsRemark),DateTime.Now);
            #endregion
            // Only this final batch decides the result. The earlier Save* and SavePromoPtype calls
            // are separate ExcueNoQuery calls with no transaction shared with this one.
            return (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(StrCommand)) > 0;
        }
        /// <summary>
        /// 修改单纯的促销
        /// </summary>
        /// <param name="check"></param>
        /// <param name="pmStartDate"></param>
        /// <param name="pmEndDate"></param>
        /// <param name="strdatename"></param>
        /// <param name="enddatename"></param>
        /// <param name="txtbfullname"></param>
        /// <param name="rsRemark"></param>
        /// <param name="billNid"></param>
        /// <param name="billnumberId"></param>
        /// <param name="LoginId"></param>
        /// <returns></returns>
        public override bool EditSavePeriod(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname, string rsRemark,
            string billNid, string billnumberId, string LoginId, string DBName)
        {
            // The working tables are needed because the bill's detail rows are rebuilt from them
            // below.
            CreatPromoStock(DBName);
            CreatePromoBtype(DBName);
            CreatePromoPtype(DBName);
            CreatePromoEtype(DBName);
            CreatePromoPtype_List(DBName);
            // The saved employee, product, store and supplier rows of the bill are removed so the
            // Save* calls can write the current staged set without adding to the old rows.
            // Belrator_PromoRule_list is not part of this delete.
            string strposit = string.Format(@"delete belrator_PromoEtype where BillNumberID='{0}'; 
                                         delete Belrator_PromoPtype where BillNumberID='{0}';
                                         delete Belrator_PromoStock where BillNumberID='{0}';
                                         delete belrator_PromoBtype where BillNumberID='{0}';", 
                                         QuoteSqlValue(billnumberId));
            // The result of this delete is not checked. Editing goes on even if no rows were
            // removed.
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strposit);
            // These calls must follow the delete, or the bill would end up with both the old and
            // the new detail rows.
            SavePromoStock(billnumberId, DBName);
            SavePromoBtype(billnumberId, DBName);
            SavePromoEmploee(billnumberId, DBName);
            #region//保存数据到主表
            // As in AddSavePeriod, PromoDays receives the element count of check and
            // PromoDayDetail receives the raw text.
            string[] array = check.Split(',');
            // SavePromoPtype runs while the arguments are evaluated, after the delete above, and
            // fills PromoPtypeQty with the distinct product count. The update touches only the
            // header row whose BillNumberID matches.
            string StrCommand = string.Format(@"update Belrator_PromoRule set 
                                            PromoName='{0}',PromoDayDetail='{1}',PromoDays='{2}',
                                            StartDate='{3}',EndDate='{4}',StartTime='{5}',
                                            EndTime='{6}',Commet='{7}',PromoPtypeQty='{8}' 
                                            where BillNumberID='{9}'", 
                                             QuoteSqlValue(txtbfullname), QuoteSqlValue(check), array.Length, QuoteSqlValue(pmStartDate), QuoteSqlValue(pmEndDate), QuoteSqlValue(strdatename), QuoteSqlValue(enddatename), QuoteSqlValue(rsRemark),SavePromoPtype(billnumberId, DBName).ToString(), 
                                             QuoteSqlValue(billnumberId), DBName);
            #endregion
            // The result reflects only the header update. A bill id with no header row gives a
            // non-positive result and therefore false.
            return (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(StrCommand)) > 0;
        }

        public int SavePromoPtype(string billNumberId, string DBName)
        {
            // One row per staged product of the bill, chosen by the (BillNumberID, Typeid_)
            // partition, is copied into belrator_PromoPtype with its price, unit, comment and qty.
            // The timestamp text comes from DateTime.Now in the current culture format.
            string str = $@"insert into belrator_PromoPtype (BillNumberID,price,unitid,unitname,comment,ptypeId,qty,xiwamaxtime)
                            select BillNumberID,price,unitid,unitname,comment,TypeId_,qty,'{System.DateTime.Now}' as xiwamaxtime from 
                            (select * from (select ROW_NUMBER()over(partition by BillNumberID,Typeid_ order by getdate())No,* from PromoPtype
                            ) t where No='1' and BillNumberID='{QuoteSqlValue(billNumberId)}') 
                            t where BillNumberID='{QuoteSqlValue(billNumberId)}'";
            // The insert result is not checked. The return value comes from the count query below,
            // not from the number of rows inserted.
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(str);
            //取得记录数
            string sqlText = $@"select COUNT(No) from (
                                            select ROW_NUMBER()over(partition by BillNumberID,Typeid_ order by getdate())No,* from PromoPtype
                                            ) t where No='1' and  BillNumberID='{QuoteSqlValue(billNumberId)}'";
            // This is the number of distinct products staged for the bill, which callers store as
            // PromoPtypeQty. COUNT returns a SQL int, which matches the cast.
            return (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlText);
        }
        public bool SavePromoStock(string billNumberId, string DBName)
        {
            // One row per staged store typeid is copied, marked type '0' so that InsertIntoPromo
            // can read it back.
            string strSql = $@"insert into Belrator_PromoStock(BillNumberID,KtypeID,type,xiwamaxtime)
                                         select BillNumberID,TypeId,'0','{System.DateTime.Now}'from (
                                             select ROW_NUMBER()over(partition by typeid order by getdate())No,* from PromoStock where BillNumberID='{QuoteSqlValue(billNumberId)}'
                                         )t where No='1'";
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql);
            // The method returns true whatever ExcueNoQuery reported.
            return true;
        }
        public bool SavePromoBtype(string billNumberID, string DBName)
        {
            // This copies one row per staged btypeid as type '0' and returns true without checking
            // the insert.
            string str = $@"insert into Belrator_PromoBtype(BillNumberID,BtypeID,type,xiwamaxtime) 
                                        select BillNumberID,btypeid,'0','{System.DateTime.Now}'from (
                                            select ROW_NUMBER()over(partition by btypeid order by getdate())No,* from Promobtype where BillNumberID='{QuoteSqlValue(billNumberID)}'
                                        )t where No='1'";
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(str);
            return true;
        }
        public bool SavePromoEmploee(string billNumberID, string DBName)
        {
            // This copies one row per staged etypeid as type '0' and returns true without checking
            // the insert.
            string str1 = $@"insert into belrator_PromoEtype(BillNumberID,EtypeID,type,xiwamaxtime)
                                        select BillNumberID,etypeid,'0','{System.DateTime.Now}' from (
                                            select ROW_NUMBER()over(partition by etypeid order by getdate())No,* from PromoEtype where BillNumberID='{QuoteSqlValue(billNumberID)}'
                                        )t where No='1'";
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(str1);
            return true;
        }
        #region 促销礼品单
        public bool SavePromoRule_list(string billNumberID, string DBName)
        {
            // Every staged gift line of the bill is copied with its id, code, name, qty, unit and
            // comment. No removal of duplicates is done here, unlike in the other Save methods.
            string sql = $@"insert into Belrator_PromoRule_list 
                                    (BillNumberID,GiftId,GiftUsercode,GiftFullname,GiftQty,unitid,unitname,xiwamaxtime,Commet)
                                    select BillNumberID,Typeid_,usercode,fullname,qty,unitid,unitname,'{System.DateTime.Now}',comment
                                    from PromoPtype_List where BillNumberID='{QuoteSqlValue(billNumberID)}'";
            // If no gift line was inserted, a header-only row holding just the bill id and time is
            // added instead.
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) <= 0)
            {
                sql =
                string.Format("insert into Belrator_PromoRule_list  (BillNumberID,xiwamaxtime) values ('{0}','{1}')", QuoteSqlValue(billNumberID), System.DateTime.Now);
                SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
            }
            // The method always returns true, whichever branch ran.
            return true;
        }
        #endregion

        /// <summary>
        /// 清空促销表
        /// </summary>
        /// <returns></returns>
        public override bool ClearPromo(string DBName)
        {
            // Each working table is emptied only when sys.objects lists it as a user table (type
            // 'U'), so a missing table causes no error. The deletes clear rows of every bill, not
            // just one.
            string sql = $@"IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'PromoBtype') AND type in (N'U'))
                                                delete PromoBtype";
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
            sql = $@"IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'PromoStock') AND type in (N'U'))
                                                delete PromoStock";
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
            sql = $@"IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'Promoptype') AND type in (N'U'))
                                                delete Promoptype";
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
            sql = $@"IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'PromoEtype') AND type in (N'U'))
                                                delete PromoEtype";
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
            sql = $@"IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'PromoPtype_List') AND type in (N'U'))
                                                delete PromoPtype_List";
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
            // The results of the five deletes are not checked.
            return true;
        }
        #endregion


        /// <summary>
        /// 查询登录数据
        /// </summary>
        /// <param name="imie"></param>
        /// <param name="name"></param>
        /// <param name="type"></param>
        /// <param name="tel"></param>
        /// <param name="virual"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override DataTable GetLoginData(string imie, string name, string type, string tel, string virual, string DbName)
        {
            string strWhere = "";
            string strFrom = "";
            // Each non-empty, trimmed filter adds an AND with LIKE '%value%'. A % or _ in the
            // input still acts as a wildcard, because only quotes are escaped.
            if (!string.IsNullOrEmpty(name))
            {
                strWhere += " and  UserName like '%" + QuoteSqlValue(name.Trim()) + "%'";
            }
            if (!string.IsNullOrEmpty(type))
            {
                strWhere += " and  PhoneType like '%" + QuoteSqlValue(type.Trim()) + "%'";
            }
            if (!string.IsNullOrEmpty(tel))
            {
                strWhere += " and  PhoneTel like '%" + QuoteSqlValue(tel.Trim()) + "%'";
            }
            if (!string.IsNullOrEmpty(imie))
            {
                strWhere += " and  Imie like '%" + QuoteSqlValue(imie.Trim()) + "%'";
            }
            // strFrom is fixed to "1=1", so the bracketed group in the query is always true and
            // only strWhere narrows the rows.
            strFrom = " 1=1 ";            
            // deleted1 is a display label chosen by CASE: one text when deleted=0 and the other
            // for any other value, NULL included. The raw deleted column is returned as well, and
            // rows are ordered by num.
            string sql = " select Guid,UpID,UserName,PhoneType,PhoneTel,Imie,UsePeople,LoginDate,Virtual" +
                ",CASE WHEN deleted=0 THEN '离职' ELSE '恢复' END deleted1,deleted from Belrator_RegisterUser where 1=1  and (" + strFrom + ") " + strWhere + "  order by num";
            return SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
        }
        public override bool UpdateUserUpID(string Guid, string upid,string VirualName,string DbName)
        {
            // This sets UpID for the row or rows matching Guid. VirualName does not appear in the
            // statement.
            string strsql = " update Belrator_RegisterUser set UpID='" + QuoteSqlValue(upid) + "' WHERE Guid='" + QuoteSqlValue(Guid) + "'  ";
            // Only a negative result counts as failure here, so a Guid that matches no row still
            // returns true.
            if (SQLDBManger.getDbHelper(DbName).ExcueNoQuery(strsql) < 0)
            {
                return false;
            }
            return true;
        }

        public override bool UpdateOne(string imie,string VirualName, string DbName)
        {
            // This removes the device's registration rows unless they are marked deleted='1'. Rows
            // where deleted is NULL are removed too, because of the explicit "is null" test.
            string strsql = "delete from  Belrator_RegisterUser where imie='" + QuoteSqlValue(imie) + "' and (deleted!='1' or deleted is null) ";
            // The next statement is appended directly and runs in the same batch. It clears
            // BindingPnoneMode for any user bound to this imie.
            strsql = strsql+"UPDATE Belrator_User SET BindingPnoneMode='' WHERE BindingPnoneMode='"+QuoteSqlValue(imie)+"'";
            // As in UpdateUserUpID, only a negative result gives false, so an imie that matches
            // nothing still returns true.
            if (SQLDBManger.getDbHelper(DbName).ExcueNoQuery(strsql) < 0)
            {
                return false;
            }
            return true;
        }
    }
}
