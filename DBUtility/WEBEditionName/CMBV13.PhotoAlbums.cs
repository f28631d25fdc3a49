/*
 * Builds photo-album data for an image browser from the Belrator upload tables, filtered by
 * customer, employee, image type or day. The four GetData…Detail methods share one pipeline: query
 * the matching images, copy them into a uniquely named work table whose Num identity keeps the
 * query's order, mark every row except the first of each billdate with comment '1', then read the
 * table back and build one Belrator_UpimageModel per unmarked row, each holding
 * Belrator_UpimageDetaModel entries for all rows with that billdate. The dateType or choosetype
 * argument sets the grouping granularity by cutting billdate to 10 or 7 characters. The four
 * GetImageBy…Detail methods run a similar filtered query and return its DataTable as is, with src
 * and thumb columns. Every filter value is placed into the SQL text after passing through
 * SqlEscape, and every database call goes through SQLDBManger.getDbHelper(DbName).
 */
using DBUtility.DBManager;
using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Web;

namespace DBUtility.WEBEditionName
{
    public partial class CMBV13 : BaseWEBEditionName
    {
        /// <summary>
        /// Prepares a value for a single-quoted SQL literal by doubling each single quote, so a'b
        /// becomes a''b and the quote cannot end the literal early. A null value becomes the empty
        /// string, so the surrounding query compares against '' instead of failing on
        /// concatenation.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// 客户的详细的日期信息
        /// </summary>
        /// <param name="bTypeid"></param>
        /// <param name="pagetype"></param>
        /// <returns></returns>
        public override List<Belrator_UpimageModel> GetDataByCusDetail(string bTypeid, string dateType, string pagetype, string DbName)
        {
            // datesql chooses how much of billdate is kept, and that prefix is later the grouping
            // key. In SQL Server, SUBSTRING with start 0 returns start+length-1 characters, so
            // (0,11) keeps the first 10 characters and (0,8) keeps the first 7. For text shaped
            // like yyyy-MM-dd hh:mm:ss, that is yyyy-MM-dd for today and yyyy-MM otherwise.
            string datesql = "";
            // Only the exact string today selects day grouping. Any other value, including null or
            // a different casing, falls through to month-length grouping.
            if (dateType == "today")
            {
                datesql = " SUBSTRING(u.billdate,0,11) billdate ";
            }
            else
            {

                datesql = " SUBSTRING (u.billdate,0,8) billdate ";
            }
            // sql1 is reused as the command buffer for every later step. Each step assigns a new
            // StringBuilder first, so no text from one command leaks into the next.
            StringBuilder sql1 = new StringBuilder();
            // Selects each live image of one customer (u.Btypeid) with its upload type, uploader
            // login, time, address and the customer's full name from btype. DISTINCT drops exact
            // duplicate rows. ORDER BY billdate,imgin puts rows of the same billdate prefix next
            // to each other, and the work table's identity numbers follow this order. Left joins
            // that find no match give NULL columns, which later become empty strings through
            // ToString.
            string sql = " SELECT DISTINCT "+
                           "  REPLACE(imgin,'\\','/') ImgIn ,REPLACE(imgin,'','/') name," + datesql + ",l.COMMENT, t.Typename,s.LoginName,l.times,u.address,b.fullname newname" +
                           "  FROM Belrator_UpLoadImage_list l " +
                           " left join Belrator_UpLoadImage u on u.BillId=l.BillId " +
                           " left join Belrator_ImageType t on t.TypelId=l.imagetypeid " +
                           " left join Belrator_user s on s.LoginID=u.etypeid " +
                           " left join btype b on b.typeid=u.Btypeid " +
                           " where   l.deleted!='1'" +
                           " and  u.Btypeid ='" + SqlEscape(bTypeid) + "'" +
                           " and l.deleted=0 " +
                           " and u.deleted=0 " +
                           " order by billdate,imgin";

            // dt holds the query result. It is used only to fill the work table; every later read
            // goes to the work table instead.
            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
            StringBuilder sb = new StringBuilder();
            sql1 = new StringBuilder();
            #region 创建临时表
            // The work table is an ordinary table named Upimage_ plus a suffix unique to this call,
            // created here and dropped at the end
            // of the method. A leftover copy is dropped first because CREATE TABLE fails if the
            // name already exists.
            string tableName = "Upimage_" + Guid.NewGuid().ToString("N");
            // Looks the generated name up in sysobjects. The count returned by sqltoname is
            // compared with the text 1, so only an exact single match triggers the drop.
            string imageexists = "Select Count(*) From sysobjects where name='" + tableName + "'";
            if (SQLDBManger.getDbHelper(DbName).sqltoname(imageexists, 0) == "1")
            {
                sql1 = new StringBuilder();
                sql1.Append(" drop table " + tableName + ";");
                SQLDBManger.getDbHelper(DbName).ExecuteSql(sql1.ToString());
            }
            sql1 = new StringBuilder();
            // Every text column is nvarchar(150), except newname and newid at 300. Under SQL
            // Server's default settings, a longer value makes the insert batch fail instead of
            // being cut short. Num is an IDENTITY primary key starting at 1, so rows are numbered
            // in insertion order. The grouping step relies on this numbering.
            sql1.Append(" CREATE TABLE " + tableName + "( ");
            sql1.Append(" [Num] INT PRIMARY KEY IDENTITY(1,1),");
            sql1.Append(" [ImgIn] [nvarchar](150),");
            sql1.Append(" [Name] [nvarchar](150),");
            sql1.Append(" [billdate] [nvarchar](150),");
            sql1.Append(" [comment] [nvarchar](150),");
            sql1.Append(" [Typename] [nvarchar](150),");
            sql1.Append(" [LoginName] [nvarchar](150),");
            sql1.Append(" [times] [nvarchar](150),");
            sql1.Append(" [address] [nvarchar](150),");
            sql1.Append(" [newname] [nvarchar](300),");
            sql1.Append(" [newid] [nvarchar](300));");
            SQLDBManger.getDbHelper(DbName).ExecuteSql(sql1.ToString());
            #endregion

            //为临时表插入数据
            sql1 = new StringBuilder();
            // With no matching images, nothing is inserted. The marking update then touches no
            // rows, the read-back is empty, and the method returns an empty list after dropping
            // the table.
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // All rows are appended into one text batch of INSERT statements and sent in a
                    // single call after the loop. Num therefore follows dt's row order, which is
                    // billdate then imgin.
                    sql1.Append(" insert into " + tableName + "(ImgIn,Name,billdate,comment,Typename,LoginName,times,address,newname,newid) ");
                    // Each stored ImgIn gets ./ in front, so the image path becomes relative to
                    // the current directory. DBNull values become empty strings through ToString.
                    // The comment column is filled from the source row's COMMENT value.
                    sql1.Append(" values('./" + SqlEscape(dt.Rows[i]["ImgIn"].ToString()) + "','" + SqlEscape(dt.Rows[i]["name"].ToString()) + "','" + SqlEscape(dt.Rows[i]["billdate"].ToString()) + "',");
                    sql1.Append(" '" + SqlEscape(dt.Rows[i]["comment"].ToString()) + "','" + SqlEscape(dt.Rows[i]["Typename"].ToString()) + "',");
                    sql1.Append(" '" + SqlEscape(dt.Rows[i]["LoginName"].ToString()) + "','" + SqlEscape(dt.Rows[i]["times"].ToString()) + "',");
                    sql1.Append("'" + SqlEscape(dt.Rows[i]["address"].ToString()) + "',");
                    sql1.Append("'" + SqlEscape(dt.Rows[i]["newname"].ToString()) + "',");
                    // In this method, newname holds the customer full name from btype, and newid
                    // holds the requested bTypeid. These later become viewName and viewId of each
                    // returned group.
                    sql1.Append("'" + SqlEscape(bTypeid) + "') ");


                }
                // Runs the whole insert batch in one call. If any single INSERT fails, the
                // exception propagates before the marking and read-back steps run.
                SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sql1.ToString());
            }

            sql1 = new StringBuilder();//通过日期筛选相同的图片，回写1
            // For each billdate group, MIN(Num) is the group's first row. Every other row gets
            // comment '1'. Example: rows Num 1 and 2 with billdate A and Num 3 with billdate B
            // give minimums 1 and 3, so only Num 2 is marked. The marking overwrites the copied
            // COMMENT text on those rows.
            sql1.Append(" UPDATE dbo." + tableName + " SET comment='1' from " + tableName + " where Num IN (SELECT Num FROM dbo." + tableName + " WHERE Num NOT IN (SELECT MIN(Num) FROM dbo." + tableName + "  GROUP BY billdate)) ;");
            SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sql1.ToString());

            sql1 = new StringBuilder();// 从临时表查询所有
            sql1.Append(" select * from " + tableName + " order by num;");
            // Reads the whole work table back in Num order. The unmarked rows therefore appear in
            // the same order as their groups' first rows in the original query.
            DataTable dtss = SQLDBManger.getDbHelper(DbName).Query(sql1.ToString()).Tables[0];
            //数据从临时表存到存储的容器中
            List<Belrator_UpimageModel> ht = new List<Belrator_UpimageModel>();
            // ht stays empty when the table has no rows. The caller always gets a list, never
            // null.
            if (dtss != null && dtss.Rows.Count != 0)
            {
                Belrator_UpimageModel Lim = null;//实例化返回对象
                for (int i = 0; i < dtss.Rows.Count; i++)
                {
                    // Only rows not marked '1' start a new group. In the example above, Num 1 and
                    // Num 3 produce two Belrator_UpimageModel objects and Num 2 is skipped here.
                    if (dtss.Rows[i]["comment"].ToString() != "1")//通过日期筛选相同的图片，为1的排除
                    {
                        Lim = new Belrator_UpimageModel();
                        // viewId carries the newid column, which in this method is the bTypeid
                        // passed in.
                        Lim.viewId = dtss.Rows[i]["newid"].ToString();
                        // viewName is newname, then a run of spaces, then the billdate prefix. For
                        // a customer, this is the full name followed by the day or month.
                        Lim.viewName = dtss.Rows[i]["newname"].ToString() + "         " + dtss.Rows[i]["billdate"].ToString();

                        // Fetches every row of the same billdate, including the rows marked '1',
                        // in Num order. In the example, group A gets detail rows Num 1 and 2, and
                        // group B gets Num 3. This costs one extra query per group.
                        string sqlss = "select * from " + tableName + " where billdate='" + SqlEscape(dtss.Rows[i]["billdate"].ToString()) + "' order by num;";
                        DataTable Limdt = SQLDBManger.getDbHelper(DbName).Query(sqlss).Tables[0];

                        List<Belrator_UpimageDetaModel> wlist = new List<Belrator_UpimageDetaModel>();
                        Belrator_UpimageDetaModel wimage = null;
                        if (Limdt != null && Limdt.Rows.Count != 0)
                        {
                            for (int j = 0; j < Limdt.Rows.Count; j++)
                            {
                                wimage = new Belrator_UpimageDetaModel();
                                wimage.ImgIn = Limdt.Rows[j]["ImgIn"].ToString();
                                wimage.typename = Limdt.Rows[j]["Typename"].ToString();
                                wimage.loginname = Limdt.Rows[j]["LoginName"].ToString();
                                wimage.times = Limdt.Rows[j]["times"].ToString();
                                wimage.address = Limdt.Rows[j]["address"].ToString();
                                // billdate is set inside the inner loop, so it is assigned only
                                // when the group query returns rows. The first row of a group
                                // always matches its own billdate, so in practice it is set.
                                Lim.billdate = dtss.Rows[i]["billdate"].ToString();
                                wimage.publicId = bTypeid;
                                wimage.pageType = pagetype;
                                wlist.Add(wimage);
                            }
                        }
                        // The detail list is attached even when it is empty, so Lupimage is never
                        // null on a returned model.
                        Lim.Lupimage = wlist;
                        ht.Add(Lim);
                    }
                }

            }

            //删除临时表
            sql1 = new StringBuilder();
            // The table is dropped only when every step above succeeds. If a step throws, the
            // table remains in the database.
            sql1.Append(" drop table " + tableName + ";");
            // Removes the work table once the results have been copied into ht. Nothing after this
            // reads the table.
            SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sql1.ToString());

            // The groups come back in ascending billdate order, each with its images in imgin
            // order.
            return ht;
        }

        /// <summary>
        /// 员工的详细的日期信息
        /// </summary>
        /// <param name="eTypeid"></param>
        /// <param name="pagetype"></param>
        /// <returns></returns>
        public override List<Belrator_UpimageModel> GetDataByEmpDetail(string eTypeid, string dateType, string pagetype, string DbName)
        {
            // Same day-or-month cut of billdate as in GetDataByCusDetail. The prefix length
            // decides which uploads share a group.
            string datesql = "";
            if (dateType == "today")
            {
                datesql = " SUBSTRING(u.billdate,0,11) billdate ";
            }
            else
            {

                datesql = " SUBSTRING (u.billdate,0,8) billdate ";
            }
            StringBuilder sql1 = new StringBuilder();
            // Filters by the uploader u.etypeid instead of the customer. btype is not joined, so
            // there is no full-name column in this result.
            string sql = " SELECT  DISTINCT "+
                           "  REPLACE(imgin,'\\','/') ImgIn ,REPLACE(imgin,'','/') name,l.COMMENT," + datesql + ",t.Typename,s.LoginName,u.etypeid,l.times,u.address " +
                           "  FROM Belrator_UpLoadImage_list  l " +
                           " left join Belrator_UpLoadImage u on u.BillId=l.BillId " +
                           " left join Belrator_ImageType t on t.TypelId=l.imagetypeid " +
                           " left join Belrator_user s on s.LoginID=u.etypeid " +
                           " where  l.deleted!='1'" +
                           " and   u.etypeid ='" + SqlEscape(eTypeid) + "' " +
                           " and l.deleted=0 " +
                           " and u.deleted=0 " +
                           " ORDER BY billdate,imgin ";

            // dt supplies the rows copied into the work table below. Its order, billdate then
            // imgin, becomes the Num order.
            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];

            StringBuilder sb = new StringBuilder();
            sql1 = new StringBuilder();
            #region 创建临时表
            // The 32-hex-digit GUID in N format contains no hyphens, so the table name can be used
            // unquoted in the SQL that follows.
            string tableName = "Upimage_" + Guid.NewGuid().ToString("N");
            string imageexists = "Select Count(*) From sysobjects where name='" + tableName + "'";
            if (SQLDBManger.getDbHelper(DbName).sqltoname(imageexists, 0) == "1")
            {
                sql1 = new StringBuilder();
                sql1.Append(" drop table " + tableName + ";");
                SQLDBManger.getDbHelper(DbName).ExecuteSql(sql1.ToString());
            }
            sql1 = new StringBuilder();
            sql1.Append(" CREATE TABLE " + tableName + "( ");
            sql1.Append(" [Num] INT PRIMARY KEY IDENTITY(1,1),");
            sql1.Append(" [ImgIn] [nvarchar](150),");
            sql1.Append(" [Name] [nvarchar](150),");
            sql1.Append(" [billdate] [nvarchar](150),");
            sql1.Append(" [comment] [nvarchar](150),");
            sql1.Append(" [Typename] [nvarchar](150),");
            sql1.Append(" [LoginName] [nvarchar](150),");
            sql1.Append(" [times] [nvarchar](150),");
            sql1.Append(" [address] [nvarchar](150),");
            sql1.Append(" [newname] [nvarchar](300),");
            sql1.Append(" [newid] [nvarchar](300));");
            SQLDBManger.getDbHelper(DbName).ExecuteSql(sql1.ToString());
            #endregion

            //为临时表插入数据
            sql1 = new StringBuilder();
            // The insert batch, the single-statement execution and the empty-result path all work
            // as in the customer variant.
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    sql1.Append(" insert into " + tableName + "(ImgIn,Name,billdate,comment,Typename,LoginName,times,address,newname,newid) ");
                    sql1.Append(" values('./" + SqlEscape(dt.Rows[i]["ImgIn"].ToString()) + "','" + SqlEscape(dt.Rows[i]["name"].ToString()) + "','" + SqlEscape(dt.Rows[i]["billdate"].ToString()) + "',");
                    sql1.Append(" '" + SqlEscape(dt.Rows[i]["comment"].ToString()) + "','" + SqlEscape(dt.Rows[i]["Typename"].ToString()) + "',");
                    sql1.Append(" '" + SqlEscape(dt.Rows[i]["LoginName"].ToString()) + "','" + SqlEscape(dt.Rows[i]["times"].ToString()) + "',");
                    sql1.Append("'" + SqlEscape(dt.Rows[i]["address"].ToString()) + "',");
                    // For employees, newname is filled from LoginName, so each group's viewName
                    // shows the login name followed by the billdate prefix.
                    sql1.Append("'" + SqlEscape(dt.Rows[i]["LoginName"].ToString()) + "',");
                    // newid receives the requested eTypeid, which becomes viewId of every returned
                    // group.
                    sql1.Append("'" + SqlEscape(eTypeid) + "') ");

                }
                SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sql1.ToString());
            }

            sql1 = new StringBuilder();//通过日期筛选相同的图片，回写1
            // Marks every row except the lowest Num of each billdate, exactly as in the customer
            // variant, so each prefix yields one group header.
            sql1.Append(" UPDATE dbo." + tableName + " SET comment='1' from " + tableName + " where Num IN (SELECT Num FROM dbo." + tableName + " WHERE Num NOT IN (SELECT MIN(Num) FROM dbo." + tableName + "   GROUP BY billdate)) ;");
            SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sql1.ToString());

            sql1 = new StringBuilder();// 从临时表查询所有
            sql1.Append(" select * from " + tableName + " order by num;");
            DataTable dtss = SQLDBManger.getDbHelper(DbName).Query(sql1.ToString()).Tables[0];
            //数据从临时表存到存储的容器中
            List<Belrator_UpimageModel> ht = new List<Belrator_UpimageModel>();
            if (dtss != null && dtss.Rows.Count != 0)
            {
                Belrator_UpimageModel Lim = null;//实例化返回对象
                // Walks the read-back rows in Num order and builds one model per unmarked row.
                // Each marked row is reached again only through its group's detail query.
                for (int i = 0; i < dtss.Rows.Count; i++)
                {
                    if (dtss.Rows[i]["comment"].ToString() != "1")//通过日期筛选相同的图片，为1的排除
                    {
                        Lim = new Belrator_UpimageModel();
                        Lim.viewId = dtss.Rows[i]["newid"].ToString();
                        // viewName is LoginName plus spacing plus the billdate prefix, taken from
                        // the newname column filled above.
                        Lim.viewName = dtss.Rows[i]["newname"].ToString() + "         " + dtss.Rows[i]["billdate"].ToString();

                        string sqlss = "select * from " + tableName + " where billdate='" + SqlEscape(dtss.Rows[i]["billdate"].ToString()) + "' order by num;";
                        DataTable Limdt = SQLDBManger.getDbHelper(DbName).Query(sqlss).Tables[0];

                        List<Belrator_UpimageDetaModel> wlist = new List<Belrator_UpimageDetaModel>();
                        Belrator_UpimageDetaModel wimage = null;
                        if (Limdt != null && Limdt.Rows.Count != 0)
                        {
                            for (int j = 0; j < Limdt.Rows.Count; j++)
                            {
                                wimage = new Belrator_UpimageDetaModel();
                                wimage.ImgIn = Limdt.Rows[j]["ImgIn"].ToString();
                                wimage.typename = Limdt.Rows[j]["Typename"].ToString();
                                wimage.loginname = Limdt.Rows[j]["LoginName"].ToString();
                                wimage.times = Limdt.Rows[j]["times"].ToString();
                                wimage.address = Limdt.Rows[j]["address"].ToString();
                                // publicId on each detail row carries the eTypeid that was
                                // queried. pageType passes the caller's pagetype through
                                // unchanged.
                                Lim.billdate = dtss.Rows[i]["billdate"].ToString();
                                wimage.publicId = eTypeid;
                                wimage.pageType = pagetype;
                                wlist.Add(wimage);
                            }
                        }
                        Lim.Lupimage = wlist;
                        ht.Add(Lim);
                    }
                }

            }

            //删除临时表
            sql1 = new StringBuilder();
            sql1.Append(" drop table " + tableName + ";");
            // Drops the per-call work table after every group has been built.
            SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sql1.ToString());

            // Returns the employee's uploads grouped by day or month prefix, in ascending billdate
            // order.
            return ht;
        }


        /// <summary>
        /// 类别的详细的日期信息
        /// </summary>
        /// <param name="imgType"></param>
        /// <param name="pagetype"></param>
        /// <returns></returns>
        public override List<Belrator_UpimageModel> GetDataByTypeDetail(string imgType, string dateType, string pagetype, string DbName)
        {
            string datesql = "";
            // today keeps a 10-character billdate prefix, and every other value keeps 7, as in the
            // other detail methods.
            if (dateType == "today")
            {
                datesql = " SUBSTRING(u.billdate,0,11) billdate ";
            }
            else
            {

                datesql = " SUBSTRING (u.billdate,0,8) billdate ";
            }
            StringBuilder sql1 = new StringBuilder();
            // Filters by image type (l.ImageTypeID). A GROUP BY over the raw columns, including
            // the full u.billdate, is applied together with DISTINCT. Uploads that differ only in
            // time of day therefore stay separate in dt even when their cut billdate is equal. The
            // grouping step below merges them by prefix.
            string sql = " SELECT DISTINCT " +
                           "  REPLACE(imgin,'\\','/') ImgIn ,REPLACE(imgin,'','/') name,l.COMMENT," + datesql + ",t.Typename,s.LoginName,u.etypeid,l.times,u.address " +
                           "  FROM Belrator_UpLoadImage_list  l " +
                           " left join Belrator_UpLoadImage u on u.BillId=l.BillId " +
                           " left join Belrator_ImageType t on t.TypelId=l.imagetypeid " +
                           " left join Belrator_user s on s.LoginID=u.etypeid " +
                           " where  l.deleted!='1'" +
                           " and  l.ImageTypeID  ='" + SqlEscape(imgType) + "' "+
                           " and l.deleted=0 " +
                           " and u.deleted=0 " +
                           " group by ImgIn,l.COMMENT,t.Typename,s.LoginName,u.etypeid,l.times,u.billdate,u.etypeid ,u.address " +
                           " order by billdate,imgin ";

            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
            StringBuilder sb = new StringBuilder();
            sql1 = new StringBuilder();
            #region 创建临时表
            // A fresh work table name is generated per call, as in the other detail methods.
            string tableName = "Upimage_" + Guid.NewGuid().ToString("N");
            string imageexists = "Select Count(*) From sysobjects where name='" + tableName + "'";
            if (SQLDBManger.getDbHelper(DbName).sqltoname(imageexists, 0) == "1")
            {
                sql1 = new StringBuilder();
                sql1.Append(" drop table " + tableName + ";");
                SQLDBManger.getDbHelper(DbName).ExecuteSql(sql1.ToString());
            }
            sql1 = new StringBuilder();
            sql1.Append(" CREATE TABLE " + tableName + "( ");
            sql1.Append(" [Num] INT PRIMARY KEY IDENTITY(1,1),");
            sql1.Append(" [ImgIn] [nvarchar](150),");
            sql1.Append(" [Name] [nvarchar](150),");
            sql1.Append(" [billdate] [nvarchar](150),");
            sql1.Append(" [comment] [nvarchar](150),");
            sql1.Append(" [Typename] [nvarchar](150),");
            sql1.Append(" [LoginName] [nvarchar](150),");
            sql1.Append(" [times] [nvarchar](150),");
            sql1.Append(" [address] [nvarchar](150),");
            sql1.Append(" [newname] [nvarchar](300),");
            sql1.Append(" [newid] [nvarchar](300));");
            SQLDBManger.getDbHelper(DbName).ExecuteSql(sql1.ToString());
            #endregion

            //为临时表插入数据
            sql1 = new StringBuilder();
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    sql1.Append(" insert into " + tableName + "(ImgIn,Name,billdate,comment,Typename,LoginName,times,address,newname,newid) ");
                    sql1.Append(" values('./" + SqlEscape(dt.Rows[i]["ImgIn"].ToString()) + "','" + SqlEscape(dt.Rows[i]["name"].ToString()) + "','" + SqlEscape(dt.Rows[i]["billdate"].ToString()) + "',");
                    sql1.Append(" '" + SqlEscape(dt.Rows[i]["comment"].ToString()) + "','" + SqlEscape(dt.Rows[i]["Typename"].ToString()) + "',");
                    sql1.Append(" '" + SqlEscape(dt.Rows[i]["LoginName"].ToString()) + "','" + SqlEscape(dt.Rows[i]["times"].ToString()) + "',");
                    sql1.Append("'" + SqlEscape(dt.Rows[i]["address"].ToString()) + "',");
                    // For image types, newname is the row's Typename, so viewName starts with the
                    // type name.
                    sql1.Append("'" + SqlEscape(dt.Rows[i]["Typename"].ToString()) + "',");
                    // newid receives the requested imgType, which each group exposes as viewId.
                    sql1.Append("'" + SqlEscape(imgType) + "') ");

                }
                // This variant sends the insert batch through ExecuteSql instead of ExcueNoQuery,
                // and the table creation above uses the same call.
                SQLDBManger.getDbHelper(DbName).ExecuteSql(sql1.ToString());
            }

            sql1 = new StringBuilder();//通过日期筛选相同的图片，回写1
            // Keeps the first row of each billdate prefix unmarked and sets comment to '1' on the
            // rest, so each day or month appears once as a group.
            sql1.Append(" UPDATE dbo." + tableName + " SET comment='1' from " + tableName + " where Num IN (SELECT Num FROM dbo." + tableName + " WHERE Num NOT IN (SELECT MIN(Num) FROM dbo." + tableName + " GROUP BY billdate  )) ;");
            SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sql1.ToString());

            sql1 = new StringBuilder();// 从临时表查询所有
            sql1.Append(" select * from " + tableName + " order by num;");
            DataTable dtss = SQLDBManger.getDbHelper(DbName).Query(sql1.ToString()).Tables[0];
            //数据从临时表存到存储的容器中
            List<Belrator_UpimageModel> ht = new List<Belrator_UpimageModel>();
            if (dtss != null && dtss.Rows.Count != 0)
            {
                Belrator_UpimageModel Lim = null;//实例化返回对象
                for (int i = 0; i < dtss.Rows.Count; i++)
                {
                    if (dtss.Rows[i]["comment"].ToString() != "1")//通过日期筛选相同的图片，为1的排除
                    {
                        Lim = new Belrator_UpimageModel();
                        Lim.viewId = dtss.Rows[i]["newid"].ToString();
                        Lim.viewName = dtss.Rows[i]["newname"].ToString() + "         " + dtss.Rows[i]["billdate"].ToString();

                        // Collects all images of the same billdate prefix for the current group,
                        // in the order they were inserted.
                        string sqlss = "select * from " + tableName + " where billdate='" + SqlEscape(dtss.Rows[i]["billdate"].ToString()) + "' order by num;";
                        DataTable Limdt = SQLDBManger.getDbHelper(DbName).Query(sqlss).Tables[0];

                        List<Belrator_UpimageDetaModel> wlist = new List<Belrator_UpimageDetaModel>();
                        Belrator_UpimageDetaModel wimage = null;
                        if (Limdt != null && Limdt.Rows.Count != 0)
                        {
                            for (int j = 0; j < Limdt.Rows.Count; j++)
                            {
                                wimage = new Belrator_UpimageDetaModel();
                                wimage.ImgIn = Limdt.Rows[j]["ImgIn"].ToString();
                                wimage.typename = Limdt.Rows[j]["Typename"].ToString();
                                wimage.loginname = Limdt.Rows[j]["LoginName"].ToString();
                                wimage.times = Limdt.Rows[j]["times"].ToString();
                                wimage.address = Limdt.Rows[j]["address"].ToString();
                                Lim.billdate = dtss.Rows[i]["billdate"].ToString();
                                // publicId holds the imgType filter value, so each detail row
                                // carries the type it was queried by.
                                wimage.publicId = imgType;
                                wimage.pageType = pagetype;
                                wlist.Add(wimage);
                            }
                        }
                        Lim.Lupimage = wlist;
                        ht.Add(Lim);
                    }
                }

            }

            //删除临时表
            sql1 = new StringBuilder();
            sql1.Append(" drop table " + tableName + ";");
            // Drops the work table after the results have been copied into ht.
            SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sql1.ToString());

            return ht;
        }



        /// <summary>
        /// 时间的详细的日期信息
        /// </summary>
        /// <param name="Date"></param>
        /// <param name="pagetype"></param>
        /// <returns></returns>
        public override List<Belrator_UpimageModel> GetDataByDateDetail(string Date, string dateType, string pagetype, string DbName)
        {
            string datesql = "";
            // Here datesql only shapes the billdate column that is selected. The row filter always
            // compares a 10-character prefix with Date.
            if (dateType == "today")
            {
                datesql = " SUBSTRING(u.billdate,0,11) billdate ";
            }
            else
            {

                datesql = " SUBSTRING (u.billdate,0,8) billdate ";
            }
            StringBuilder sql1 = new StringBuilder();
            // Keeps uploads whose first 10 billdate characters equal Date, so Date must use that
            // same 10-character form to match anything. DISTINCT and GROUP BY work as in the type
            // variant.
            string sql = " SELECT DISTINCT" +
                           "  REPLACE(imgin,'\\','/') ImgIn ,REPLACE(imgin,'','/') name,l.COMMENT," + datesql + ",t.Typename,s.LoginName,u.etypeid,l.times,u.address " +
                           "  FROM Belrator_UpLoadImage_list  l " +
                           " left join Belrator_UpLoadImage u on u.BillId=l.BillId " +
                           " left join Belrator_ImageType t on t.TypelId=l.imagetypeid " +
                           " left join Belrator_user s on s.LoginID=u.etypeid " +
                           " where  l.deleted!='1'" +
                           " and l.deleted=0 " +
                           " and u.deleted=0 " +
                           " and  SUBSTRING(u.billdate,0,11)  ='" + SqlEscape(Date) + "'   " +
                           " group by ImgIn,l.COMMENT,u.billdate,t.Typename,s.LoginName,u.etypeid,l.times,u.address  " +
                           " order by billdate,imgin ";

            // dt holds one row per distinct upload of that day. Its billdate column is the cut
            // prefix chosen by dateType.
            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
            StringBuilder sb = new StringBuilder();
            sql1 = new StringBuilder();
            #region 创建临时表
            string tableName = "Upimage_" + Guid.NewGuid().ToString("N");
            string imageexists = "Select Count(*) From sysobjects where name='" + tableName + "'";
            if (SQLDBManger.getDbHelper(DbName).sqltoname(imageexists, 0) == "1")
            {
                sql1 = new StringBuilder();
                sql1.Append(" drop table " + tableName + ";");
                SQLDBManger.getDbHelper(DbName).ExecuteSql(sql1.ToString());
            }
            sql1 = new StringBuilder();
            sql1.Append(" CREATE TABLE " + tableName + "( ");
            sql1.Append(" [Num] INT PRIMARY KEY IDENTITY(1,1),");
            sql1.Append(" [ImgIn] [nvarchar](150),");
            sql1.Append(" [Name] [nvarchar](150),");
            sql1.Append(" [billdate] [nvarchar](150),");
            sql1.Append(" [comment] [nvarchar](150),");
            sql1.Append(" [Typename] [nvarchar](150),");
            sql1.Append(" [LoginName] [nvarchar](150),");
            sql1.Append(" [times] [nvarchar](150),");
            sql1.Append(" [address] [nvarchar](150),");
            sql1.Append(" [newname] [nvarchar](300),");
            sql1.Append(" [newid] [nvarchar](300));");
            SQLDBManger.getDbHelper(DbName).ExecuteSql(sql1.ToString());
            #endregion

            //为临时表插入数据
            sql1 = new StringBuilder();
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    sql1.Append(" insert into " + tableName + "(ImgIn,Name,billdate,comment,Typename,LoginName,times,address,newname,newid) ");
                    // The work table's billdate column receives the Date argument for every row,
                    // not the row's own prefix. All rows therefore share one billdate, the marking
                    // step leaves only Num 1 unmarked, and the result is at most one group holding
                    // every image of the day.
                    sql1.Append(" values('./" + SqlEscape(dt.Rows[i]["ImgIn"].ToString()) + "','" + SqlEscape(dt.Rows[i]["name"].ToString()) + "','" + SqlEscape(Date) + "',");
                    sql1.Append(" '" + SqlEscape(dt.Rows[i]["comment"].ToString()) + "','" + SqlEscape(dt.Rows[i]["Typename"].ToString()) + "',");
                    sql1.Append(" '" + SqlEscape(dt.Rows[i]["LoginName"].ToString()) + "','" + SqlEscape(dt.Rows[i]["times"].ToString()) + "',");
                    sql1.Append("'" + SqlEscape(dt.Rows[i]["address"].ToString()) + "',");
                    // newname receives the row's selected billdate prefix, so viewName becomes
                    // that prefix followed by the Date argument.
                    sql1.Append("'" + SqlEscape(dt.Rows[i]["billdate"].ToString()) + "',");
                    // newid also receives the billdate prefix. The single group's viewId comes
                    // from the first inserted row.
                    sql1.Append("'" + SqlEscape(dt.Rows[i]["billdate"].ToString()) + "') ");

                }
                SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sql1.ToString());
            }

            sql1 = new StringBuilder();//通过日期筛选相同的图片，回写1
            // All rows carry the same billdate here, so the MIN(Num) per group is 1 and every
            // later row is marked.
            sql1.Append(" UPDATE dbo." + tableName + " SET comment='1' from " + tableName + " where Num IN (SELECT Num FROM dbo." + tableName + " WHERE Num NOT IN (SELECT MIN(Num) FROM dbo." + tableName + "  GROUP BY billdate  )) ;");
            SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sql1.ToString());

            sql1 = new StringBuilder();// 从临时表查询所有
            sql1.Append(" select * from " + tableName + " order by num;");
            DataTable dtss = SQLDBManger.getDbHelper(DbName).Query(sql1.ToString()).Tables[0];
            //数据从临时表存到存储的容器中
            List<Belrator_UpimageModel> ht = new List<Belrator_UpimageModel>();
            if (dtss != null && dtss.Rows.Count != 0)
            {
                Belrator_UpimageModel Lim = null;//实例化返回对象
                // Only the row with Num 1 passes the filter. Its detail query then returns every
                // row, because they all share Date as billdate.
                for (int i = 0; i < dtss.Rows.Count; i++)
                {
                    if (dtss.Rows[i]["comment"].ToString() != "1")//通过日期筛选相同的图片，为1的排除
                    {
                        Lim = new Belrator_UpimageModel();
                        Lim.viewId = dtss.Rows[i]["newid"].ToString();
                        // viewName uses the prefix stored in newname and the Date stored in
                        // billdate, separated by spaces.
                        Lim.viewName = dtss.Rows[i]["newname"].ToString() + "         " + dtss.Rows[i]["billdate"].ToString();

                        string sqlss = "select * from " + tableName + " where billdate='" + SqlEscape(dtss.Rows[i]["billdate"].ToString()) + "' order by num;";
                        DataTable Limdt = SQLDBManger.getDbHelper(DbName).Query(sqlss).Tables[0];

                        List<Belrator_UpimageDetaModel> wlist = new List<Belrator_UpimageDetaModel>();
                        Belrator_UpimageDetaModel wimage = null;
                        if (Limdt != null && Limdt.Rows.Count != 0)
                        {
                            for (int j = 0; j < Limdt.Rows.Count; j++)
                            {
                                wimage = new Belrator_UpimageDetaModel();
                                wimage.ImgIn = Limdt.Rows[j]["ImgIn"].ToString();
                                wimage.typename = Limdt.Rows[j]["Typename"].ToString();
                                wimage.loginname = Limdt.Rows[j]["LoginName"].ToString();
                                wimage.times = Limdt.Rows[j]["times"].ToString();
                                wimage.address = Limdt.Rows[j]["address"].ToString();
                                Lim.billdate = dtss.Rows[i]["billdate"].ToString();
                                // publicId holds the Date that was queried, for every detail row
                                // of the group.
                                wimage.publicId = Date;
                                wimage.pageType = pagetype;
                                wlist.Add(wimage);
                            }
                        }
                        Lim.Lupimage = wlist;
                        ht.Add(Lim);
                    }
                }

            }

            //删除临时表
            sql1 = new StringBuilder();
            sql1.Append(" drop table " + tableName + ";");
            SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sql1.ToString());

            // Returns an empty list when no upload matches Date, and otherwise a single group.
            return ht;
        }

        /// <summary>
        /// 浏览所有图片
        /// </summary>
        /// <param name="BTYPEID"></param>
        /// <param name="choosetype"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override DataTable GetImageByCusDETAIL(string BTYPEID, string choosetype, string DbName)
        {
            // choosetype plays the role dateType has in the detail methods. today gives a
            // 10-character billdate prefix, and any other value gives 7.
            string datesql = "";
            if (choosetype == "today")
            {
                datesql = " SUBSTRING(u.billdate,0,11) billdate ";
            }
            else
            {

                datesql = " SUBSTRING (u.billdate,0,8) billdate ";
            }


            // Returns every image of customer BTYPEID where l.deleted is not '1' and u.deleted is
            // 0, without DISTINCT, so repeated rows are kept. src and thumb are both taken from
            // imgin, with backslashes turned into forward slashes in src. Rows come newest prefix
            // first (billdate DESC, then imgin).
            string sql = "  SELECT REPLACE(imgin,'\\','/') src ,REPLACE(imgin,'','/') thumb,l.COMMENT," + datesql + ",t.Typename,s.LoginName,u.etypeid,l.times  " +
                           "  FROM Belrator_UpLoadImage_list l " +
                           " left join Belrator_UpLoadImage u on u.BillId=l.BillId " +
                           " left join Belrator_ImageType t on t.TypelId=l.imagetypeid " +
                           " left join Belrator_user s on s.LoginID=u.etypeid " +
                           " where  l.deleted!='1'" +
                           " and   u.Btypeid ='" + SqlEscape(BTYPEID) + "'  " +
                           " and u.deleted=0 " +
                           " ORDER BY billdate DESC , imgin  ";

            // The table is returned as produced by the query, with no work table and no grouping,
            // unlike the GetData… methods.
            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];

            // The caller receives columns src, thumb, COMMENT, billdate, Typename, LoginName,
            // etypeid and times.
            return dt;
        }
        /// <summary>
        /// Same query shape as GetImageByCusDETAIL, but filtered by the uploader etypeid. It
        /// returns the same columns in the same descending billdate order.
        /// </summary>
        public override DataTable GetImageByEmpDetail(string ETYPEID, string choosetype, string DbName)

        {
            string datesql = "";
            if (choosetype == "today")
            {
                datesql = " SUBSTRING(u.billdate,0,11) billdate ";
            }
            else
            {

                datesql = " SUBSTRING (u.billdate,0,8) billdate ";
            }


            // The employee filter is u.etypeid. Both l.deleted!='1' and u.deleted=0 must hold for
            // a row to appear.
            string sql = "  SELECT  REPLACE(imgin,'\\','/') src , REPLACE(imgin,'','/') thumb,l.COMMENT," + datesql + ",t.Typename,s.LoginName,u.etypeid,l.times  " +
                           "  FROM Belrator_UpLoadImage_list l " +
                           " left join Belrator_UpLoadImage u on u.BillId=l.BillId " +
                           " left join Belrator_ImageType t on t.TypelId=l.imagetypeid " +
                           " left join Belrator_user s on s.LoginID=u.etypeid " +
                           " where l.deleted!='1'" +
                           " and  u.etypeid ='" + SqlEscape(ETYPEID) + "'  " +
                           " and u.deleted=0 " +
                           " ORDER BY billdate DESC , imgin  ";

            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];

            return dt;
        }
        /// <summary>
        /// Same query shape, filtered by image type through l.ImageTypeID. It returns the same
        /// columns as the other GetImageBy… methods.
        /// </summary>
        public override DataTable GetImageByTypeDetail(string TYPEID, string choosetype, string DbName)
        {
            string datesql = "";
            if (choosetype == "today")
            {
                datesql = " SUBSTRING(u.billdate,0,11) billdate ";
            }
            else
            {

                datesql = " SUBSTRING (u.billdate,0,8) billdate ";
            }


            // Keeps every live image of the type, newest billdate prefix first, then imgin.
            string sql = "  SELECT  REPLACE(imgin,'\\','/') src , REPLACE(imgin,'','/') thumb,l.COMMENT," + datesql + ",t.Typename,s.LoginName,u.etypeid,l.times  " +
                           "  FROM Belrator_UpLoadImage_list  l " +
                           " left join Belrator_UpLoadImage u on u.BillId=l.BillId " +
                           " left join Belrator_ImageType t on t.TypelId=l.imagetypeid " +
                           " left join Belrator_user s on s.LoginID=u.etypeid " +
                           " where  l.deleted!='1'" +
                           " and l.ImageTypeID  ='" + SqlEscape(TYPEID) + "'  " +
                           " and u.deleted=0 " +
                           " ORDER BY billdate DESC , imgin  ";
            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];

            return dt;
        }
        /// <summary>
        /// Returns the images of one day. Date is compared with the first 10 characters of billdate
        /// regardless of choosetype. choosetype only shapes the billdate column that is returned.
        /// </summary>
        public override DataTable GetImageByDateDetail(string Date, string choosetype, string DbName)
        {
            string datesql = "";
            if (choosetype == "today")
            {
                datesql = " SUBSTRING(u.billdate,0,11) billdate ";
            }
            else
            {

                datesql = " SUBSTRING (u.billdate,0,8) billdate ";
            }
            // The GROUP BY over the raw columns, including the full u.billdate, merges rows that
            // repeat exactly. Uploads at different times of the same day stay separate.
            string sql = "  SELECT  REPLACE(imgin,'\\','/') src , REPLACE(imgin,'','/') thumb,l.COMMENT," + datesql + ",t.Typename,s.LoginName,u.etypeid,l.times   " +
                           "  FROM Belrator_UpLoadImage_list  l " +
                           " left join Belrator_UpLoadImage u on u.BillId=l.BillId " +
                           " left join Belrator_ImageType t on t.TypelId=l.imagetypeid " +
                           " left join Belrator_user s on s.LoginID=u.etypeid " +
                           " where  l.deleted!='1'" +
                           " and SUBSTRING(u.billdate,0,11)  ='" + SqlEscape(Date) + "'   " +
                           " and u.deleted=0 " +
                           " group by ImgIn,l.COMMENT,t.Typename,s.LoginName,u.etypeid,l.times,u.billdate " +
                           "  " +
                           " " +
                           "   " +
                           " ORDER BY billdate DESC , imgin  ";

            // Returns the day's images newest first as a plain DataTable, with src and thumb
            // columns for the viewer.
            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];

            return dt;
        }

    }
}
