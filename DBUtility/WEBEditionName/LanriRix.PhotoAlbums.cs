/*
 * Builds photo-album data from an uploaded-image store in the SQL Server database that DbName
 * selects, filtered by customer, employee, image type or day. The four GetData…Detail methods
 * share one pipeline. They query joined image rows with billdate cut to a day or month prefix,
 * copy them into a newly created table named Upimage_ plus a GUID, and mark every row after the
 * first of each billdate. They then build one Belrator_UpimageModel per billdate, holding its
 * images as Belrator_UpimageDetaModel entries, and drop the table. The four GetImageBy…Detail
 * methods run a similar joined query with the same date cut and return its DataTable directly,
 * newest billdate first. Queries are built by string concatenation, with caller values and copied
 * values passed through Esc.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Model;
using System.Data;
using DBUtility.DBManager;

namespace DBUtility.WEBEditionName
{
   public partial class LanriRix: BaseWEBEditionName
    {
        /// <summary>
        ///根据客户信息查询出的图片列表
        /// </summary>
        public override List<Belrator_UpimageModel> GetDataByCusDetail(string bTypeid, string dateType, string pagetype, string DbName)
        {
             // dateType "today" groups by day; any other value, null included, groups by month. In
             // SQL Server, SUBSTRING from position 0 yields one character fewer than the length.
             // So 11 keeps the first 10 characters of billdate, a yyyy-MM-dd prefix when billdate
             // is text in that form, and 8 keeps the first 7, yyyy-MM.
             string CAST = "";
             if (dateType == "today")
             {
                 CAST = " SUBSTRING(u.billdate,0,11) billdate ";
             }
             else
             {
                 CAST = " SUBSTRING (u.billdate,0,8) billdate ";
             }
             // Joins each image-list row to its upload bill, image type, uploading user and
             // customer. Only rows whose list and bill entries are not deleted and whose bill has
             // this Btypeid are kept. Sorting by billdate and then imgin fixes the insertion
             // order, so within a billdate the lowest Num later belongs to the first image path.
             // Left-joined columns without a match come back as DBNull, which ToString turns into
             // an empty string when copied.
             string SQLSTRING = "  SELECT REPLACE(imgin,'\\','/') ImgIn ,REPLACE(imgin,'','/') name," + CAST + ",l.COMMENT, t.Typename,s.LoginName,l.times,u.address,b.bfullname newname  FROM Belrator_UpLoadImage_list l left join Belrator_UpLoadImage u on u.BillId=l.BillId  left join Belrator_ImageType t on t.TypelId=l.imagetypeid left join Belrator_user s on s.LoginID=u.etypeid left join btype b on b.btypeid=u.Btypeid  where   l.deleted!='1' and  u.Btypeid ='" + Esc(bTypeid) + "' and l.deleted=0  and u.deleted=0  order by billdate,imgin";
             // Only the first result set is used, and the whole row set is read into memory before
             // the work table exists.
             DataTable dtComboxData = SQLDBManger.getDbHelper(DbName).Query(SQLSTRING).Tables[0];
             StringBuilder sb = new StringBuilder();
             StringBuilder sqlstr = new StringBuilder();
             // The "N" format gives 32 hex digits without hyphens, so each call works on a table
             // with its own name.
             string tableName = "Upimage_" + Guid.NewGuid().ToString("N");
             // Asks the catalogue whether a table with this name exists. The helper's result is
             // compared with the text "1", and only then is the table dropped so that CREATE TABLE
             // below can run.
             string SQLTEXT = "Select Count(*) From sysobjects where name='" + tableName + "'";
             if (SQLDBManger.getDbHelper(DbName).sqltoname(SQLTEXT, 0) == "1")
             {
                 sqlstr = new StringBuilder();
                 sqlstr.Append(" drop table " + tableName + ";");
                 SQLDBManger.getDbHelper(DbName).ExecuteSql(sqlstr.ToString());
             }
             //新建临时表                        
             sqlstr = new StringBuilder();
             // Num is an identity key counted from 1 in insertion order; it picks the first row of
             // each billdate and orders the result. Every other column is text, so dates and times
             // are stored as the strings read from the first query.
             sqlstr.Append(" CREATE TABLE " + tableName + "( ");
             sqlstr.Append(" [Num] INT PRIMARY KEY IDENTITY(1,1),");
             sqlstr.Append(" [ImgIn] [nvarchar](150),");
             sqlstr.Append(" [Name] [nvarchar](150),");
             sqlstr.Append(" [billdate] [nvarchar](150),");
             sqlstr.Append(" [comment] [nvarchar](150),");
             sqlstr.Append(" [Typename] [nvarchar](150),");
             sqlstr.Append(" [LoginName] [nvarchar](150),");
             sqlstr.Append(" [times] [nvarchar](150),");
             sqlstr.Append(" [address] [nvarchar](150),");
             sqlstr.Append(" [newname] [nvarchar](300),");
             sqlstr.Append(" [newid] [nvarchar](300));");
             // The table must exist before the insert batch below refers to it.
             SQLDBManger.getDbHelper(DbName).ExecuteSql(sqlstr.ToString());
             sqlstr = new StringBuilder();

             //将数据插入临时表中
             if (dtComboxData.Rows.Count > 0)
             {
                 // All INSERT statements are appended into one batch and sent in a single call.
                 // With no source rows, nothing is inserted, the table stays empty and the method
                 // returns an empty list.
                 for (int j = 0; j < dtComboxData.Rows.Count; j++)
                 {
                     sqlstr.Append(" insert into " + tableName + "(ImgIn,Name,billdate,comment,Typename,LoginName,times,address,newname,newid) ");
                     // ImgIn is stored with a "./" prefix. newname takes the customer full name,
                     // and newid takes the bTypeid that was searched, so every row of the table
                     // carries the same newid.
                     sqlstr.Append(" values('./" + Esc(dtComboxData.Rows[j]["ImgIn"].ToString()) + "','" + Esc(dtComboxData.Rows[j]["name"].ToString()) + "','" + Esc(dtComboxData.Rows[j]["billdate"].ToString()) + "','" + Esc(dtComboxData.Rows[j]["comment"].ToString()) + "','" + Esc(dtComboxData.Rows[j]["Typename"].ToString()) + "','" + Esc(dtComboxData.Rows[j]["LoginName"].ToString()) + "','" + Esc(dtComboxData.Rows[j]["times"].ToString()) + "','" + Esc(dtComboxData.Rows[j]["address"].ToString()) + "','" + Esc(dtComboxData.Rows[j]["newname"].ToString()) + "','" + Esc(bTypeid) + "') ");
                 }
                 SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sqlstr.ToString());
             }
             sqlstr = new StringBuilder();
             // Every row whose Num is not the smallest for its billdate gets comment '1'. Example:
             // rows Num 1 and 2 share one billdate and Num 3 has another; rows 1 and 3 stay
             // unmarked and row 2 is marked. The first row keeps its original COMMENT text, so a
             // first row whose stored comment already was '1' is treated like a marked row below.
             sqlstr.Append(" UPDATE dbo." + tableName + " SET comment='1' from " + tableName + " where Num IN (SELECT Num FROM dbo." + tableName + " WHERE Num NOT IN (SELECT MIN(Num) FROM dbo." + tableName + "  GROUP BY billdate)) ;");
             SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sqlstr.ToString());
             sqlstr = new StringBuilder();
             sqlstr.Append(" select * from " + tableName + " order by num;");
             // Rows come back in Num order, that is, the billdate-then-imgin order of the first
             // query.
             DataTable dtImage = SQLDBManger.getDbHelper(DbName).Query(sqlstr.ToString()).Tables[0];
             List<Model.Belrator_UpimageModel> modelList = new List<Belrator_UpimageModel>();
             // A null or empty result leaves the list empty; the table is still dropped before
             // returning.
             if (dtImage != null && dtImage.Rows.Count != 0)
             {
                 Model.Belrator_UpimageModel model = null;
                 for (int i = 0; i < dtImage.Rows.Count; i++)
                 {
                     // Only unmarked rows start a group, giving one header model per billdate
                     // unless that billdate's first row already held comment '1'.
                     if (dtImage.Rows[i]["comment"].ToString() != "1")
                     {
                         model = new Belrator_UpimageModel();
                         model.viewId = dtImage.Rows[i]["newid"].ToString();
                         // The header label is newname, nine spaces, then the billdate prefix.
                         model.viewName = dtImage.Rows[i]["newname"].ToString() + "         " + dtImage.Rows[i]["billdate"].ToString();
                         // Fetches every row of the same billdate, marked or not, so the first
                         // image also appears in the group's detail list. In the earlier example,
                         // the group for Num 1 gets rows 1 and 2.
                         string SQLSTRING2 = "select * from " + tableName + " where billdate='" + Esc(dtImage.Rows[i]["billdate"].ToString()) + "' order by num;";
                         DataTable dt2 = DBManager.SQLDBManger.getDbHelper(DbName).Query(SQLSTRING2).Tables[0];
                         List<Belrator_UpimageDetaModel> modelList2 = new List<Belrator_UpimageDetaModel>();
                         Belrator_UpimageDetaModel model2 = null;
                         if (dt2 != null && dt2.Rows.Count != 0)
                         {
                             // One detail model is built per table row of this billdate, in Num
                             // order.
                             for (int j = 0; j < dt2.Rows.Count; j++)
                             {
                                 model2 = new Belrator_UpimageDetaModel();
                                 model2.ImgIn = dt2.Rows[j]["ImgIn"].ToString();
                                 model2.typename = dt2.Rows[j]["Typename"].ToString();
                                 model2.loginname = dt2.Rows[j]["LoginName"].ToString();
                                 model2.times = dt2.Rows[j]["times"].ToString();
                                 model2.address = dt2.Rows[j]["address"].ToString();
                                 // The header's billdate is set to the same value on each pass; if
                                 // the detail query returns no rows, it stays unset.
                                 model.billdate = dtImage.Rows[i]["billdate"].ToString();
                                 // publicId and pageType repeat the caller's search key and page
                                 // type on each image.
                                 model2.publicId = bTypeid;
                                 model2.pageType = pagetype;
                                 modelList2.Add(model2);
                             }
                         }
                         // A header is added even when its detail list is empty.
                         model.Lupimage = modelList2;
                         modelList.Add(model);
                     }
                 }
             }
             // Drops the work table, so it lives only for the length of this call.
             sqlstr = new StringBuilder();
             sqlstr.Append(" drop table " + tableName + ";");
             SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sqlstr.ToString());
             return modelList;
        }

       /// <summary>
       /// 根据员工信息查询出的图片列表
       /// </summary>
        public override List<Belrator_UpimageModel> GetDataByEmpDetail(string eTypeid, string dateType, string pagetype, string DbName)
        {
            // Same day-or-month cut as in the customer variant, here keyed on eTypeid.
            string CAST = "";
            if (dateType == "today")
            {
                CAST = " SUBSTRING(u.billdate,0,11) billdate ";
            }
            else
            {
                CAST = " SUBSTRING (u.billdate,0,8) billdate ";
            }
            // Differs from the customer query by filtering on u.etypeid and selecting u.etypeid in
            // place of the customer name, so there is no btype join.
            string SQLSTRING = " SELECT   REPLACE(imgin,'\\','/') ImgIn ,REPLACE(imgin,'','/') name,l.COMMENT," + CAST + ",t.Typename,s.LoginName,u.etypeid,l.times,u.address   FROM Belrator_UpLoadImage_list l left join Belrator_UpLoadImage u on u.BillId=l.BillId  left join Belrator_ImageType t on t.TypelId=l.imagetypeid left join Belrator_user s on s.LoginID=u.etypeid where  l.deleted!='1' and   u.etypeid ='" + Esc(eTypeid) + "'  and l.deleted=0  and u.deleted=0  ORDER BY billdate,imgin ";
            DataTable dtComboxData = SQLDBManger.getDbHelper(DbName).Query(SQLSTRING).Tables[0]; 
            StringBuilder sb = new StringBuilder();
            StringBuilder sqlstr = new StringBuilder();
            // Per-call table name, created, filled, marked and dropped exactly as in the customer
            // variant.
            string tableName = "Upimage_" + Guid.NewGuid().ToString("N");
            string SQLTEXT = "Select Count(*) From sysobjects where name='" + tableName + "'";
            if (SQLDBManger.getDbHelper(DbName).sqltoname(SQLTEXT, 0) == "1")
            {
                sqlstr = new StringBuilder();
                sqlstr.Append(" drop table " + tableName + ";");
                SQLDBManger.getDbHelper(DbName).ExecuteSql(sqlstr.ToString());
            }
            //新建临时表                        
            sqlstr = new StringBuilder();
            sqlstr.Append(" CREATE TABLE " + tableName + "( ");
            sqlstr.Append(" [Num] INT PRIMARY KEY IDENTITY(1,1),");
            sqlstr.Append(" [ImgIn] [nvarchar](150),");
            sqlstr.Append(" [Name] [nvarchar](150),");
            sqlstr.Append(" [billdate] [nvarchar](150),");
            sqlstr.Append(" [comment] [nvarchar](150),");
            sqlstr.Append(" [Typename] [nvarchar](150),");
            sqlstr.Append(" [LoginName] [nvarchar](150),");
            sqlstr.Append(" [times] [nvarchar](150),");
            sqlstr.Append(" [address] [nvarchar](150),");
            sqlstr.Append(" [newname] [nvarchar](300),");
            sqlstr.Append(" [newid] [nvarchar](300));");
            SQLDBManger.getDbHelper(DbName).ExecuteSql(sqlstr.ToString());
            sqlstr = new StringBuilder();

            //将数据插入临时表中
            if (dtComboxData.Rows.Count > 0)
            {
                for (int j = 0; j < dtComboxData.Rows.Count; j++)
                {
                    sqlstr.Append(" insert into " + tableName + "(ImgIn,Name,billdate,comment,Typename,LoginName,times,address,newname,newid) ");
                    // Here newname is filled from LoginName, so each group's label starts with the
                    // uploader's login name; newid holds eTypeid.
                    sqlstr.Append(" values('./" + Esc(dtComboxData.Rows[j]["ImgIn"].ToString()) + "','" + Esc(dtComboxData.Rows[j]["name"].ToString()) + "','" + Esc(dtComboxData.Rows[j]["billdate"].ToString()) + "','" + Esc(dtComboxData.Rows[j]["comment"].ToString()) + "','" + Esc(dtComboxData.Rows[j]["Typename"].ToString()) + "','" + Esc(dtComboxData.Rows[j]["LoginName"].ToString()) + "','" + Esc(dtComboxData.Rows[j]["times"].ToString()) + "','" + Esc(dtComboxData.Rows[j]["address"].ToString()) + "','" + Esc(dtComboxData.Rows[j]["LoginName"].ToString()) + "','" + Esc(eTypeid) + "') ");
                }
                SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sqlstr.ToString());
            }
            sqlstr = new StringBuilder();
            // Same marking: only the lowest Num of each billdate stays unmarked.
            sqlstr.Append(" UPDATE dbo." + tableName + " SET comment='1' from " + tableName + " where Num IN (SELECT Num FROM dbo." + tableName + " WHERE Num NOT IN (SELECT MIN(Num) FROM dbo." + tableName + "   GROUP BY billdate)) ;");
            SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sqlstr.ToString());
            sqlstr = new StringBuilder();
            sqlstr.Append(" select * from " + tableName + " order by num;");
            DataTable dtImage = SQLDBManger.getDbHelper(DbName).Query(sqlstr.ToString()).Tables[0];
            List<Model.Belrator_UpimageModel> modelList = new List<Belrator_UpimageModel>();
            if (dtImage != null && dtImage.Rows.Count != 0)
            {
                Model.Belrator_UpimageModel model = null;
                for (int i = 0; i < dtImage.Rows.Count; i++)
                {
                    // One header per unmarked row, so one per billdate as in the customer variant.
                    if (dtImage.Rows[i]["comment"].ToString() != "1")
                    {
                        model = new Belrator_UpimageModel();
                        model.viewId = dtImage.Rows[i]["newid"].ToString();
                        model.viewName = dtImage.Rows[i]["newname"].ToString() + "         " + dtImage.Rows[i]["billdate"].ToString();
                        // Detail rows of this billdate, first image included, in Num order.
                        string SQLSTRING2 = "select * from " + tableName + " where billdate='" + Esc(dtImage.Rows[i]["billdate"].ToString()) + "' order by num;";
                        DataTable dt2 = DBManager.SQLDBManger.getDbHelper(DbName).Query(SQLSTRING2).Tables[0];
                        List<Belrator_UpimageDetaModel> modelList2 = new List<Belrator_UpimageDetaModel>();
                        Belrator_UpimageDetaModel model2 = null;
                        if (dt2 != null && dt2.Rows.Count != 0)
                        {
                            for (int j = 0; j < dt2.Rows.Count; j++)
                            {
                                model2 = new Belrator_UpimageDetaModel();
                                model2.ImgIn = dt2.Rows[j]["ImgIn"].ToString();
                                model2.typename = dt2.Rows[j]["Typename"].ToString();
                                model2.loginname = dt2.Rows[j]["LoginName"].ToString();
                                model2.times = dt2.Rows[j]["times"].ToString();
                                model2.address = dt2.Rows[j]["address"].ToString();
                                model.billdate = dtImage.Rows[i]["billdate"].ToString();
                                // Repeats eTypeid as the search key on each image.
                                model2.publicId = eTypeid;
                                model2.pageType = pagetype;
                                modelList2.Add(model2);
                            }
                        }
                        model.Lupimage = modelList2;
                        modelList.Add(model);
                    }
                }
            }
            sqlstr = new StringBuilder();
            sqlstr.Append(" drop table " + tableName + ";");
            // Drops the per-call table before returning the list.
            SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sqlstr.ToString());
            return modelList;
        }
        /// <summary>
        /// 根据图片类型查询出的图片列表
        /// </summary>
        public override List<Belrator_UpimageModel> GetDataByTypeDetail(string imgType, string dateType, string pagetype, string DbName)
        {
            string CAST = "";
            if (dateType == "today")
            {
                CAST = " SUBSTRING(u.billdate,0,11) billdate ";
            }
            else
            {
                CAST = " SUBSTRING (u.billdate,0,8) billdate ";
            }
            // Filters on the list row's ImageTypeID. The GROUP BY over every selected source
            // column collapses rows that match in all of them, so the same image on the same bill
            // appears once.
            string SQLSTRING = " SELECT   REPLACE(imgin,'\\','/') ImgIn ,REPLACE(imgin,'','/') name,l.COMMENT," + CAST + ",t.Typename,s.LoginName,u.etypeid,l.times,u.address   FROM Belrator_UpLoadImage_list  l left join Belrator_UpLoadImage u on u.BillId=l.BillId  left join Belrator_ImageType t on t.TypelId=l.imagetypeid left join Belrator_user s on s.LoginID=u.etypeid where  l.deleted!='1' and  l.ImageTypeID  ='" + Esc(imgType) + "' and l.deleted=0  and u.deleted=0    group by ImgIn,l.COMMENT,t.Typename,s.LoginName,u.etypeid,l.times,u.billdate,u.etypeid ,u.address  order by billdate,imgin ";
            DataTable dtComboxData = SQLDBManger.getDbHelper(DbName).Query(SQLSTRING).Tables[0]; 
            StringBuilder sb = new StringBuilder();
            StringBuilder sqlstr = new StringBuilder();
            string tableName = "Upimage_" + Guid.NewGuid().ToString("N");
            string SQLTEXT = "Select Count(*) From sysobjects where name='" + tableName + "'";
            if (SQLDBManger.getDbHelper(DbName).sqltoname(SQLTEXT, 0) == "1")
            {
                sqlstr = new StringBuilder();
                sqlstr.Append(" drop table " + tableName + ";");
                SQLDBManger.getDbHelper(DbName).ExecuteSql(sqlstr.ToString());
            }
            //新建临时表                        
            sqlstr = new StringBuilder();
            sqlstr.Append(" CREATE TABLE " + tableName + "( ");
            sqlstr.Append(" [Num] INT PRIMARY KEY IDENTITY(1,1),");
            sqlstr.Append(" [ImgIn] [nvarchar](150),");
            sqlstr.Append(" [Name] [nvarchar](150),");
            sqlstr.Append(" [billdate] [nvarchar](150),");
            sqlstr.Append(" [comment] [nvarchar](150),");
            sqlstr.Append(" [Typename] [nvarchar](150),");
            sqlstr.Append(" [LoginName] [nvarchar](150),");
            sqlstr.Append(" [times] [nvarchar](150),");
            sqlstr.Append(" [address] [nvarchar](150),");
            sqlstr.Append(" [newname] [nvarchar](300),");
            sqlstr.Append(" [newid] [nvarchar](300));");
            SQLDBManger.getDbHelper(DbName).ExecuteSql(sqlstr.ToString());
            sqlstr = new StringBuilder();

            //将数据插入临时表中
            if (dtComboxData.Rows.Count > 0)
            {
                for (int j = 0; j < dtComboxData.Rows.Count; j++)
                {
                    sqlstr.Append(" insert into " + tableName + "(ImgIn,Name,billdate,comment,Typename,LoginName,times,address,newname,newid) ");
                    // newname is the type name and newid the imgType that was searched.
                    sqlstr.Append(" values('./" + Esc(dtComboxData.Rows[j]["ImgIn"].ToString()) + "','" + Esc(dtComboxData.Rows[j]["name"].ToString()) + "','" + Esc(dtComboxData.Rows[j]["billdate"].ToString()) + "','" + Esc(dtComboxData.Rows[j]["comment"].ToString()) + "','" + Esc(dtComboxData.Rows[j]["Typename"].ToString()) + "','" + Esc(dtComboxData.Rows[j]["LoginName"].ToString()) + "','" + Esc(dtComboxData.Rows[j]["times"].ToString()) + "','" + Esc(dtComboxData.Rows[j]["address"].ToString()) + "','" + Esc(dtComboxData.Rows[j]["Typename"].ToString()) + "','" + Esc(imgType) + "') ");
                }
                // This variant sends the insert batch through ExecuteSql rather than ExcueNoQuery.
                SQLDBManger.getDbHelper(DbName).ExecuteSql(sqlstr.ToString());
            }
            sqlstr = new StringBuilder();
            // Same first-row-per-billdate marking as in the other variants.
            sqlstr.Append(" UPDATE dbo." + tableName + " SET comment='1' from " + tableName + " where Num IN (SELECT Num FROM dbo." + tableName + " WHERE Num NOT IN (SELECT MIN(Num) FROM dbo." + tableName + " GROUP BY billdate  )) ;");
            SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sqlstr.ToString());
            sqlstr = new StringBuilder();
            sqlstr.Append(" select * from " + tableName + " order by num;");
            DataTable dtImage = SQLDBManger.getDbHelper(DbName).Query(sqlstr.ToString()).Tables[0];
            List<Model.Belrator_UpimageModel> modelList = new List<Belrator_UpimageModel>();
            if (dtImage != null && dtImage.Rows.Count != 0)
            {
                Model.Belrator_UpimageModel model = null;
                for (int i = 0; i < dtImage.Rows.Count; i++)
                {
                    if (dtImage.Rows[i]["comment"].ToString() != "1")
                    {
                        model = new Belrator_UpimageModel();
                        model.viewId = dtImage.Rows[i]["newid"].ToString();
                        // The label starts with the image type name, followed by the billdate
                        // prefix.
                        model.viewName = dtImage.Rows[i]["newname"].ToString() + "         " + dtImage.Rows[i]["billdate"].ToString();
                        string SQLSTRING2 = "select * from " + tableName + " where billdate='" + Esc(dtImage.Rows[i]["billdate"].ToString()) + "' order by num;";
                        DataTable dt2 = DBManager.SQLDBManger.getDbHelper(DbName).Query(SQLSTRING2).Tables[0];
                        List<Belrator_UpimageDetaModel> modelList2 = new List<Belrator_UpimageDetaModel>();
                        Belrator_UpimageDetaModel model2 = null;
                        if (dt2 != null && dt2.Rows.Count != 0)
                        {
                            for (int j = 0; j < dt2.Rows.Count; j++)
                            {
                                model2 = new Belrator_UpimageDetaModel();
                                model2.ImgIn = dt2.Rows[j]["ImgIn"].ToString();
                                model2.typename = dt2.Rows[j]["Typename"].ToString();
                                model2.loginname = dt2.Rows[j]["LoginName"].ToString();
                                model2.times = dt2.Rows[j]["times"].ToString();
                                model2.address = dt2.Rows[j]["address"].ToString();
                                model.billdate = dtImage.Rows[i]["billdate"].ToString();
                                // Repeats imgType as the search key on each image.
                                model2.publicId = imgType;
                                model2.pageType = pagetype;
                                modelList2.Add(model2);
                            }
                        }
                        model.Lupimage = modelList2;
                        modelList.Add(model);
                    }
                }
            }
            sqlstr = new StringBuilder();
            sqlstr.Append(" drop table " + tableName + ";");
            // Drops the per-call table before returning the list.
            SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sqlstr.ToString());
            return modelList;
        }

        /// <summary>
        /// 根据日期查询出的图片列表
        /// </summary>
        public override List<Belrator_UpimageModel> GetDataByDateDetail(string Date, string dateType, string pagetype, string DbName)
        {
            // Here dateType only changes the grouping prefix; the filter below always compares the
            // 10-character day prefix.
            string CAST = "";
            if (dateType == "today")
            {
                CAST = " SUBSTRING(u.billdate,0,11) billdate ";
            }
            else
            {
                CAST = " SUBSTRING (u.billdate,0,8) billdate ";
            }
            // A row matches only if Date equals the first 10 characters of billdate, so all rows
            // fall on that one day; with the month cut they all share a single group. Identical
            // rows are collapsed by the GROUP BY, as in the type variant.
            string SQLSTRING = " SELECT  REPLACE(imgin,'\\','/') ImgIn ,REPLACE(imgin,'','/') name,l.COMMENT," + CAST + ",t.Typename,s.LoginName,u.etypeid,l.times,u.address   FROM Belrator_UpLoadImage_list  l left join Belrator_UpLoadImage u on u.BillId=l.BillId  left join Belrator_ImageType t on t.TypelId=l.imagetypeid left join Belrator_user s on s.LoginID=u.etypeid where  l.deleted!='1' and  l.deleted=0  and u.deleted=0 and  SUBSTRING(u.billdate,0,11)  ='" + Esc(Date) + "'    group by ImgIn,l.COMMENT,u.billdate,t.Typename,s.LoginName,u.etypeid,l.times,u.address   order by billdate,imgin ";
            DataTable dtComboxData = SQLDBManger.getDbHelper(DbName).Query(SQLSTRING).Tables[0]; 
            StringBuilder sb = new StringBuilder();
            StringBuilder sqlstr = new StringBuilder();
            string tableName = "Upimage_" + Guid.NewGuid().ToString("N");
            string SQLTEXT = "Select Count(*) From sysobjects where name='" + tableName + "'";
            if (SQLDBManger.getDbHelper(DbName).sqltoname(SQLTEXT, 0) == "1")
            {
                sqlstr = new StringBuilder();
                sqlstr.Append(" drop table " + tableName + ";");
                SQLDBManger.getDbHelper(DbName).ExecuteSql(sqlstr.ToString());
            }
            //新建临时表                        
            sqlstr = new StringBuilder();
            sqlstr.Append(" CREATE TABLE " + tableName + "( ");
            sqlstr.Append(" [Num] INT PRIMARY KEY IDENTITY(1,1),");
            sqlstr.Append(" [ImgIn] [nvarchar](150),");
            sqlstr.Append(" [Name] [nvarchar](150),");
            sqlstr.Append(" [billdate] [nvarchar](150),");
            sqlstr.Append(" [comment] [nvarchar](150),");
            sqlstr.Append(" [Typename] [nvarchar](150),");
            sqlstr.Append(" [LoginName] [nvarchar](150),");
            sqlstr.Append(" [times] [nvarchar](150),");
            sqlstr.Append(" [address] [nvarchar](150),");
            sqlstr.Append(" [newname] [nvarchar](300),");
            sqlstr.Append(" [newid] [nvarchar](300));");
            SQLDBManger.getDbHelper(DbName).ExecuteSql(sqlstr.ToString());
            sqlstr = new StringBuilder();

            //将数据插入临时表中
            if (dtComboxData.Rows.Count > 0)
            {
                for (int j = 0; j < dtComboxData.Rows.Count; j++)
                {
                    sqlstr.Append(" insert into " + tableName + "(ImgIn,Name,billdate,comment,Typename,LoginName,times,address,newname,newid) ");
                    // newname is the billdate prefix itself, so the label shows the prefix twice;
                    // newid holds Date.
                    sqlstr.Append(" values('./" + Esc(dtComboxData.Rows[j]["ImgIn"].ToString()) + "','" + Esc(dtComboxData.Rows[j]["name"].ToString()) + "','" + Esc(dtComboxData.Rows[j]["billdate"].ToString()) + "','" + Esc(dtComboxData.Rows[j]["comment"].ToString()) + "','" + Esc(dtComboxData.Rows[j]["Typename"].ToString()) + "','" + Esc(dtComboxData.Rows[j]["LoginName"].ToString()) + "','" + Esc(dtComboxData.Rows[j]["times"].ToString()) + "','" + Esc(dtComboxData.Rows[j]["address"].ToString()) + "','" + Esc(dtComboxData.Rows[j]["billdate"].ToString()) + "','" + Esc(Date) + "') ");
                }
                SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sqlstr.ToString());
            }
            sqlstr = new StringBuilder();
            // Same marking; with one day selected there is usually a single unmarked row.
            sqlstr.Append(" UPDATE dbo." + tableName + " SET comment='1' from " + tableName + " where Num IN (SELECT Num FROM dbo." + tableName + " WHERE Num NOT IN (SELECT MIN(Num) FROM dbo." + tableName + "  GROUP BY billdate  )) ;");
            SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sqlstr.ToString());
            sqlstr = new StringBuilder();
            sqlstr.Append(" select * from " + tableName + " order by num;");
            DataTable dtImage = SQLDBManger.getDbHelper(DbName).Query(sqlstr.ToString()).Tables[0];
            List<Model.Belrator_UpimageModel> modelList = new List<Belrator_UpimageModel>();
            if (dtImage != null && dtImage.Rows.Count != 0)
            {
                Model.Belrator_UpimageModel model = null;
                for (int i = 0; i < dtImage.Rows.Count; i++)
                {
                    if (dtImage.Rows[i]["comment"].ToString() != "1")
                    {
                        model = new Belrator_UpimageModel();
                        model.viewId = dtImage.Rows[i]["newid"].ToString();
                        // The label is the billdate prefix, nine spaces, and the billdate prefix
                        // again.
                        model.viewName = dtImage.Rows[i]["newname"].ToString() + "         " + dtImage.Rows[i]["billdate"].ToString();
                        string SQLSTRING2 = "select * from " + tableName + " where billdate='" + Esc(dtImage.Rows[i]["billdate"].ToString()) + "' order by num;";
                        DataTable dt2 = DBManager.SQLDBManger.getDbHelper(DbName).Query(SQLSTRING2).Tables[0];
                        List<Belrator_UpimageDetaModel> modelList2 = new List<Belrator_UpimageDetaModel>();
                        Belrator_UpimageDetaModel model2 = null;
                        if (dt2 != null && dt2.Rows.Count != 0)
                        {
                            for (int j = 0; j < dt2.Rows.Count; j++)
                            {
                                model2 = new Belrator_UpimageDetaModel();
                                model2.ImgIn = dt2.Rows[j]["ImgIn"].ToString();
                                model2.typename = dt2.Rows[j]["Typename"].ToString();
                                model2.loginname = dt2.Rows[j]["LoginName"].ToString();
                                model2.times = dt2.Rows[j]["times"].ToString();
                                model2.address = dt2.Rows[j]["address"].ToString();
                                model.billdate = dtImage.Rows[i]["billdate"].ToString();
                                // Repeats Date as the search key on each image.
                                model2.publicId = Date;
                                model2.pageType = pagetype;
                                modelList2.Add(model2);
                            }
                        }
                        model.Lupimage = modelList2;
                        modelList.Add(model);
                    }
                }
            }
            sqlstr = new StringBuilder();
            sqlstr.Append(" drop table " + tableName + ";");
            // Drops the per-call table before returning the list.
            SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sqlstr.ToString());
            return modelList;
        }

        /// <summary>
        /// 根据客户查询图片
        /// </summary>
        public override DataTable GetImageByCusDETAIL(string BTYPEID, string choosetype, string DbName)
        {
            // choosetype picks the day or month prefix, as in the album methods.
            string CAST = "";
            if (choosetype == "today")
            {
                CAST = " SUBSTRING(u.billdate,0,11) billdate ";
            }
            else
            {
                CAST = " SUBSTRING (u.billdate,0,8) billdate ";
            }
            // Selects src, thumb, COMMENT, billdate, Typename, LoginName, etypeid and times.
            // Unlike the album query, it checks only l.deleted!='1' and u.deleted=0, and it sorts
            // newest billdate first.
            string SQLSTRING = "  SELECT REPLACE(imgin,'\\','/') src ,REPLACE(imgin,'','/') thumb,l.COMMENT," + CAST + ",t.Typename,s.LoginName,u.etypeid,l.times  FROM Belrator_UpLoadImage_list l left join Belrator_UpLoadImage u on u.BillId=l.BillId  left join Belrator_ImageType t on t.TypelId=l.imagetypeid left join Belrator_user s on s.LoginID=u.etypeid where  l.deleted!='1' and   u.Btypeid ='" + Esc(BTYPEID) + "' and u.deleted=0   ORDER BY billdate DESC , imgin  ";
            // Returns the first result set directly, with no work table or grouping into models.
            return SQLDBManger.getDbHelper(DbName).Query(SQLSTRING).Tables[0]; 
        }
        /// <summary>
        /// 根据员工查询图片
        /// </summary>
        public override DataTable GetImageByEmpDetail(string ETYPEID, string choosetype, string DbName)
        {
            string CAST = "";
            if (choosetype == "today")
            {
                CAST = " SUBSTRING(u.billdate,0,11) billdate ";
            }
            else
            {
                CAST = " SUBSTRING (u.billdate,0,8) billdate ";
            }
            // Same shape as the customer query, filtered on the bill's etypeid.
            string SQLSTRING = "  SELECT  REPLACE(imgin,'\\','/') src , REPLACE(imgin,'','/') thumb,l.COMMENT," + CAST + ",t.Typename,s.LoginName,u.etypeid,l.times   FROM Belrator_UpLoadImage_list l left join Belrator_UpLoadImage u on u.BillId=l.BillId  left join Belrator_ImageType t on t.TypelId=l.imagetypeid left join Belrator_user s on s.LoginID=u.etypeid where l.deleted!='1' and  u.etypeid ='" + Esc(ETYPEID) + "' and u.deleted=0   ORDER BY billdate DESC , imgin  ";
            return SQLDBManger.getDbHelper(DbName).Query(SQLSTRING).Tables[0];
        }
        /// <summary>
        /// 根据图片类型查询图片
        /// </summary>
        public override DataTable GetImageByTypeDetail(string TYPEID, string choosetype, string DbName)
        {
            string CAST = "";
            if (choosetype == "today")
            {
                CAST = " SUBSTRING(u.billdate,0,11) billdate ";
            }
            else
            {
                CAST = " SUBSTRING (u.billdate,0,8) billdate ";
            }
            // Same shape again, filtered on the list row's ImageTypeID.
            string SQLSTRING = "  SELECT  REPLACE(imgin,'\\','/') src , REPLACE(imgin,'','/') thumb,l.COMMENT," + CAST + ",t.Typename,s.LoginName,u.etypeid,l.times   FROM Belrator_UpLoadImage_list  l left join Belrator_UpLoadImage u on u.BillId=l.BillId  left join Belrator_ImageType t on t.TypelId=l.imagetypeid left join Belrator_user s on s.LoginID=u.etypeid where  l.deleted!='1' and l.ImageTypeID  ='" + Esc(TYPEID) + "' and u.deleted=0  ORDER BY billdate DESC , imgin  ";
            return SQLDBManger.getDbHelper(DbName).Query(SQLSTRING).Tables[0];
        }

        /// <summary>
        /// 根据日期查询图片
        /// </summary>
        public override DataTable GetImageByDateDetail(string Date, string choosetype, string DbName)
        {
            string CAST = "";
            if (choosetype == "today")
            {
                CAST = " SUBSTRING(u.billdate,0,11) billdate ";
            }
            else
            {
                CAST = " SUBSTRING (u.billdate,0,8) billdate ";
            }
            // Filters on the day prefix of billdate, groups by every source column to collapse
            // identical rows, and sorts newest first.
            string SQLSTRING = "  SELECT  REPLACE(imgin,'\\','/') src , REPLACE(imgin,'','/') thumb,l.COMMENT," + CAST + ",t.Typename,s.LoginName,u.etypeid,l.times   FROM Belrator_UpLoadImage_list  l left join Belrator_UpLoadImage u on u.BillId=l.BillId  left join Belrator_ImageType t on t.TypelId=l.imagetypeid left join Belrator_user s on s.LoginID=u.etypeid where  l.deleted!='1' and SUBSTRING(u.billdate,0,11)  ='" + Esc(Date) + "' and u.deleted=0   group by ImgIn,l.COMMENT,t.Typename,s.LoginName,u.etypeid,l.times,u.billdate   ORDER BY billdate DESC , imgin  ";
            // The caller receives the raw rows; with no match this is an empty table.
            return SQLDBManger.getDbHelper(DbName).Query(SQLSTRING).Tables[0];
        }
    }
}
