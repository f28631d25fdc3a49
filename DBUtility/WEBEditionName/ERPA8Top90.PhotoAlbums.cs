/*
 * Reads uploaded image records for one customer, employee, image type or day from the DbName
 * database and shapes them for an album view. The four list methods follow one path: a joined
 * query cuts billdate to a prefix, its rows are copied into a work table with an identity Num, an
 * UPDATE flags every row except the first of each billdate value, and each unflagged row becomes a
 * group whose details are reread from the work table by billdate before the table is dropped. The
 * four DataTable methods run the same kind of joined query and hand its rows back without
 * grouping.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using DBUtility.DBManager;
using Model;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    ///工作通语法A8产品
    /// </summary>
    public partial class ERPA8Top90 : BaseWEBEditionName
    {
        #region 获取客户事件列表
        /// <summary>
        ///  获取客户事件列表
        /// </summary>
        /// <param name="Btypeid"></param>
        /// <returns></returns>
        public override List<Belrator_UpimageModel> GetDataByCusDetail(string bTypeid, string dateType, string pagetype, string DbName)
        {
            // With dateType "today" the first 10 characters of billdate are kept, and with any
            // other value the first 7. SQL Server's SUBSTRING counts the non-existent position 0
            // in the length but returns nothing for it, so (0,11) yields 10 characters and (0,8)
            // yields 7. Rows are later grouped on this shortened text, so the cut sets how finely
            // groups split; for a billdate that starts yyyy-MM-dd, that is by day or by month.
            String imagedate = "";
            if (dateType == "today")
            {
                imagedate = " SUBSTRING(u.billdate,0,11) billdate ";
            }
            else
            {
                imagedate = " SUBSTRING (u.billdate,0,8) billdate ";
            }
            // Backslashes in imgin become forward slashes. Only rows for this Btypeid whose list
            // row and bill are not flagged deleted are read, newest billdate first and then by
            // imgin. That order becomes Num order in the work table, so the first row of each
            // billdate is its first image by imgin. b.fullname comes along as newname to label the
            // groups.
            string sqlimage = "  SELECT REPLACE(imgin,'\\','/') ImgIn ,REPLACE(imgin,'','/') name," + imagedate + ",l.COMMENT, t.Typename,s.LoginName,l.times,u.address,b.fullname newname  FROM Belrator_UpLoadImage_list l left join Belrator_UpLoadImage u on u.BillId=l.BillId  left join Belrator_ImageType t on t.TypelId=l.imagetypeid left join Belrator_user s on s.LoginID=u.etypeid left join btype b on b.typeid=u.Btypeid  where   l.deleted!='1' and  u.Btypeid ='" + SqlText(bTypeid) + "' and l.deleted=0  and u.deleted=0  order by billdate desc ,imgin";
            // Tables[0] is read with no check, so the helper's Query must return a DataSet holding
            // at least one table, even when no rows match.
            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(sqlimage).Tables[0];
            StringBuilder strSql = new StringBuilder();
            //判断是否存在Upimage表
            string tableName = "Upimage_" + Guid.NewGuid().ToString("N");
            // Asks sysobjects whether a table of this name exists. The name is Upimage_ plus a new
            // Guid in "N" format, which is 32 hex digits with no hyphens. It is not expected to
            // exist already, so the drop below normally does not run.
            string strtablename = "Select Count(*) From sysobjects where name='" + tableName + "'";
            if (SQLDBManger.getDbHelper(DbName).sqltoname(strtablename, 0) == "1")
            {
                strSql = new StringBuilder();
                strSql.Append(" drop table " + tableName + ";");
                SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString());
            }
            //建立表单T
            strSql = new StringBuilder();
            // The work table is an ordinary table in the DbName database, named Upimage_ plus a
            // suffix unique to this call, so calls for the same database do not reach each other's rows.
            strSql.Append(" CREATE TABLE " + tableName + "( ");
            // Num numbers rows from 1 in insert order. The UPDATE and the final read depend on it
            // to know which row of each billdate came first.
            strSql.Append(" [Num] INT PRIMARY KEY IDENTITY(1,1),");
            strSql.Append(" [ImgIn] [nvarchar](150),");
            strSql.Append(" [Name] [nvarchar](150),");
            // billdate is plain text here, so grouping and the later lookup by billdate compare
            // the shortened strings as they are. Null dates arrive as empty strings and fall into
            // one shared group.
            strSql.Append(" [billdate] [nvarchar](150),");
            strSql.Append(" [comment] [nvarchar](150),");
            strSql.Append(" [Typename] [nvarchar](150),");
            strSql.Append(" [LoginName] [nvarchar](150),");
            strSql.Append(" [times] [nvarchar](150),");
            strSql.Append(" [address] [nvarchar](150),");
            // newname and newid label a group. Each list method fills them from a different
            // source: customer name, login name, type name or billdate.
            strSql.Append(" [newname] [nvarchar](300),");
            strSql.Append(" [newid] [nvarchar](300));");
            SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString());
            strSql = new StringBuilder();
            // With no source rows no INSERT runs. The UPDATE and SELECT then see an empty table,
            // and the method drops it and returns an empty list.
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // One INSERT per source row is appended to a single batch, so identity Num
                    // follows dt's order. The whole batch is sent in one call after the loop.
                    strSql.Append(" insert into " + tableName + "(ImgIn,Name,billdate,comment,Typename,LoginName,times,address,newname,newid) ");
                    // ImgIn gets a "./" prefix. newname takes b.fullname, and newid takes the
                    // Btypeid argument on every row. The "comment" and "name" lookups find the
                    // query's COMMENT and name columns because DataRow names match without regard
                    // to case. A null field's ToString gives an empty string.
                    strSql.Append(" values('./" + SqlText(dt.Rows[i]["ImgIn"].ToString()) + "','" + SqlText(dt.Rows[i]["name"].ToString()) + "','" + SqlText(dt.Rows[i]["billdate"].ToString()) + "','" + SqlText(dt.Rows[i]["comment"].ToString()) + "','" + SqlText(dt.Rows[i]["Typename"].ToString()) + "','" + SqlText(dt.Rows[i]["LoginName"].ToString()) + "','" + SqlText(dt.Rows[i]["times"].ToString()) + "','" + SqlText(dt.Rows[i]["address"].ToString()) + "','" + SqlText(dt.Rows[i]["newname"].ToString()) + "','" + SqlText(bTypeid) + "') ");


                }


                SQLDBManger.getDbHelper(DbName).ExcueNoQuery(strSql.ToString());

            }

            strSql = new StringBuilder();
            // Sets comment to '1' on every row whose Num is not the lowest Num for its billdate,
            // overwriting the copied comment. One row per distinct billdate is left untouched.
            // Example: rows 1 and 2 with billdate d1 and row 3 with d2 give minimums 1 and 3, so
            // only row 2 is flagged.
            strSql.Append(" UPDATE dbo." + tableName + " SET comment='1' from " + tableName + " where Num IN (SELECT Num FROM dbo." + tableName + " WHERE Num NOT IN (SELECT MIN(Num) FROM dbo." + tableName + "  GROUP BY billdate)) ;");
            SQLDBManger.getDbHelper(DbName).ExcueNoQuery(strSql.ToString());

            strSql = new StringBuilder();
            strSql.Append(" select * from " + tableName + " order by num;");
            // Reading back in Num order keeps the group heads in the order of the source query.
            DataTable fdt = SQLDBManger.getDbHelper(DbName).Query(strSql.ToString()).Tables[0];
            List<Belrator_UpimageModel> lupimage = new List<Belrator_UpimageModel>();
            if (fdt != null && fdt.Rows.Count != 0)
            {
                Belrator_UpimageModel upimode = null;
                for (int i = 0; i < fdt.Rows.Count; i++)
                {
                    // Only rows the UPDATE did not flag start a group. Flagged rows are reached
                    // through the per-billdate query below.
                    if (fdt.Rows[i]["comment"].ToString() != "1")
                    {
                        upimode = new Belrator_UpimageModel();
                        upimode.viewId = fdt.Rows[i]["newid"].ToString();
                        // The caption is newname, then a run of spaces, then the shortened
                        // billdate of the head row.
                        upimode.viewName = fdt.Rows[i]["newname"].ToString() + "         " + fdt.Rows[i]["billdate"].ToString();

                        // Rereads every work-table row with the head's billdate, head included, in
                        // Num order, so a group's details keep the source order. This query runs
                        // once per group. Example: for d1 above it returns rows 1 and 2.
                        string sdtail = "select * from " + tableName + " where billdate='" + SqlText(fdt.Rows[i]["billdate"].ToString()) + "' order by num;";
                        DataTable tdt = SQLDBManger.getDbHelper(DbName).Query(sdtail).Tables[0];
                        List<Belrator_UpimageDetaModel> rlupiamgde = new List<Belrator_UpimageDetaModel>();
                        Belrator_UpimageDetaModel ulupimode = null;
                        if (tdt != null && tdt.Rows.Count != 0)
                        {

                            for (int j = 0; j < tdt.Rows.Count; j++)
                            {
                                ulupimode = new Belrator_UpimageDetaModel();
                                ulupimode.ImgIn = tdt.Rows[j]["ImgIn"].ToString();
                                ulupimode.typename = tdt.Rows[j]["Typename"].ToString();
                                ulupimode.loginname = tdt.Rows[j]["LoginName"].ToString();
                                ulupimode.times = tdt.Rows[j]["times"].ToString();
                                ulupimode.address = tdt.Rows[j]["address"].ToString();
                                // The group's billdate is set again on each pass with the same
                                // value. The head row always matches its own billdate, so every
                                // group gets at least one detail and this field is always filled.
                                upimode.billdate = fdt.Rows[i]["billdate"].ToString();
                                // publicId and pageType are copied unchanged from the arguments
                                // onto every detail of every group.
                                ulupimode.publicId = bTypeid;
                                ulupimode.pageType = pagetype;
                                rlupiamgde.Add(ulupimode);
                            }

                        }
                        // The detail list is new for each group, so groups share no detail
                        // objects.
                        upimode.Lupimage = rlupiamgde;
                        lupimage.Add(upimode);

                    }

                }


            }
            strSql = new StringBuilder();
            // The table is dropped again before returning. If anything above throws, the table
            // stays in the database.
            strSql.Append(" drop table " + tableName + ";");
            SQLDBManger.getDbHelper(DbName).ExcueNoQuery(strSql.ToString());
            return lupimage;
        }
        #endregion

        #region 获取员工事件列表
        /// <summary>
        ///  获取员工事件列表
        /// </summary>
        /// <param name="eTypeid"></param>
        /// <returns></returns>
        public override List<Belrator_UpimageModel> GetDataByEmpDetail(string eTypeid, string dateType, string pagetype, string DbName)
        {
            // Same cut as the customer list: 10 characters of billdate for "today", otherwise 7.
            String imagedate = "";
            if (dateType == "today")
            {
                imagedate = " SUBSTRING(u.billdate,0,11) billdate ";
            }
            else
            {
                imagedate = " SUBSTRING (u.billdate,0,8) billdate ";
            }
            // Filters on u.etypeid, has no btype join, and sorts billdate ascending, so groups
            // come out oldest first. Within one billdate, the head is still the first row by
            // imgin.
            string sqlimage = " SELECT   REPLACE(imgin,'\\','/') ImgIn ,REPLACE(imgin,'','/') name,l.COMMENT," + imagedate + ",t.Typename,s.LoginName,u.etypeid,l.times,u.address   FROM Belrator_UpLoadImage_list l left join Belrator_UpLoadImage u on u.BillId=l.BillId  left join Belrator_ImageType t on t.TypelId=l.imagetypeid left join Belrator_user s on s.LoginID=u.etypeid where  l.deleted!='1' and   u.etypeid ='" + SqlText(eTypeid) + "'  and l.deleted=0  and u.deleted=0  ORDER BY billdate,imgin ";
            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(sqlimage).Tables[0];
            StringBuilder strSql = new StringBuilder();
            //判断是否存在Upimage表
            string tableName = "Upimage_" + Guid.NewGuid().ToString("N");
            string strtablename = "Select Count(*) From sysobjects where name='" + tableName + "'";
            if (SQLDBManger.getDbHelper(DbName).sqltoname(strtablename, 0) == "1")
            {
                strSql = new StringBuilder();
                strSql.Append(" drop table " + tableName + ";");
                SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString());
            }
            //建立表单T
            strSql = new StringBuilder();
            // The work table has the same columns as in the customer list. Its fresh name keeps
            // concurrent calls apart.
            strSql.Append(" CREATE TABLE " + tableName + "( ");
            strSql.Append(" [Num] INT PRIMARY KEY IDENTITY(1,1),");
            strSql.Append(" [ImgIn] [nvarchar](150),");
            strSql.Append(" [Name] [nvarchar](150),");
            strSql.Append(" [billdate] [nvarchar](150),");
            strSql.Append(" [comment] [nvarchar](150),");
            strSql.Append(" [Typename] [nvarchar](150),");
            strSql.Append(" [LoginName] [nvarchar](150),");
            strSql.Append(" [times] [nvarchar](150),");
            strSql.Append(" [address] [nvarchar](150),");
            strSql.Append(" [newname] [nvarchar](300),");
            strSql.Append(" [newid] [nvarchar](300));");
            SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString());

            strSql = new StringBuilder();
            // An employee with no matching images skips the inserts and ends with an empty list.
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    strSql.Append(" insert into " + tableName + "(ImgIn,Name,billdate,comment,Typename,LoginName,times,address,newname,newid) ");
                    // newname takes LoginName and newid takes the eTypeid argument. LoginName
                    // comes from a left join on u.etypeid, which is fixed by the filter, so every
                    // row carries the same login name. It is an empty string when no user row
                    // matches.
                    strSql.Append(" values('./" + SqlText(dt.Rows[i]["ImgIn"].ToString()) + "','" + SqlText(dt.Rows[i]["name"].ToString()) + "','" + SqlText(dt.Rows[i]["billdate"].ToString()) + "','" + SqlText(dt.Rows[i]["comment"].ToString()) + "','" + SqlText(dt.Rows[i]["Typename"].ToString()) + "','" + SqlText(dt.Rows[i]["LoginName"].ToString()) + "','" + SqlText(dt.Rows[i]["times"].ToString()) + "','" + SqlText(dt.Rows[i]["address"].ToString()) + "','" + SqlText(dt.Rows[i]["LoginName"].ToString()) + "','" + SqlText(eTypeid) + "') ");


                }


                SQLDBManger.getDbHelper(DbName).ExcueNoQuery(strSql.ToString());






            }

            strSql = new StringBuilder();
            // Same head marking as the customer list: all but the lowest Num of each billdate get
            // comment '1'.
            strSql.Append(" UPDATE dbo." + tableName + " SET comment='1' from " + tableName + " where Num IN (SELECT Num FROM dbo." + tableName + " WHERE Num NOT IN (SELECT MIN(Num) FROM dbo." + tableName + "   GROUP BY billdate)) ;");
            SQLDBManger.getDbHelper(DbName).ExcueNoQuery(strSql.ToString());

            strSql = new StringBuilder();
            strSql.Append(" select * from " + tableName + " order by num;");
            DataTable fdt = SQLDBManger.getDbHelper(DbName).Query(strSql.ToString()).Tables[0];
            List<Belrator_UpimageModel> lupimage = new List<Belrator_UpimageModel>();
            if (fdt != null && fdt.Rows.Count != 0)
            {
                Belrator_UpimageModel upimode = null;
                for (int i = 0; i < fdt.Rows.Count; i++)
                {
                    if (fdt.Rows[i]["comment"].ToString() != "1")
                    {
                        upimode = new Belrator_UpimageModel();
                        upimode.viewId = fdt.Rows[i]["newid"].ToString();
                        // The caption joins the employee's login name and the head row's shortened
                        // billdate. Every group of this employee carries the same name part.
                        upimode.viewName = fdt.Rows[i]["newname"].ToString() + "         " + fdt.Rows[i]["billdate"].ToString();


                        // Collects all rows of the head's billdate. Because the filter fixed the
                        // employee, these are that employee's images for that day or month.
                        string sdtail = "select * from " + tableName + " where billdate='" + SqlText(fdt.Rows[i]["billdate"].ToString()) + "' order by num;";
                        DataTable tdt = SQLDBManger.getDbHelper(DbName).Query(sdtail).Tables[0];
                        List<Belrator_UpimageDetaModel> rlupiamgde = new List<Belrator_UpimageDetaModel>();
                        Belrator_UpimageDetaModel ulupimode = null;
                        if (tdt != null && tdt.Rows.Count != 0)
                        {

                            for (int j = 0; j < tdt.Rows.Count; j++)
                            {
                                ulupimode = new Belrator_UpimageDetaModel();
                                ulupimode.ImgIn = tdt.Rows[j]["ImgIn"].ToString();
                                ulupimode.typename = tdt.Rows[j]["Typename"].ToString();
                                ulupimode.loginname = tdt.Rows[j]["LoginName"].ToString();
                                ulupimode.times = tdt.Rows[j]["times"].ToString();
                                ulupimode.address = tdt.Rows[j]["address"].ToString();
                                upimode.billdate = fdt.Rows[i]["billdate"].ToString();
                                // publicId holds the eTypeid argument for every detail.
                                ulupimode.publicId = eTypeid;
                                ulupimode.pageType = pagetype;
                                rlupiamgde.Add(ulupimode);
                            }

                        }
                        upimode.Lupimage = rlupiamgde;
                        lupimage.Add(upimode);

                    }

                }


            }

            strSql = new StringBuilder();
            strSql.Append(" drop table " + tableName + ";");
            SQLDBManger.getDbHelper(DbName).ExcueNoQuery(strSql.ToString());
            // Returns the groups in work-table order, oldest billdate first.
            return lupimage;
        }
        #endregion
        #region 获取相册类型事件列表
        /// <summary>
        ///  获取相册类型事件列表
        /// </summary>
        /// <param name="imgType"></param>
        /// <returns></returns>
        public override List<Belrator_UpimageModel> GetDataByTypeDetail(string imgType, string dateType, string pagetype, string DbName)
        {
            // The cut affects only the displayed and grouped billdate, not which rows are
            // selected.
            String imagedate = "";
            if (dateType == "today")
            {
                imagedate = " SUBSTRING(u.billdate,0,11) billdate ";
            }
            else
            {
                imagedate = " SUBSTRING (u.billdate,0,8) billdate ";
            }
            // Filters on l.ImageTypeID. The GROUP BY folds rows that are equal in all listed
            // columns into one, so a repeated image entry appears once. The GROUP BY uses the full
            // u.billdate, so two rows that differ only after the cut stay separate rows but still
            // land in one billdate group later.
            string sqlimage = " SELECT   REPLACE(imgin,'\\','/') ImgIn ,REPLACE(imgin,'','/') name,l.COMMENT," + imagedate + ",t.Typename,s.LoginName,u.etypeid,l.times,u.address   FROM Belrator_UpLoadImage_list  l left join Belrator_UpLoadImage u on u.BillId=l.BillId  left join Belrator_ImageType t on t.TypelId=l.imagetypeid left join Belrator_user s on s.LoginID=u.etypeid where  l.deleted!='1' and  l.ImageTypeID  ='" + SqlText(imgType) + "' and l.deleted=0  and u.deleted=0    group by ImgIn,l.COMMENT,t.Typename,s.LoginName,u.etypeid,l.times,u.billdate,u.etypeid ,u.address  order by billdate,imgin ";
            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(sqlimage).Tables[0];
            StringBuilder strSql = new StringBuilder();
            //判断是否存在Upimage表
            string tableName = "Upimage_" + Guid.NewGuid().ToString("N");
            string strtablename = "Select Count(*) From sysobjects where name='" + tableName + "'";
            if (SQLDBManger.getDbHelper(DbName).sqltoname(strtablename, 0) == "1")
            {
                strSql = new StringBuilder();
                strSql.Append(" drop table " + tableName + ";");
                SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString());
            }
            //建立表单T
            strSql = new StringBuilder();
            strSql.Append(" CREATE TABLE " + tableName + "( ");
            strSql.Append(" [Num] INT PRIMARY KEY IDENTITY(1,1),");
            strSql.Append(" [ImgIn] [nvarchar](150),");
            strSql.Append(" [Name] [nvarchar](150),");
            strSql.Append(" [billdate] [nvarchar](150),");
            strSql.Append(" [comment] [nvarchar](150),");
            strSql.Append(" [Typename] [nvarchar](150),");
            strSql.Append(" [LoginName] [nvarchar](150),");
            strSql.Append(" [times] [nvarchar](150),");
            strSql.Append(" [address] [nvarchar](150),");
            strSql.Append(" [newname] [nvarchar](300),");
            strSql.Append(" [newid] [nvarchar](300));");
            SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString());
            strSql = new StringBuilder();
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    strSql.Append(" insert into " + tableName + "(ImgIn,Name,billdate,comment,Typename,LoginName,times,address,newname,newid) ");
                    // newname takes Typename and newid takes the imgType argument. Every caption
                    // therefore starts with the image type name, and all groups share that prefix.
                    strSql.Append(" values('./" + SqlText(dt.Rows[i]["ImgIn"].ToString()) + "','" + SqlText(dt.Rows[i]["name"].ToString()) + "','" + SqlText(dt.Rows[i]["billdate"].ToString()) + "','" + SqlText(dt.Rows[i]["comment"].ToString()) + "','" + SqlText(dt.Rows[i]["Typename"].ToString()) + "','" + SqlText(dt.Rows[i]["LoginName"].ToString()) + "','" + SqlText(dt.Rows[i]["times"].ToString()) + "','" + SqlText(dt.Rows[i]["address"].ToString()) + "','" + SqlText(dt.Rows[i]["Typename"].ToString()) + "','" + SqlText(imgType) + "') ");


                }


                // Sends the whole insert batch in one call; it runs only when the query returned
                // rows.
                SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString());


            }

            strSql = new StringBuilder();
            // Flags all but the lowest Num for each shortened billdate, leaving one head row per
            // group.
            strSql.Append(" UPDATE dbo." + tableName + " SET comment='1' from " + tableName + " where Num IN (SELECT Num FROM dbo." + tableName + " WHERE Num NOT IN (SELECT MIN(Num) FROM dbo." + tableName + " GROUP BY billdate  )) ;");
            SQLDBManger.getDbHelper(DbName).ExcueNoQuery(strSql.ToString());

            strSql = new StringBuilder();
            strSql.Append(" select * from " + tableName + " order by num;");
            DataTable fdt = SQLDBManger.getDbHelper(DbName).Query(strSql.ToString()).Tables[0];
            List<Belrator_UpimageModel> lupimage = new List<Belrator_UpimageModel>();
            if (fdt != null && fdt.Rows.Count != 0)
            {
                Belrator_UpimageModel upimode = null;
                for (int i = 0; i < fdt.Rows.Count; i++)
                {
                    if (fdt.Rows[i]["comment"].ToString() != "1")
                    {
                        upimode = new Belrator_UpimageModel();
                        upimode.viewId = fdt.Rows[i]["newid"].ToString();
                        // The caption is the head's type name, spaces, then its shortened
                        // billdate.
                        upimode.viewName = fdt.Rows[i]["newname"].ToString() + "         " + fdt.Rows[i]["billdate"].ToString();


                        // Finds every work-table row with the head's billdate in Num order, so
                        // images of any user on that day or month go into one group.
                        string sdtail = "select * from " + tableName + " where billdate='" + SqlText(fdt.Rows[i]["billdate"].ToString()) + "' order by num;";
                        DataTable tdt = SQLDBManger.getDbHelper(DbName).Query(sdtail).Tables[0];
                        List<Belrator_UpimageDetaModel> rlupiamgde = new List<Belrator_UpimageDetaModel>();
                        Belrator_UpimageDetaModel ulupimode = null;
                        if (tdt != null && tdt.Rows.Count != 0)
                        {

                            for (int j = 0; j < tdt.Rows.Count; j++)
                            {
                                ulupimode = new Belrator_UpimageDetaModel();
                                ulupimode.ImgIn = tdt.Rows[j]["ImgIn"].ToString();
                                ulupimode.typename = tdt.Rows[j]["Typename"].ToString();
                                ulupimode.loginname = tdt.Rows[j]["LoginName"].ToString();
                                ulupimode.times = tdt.Rows[j]["times"].ToString();
                                ulupimode.address = tdt.Rows[j]["address"].ToString();
                                upimode.billdate = fdt.Rows[i]["billdate"].ToString();
                                // publicId holds the imgType argument on every detail.
                                ulupimode.publicId = imgType;
                                ulupimode.pageType = pagetype;
                                rlupiamgde.Add(ulupimode);
                            }

                        }
                        upimode.Lupimage = rlupiamgde;
                        lupimage.Add(upimode);

                    }

                }

            }
            strSql = new StringBuilder();
            strSql.Append(" drop table " + tableName + ";");
            SQLDBManger.getDbHelper(DbName).ExcueNoQuery(strSql.ToString());
            return lupimage;
        }
        #endregion

        #region 获取日期事件列表
        /// <summary>
        ///  获取日期事件列表
        /// </summary>
        /// <param name="Date"></param>
        /// <returns></returns>
        public override List<Belrator_UpimageModel> GetDataByDateDetail(string Date, string dateType, string pagetype, string DbName)
        {
            // Here the cut decides only what is stored as newname and newid. The rows are selected
            // by the full day regardless.
            String imagedate = "";
            if (dateType == "today")
            {
                imagedate = " SUBSTRING(u.billdate,0,11) billdate ";
            }
            else
            {
                imagedate = " SUBSTRING (u.billdate,0,8) billdate ";
            }
            // Selects rows whose first 10 billdate characters equal Date, whatever dateType is.
            // Rows equal in all grouped columns fold into one. The select list still cuts billdate
            // by dateType, so with a non-"today" value each row carries a 7-character prefix.
            string sqlimage = " SELECT  REPLACE(imgin,'\\','/') ImgIn ,REPLACE(imgin,'','/') name,l.COMMENT," + imagedate + ",t.Typename,s.LoginName,u.etypeid,l.times,u.address   FROM Belrator_UpLoadImage_list  l left join Belrator_UpLoadImage u on u.BillId=l.BillId  left join Belrator_ImageType t on t.TypelId=l.imagetypeid left join Belrator_user s on s.LoginID=u.etypeid where  l.deleted!='1' and  l.deleted=0  and u.deleted=0 and  SUBSTRING(u.billdate,0,11)  ='" + SqlText(Date) + "'    group by ImgIn,l.COMMENT,u.billdate,t.Typename,s.LoginName,u.etypeid,l.times,u.address   order by billdate,imgin ";
            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(sqlimage).Tables[0];
            StringBuilder strSql = new StringBuilder();
            //判断是否存在Upimage表
            string tableName = "Upimage_" + Guid.NewGuid().ToString("N");
            string strtablename = "Select Count(*) From sysobjects where name='" + tableName + "'";
            if (SQLDBManger.getDbHelper(DbName).sqltoname(strtablename, 0) == "1")
            {
                strSql = new StringBuilder();
                strSql.Append(" drop table " + tableName + ";");
                SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString());
            }
            //建立表单T
            strSql = new StringBuilder();
            strSql.Append(" CREATE TABLE " + tableName + "( ");
            strSql.Append(" [Num] INT PRIMARY KEY IDENTITY(1,1),");
            strSql.Append(" [ImgIn] [nvarchar](150),");
            strSql.Append(" [Name] [nvarchar](150),");
            strSql.Append(" [billdate] [nvarchar](150),");
            strSql.Append(" [comment] [nvarchar](150),");
            strSql.Append(" [Typename] [nvarchar](150),");
            strSql.Append(" [LoginName] [nvarchar](150),");
            strSql.Append(" [times] [nvarchar](150),");
            strSql.Append(" [address] [nvarchar](150),");
            strSql.Append(" [newname] [nvarchar](300),");
            strSql.Append(" [newid] [nvarchar](300));");
            SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString());

            strSql = new StringBuilder();
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    strSql.Append(" insert into " + tableName + "(ImgIn,Name,billdate,comment,Typename,LoginName,times,address,newname,newid) ");
                    // Values map by position. billdate gets the Date argument for every row,
                    // and newname and newid get the row's billdate. Because billdate is then
                    // the same on every row, the result
                    // holds one group.
                    strSql.Append(" values('./" + SqlText(dt.Rows[i]["ImgIn"].ToString()) + "','" + SqlText(dt.Rows[i]["name"].ToString()) + "','" + SqlText(Date) + "','" + SqlText(dt.Rows[i]["comment"].ToString()) + "','" + SqlText(dt.Rows[i]["Typename"].ToString()) + "','" + SqlText(dt.Rows[i]["LoginName"].ToString()) + "','" + SqlText(dt.Rows[i]["times"].ToString()) + "','" + SqlText(dt.Rows[i]["address"].ToString()) + "','" + SqlText(dt.Rows[i]["billdate"].ToString()) + "','" + SqlText(dt.Rows[i]["billdate"].ToString()) + "') ");


                }


                // One batched call inserts every row.
                SQLDBManger.getDbHelper(DbName).ExcueNoQuery(strSql.ToString());

            }


            strSql = new StringBuilder();
            // Every row holds the same billdate, so only Num 1 keeps its copied comment and all
            // later rows are flagged '1'.
            strSql.Append(" UPDATE dbo." + tableName + " SET comment='1' from " + tableName + " where Num IN (SELECT Num FROM dbo." + tableName + " WHERE Num NOT IN (SELECT MIN(Num) FROM dbo." + tableName + "  GROUP BY billdate  )) ;");
            SQLDBManger.getDbHelper(DbName).ExcueNoQuery(strSql.ToString());

            strSql = new StringBuilder();
            strSql.Append(" select * from " + tableName + " order by num;");
            DataTable fdt = SQLDBManger.getDbHelper(DbName).Query(strSql.ToString()).Tables[0];
            List<Belrator_UpimageModel> lupimage = new List<Belrator_UpimageModel>();
            if (fdt != null && fdt.Rows.Count != 0)
            {
                Belrator_UpimageModel upimode = null;
                for (int i = 0; i < fdt.Rows.Count; i++)
                {
                    if (fdt.Rows[i]["comment"].ToString() != "1")
                    {
                        upimode = new Belrator_UpimageModel();
                        upimode.viewId = fdt.Rows[i]["newid"].ToString();
                        // newname is the head row's cut billdate and billdate is Date. With a
                        // non-"today" dateType, the caption shows a 7-character prefix followed by
                        // the full Date argument.
                        upimode.viewName = fdt.Rows[i]["newname"].ToString() + "         " + fdt.Rows[i]["billdate"].ToString();
                        // Every row's billdate is Date, so this one query returns the whole work
                        // table as the single group's details.
                        string sdtail = "select * from " + tableName + " where billdate='" + SqlText(fdt.Rows[i]["billdate"].ToString()) + "' order by num;";
                        DataTable tdt = SQLDBManger.getDbHelper(DbName).Query(sdtail).Tables[0];
                        List<Belrator_UpimageDetaModel> rlupiamgde = new List<Belrator_UpimageDetaModel>();
                        Belrator_UpimageDetaModel ulupimode = null;
                        if (tdt != null && tdt.Rows.Count != 0)
                        {
                            for (int j = 0; j < tdt.Rows.Count; j++)
                            {
                                ulupimode = new Belrator_UpimageDetaModel();
                                ulupimode.ImgIn = tdt.Rows[j]["ImgIn"].ToString();
                                ulupimode.typename = tdt.Rows[j]["Typename"].ToString();
                                ulupimode.loginname = tdt.Rows[j]["LoginName"].ToString();
                                ulupimode.times = tdt.Rows[j]["times"].ToString();
                                ulupimode.address = tdt.Rows[j]["address"].ToString();
                                upimode.billdate = fdt.Rows[i]["billdate"].ToString();
                                // publicId holds the Date argument on every detail.
                                ulupimode.publicId = Date;
                                ulupimode.pageType = pagetype;
                                rlupiamgde.Add(ulupimode);
                            }

                        }
                        upimode.Lupimage = rlupiamgde;
                        lupimage.Add(upimode);

                    }

                }


            }

            strSql = new StringBuilder();
            strSql.Append(" drop table " + tableName + ";");
            SQLDBManger.getDbHelper(DbName).ExcueNoQuery(strSql.ToString());
            // The list has at most one group, or none when no row matched Date.
            return lupimage;
        }
        #endregion
        #region 获取所有查询记录
        /// <summary>
        /// 获取客户事件
        /// </summary>
        /// <param name="BTYPEID"></param>
        /// <param name="choosetype"></param>
        /// <returns></returns>
        public override DataTable GetImageByCusDETAIL(string BTYPEID, string choosetype, string DbName)
        {
            // Same 10- or 7-character cut as the list methods, applied to the returned billdate
            // column.
            String imagedate = "";
            if (choosetype == "today")
            {
                imagedate = " SUBSTRING(u.billdate,0,11) billdate ";
            }
            else
            {
                imagedate = " SUBSTRING (u.billdate,0,8) billdate ";
            }
            // Returns the rows as they are, with src and thumb columns, newest billdate first.
            string sqlimage = "  SELECT REPLACE(imgin,'\\','/') src ,REPLACE(imgin,'','/') thumb,l.COMMENT," + imagedate + ",t.Typename,s.LoginName,u.etypeid,l.times  FROM Belrator_UpLoadImage_list l left join Belrator_UpLoadImage u on u.BillId=l.BillId  left join Belrator_ImageType t on t.TypelId=l.imagetypeid left join Belrator_user s on s.LoginID=u.etypeid where  l.deleted!='1' and   u.Btypeid ='" + SqlText(BTYPEID) + "' and u.deleted=0   ORDER BY billdate DESC , imgin   ";
            // The rows go to the caller as read. No work table is created and no grouping is done.
            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(sqlimage).Tables[0];
            return dt;
        }
        /// <summary>
        /// 获取员工事件
        /// </summary>
        /// <param name="ETYPEID"></param>
        /// <param name="choosetype"></param>
        /// <returns></returns>
        public override DataTable GetImageByEmpDetail(string ETYPEID, string choosetype, string DbName)
        {
            String imagedate = "";
            if (choosetype == "today")
            {
                imagedate = " SUBSTRING(u.billdate,0,11) billdate ";
            }
            else
            {
                imagedate = " SUBSTRING (u.billdate,0,8) billdate ";
            }
            // Same columns and order as the customer query, filtered by u.etypeid instead of
            // Btypeid.
            string sqlimage = "  SELECT  REPLACE(imgin,'\\','/') src , REPLACE(imgin,'','/') thumb,l.COMMENT," + imagedate + ",t.Typename,s.LoginName,u.etypeid,l.times   FROM Belrator_UpLoadImage_list l left join Belrator_UpLoadImage u on u.BillId=l.BillId  left join Belrator_ImageType t on t.TypelId=l.imagetypeid left join Belrator_user s on s.LoginID=u.etypeid where l.deleted!='1' and  u.etypeid ='" + SqlText(ETYPEID) + "' and u.deleted=0   ORDER BY billdate DESC , imgin  ";
            // Returns every matching row for the employee, newest billdate first.
            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(sqlimage).Tables[0];
            return dt;
        }
        /// <summary>
        /// 获取相册类型事件列表
        /// </summary>
        /// <param name="TYPEID"></param>
        /// <param name="choosetype"></param>
        /// <returns></returns>
        public override DataTable GetImageByTypeDetail(string TYPEID, string choosetype, string DbName)
        {
            String imagedate = "";
            if (choosetype == "today")
            {
                imagedate = " SUBSTRING(u.billdate,0,11) billdate ";
            }
            else
            {
                imagedate = " SUBSTRING (u.billdate,0,8) billdate ";
            }
            // Filters by l.ImageTypeID and returns src, thumb and the other columns, newest
            // billdate first.
            string sqlimage = "  SELECT  REPLACE(imgin,'\\','/') src , REPLACE(imgin,'','/') thumb,l.COMMENT," + imagedate + ",t.Typename,s.LoginName,u.etypeid,l.times   FROM Belrator_UpLoadImage_list  l left join Belrator_UpLoadImage u on u.BillId=l.BillId  left join Belrator_ImageType t on t.TypelId=l.imagetypeid left join Belrator_user s on s.LoginID=u.etypeid where  l.deleted!='1' and l.ImageTypeID  ='" + SqlText(TYPEID) + "' and u.deleted=0  ORDER BY billdate DESC , imgin  ";
            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(sqlimage).Tables[0];
            return dt;
        }
        /// <summary>
        /// 获取日期事件列表
        /// </summary>
        /// <param name="Date"></param>
        /// <param name="choosetype"></param>
        /// <returns></returns>
        public override DataTable GetImageByDateDetail(string Date, string choosetype, string DbName)
        {
            // The cut changes only the billdate column returned. The filter below always compares
            // the first 10 characters.
            string imagedate = "";
            if (choosetype == "today")
            {
                imagedate = " SUBSTRING(u.billdate,0,11) billdate ";
            }
            else
            {
                imagedate = " SUBSTRING (u.billdate,0,8) billdate ";
            }
            // Keeps rows whose first 10 billdate characters equal Date. The GROUP BY folds rows
            // equal in all listed columns so repeated entries appear once, and the rows are sorted
            // newest first, then by imgin.
            string sqlimage = "  SELECT  REPLACE(imgin,'\\','/') src , REPLACE(imgin,'','/') thumb,l.COMMENT," + imagedate + ",t.Typename,s.LoginName,u.etypeid,l.times   FROM Belrator_UpLoadImage_list  l left join Belrator_UpLoadImage u on u.BillId=l.BillId  left join Belrator_ImageType t on t.TypelId=l.imagetypeid left join Belrator_user s on s.LoginID=u.etypeid where  l.deleted!='1' and SUBSTRING(u.billdate,0,11)  ='" + SqlText(Date) + "' and u.deleted=0   group by ImgIn,l.COMMENT,t.Typename,s.LoginName,u.etypeid,l.times,u.billdate   ORDER BY billdate DESC , imgin  ";
            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(sqlimage).Tables[0];
            // Returns the grouped rows directly; an empty table means nothing matched that day.
            return dt;
        }
        #endregion
    }
}
