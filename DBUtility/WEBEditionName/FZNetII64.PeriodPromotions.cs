/*
 * Reads and writes attendance settings and the working data of period promotions, all through SQL
 * text that is built in code and run by the helper that SQLDBManger.getDbHelper returns for
 * DBName. Attendance settings sit in belrator_userkaoqinset; the save methods insert a row when
 * the table is empty and otherwise update every row. A promotion is edited in working tables
 * (PromoBtype, PromoStock, PromoPtype, PromoEtype), and each one is created on first use, filled
 * by importing category selections, shown one page at a time and edited row by row. AddSavePeriod
 * and EditSavePeriod copy the working rows for a bill into the belrator_ tables. InsertIntoPromo
 * copies saved rows back into the working tables for editing. Every row in a working table is
 * keyed by BillNumberID, so bills share each table.
 */
using System;
using System.Linq;
using System.Text;
using DBUtility.DBManager;
using System.Data;
namespace DBUtility.WEBEditionName
{
    public partial class FZNetII64 : BaseWEBEditionName
    {

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            // Doubles each single quote so the value can sit inside a '...' SQL literal, e.g.
            // O'Neil becomes O''Neil. A null input gives null, which string concatenation and
            // string.Format then write as an empty string, so the literal becomes ''.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 将列名转为方括号形式
        /// </summary>
        private static string EscapeSqlName(string name)
        {
            // Wraps a column name in square brackets and doubles any closing bracket inside it,
            // e.g. price becomes [price] and a]b becomes [a]]b]. A null input gives null.
            return name == null ? null : "[" + name.Replace("]", "]]") + "]";
        }
       
        /// <summary>
        /// Upserts the attendance settings: the values are stored as escaped text, and xiwamaxtime
        /// is stamped with the current local time in yyyy-MM-dd HH:mm:ss form.
        /// </summary>
        public override bool SaveAttendanceData(string KaoqinWeeks, string KaoqinBeginTime, string KaoqinEndTime, string KaoqinLAteTime, string KaoqinLAteTime2, string KaoqinoverTime, string KaoqinoverTime2, string Kaoqincompanyaddress, string kaoqincompanylat, string Kaoqinrange, string ifPhoto, string DBName)
        {
             bool result = false;
            string sqlIfExists = " select count(*) from  belrator_userkaoqinset";
            // The count comes back as the first cell and is compared as text, so only an exact "0"
            // picks the insert branch.
            if (SQLDBManger.getDbHelper(DBName).Query(sqlIfExists).Tables[0].Rows[0][0].ToString() == "0")
            {
                string sqlStr = "  insert into belrator_userkaoqinset(KaoqinWeeks,KaoqinEndTime,KaoqinLAteTime,KaoqinLAteTime2,KaoqinoverTime,KaoqinoverTime2,Kaoqincompanyaddress,kaoqincompanylat,KaoqinBeginTime,xiwamaxtime,Kaoqinrange,ifPhoto)    values('" + EscapeSqlText(KaoqinWeeks) + "','" + EscapeSqlText(KaoqinEndTime) + "','" + EscapeSqlText(KaoqinLAteTime) + "','" + EscapeSqlText(KaoqinLAteTime2) + "','" + EscapeSqlText(KaoqinoverTime) + "','" + EscapeSqlText(KaoqinoverTime2) + "','" + EscapeSqlText(Kaoqincompanyaddress) + "','" + EscapeSqlText(kaoqincompanylat) + "','" + EscapeSqlText(KaoqinBeginTime) + "','" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','" + EscapeSqlText(Kaoqinrange) + "','" + EscapeSqlText(ifPhoto) + "') ";
                result = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlStr) > 0;
            }
            else
            {
                // The UPDATE has no WHERE clause, so every row in the table gets the same values.
                // The result is true when the helper reports at least one affected row.
                string sqlStr = "  update belrator_userkaoqinset set KaoqinWeeks='" + EscapeSqlText(KaoqinWeeks) + "',KaoqinEndTime='" + EscapeSqlText(KaoqinEndTime) + "',KaoqinLAteTime='" + EscapeSqlText(KaoqinLAteTime) + "',KaoqinLAteTime2='" + EscapeSqlText(KaoqinLAteTime2) + "',KaoqinoverTime='" + EscapeSqlText(KaoqinoverTime) + "',KaoqinoverTime2='" + EscapeSqlText(KaoqinoverTime2) + "',Kaoqincompanyaddress='" + EscapeSqlText(Kaoqincompanyaddress) + "',kaoqincompanylat='" + EscapeSqlText(kaoqincompanylat) + "',KaoqinBeginTime='" + EscapeSqlText(KaoqinBeginTime) + "',xiwamaxtime='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',Kaoqinrange='" + EscapeSqlText(Kaoqinrange) + "',ifPhoto='" + EscapeSqlText(ifPhoto) + "'  ";
                result = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlStr) > 0;
            }
            return result;
        }
        /// <summary>
        /// Sets the company location column alone. If the settings table has rows, every row is
        /// updated; if it is empty, a new row is inserted that holds only the location and a
        /// timestamp.
        /// </summary>
        public override bool UpdateLatitudeLongitude(string DBName, string lonLat)
        {
            string sql = " select count(*) from  belrator_userkaoqinset";
            string strsql = string.Empty;
            // The cast unboxes the first cell as an int, which matches the type SQL Server gives
            // count(*). A result of any other type would make the cast throw.
            if ((int)SQLDBManger.getDbHelper(DBName).GetFirstCell(sql) > 0)
            {
                strsql = string.Format("update belrator_userkaoqinset set Kaoqincompanylat='{0}'", EscapeSqlText(lonLat));
            }
            else
            {
                strsql = string.Format("insert into belrator_userkaoqinset(Kaoqincompanylat,xiwamaxtime)values('{0}','{1}')", EscapeSqlText(lonLat), System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql) > 0;
        }

        /// <summary>
        /// Returns every row and column of the attendance settings table as the first table of the
        /// query result.
        /// </summary>
        public override DataTable GetAttendanceSetting(string DBName)
        {
            string strSql = " select * from  belrator_userkaoqinset";
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }
        //创建表
        #region
        /// <summary>
        /// 创建促销类型表
        /// </summary>
        public bool CreatePromoBtype(string DBName)
        {
            StringBuilder sb = new StringBuilder();
            string strSql1 = "Select Count(*) From sysobjects where name='PromoBtype'";
            // Looks for the table name in sysobjects; a count of exactly "1" means the table
            // already exists and nothing is created.
            if (SQLDBManger.getDbHelper(DBName).GetFirstCell(strSql1).ToString() == "1")
            {
                return true;
            }
            sb = new StringBuilder();
            sb.Append(" CREATE TABLE PromoBtype(  ");
            sb.Append(" [Nub]  [int] IDENTITY (1, 1) NOT NULL ,   ");
            sb.Append(" [BillNumberID]  [varchar] (500) default '' ,  ");
            sb.Append(" [Bfullname]  [varchar] (500) default '' ,  ");
            sb.Append(" [usercode]  [varchar] (500) default '' ,  ");
            sb.Append(" [BtypeID]  [varchar] (100) default '' );  ");
            // The result of the CREATE is not checked, so the method returns true on both paths
            // unless the helper throws.
            SQLDBManger.getDbHelper(DBName).ExecuteSql(sb.ToString());
            return true;
        }
        #endregion

        /// <summary>
        /// 促销规则查询
        /// </summary>
        public override DataTable GetPromoRule(string ptypeId, string strDateLD, string endDateLD, string strDateCX, string endDateCX, int pageSize, int page, ref int counts, string DBName)
        {
            DataTable dt = new DataTable();

            return dt;
        }
        public override bool ImportPeriodPromotionData(string billCode, string staDate, string endDate1, string btypeids, string LoginId, string DBName)
        {
            return false;
        }
        /// <summary>
        /// 删除促销
        /// </summary>
        public override Boolean DelPrmnotionData(string Id, string DBName)
        {
            // Builds a single batch for bill Id: the rule header is soft-deleted by setting
            // deleted='1' with a fresh timestamp, and its rows in the five belrator child tables
            // are removed outright.
            string SqlStr = " update Belrator_PromoRule set deleted='1',xiwamaxtime='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'  where BillNumberID='" + EscapeSqlText(Id) + "' ;";
            SqlStr += " delete from Belrator_PromoRule_list  where BillNumberID='" + EscapeSqlText(Id) + "' ;";
            SqlStr += " delete from Belrator_Promobtype where BillNumberID='" + EscapeSqlText(Id) + "' ;";
            SqlStr += " delete from Belrator_Promoptype where BillNumberID='" + EscapeSqlText(Id) + "' ;";
            SqlStr += " delete from Belrator_Promoetype  where BillNumberID='" + EscapeSqlText(Id) + "' ;";
            SqlStr += " delete from Belrator_PromoStock  where BillNumberID='" + EscapeSqlText(Id) + "' ;";
            // The result depends on the affected count the helper reports for the whole batch, so
            // a bill whose header row is already missing can still return true when child rows are
            // deleted.
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(SqlStr) <= 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 获取最大编号
        /// </summary>
        public override DataTable GetMaxBIllcode(String type, string DBName)
        {
            // Takes the largest BillCode among rules of the given type that are not deleted and
            // whose code starts with Cxd, comparing the codes as stored text. When no row matches,
            // MAX still returns one row, and it holds NULL.
            string strSql = " select max(BillCode) BillCode from Belrator_PromoRule where PromoType='" + EscapeSqlText(type) + "' and BillCode like 'Cxd%' and deleted=0";
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }




        #region

        /// <summary>
        /// 按期间导入适用品牌
        /// </summary>
        public bool GetNoClient(string btypeid, string billNid, string DBName)
        {
            try
            {
                // btypeid is a list of entries separated by semicolons. Only the text before the
                // first comma of each entry is used as a category id.
                string[] btypeids = btypeid.Split(';');
                string strSql = "select *from( select *from btype  where";

                for (int i = 0; i < btypeids.Length; i++)
                {
                    // An entry with no comma makes IndexOf return -1, so Substring throws; the
                    // catch below then turns that into false.
                    string btypeId = btypeids[i].Substring(0, btypeids[i].IndexOf(','));
                    // The id 00000 selects every leaf row (soncount = 0) whatever its prefix. A
                    // leading "or" is added only when the entry is not the first one.
                    if (btypeId == "00000")
                    {
                        strSql += string.Format("  {1}soncount ={0}", 0, i == 0 ? "" : "or  ");
                    }
                    else if (i == 0)
                    {
                        // Any other id selects leaf rows whose typeId starts with that id. Because
                        // AND binds tighter than OR, each entry stays one self-contained clause;
                        // e.g. "001,x;002,y" gives typeId like '001%' and soncount ='0' or typeId
                        // like '002%' and soncount='0'.
                        strSql += string.Format("  typeId like '{0}%'  and soncount ='0'", EscapeSqlText(btypeId));
                    }
                    else
                    {
                        strSql += string.Format("  or  typeId like '{0}%' and soncount='0'", EscapeSqlText(btypeId));
                    }
                }
                // Rows already in PromoBtype for this bill are left out, so a repeated import adds
                // only categories that are new to the bill.
                strSql += ") T  where typeId not in (select btypeid from  PromoBtype where BillNumberID='" + EscapeSqlText(billNid) + "')";
                DataTable dt = SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
                // Finding nothing new counts as success, and no insert is run.
                if (dt == null || dt.Rows.Count < 1)
                {
                    return true;
                }
                string strSql1 = string.Empty;
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    // The VALUES list has four items for a five-column table; SQL Server skips the
                    // identity column Nub, so the items fill BillNumberID, Bfullname, usercode and
                    // BtypeID in that order.
                    strSql1 += string.Format("insert into PromoBtype values('{0}','{1}','{2}','{3}');",
                        EscapeSqlText(billNid), EscapeSqlText(Convert.ToString(dt.Rows[j]["FullName"])), EscapeSqlText(Convert.ToString(dt.Rows[j]["UserCode"])), EscapeSqlText(Convert.ToString(dt.Rows[j]["typeId"])));
                }
                // All inserts run as one batch, and the result is whether the helper reports any
                // affected rows.
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql1) > 0;
            }
            catch
            {
                // Any exception while parsing or querying is reported only as false, and callers
                // then return null.
                return false;
            }
        }//是否导入成功
        /// <summary>
        /// 分页显示适用品牌内容
        /// </summary>
        /// <param name="btypeid">导入品牌</param>
        /// <param name="billNid">所属单号</param>
        /// <param name="pagesize">开始数</param>
        /// <param name="page">结束数</param>
        /// <param name="count">记录数</param>
        /// <returns></returns>
        public override DataTable GetPromoBtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
        {
            // Makes sure the working table exists before it is read or filled.
            CreatePromoBtype(DBName);
            // A non-empty btypeid first imports the chosen categories; when the import reports
            // false the whole call returns null instead of a page.
            if (!String.IsNullOrEmpty(btypeid) && !GetNoClient(btypeid, billNid, DBName))
            {
                return null;
            }
            // Pages by exclusion: the query takes the first pagesize rows of the bill whose Nub is
            // not among the first page rows. So page is the number of rows to skip, not a page
            // index; e.g. pagesize 10 and page 20 return rows 21 to 30.
            string strSql = string.Format(@"select Top {0} nub,billnumberid,bfullname,usercode,btypeid 
	                                            from PromoBtype 
                                            where  billnumberid='{2}' AND Nub NOT IN 
	                                            (
	                                            select TOP {1} nub
			                                            from PromoBtype 
	                                            where  billnumberid='{2}'
	                                            )", pagesize, page, EscapeSqlText(billNid));
            string strSql2 = string.Format("select count(*) from PromoBtype where  billnumberid='{0}'", EscapeSqlText(billNid));
            // count receives the total number of rows for the bill, so the caller can work out the
            // number of pages.
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(strSql2);
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }
        /// <summary>
        /// 删除适用品牌
        /// </summary>
        public override bool DelPromoBtypeByID(string btypeid, string billnumberId, string DBName)
        {
            // Removes one category from one bill's working list. The method returns false when no
            // row matched.
            string strSql = string.Format("delete PromoBtype where BtypeID='{0}' and billNumberID='{1}' ", EscapeSqlText(btypeid), EscapeSqlText(billnumberId));
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) <= 0)
            {
                return false;
            }
            return true;
        }

        #endregion

        #region 05_获赠仓库

        /// <summary>
        /// Creates the working table for gift stock the same way as CreatePromoBtype, checking
        /// sysobjects first and returning true on both paths.
        /// </summary>
        public bool CreatPromoStock(string DBName)
        {
            StringBuilder sb = new StringBuilder();
            string strSql1 = "Select Count(*) From sysobjects where name='PromoStock'";
            if (SQLDBManger.getDbHelper(DBName).GetFirstCell(strSql1).ToString() == "1")
            {
                return true;
            }
            sb = new StringBuilder();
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
        /// 获取仓库到临时数据
        /// </summary>
        public bool GetNotStock(string btypeid, string billNid, string DBName)
        {
            try
            {
                // Follows the same rules for parsing selections and building the filter as
                // GetNoClient, but reads the stock table and skips typeIds already in PromoStock
                // for the bill.
                string[] btypeids = btypeid.Split(';');
                string strSql = "select *from( select *from stock  where";

                for (int i = 0; i < btypeids.Length; i++)
                {
                    string btypeId = btypeids[i].Substring(0, btypeids[i].IndexOf(','));
                    if (btypeId == "00000")
                    {
                        strSql += string.Format("  {1}soncount ={0}", 0, i == 0 ? "" : "or  ");
                    }
                    else if (i == 0)
                    {
                        strSql += string.Format("  typeId like '{0}%' and soncount ='0'", EscapeSqlText(btypeId));
                    }
                    else
                    {
                        strSql += string.Format("  or  typeId like '{0}%' and soncount ='0'", EscapeSqlText(btypeId));
                    }
                }
                strSql += ") s where typeId NOT IN ( select typeId from PromoStock where BillNumberID='" + EscapeSqlText(billNid) + "')";
                DataTable dt = SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
                if (dt == null || dt.Rows.Count < 1)
                {
                    return true;
                }
                string strSql1 = string.Empty;
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    // The four values fill BillNumberID, fullname, usercode and typeID; Nub is
                    // filled by the identity column.
                    strSql1 += string.Format("insert into PromoStock values('{0}','{1}','{2}','{3}');",
                        EscapeSqlText(billNid), EscapeSqlText(Convert.ToString(dt.Rows[j]["FullName"])), EscapeSqlText(Convert.ToString(dt.Rows[j]["UserCode"])), EscapeSqlText(Convert.ToString(dt.Rows[j]["typeId"])));
                }
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql1) > 0;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 显示获赠仓库
        /// </summary>
        /// <param name="btypeid">导入类型</param>
        /// <param name="billNid">所属单号</param>
        /// <param name="pagesize">开始数</param>
        /// <param name="page">结束数</param>
        /// <param name="count">记录数</param>
        /// <returns></returns>
        public override DataTable GetPromoStock(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
        {
            // Has the same flow as GetPromoBtype: the table is made sure to exist, an optional
            // import is run, null is returned if the import fails, and then one page and the total
            // count are fetched.
            CreatPromoStock(DBName);
            if (!String.IsNullOrEmpty(btypeid) && !GetNotStock(btypeid, billNid, DBName))
            {
                return null;
            }
            // page is again the number of rows skipped; e.g. pagesize 5 and page 0 return the
            // first five rows of the bill.
            string strSql = string.Format(@"select Top {0}  nub,billnumberid,fullname,usercode,typeid 
	                                            from PromoStock 
                                            where billNumberID='{2}' AND Nub NOT IN 
                                            (
                                                select Top {1} nub
	                                                from PromoStock 
                                                where billNumberID='{2}'
                                            )", pagesize, page, EscapeSqlText(billNid));
            string strSql2 = string.Format("select count(*) from  PromoStock where billNumberID='{0}'", EscapeSqlText(billNid));
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(strSql2);
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }
        /// <summary>
        /// 删除获赠仓库
        /// </summary>
        public override bool DelPromoStockByID(string typeid, string billNumberID, string DBName)
        {
            // Deletes one stock entry of one bill; false means no row matched.
            string strSql = string.Format("delete PromoStock where typeID='{0}' and billNumberID='{1}'", EscapeSqlText(typeid), EscapeSqlText(billNumberID));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
        }
        #endregion

        #region 适用商品

        /// <summary>
        /// Creates the working table for products. Price and qty are stored as varchar, so price
        /// checks elsewhere cast them back to numbers.
        /// </summary>
        public bool CreatePromoPtype(string DBName)
        {
            StringBuilder sb = new StringBuilder();
            string strSql1 = "Select Count(*) From sysobjects where name='PromoPtype'";
            if (SQLDBManger.getDbHelper(DBName).GetFirstCell(strSql1).ToString() == "1")
            {
                return true;
            }
            sb = new StringBuilder();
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
        /// 按期间选择商品
        /// </summary>
        public bool GetPeriodPromotion(string btypeid, string billNid, string DBName)
        {
            try
            {
                // Unlike the other import methods, an entry with no comma is used whole here
                // instead of throwing.
                string[] btypeids = btypeid.Split(';');
                string strSql = string.Empty;

                for (int i = 0; i < btypeids.Length; i++)
                {
                    // A comma at position 0 also makes the whole entry the id. An empty entry,
                    // such as one left by a trailing semicolon, becomes an empty id, and past the
                    // first position its like '%' clause matches every leaf product.
                    string btypeId = btypeids[i].IndexOf(',') > 0 ? btypeids[i].Substring(0, btypeids[i].IndexOf(',')) : btypeids[i];
                    if (btypeId == "00000")
                    {
                        // The columns carry the p. prefix because the query joins ptype with the
                        // unit table, which also has columns.
                        strSql += string.Format("  {1}p.soncount ={0}", 0, i == 0 ? "" : "or  ");
                    }
                    else if (i == 0)
                    {
                        strSql += string.Format("  p.typeId like '{0}%' and p.soncount ='0'", EscapeSqlText(btypeId));
                    }
                    else
                    {
                        strSql += string.Format("  or  p.typeId like '{0}%' and p.soncount ='0'", EscapeSqlText(btypeId));
                    }
                }
                // The LEFT JOIN keeps products that have no default unit (IsDefault='1'), and
                // their unit and price columns come back as NULL. Products already in PromoPtype
                // for the bill are skipped.
                string strSql1 = string.Format(@"select * from (
                                                select UnitID_ as unitid,recPrice as price,UnitName,p.Comment as comment,p.FullName as funllname,UserCode,ParId,P.typeId as typeid
                                                    from ptype p left join Belrator_PTypeUnits i on i.PTypeID_=p.typeId  and i.IsDefault='1'
                                                where {0}
                                         ) n where  typeid NOT IN (
                                                select typeid_ from PromoPtype where BillNumberID='{1}'
                                            )", strSql, EscapeSqlText(billNid));
                DataTable dt = SQLDBManger.getDbHelper(DBName).Query(strSql1).Tables[0];
                if (dt == null || dt.Rows.Count < 1)
                {
                    return true;
                }
                string strSql2 = string.Empty;
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    // A missing price (DBNull converts to an empty string) is stored as 1.00. The
                    // comment is stored as a single space and qty as 1. The ten values follow the
                    // column order BillNumberID, price, unitid, unitname, comment, FullName,
                    // UserCode, ParId, qty, TypeId_.
                    strSql2 += string.Format(@"insert into PromoPtype 
                                    values('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}');",
                        EscapeSqlText(billNid), string.IsNullOrEmpty(dt.Rows[j]["price"].ToString()) ? "1.00" : EscapeSqlText(dt.Rows[j]["price"].ToString()),
                        EscapeSqlText(Convert.ToString(dt.Rows[j]["unitid"])), EscapeSqlText(Convert.ToString(dt.Rows[j]["unitname"])), " ", EscapeSqlText(Convert.ToString(dt.Rows[j]["funllname"])), EscapeSqlText(Convert.ToString(dt.Rows[j]["UserCode"])), EscapeSqlText(Convert.ToString(dt.Rows[j]["ParId"])), "1", EscapeSqlText(Convert.ToString(dt.Rows[j]["typeid"])));//不导数量 默认为1
                }
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql2) > 0;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 分页显示适用商品
        /// </summary>
        /// <param name="btypeid">导入类型</param>
        /// <param name="billNid">所属单号</param>
        /// <param name="pagesize">开始数</param>
        /// <param name="page">结束数</param>
        /// <param name="count">记录数</param>
        /// <returns></returns>
        public override DataTable GetPromoPtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
        {
            // Follows the same create, optional import and paging flow as GetPromoBtype, but
            // returns all PromoPtype columns.
            CreatePromoPtype(DBName);
            if (!String.IsNullOrEmpty(btypeid) && !GetPeriodPromotion(btypeid, billNid, DBName))
            {
                return null;
            }
            // page is the number of rows to skip; e.g. pagesize 20 and page 40 return rows 41 to
            // 60 of the bill.
            string strSql = string.Format(@"select top {0} * 
	                                            from PromoPtype 
                                            where billNumberID='{2}' AND Nub NOT IN 
	                                            (
	                                            select top {1} Nub 
		                                            from PromoPtype 
	                                            where billNumberID='{2}'
	                                            )", pagesize, page, EscapeSqlText(billNid));
            string strSql1 = string.Format("select count(*) from PromoPtype where billNumberID='{0}'", EscapeSqlText(billNid));
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(strSql1);
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }
        /// <summary>
        /// 删除适用商品
        /// </summary>
        public override bool DelPromoPtypeByID(string typeid, string billNumberID, string DBName)
        {
            // Format index {0} is the product id and {1} the bill id, even though the bill
            // condition is written first.
            string strSql = string.Format("delete Promoptype where billNumberID='{1}' and  TypeId_='{0}'", EscapeSqlText(typeid), EscapeSqlText(billNumberID));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
        }
        /// <summary>
        /// 批量设置标准价格
        /// </summary>
        public override bool SetPrices(string price, string billNumberID, string DBName)
        {
            // Sets the same price on every product row of the bill. False means the bill had no
            // rows.
            string strSql = string.Format("update PromoPtype set price='{0}' where billNumberID='{1}' ", EscapeSqlText(price), EscapeSqlText(billNumberID));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
        }
        /// <summary>
        /// 单条修改单位 价格
        /// </summary>
        public override bool SetPromoptype(string typeid, string fieldValue, string fieldName, string fieldValue2, string fieldName2, string billNumberID, string DBName)
        {
            // Updates one column, chosen by the caller, of one product row; the name is wrapped by
            // EscapeSqlName, e.g. price becomes [price].
            string strSql = string.Format(@" update Promoptype set {1}='{2}' where TypeId_='{0}' and billNumberID='{3}';",
                                                EscapeSqlText(typeid), EscapeSqlName(fieldName), EscapeSqlText(fieldValue), EscapeSqlText(billNumberID));
            // A second column is changed in the same batch only when fieldValue2 is non-empty;
            // e.g. unitid and unitname can be set together.
            if (!string.IsNullOrEmpty(fieldValue2))
            {
                strSql += string.Format(@" update Promoptype set {1}='{2}' where TypeId_='{0}' and billNumberID='{3}';",
                                                EscapeSqlText(typeid), EscapeSqlName(fieldName2), EscapeSqlText(fieldValue2), EscapeSqlText(billNumberID));
            }
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
        }

        #endregion

        #region 不适执行员工

        /// <summary>
        /// Creates the working table for employees who are not eligible, in the same way as the
        /// other Create methods but with an extra parid column.
        /// </summary>
        public bool CreatePromoEtype(string DBName)
        {
            StringBuilder sb = new StringBuilder();
            string strSql1 = "Select Count(*) From sysobjects where name='PromoEtype'";
            if (SQLDBManger.getDbHelper(DBName).GetFirstCell(strSql1).ToString() == "1")
            {
                return true;
            }
            sb = new StringBuilder();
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
        /// 获取不适用员工到临时表
        /// </summary>
        public bool GetNoEmployee(string btypeid, string billNid, string DBName)
        {
            try
            {
                // Parses selections as GetNoClient does, so an entry without a comma throws and
                // the catch returns false.
                string[] btypeids = btypeid.Split(';');
                string strSql = string.Empty;
                for (int i = 0; i < btypeids.Length; i++)
                {
                    string btypeId = btypeids[i].Substring(0, btypeids[i].IndexOf(','));
                    if (btypeId == "00000")
                    {
                        strSql += string.Format("  {1}soncount ={0}", 0, i == 0 ? "" : "or  ");
                    }
                    else if (i == 0)
                    {
                        strSql += string.Format("  typeId like '{0}%' and soncount ='0'", EscapeSqlText(btypeId));
                    }
                    else
                    {
                        strSql += string.Format("  or  typeId like '{0}%' and soncount ='0'", EscapeSqlText(btypeId));
                    }
                }
                // Employees already listed in PromoEtype for the bill are excluded, so repeated
                // imports do not add the same employee twice.
                string strSql1 = string.Format(@"select * from ( 
                                                    select * from employee where {0}
                                              ) t where typeId NOT IN (
                                                select etypeId from PromoEtype where BillNumberID='{1}' )", strSql, EscapeSqlText(billNid));
                DataTable dt = SQLDBManger.getDbHelper(DBName).Query(strSql1).Tables[0];
                if (dt == null || dt.Rows.Count < 1)
                {
                    return true;
                }
                string strSql2 = string.Empty;
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    // The five values fill BillNumberID, fullname, usercode, parid and etypeID
                    // after the identity column.
                    strSql2 += string.Format("insert into PromoEtype values('{0}','{1}','{2}','{3}','{4}');",
                        EscapeSqlText(billNid), EscapeSqlText(Convert.ToString(dt.Rows[j]["FullName"])), EscapeSqlText(Convert.ToString(dt.Rows[j]["UserCode"])), EscapeSqlText(Convert.ToString(dt.Rows[j]["parid"])), EscapeSqlText(Convert.ToString(dt.Rows[j]["typeId"])));
                }
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql2) > 0;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 分类显示不适用员工到前端
        /// </summary>
        /// <param name="btypeid">导入类型</param>
        /// <param name="billNid">所属单号</param>
        /// <param name="pagesize">开始数</param>
        /// <param name="page">结束数</param>
        /// <param name="count">记录数</param>
        /// <returns></returns>
        public override DataTable GetPromoEtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
        {
            // Follows the same create, optional import and paging flow as the other Get methods;
            // page is the number of rows skipped.
            CreatePromoEtype(DBName);
            if (!String.IsNullOrEmpty(btypeid) && !GetNoEmployee(btypeid, billNid, DBName))
            {
                return null;
            }
            string strSql = string.Format(@"select top {0} * 
	                                            from PromoEtype
                                            where BillNumberID='{2}' and Nub NOT IN
                                            (
                                                select top {1} Nub 
	                                                from PromoEtype
                                                where BillNumberID='{2}'
                                            )", pagesize, page, EscapeSqlText(billNid));
            string strSql1 = string.Format("select count(*)  from PromoEtype where BillNumberID='{0}'", EscapeSqlText(billNid));
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(strSql1);
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }
        /// <summary>
        /// 删除不适用员工
        /// </summary>
        public override bool DelPromoEtype(string typeid, string billNumberID, string DBName)
        {
            // Deletes one employee entry of one bill; false means no row matched.
            string strSql = string.Format("delete from PromoEtype where etypeId='{0}' and billNumberID='{1}'", EscapeSqlText(typeid), EscapeSqlText(billNumberID));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
        }

        #endregion

        #region 按期间保存设置

        /// <summary>
        /// 复制本单据的设置到临时表
        /// </summary>
        public override bool InsertIntoPromo(string billNumberID, string DBName)
        {
            // All five working tables must exist before the batch below inserts into them.
            CreatPromoStock(DBName);
            CreatePromoBtype(DBName);
            CreatePromoPtype(DBName);
            CreatePromoEtype(DBName);
            CreatePromoPtype_List(DBName);
            // Loads the saved settings of a bill back into the working tables. The LEFT JOINs fill
            // names and codes from the current master tables, so a master row that no longer
            // exists leaves those columns NULL.
            string strSql1 = string.Format(@"insert into PromoEtype(BillNumberID,FullName,UserCode,Parid,EtypeID)
                                        select w.BillNumberID,e.FullName,e.UserCode,e.Parid,w.EtypeID from belrator_PromoEtype  w left join employee e on e.typeId=w.EtypeID 
                                        where w.BillNumberID='{0}' and w.type='0';", EscapeSqlText(billNumberID));
            // For employees, categories and stock, only saved rows with type '0' are copied back,
            // which is the only type the save methods write.
            strSql1 += string.Format(@"insert into PromoBtype(BillNumberID,Bfullname,UserCode,BtypeID)
                                select w.BillNumberID,e.FullName,e.Parid,w.BtypeID from belrator_PromoBtype  w left join btype e on e.typeId=w.BtypeID
                                where w.BillNumberID='{0}' and w.type='0';", EscapeSqlText(billNumberID));
            strSql1 += string.Format(@"insert into PromoStock(BillNumberID,FullName,UserCode,typeId)
                                select w.BillNumberID,s.FullName,s.UserCode,s.typeId 
                                from 
                                Belrator_PromoStock w left join Stock s on w.KtypeID=s.typeId
                                where  w.BillNumberID='{0}' and  w.type='0'", EscapeSqlText(billNumberID));
            // All saved product rows of the bill are copied, with price, unit, comment and
            // quantity from the saved row and name and codes from ptype.
            strSql1 += string.Format(@"insert into PromoPtype(BillNumberID,price,unitid,unitname,comment,FullName,UserCode,ParId,qty,TypeId_)
                                select w.BillNumberID,w.price,w.unitid,w.unitname,w.comment,p.FullName,p.UserCode,p.ParId,w.QTY,p.typeId from
                                Belrator_PromoPtype w left join ptype p on p.typeId=w.PtypeID
                                where w.BillNumberID='{0}'", EscapeSqlText(billNumberID));
            // The rule list rows go into PromoPtype_List, and the gift columns fill the name,
            // code, quantity and id columns.
            strSql1 += string.Format(@"insert into PromoPtype_List( BillNumberID,price,unitid,unitname,comment,FullName,UserCode,ParId,qty,TypeId_)
                                select BillNumberID,w.PromoPrice,unitid,unitname,Commet,GiftFullname,
                                GiftUsercode,p.ParId,GiftQty,GiftId from
                                Belrator_PromoRule_list w left join ptype p on w.GiftId=p.typeId where w.BillNumberID='{0}'", EscapeSqlText(billNumberID));
            // One batch runs all five inserts, and the result is whether the helper reports any
            // affected rows.
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql1) > 0;
        }
        /// <summary>
        /// 验证适用商品里面的特价是否有0的数据
        /// </summary>
        /// <param name="billNumberId">所属单号</param>
        /// <returns></returns>
        public override bool BoolPtomoPtype(string billNumberId, string DBName)
        {
            // Counts product rows of the bill whose text price, cast to float, is zero or
            // negative.
            string strSql = string.Format("select COUNT(*) from PromoPtype where BillNumberID='{0}' and CAST(price as float)<=0", EscapeSqlText(billNumberId));
            // Returns true when at least one such row exists, e.g. a row with price '0'. A bill
            // with no products gives false.
            return Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(strSql)) > 0;
        }

        /// <summary>
        /// 添加按期间 保存
        /// </summary>
        /// <param name="check">星期集合</param>
        /// <param name="pmStartDate">开始日</param>
        /// <param name="pmEndDate">结束日</param>
        /// <param name="strdatename">开始时间</param>
        /// <param name="enddatename">结束时间</param>
        /// <param name="txtbfullname">促销名称</param>
        /// <param name="rsRemark">备注</param>
        /// <param name="billNid">单号</param>
        /// <param name="billnumberId">编号</param>
        /// <returns></returns>
        public override bool AddSavePeriod(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename,
            string txtbfullname, string rsRemark, string billNid, string billnumberId, string loginid, string DBName)
        {
            // The working tables must exist before their rows are copied into the belrator_
            // tables.
            CreatPromoStock(DBName);
            CreatePromoBtype(DBName);
            CreatePromoPtype(DBName);
            CreatePromoEtype(DBName);
            CreatePromoPtype_List(DBName);
            // Stock, category and employee rows are copied before the rule header is written;
            // their results are not checked.
            SavePromoStock(billnumberId, DBName);
            SavePromoBtype(billnumberId, DBName);
            SavePromoEmploee(billnumberId, DBName);
            // PromoDays is the number of comma-separated items in check; e.g. "1,3,5" gives 3, and
            // an empty string still gives 1.
            string[] arr = check.Split(',');
            // Because SavePromoPtype is a format argument, it copies the product rows and returns
            // their count before this batch runs, and that count fills value {11}. The values are
            // positional, so their order must match the columns of Belrator_PromoRule. {4} is
            // today's short date with / replaced by -, and {13} is DateTime.Now in the current
            // culture's default format. A placeholder Belrator_PromoRule_list row is inserted in
            // the same batch.
            string strSql = string.Format(@"insert into Belrator_PromoRule values(
		                                '{0}','{1}','{2}','0','{3}',
		                                '{4}','{5}','{6}','{7}','{8}',
		                                '{9}','{10}','{11}','{12}','0','0','1','1','1','1','','','','','','{13}'
		                                );insert into Belrator_PromoRule_list(BillNumberID,xiwamaxtime) values('{0}','{13}')",
                                                EscapeSqlText(billnumberId), EscapeSqlText(billNid), EscapeSqlText(txtbfullname), EscapeSqlText(loginid),
                                                System.DateTime.Now.ToShortDateString().Replace("/", "-"),
                                                EscapeSqlText(pmStartDate), EscapeSqlText(pmEndDate), arr.Length,
                                                EscapeSqlText(check), EscapeSqlText(strdatename), EscapeSqlText(enddatename),
                                                SavePromoPtype(billnumberId, DBName).ToString(), EscapeSqlText(rsRemark), System.DateTime.Now);
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
        }

        /// <summary>
        /// 修改按期间 促销单主表
        /// </summary>
        public override bool EditSavePeriod(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename,
             string txtbfullname, string rsRemark, string billNid, string billnumberId, string LoginId, string DBName)
        {
            // Makes sure the working tables exist before the saved rows are rebuilt from them.
            CreatPromoStock(DBName);
            CreatePromoBtype(DBName);
            CreatePromoPtype(DBName);
            CreatePromoEtype(DBName);
            CreatePromoPtype_List(DBName);
            // Removes the saved rows of the bill from four belrator tables so they can be
            // rewritten from the working tables; Belrator_PromoRule_list is not touched.
            string strSql = string.Format(@"delete belrator_PromoEtype where BillNumberID='{0}'; 
                                         delete Belrator_PromoPtype where BillNumberID='{0}';
                                         delete Belrator_PromoStock where BillNumberID='{0}';
                                         delete belrator_PromoBtype where BillNumberID='{0}';", EscapeSqlText(billnumberId));
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql);
            // The saved rows are rewritten from the current working rows, and these results are
            // not checked.
            SavePromoStock(billnumberId, DBName);
            SavePromoBtype(billnumberId, DBName);
            SavePromoEmploee(billnumberId, DBName);
            // PromoDays is again the number of comma-separated items in check.
            string[] Bday = check.Split(',');
            // SavePromoPtype runs while the arguments are evaluated, so the products are copied
            // before the header is updated, and their count goes into PromoPtypeQty. The result
            // depends only on whether this UPDATE affects a row.
            string strSql1 = string.Format(@"update Belrator_PromoRule set 
                                            PromoName='{0}',PromoDayDetail='{1}',PromoDays='{2}',
                                            StartDate='{3}',EndDate='{4}',StartTime='{5}',
                                            EndTime='{6}',Commet='{7}',PromoPtypeQty='{8}' 
                                            where BillNumberID='{9}'"
                                                , EscapeSqlText(txtbfullname), EscapeSqlText(check), Bday.Length, EscapeSqlText(pmStartDate), EscapeSqlText(pmEndDate), EscapeSqlText(strdatename), EscapeSqlText(enddatename), EscapeSqlText(rsRemark), SavePromoPtype(billnumberId, DBName).ToString(), EscapeSqlText(billnumberId), DBName);
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql1) > 0;
        }
        /// <summary>
        /// 保存适用商品设置
        /// </summary>
        public int SavePromoPtype(string billNumberId, string DBName)
        {
            // Copies the bill's working product rows into belrator_PromoPtype and stamps them with
            // DateTime.Now, written in the current culture's default format.
            string strSql1 = string.Format(@"insert into belrator_PromoPtype (BillNumberID,price,unitid,unitname,comment,ptypeId,qty,xiwamaxtime)
                            select '{0}',price,unitid,unitname,comment,TypeId_,qty,'{1}' as xiwamaxtime from PromoPtype where BillNumberID='{0}'
                        ", EscapeSqlText(billNumberId), System.DateTime.Now);
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql1);
            // The count returned is the number of working rows for the bill, not the count the
            // insert reports.
            string strSql = string.Format("select COUNT(*) from  PromoPtype where BillNumberID='{0}'", EscapeSqlText(billNumberId));
            return (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(strSql);
        }
        /// <summary>
        /// 保存适用仓库
        /// </summary>
        public bool SavePromoStock(string billNumberId, string DBName)
        {
            // Copies the bill's working stock rows into Belrator_PromoStock, with typeId going
            // into KtypeID and type set to '0', which is what InsertIntoPromo reads back.
            string strSql1 = string.Format(@"insert into Belrator_PromoStock(BillNumberID,KtypeID,type,xiwamaxtime)
                                        select BillNumberID,typeId,'0','{1}' from PromoStock  where BillNumberID='{0}'"
                                            , EscapeSqlText(billNumberId), System.DateTime.Now);
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql1);
            // Returns true on every path that does not throw, whatever the insert reports.
            return true;
        }
        /// <summary>
        /// 保存适用品牌
        /// </summary>
        public bool SavePromoBtype(string billNumberID, string DBName)
        {
            // Copies the bill's working category rows with type 0 and a timestamp; like
            // SavePromoStock, it returns true whatever the insert reports.
            string strSqlStr = string.Format(@"insert into Belrator_PromoBtype(BillNumberID,BtypeID,type,xiwamaxtime) 
                                        SELECT BillNumberID,btypeid,0,'{1}' from Promobtype where BillNumberID='{0}'", EscapeSqlText(billNumberID), System.DateTime.Now);
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSqlStr);
            return true;
        }
        /// <summary>
        /// 保存不适用员工
        /// </summary>
        public bool SavePromoEmploee(string billNumberID, string DBName)
        {
            // Copies the bill's working employee rows with type 0 and a timestamp, and it also
            // returns true whatever the insert reports.
            string strSqlStr = string.Format(@"insert into belrator_PromoEtype(BillNumberID,EtypeID,type,xiwamaxtime)
                                 select BillNumberID,etypeid,0,'{1}' from PromoEtype where BillNumberID='{0}' ", EscapeSqlText(billNumberID), System.DateTime.Now);
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSqlStr);
            return true;
        }
        #endregion

    }
}
