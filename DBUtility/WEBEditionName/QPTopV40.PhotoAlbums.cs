/*
 * Loads visit photos from the upload tables of the database named by DbName and returns them
 * either as flat DataTables or as lists grouped by bill date. The three grouped methods share one
 * pipeline: a joined query over the upload list, its bill, the image type and the user; a copy of
 * those rows into a freshly created work table; a pass that flags every row except the first of
 * each billdate; then one list entry per unflagged row, filled with all rows of that billdate,
 * before the work table is dropped. The flat methods run a single filtered query each. The rest
 * soft-delete photos and read one setting. Every statement goes through
 * SQLDBManger.getDbHelper(DbName), and caller and row values are placed in the SQL text after
 * passing through SqlText.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DBUtility.DBManager;
using System.Data;
using Model;
namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// Reads and updates the visit-photo tables. The grouped listings build the temporary work
    /// table Upimage_ plus a suffix unique to the call in the target database.
    /// </summary>
    public partial class QPTopV40 : BaseWEBEditionName
    {
       /// <summary>
       /// Groups one employee's photos by bill date. Source rows join the upload list (l) to its
       /// bill (u), image type (t) and user (s), keep bills whose etypeid equals eTypeid, and are
       /// ordered by billdate then imgin. That order fixes the Num values in the work table, so the
       /// leading row of each date is the one that sorts first. Each returned entry has eTypeid as
       /// viewId and LoginName, spaces and the billdate as viewName. Each detail carries eTypeid as
       /// publicId and the caller's pagetype.
       /// </summary>
       public override  List<Model.Belrator_UpimageModel> GetDataByEmpDetail(string eTypeid,string dateType,string pagetype,string DbName)
       {
           // dateType decides how much of u.billdate becomes the billdate column. Only the exact
           // value "today" keeps SUBSTRING(billdate,0,11); any other value, null included, keeps
           // SUBSTRING(billdate,0,8). SQL Server counts start 0 as one place before the first
           // character, so these return the first 10 and the first 7 characters. With the shorter
           // prefix, bill dates that share their first 7 characters fall into one group below.
           string SQL = "";
           if (dateType == "today")
           {
               SQL = " SUBSTRING(u.billdate,0,11) billdate ";
           }
           else
           {
               SQL = " SUBSTRING (u.billdate,0,8) billdate ";
           }
           // The C# literal '\\' is a single backslash in SQL, so REPLACE turns a stored path
           // a\b.jpg into a/b.jpg for ImgIn. The name column is read from imgin as well. Rows are
           // kept only when both the list row and its bill have deleted equal to 0.
           string sql = " SELECT " +
                        " " +
                           "   REPLACE(imgin,'\\','/') ImgIn ,"
                           + "REPLACE(imgin,'','/') name,"
                           + "l.COMMENT,"
                           + SQL
                           + ",t.Typename,s.LoginName,"
                           + "u.etypeid,l.times,u.address  "
                      + " FROM Belrator_UpLoadImage_list l "
                      + " left join Belrator_UpLoadImage u on u.BillId=l.BillId " 
                      + " left join Belrator_ImageType t on t.TypelId=l.imagetypeid "
                      + " left join Belrator_user s on s.LoginID=u.etypeid "
                      + " where  l.deleted!='1' and "
                      + "   u.etypeid ='" + SqlText(eTypeid) + "'"
                      + "  and l.deleted=0  and u.deleted=0  ORDER BY billdate,imgin ";
           // Tables[0] is the first result set of the query; its rows are the source copied into
           // the work table.
           DataTable dtb = SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
           StringBuilder sqlstr = new StringBuilder();
           StringBuilder sb = new StringBuilder();
           // Guid.ToString("N") gives 32 hex digits without hyphens, so the name is Upimage_
           // followed by 32 characters. It is a plain identifier that needs no brackets in the
           // statements below.
           string tableName = "Upimage_" + Guid.NewGuid().ToString("N");
           // The count from sysobjects is read through sqltoname as text and compared with "1".
           string sqlstrOne = "Select Count(*) From sysobjects where name='" + tableName + "'";
           // The work table is named Upimage_ plus a suffix unique to this call. It is dropped here if it already exists, because the CREATE
           // TABLE below would fail on an existing table.
           if (SQLDBManger.getDbHelper(DbName).sqltoname(sqlstrOne, 0) == "1")
           {
               sb = new StringBuilder();
               sb.Append(" drop table " + tableName + ";");
               SQLDBManger.getDbHelper(DbName).ExecuteSql(sb.ToString());
           }
           // Every column except Num is text of at most 150 or 300 characters. Num is an IDENTITY
           // primary key starting at 1 and rising by 1, so it records the order in which rows were
           // inserted, and the grouping step relies on that. newname and newid hold the labels
           // that the returned entries use.
           sb = new StringBuilder();
           sb.Append(" CREATE TABLE " + tableName + "(");
           sb.Append(" [Num] INT PRIMARY KEY IDENTITY(1,1),");
           sb.Append(" [ImgIn] [nvarchar](150),");
           sb.Append(" [Name] [nvarchar](150),");
           sb.Append(" [billdate] [nvarchar](150),");
           sb.Append(" [comment] [nvarchar](150),");
           sb.Append(" [Typename] [nvarchar](150),");
           sb.Append(" [LoginName] [nvarchar](150),");
           sb.Append(" [times] [nvarchar](150),");
           sb.Append(" [address] [nvarchar](150),");
           sb.Append(" [newname] [nvarchar](300),");
           sb.Append(" [newid] [nvarchar](300));");
           SQLDBManger.getDbHelper(DbName).ExecuteSql(sb.ToString());
           DataTable dataTdtl = null;

           sb = new StringBuilder();

           // When the query returned no rows, no INSERT is sent and the table stays empty. The
           // method then returns an empty list after dropping the table.
           if (dtb.Rows.Count > 0)
           {
               // One INSERT statement per source row is appended to sb. The whole batch is sent in
               // a single call after the loop, so the rows receive Num values in the query's
               // billdate, imgin order.
               for (int i = 0; i < dtb.Rows.Count; i++)
               {
                   sb.Append(" insert into " + tableName + "(ImgIn,Name,"
                       + "billdate,"
                       + "comment,"
                       + "Typename,"
                       + "LoginName,"
                       + "times,"
                       + "address,"
                       + "newname,"
                       + "newid"
                       + ") ");
                   // ImgIn is stored with ./ in front, so a/b.jpg becomes ./a/b.jpg. newname
                   // receives the row's LoginName and newid receives eTypeid, so every row of this
                   // call has the same newid. A column that came back as DBNull becomes an empty
                   // string through ToString.
                   sb.Append(" values("
                       + "'./" + SqlText(dtb.Rows[i]["ImgIn"].ToString()) + "',"
                       + "'" + SqlText(dtb.Rows[i]["name"].ToString()) + "',"
                       + "'" + SqlText(dtb.Rows[i]["billdate"].ToString()) + "',"
                       + "'" + SqlText(dtb.Rows[i]["comment"].ToString()) + "',"
                       + "'" + SqlText(dtb.Rows[i]["Typename"].ToString()) + "',"
                       + "'" + SqlText(dtb.Rows[i]["LoginName"].ToString()) + "',"
                       + "'" + SqlText(dtb.Rows[i]["times"].ToString()) + "',"
                       + "'" + SqlText(dtb.Rows[i]["address"].ToString()) + "',"
                       + "'" + SqlText(dtb.Rows[i]["LoginName"].ToString()) + "'"
                       + ",'" + SqlText(eTypeid)
                       + "') ");
               }
               SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sb.ToString());
           }

           // Flags the non-leading rows of each date. For each billdate the row with the smallest
           // Num is left alone and every other row gets comment '1'. With Nums 1, 2 and 3 holding
           // billdates A, A and B, the minima are 1 and 3, so only Num 2 is flagged.
           sb = new StringBuilder();
           sb.Append(" UPDATE "+ "dbo." + tableName + " SET comment='1' from " + tableName + " where Num IN (SELECT Num FROM " + "dbo." + tableName + " WHERE Num NOT IN (SELECT MIN(Num) FROM " + "dbo." + tableName + "   GROUP BY billdate" +
                       ")) ;");
           SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sb.ToString());
           sb = new StringBuilder();
           // Reading the whole table in Num order yields the groups in the order of their leading
           // rows, which is the source query's order.
           sb.Append(" select * from " + tableName + " order by num;");
           dataTdtl = SQLDBManger.getDbHelper(DbName).Query(sb.ToString()).Tables[0];
           // The list starts empty and is returned as it is when the work table holds no rows.
           List<Model.Belrator_UpimageModel> list = null;
           list = new List<Model.Belrator_UpimageModel>();
           if (dataTdtl != null && dataTdtl.Rows.Count != 0)
           {
               Model.Belrator_UpimageModel Mmodel = null;
               for (int i = 0; i < dataTdtl.Rows.Count; i++)
               {

                   // Only rows whose comment is not '1' start an entry. In the example above, Num
                   // 1 builds the entry for A and Num 3 the entry for B. Num 2 appears only
                   // through the detail query of A.
                   if (dataTdtl.Rows[i]["comment"].ToString() != "1")
                   {
                     Mmodel = new  Model.Belrator_UpimageModel();
                     Mmodel.viewId = dataTdtl.Rows[i]["newid"].ToString();
                     // viewName joins newname and billdate with a run of spaces between them.
                     Mmodel.viewName = dataTdtl.Rows[i]["newname"].ToString() + "         " + dataTdtl.Rows[i]["billdate"].ToString();
                     // Fetches every work-table row with the same billdate, the leading row
                     // included, in Num order. One such query runs for each group.
                     string sqlDtl = "select * from " + tableName + " where billdate='" + SqlText(dataTdtl.Rows[i]["billdate"].ToString()) + "' order by num;";
                     DataTable dt = SQLDBManger.getDbHelper(DbName).Query(sqlDtl).Tables[0];
                     List<Model.Belrator_UpimageDetaModel> lDlist = null;
                     lDlist = new List<Model.Belrator_UpimageDetaModel>();
                    Model.Belrator_UpimageDetaModel mDModel = null;
                    if (dt != null && dt.Rows.Count != 0)
                     {
                         for (int j = 0; j < dt.Rows.Count; j++)
                         {
                             // Each detail copies the row's image path, type name, login name,
                             // time and address. publicId and pageType are the same for every
                             // detail of the call.
                             mDModel = new  Model.Belrator_UpimageDetaModel();

                             mDModel.ImgIn = dt.Rows[j]["ImgIn"].ToString();
                             mDModel.typename = dt.Rows[j]["Typename"].ToString();
                             mDModel.loginname = dt.Rows[j]["LoginName"].ToString();
                             mDModel.times = dt.Rows[j]["times"].ToString();
                             mDModel.address = dt.Rows[j]["address"].ToString();
                             // Mmodel.billdate takes the leading row's billdate. Assigning it
                             // again for each detail leaves the same value in place.
                             Mmodel.billdate = dataTdtl.Rows[i]["billdate"].ToString();
                             mDModel.publicId = eTypeid;
                             mDModel.pageType = pagetype;
                             lDlist.Add(mDModel);
                         }

                     }
                     // The entry is added after its details are attached, so the list keeps the
                     // order of the leading rows.
                     Mmodel.Lupimage = lDlist;
                     list.Add(Mmodel);

                   }
               }
           }
           // The work table is dropped once the list is built; only the returned objects carry the
           // data out.
           sb = new StringBuilder();
           sb.Append(" drop table " + tableName + ";");
           SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sb.ToString());
           return list;
       }

       /// <summary>
       /// Runs the same pipeline as GetDataByEmpDetail, but keeps rows whose l.ImageTypeID equals
       /// imgType. The GROUP BY names every selected source column with no aggregate, so identical
       /// rows collapse into one before they are copied. Grouping uses the full u.billdate, so two
       /// uploads whose bill dates differ after the kept prefix stay separate rows even though
       /// their billdate columns read the same. newname is each row's Typename and newid is
       /// imgType.
       /// </summary>
       public override  List<Model.Belrator_UpimageModel> GetDataByTypeDetail(string imgType, string dateType, string pagetype, string DbName)
       {
           // As in the employee variant, "today" keeps 10 characters of billdate and any other
           // value keeps 7.
           string SQL = "";
           if (dateType == "today")
           {
               SQL = " SUBSTRING(u.billdate,0,11) billdate ";
           }
           else
           {
               SQL = " SUBSTRING (u.billdate,0,8) billdate ";
           }
           string sql = " SELECT " +
                        " " +
                           "   REPLACE(imgin,'\\','/') ImgIn ,"
                           + "REPLACE(imgin,'','/') name,"
                           + "l.COMMENT,"
                           + SQL
                           + ",t.Typename,s.LoginName,"
                           + "u.etypeid,l.times,u.address  "
                      + " FROM Belrator_UpLoadImage_list  l "
                      + " left join Belrator_UpLoadImage u on u.BillId=l.BillId " 
                      + " left join Belrator_ImageType t on t.TypelId=l.imagetypeid "
                      + " left join Belrator_user s on s.LoginID=u.etypeid "
                      + " where  l.deleted!='1' and "
                      + "  l.ImageTypeID  ='" + SqlText(imgType) + "' and l.deleted=0  and u.deleted=0    group by ImgIn,l.COMMENT,t.Typename,s.LoginName,u.etypeid,l.times,u.billdate,u.etypeid ,u.address  order by billdate,imgin ";
           // These rows are copied into the work table in the order billdate, imgin.
           DataTable dtb = SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
           StringBuilder sqlstr = new StringBuilder();
           StringBuilder sb = new StringBuilder();
           string tableName = "Upimage_" + Guid.NewGuid().ToString("N");
           string sqlstrOne = "Select Count(*) From sysobjects where name='" + tableName + "'";
           if (SQLDBManger.getDbHelper(DbName).sqltoname(sqlstrOne, 0) == "1")
           {
               sb = new StringBuilder();
               sb.Append(" drop table " + tableName + ";");
               SQLDBManger.getDbHelper(DbName).ExecuteSql(sb.ToString());
           }
           // Same layout as the employee work table, because the INSERT, flagging and detail
           // statements below name the same columns.
           sb = new StringBuilder();
           sb.Append(" CREATE TABLE " + tableName + "(");
           sb.Append(" [Num] INT PRIMARY KEY IDENTITY(1,1),");
           sb.Append(" [ImgIn] [nvarchar](150),");
           sb.Append(" [Name] [nvarchar](150),");
           sb.Append(" [billdate] [nvarchar](150),");
           sb.Append(" [comment] [nvarchar](150),");
           sb.Append(" [Typename] [nvarchar](150),");
           sb.Append(" [LoginName] [nvarchar](150),");
           sb.Append(" [times] [nvarchar](150),");
           sb.Append(" [address] [nvarchar](150),");
           sb.Append(" [newname] [nvarchar](300),");
           sb.Append(" [newid] [nvarchar](300));");
           SQLDBManger.getDbHelper(DbName).ExecuteSql(sb.ToString());
           DataTable dataTdtl = null;

           sb = new StringBuilder();

           if (dtb.Rows.Count > 0)
           {
               for (int i = 0; i < dtb.Rows.Count; i++)
               {
                   sb.Append(" insert into " + tableName + "(ImgIn,Name,"
                       + "billdate,"
                       + "comment,"
                       + "Typename,"
                       + "LoginName,"
                       + "times,"
                       + "address,"
                       + "newname,"
                       + "newid"
                       + ") ");
                   // newname takes Typename and newid takes imgType. The other columns are copied
                   // as in GetDataByEmpDetail, with ./ before ImgIn.
                   sb.Append(" values("
                       + "'./" + SqlText(dtb.Rows[i]["ImgIn"].ToString()) + "',"
                       + "'" + SqlText(dtb.Rows[i]["name"].ToString()) + "',"
                       + "'" + SqlText(dtb.Rows[i]["billdate"].ToString()) + "',"
                       + "'" + SqlText(dtb.Rows[i]["comment"].ToString()) + "',"
                       + "'" + SqlText(dtb.Rows[i]["Typename"].ToString()) + "',"
                       + "'" + SqlText(dtb.Rows[i]["LoginName"].ToString()) + "',"
                       + "'" + SqlText(dtb.Rows[i]["times"].ToString()) + "',"
                       + "'" + SqlText(dtb.Rows[i]["address"].ToString()) + "',"
                       + "'" + SqlText(dtb.Rows[i]["Typename"].ToString()) + "',"
                       + "'" + SqlText(imgType)
                       + "') ");


               }
               // The whole insert batch is sent in one call, so Num follows the source order.
               SQLDBManger.getDbHelper(DbName).ExecuteSql(sb.ToString());
           }

           sb = new StringBuilder();
           // For each billdate, every row after the one with the smallest Num gets comment '1'.
           sb.Append(" UPDATE " + "dbo." + tableName + " SET comment='1' from " + tableName + " where Num IN (SELECT Num FROM " + "dbo." + tableName + " WHERE Num NOT IN (SELECT MIN(Num) FROM " + "dbo." + tableName + " GROUP BY billdate  )) ;");
           SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sb.ToString());
           sb = new StringBuilder();
           sb.Append(" select * from " + tableName + " order by num;");
           dataTdtl = SQLDBManger.getDbHelper(DbName).Query(sb.ToString()).Tables[0];
           List<Model.Belrator_UpimageModel> list = null;
           list = new List<Model.Belrator_UpimageModel>();
           if (dataTdtl != null && dataTdtl.Rows.Count != 0)
           {
               Model.Belrator_UpimageModel Mmodel = null;
               for (int i = 0; i < dataTdtl.Rows.Count; i++)
               {

                   if (dataTdtl.Rows[i]["comment"].ToString() != "1")
                   {
                       Mmodel = new Model.Belrator_UpimageModel();
                       // viewId is the newid column, which every row of this call sets to imgType.
                       // viewName therefore starts with the type name of the leading row.
                       Mmodel.viewId = dataTdtl.Rows[i]["newid"].ToString();
                       Mmodel.viewName = dataTdtl.Rows[i]["newname"].ToString() + "         " + dataTdtl.Rows[i]["billdate"].ToString();
                       string sqlDtl = "select * from " + tableName + " where billdate='" + SqlText(dataTdtl.Rows[i]["billdate"].ToString()) + "' order by num;";
                       DataTable dt = SQLDBManger.getDbHelper(DbName).Query(sqlDtl).Tables[0];
                       List<Model.Belrator_UpimageDetaModel> lDlist = null;
                       lDlist = new List<Model.Belrator_UpimageDetaModel>();
                       Model.Belrator_UpimageDetaModel mDModel = null;
                       if (dt != null && dt.Rows.Count != 0)
                       {
                           for (int j = 0; j < dt.Rows.Count; j++)
                           {
                               mDModel = new Model.Belrator_UpimageDetaModel();

                               mDModel.ImgIn = dt.Rows[j]["ImgIn"].ToString();
                               mDModel.typename = dt.Rows[j]["Typename"].ToString();
                               mDModel.loginname = dt.Rows[j]["LoginName"].ToString();
                               mDModel.times = dt.Rows[j]["times"].ToString();
                               mDModel.address = dt.Rows[j]["address"].ToString();
                               Mmodel.billdate = dataTdtl.Rows[i]["billdate"].ToString();
                               // publicId is the type filter of the call rather than an employee
                               // id.
                               mDModel.publicId = imgType;
                               mDModel.pageType = pagetype;
                               lDlist.Add(mDModel);
                           }

                       }
                       Mmodel.Lupimage = lDlist;
                       list.Add(Mmodel);

                   }
               }
           }
           // Drops the work table before returning, as the employee variant does.
           sb = new StringBuilder();
           sb.Append(" drop table " + tableName + ";");
           SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sb.ToString());
           return list;
       }

       /// <summary>
       /// Runs the same pipeline, keeping rows whose first 10 characters of u.billdate equal Date,
       /// whatever dateType is. dateType then only decides whether the billdate column holds those
       /// 10 characters or the first 7. All kept rows share their first 10 characters, so in either
       /// case they form at most one group. newname is the billdate and newid is Date, so viewName
       /// repeats the billdate: a billdate X gives X, spaces and X.
       /// </summary>
       public override  List<Model.Belrator_UpimageModel> GetDataByDateDetail(string Date, string dateType, string pagetype, string DbName)
       {
           string SQL = "";
           if (dateType == "today")
           {
               SQL = " SUBSTRING(u.billdate,0,11) billdate ";
           }
           else
           {
               SQL = " SUBSTRING (u.billdate,0,8) billdate ";
           }
           // The GROUP BY collapses rows identical in all grouped columns before they reach the
           // work table.
           string sql = " SELECT " +
                        " " +
                           "  REPLACE(imgin,'\\','/') ImgIn ,"
                           + "REPLACE(imgin,'','/') name,"
                           + "l.COMMENT,"
                           + SQL
                           + ",t.Typename,s.LoginName,"
                           + "u.etypeid,l.times,u.address  "
                      + " FROM Belrator_UpLoadImage_list  l "
                      + " left join Belrator_UpLoadImage u on u.BillId=l.BillId " 
                      + " left join Belrator_ImageType t on t.TypelId=l.imagetypeid "
                      + " left join Belrator_user s on s.LoginID=u.etypeid "
                      + " where  l.deleted!='1' and "
                      + "  l.deleted=0  and u.deleted=0 and  SUBSTRING(u.billdate,0,11)  ='" + SqlText(Date) + "'    group by ImgIn,l.COMMENT,u.billdate,t.Typename,s.LoginName,u.etypeid,l.times,u.address   order by billdate,imgin ";
           DataTable dtb = SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
           StringBuilder sqlstr = new StringBuilder();
           StringBuilder sb = new StringBuilder();
           // The work table again has a name unique to this call, so calls that run at the same
           // time use separate tables.
           string tableName = "Upimage_" + Guid.NewGuid().ToString("N");
           string sqlstrOne = "Select Count(*) From sysobjects where name='" + tableName + "'";
           if (SQLDBManger.getDbHelper(DbName).sqltoname(sqlstrOne, 0) == "1")
           {
               sb = new StringBuilder();
               sb.Append(" drop table " + tableName + ";");
               SQLDBManger.getDbHelper(DbName).ExecuteSql(sb.ToString());
           }
           sb = new StringBuilder();
           sb.Append(" CREATE TABLE " + tableName + "(");
           sb.Append(" [Num] INT PRIMARY KEY IDENTITY(1,1),");
           sb.Append(" [ImgIn] [nvarchar](150),");
           sb.Append(" [Name] [nvarchar](150),");
           sb.Append(" [billdate] [nvarchar](150),");
           sb.Append(" [comment] [nvarchar](150),");
           sb.Append(" [Typename] [nvarchar](150),");
           sb.Append(" [LoginName] [nvarchar](150),");
           sb.Append(" [times] [nvarchar](150),");
           sb.Append(" [address] [nvarchar](150),");
           sb.Append(" [newname] [nvarchar](300),");
           sb.Append(" [newid] [nvarchar](300));");
           SQLDBManger.getDbHelper(DbName).ExecuteSql(sb.ToString());
           DataTable dataTdtl = null;

           sb = new StringBuilder();

           if (dtb.Rows.Count > 0)
           {
               for (int i = 0; i < dtb.Rows.Count; i++)
               {
                   sb.Append(" insert into " + tableName + "(ImgIn,Name,"
                       + "billdate,"
                       + "comment,"
                       + "Typename,"
                       + "LoginName,"
                       + "times,"
                       + "address,"
                       + "newname,"
                       + "newid"
                       + ") ");
                   // newname stores the row's billdate and newid stores Date.
                   sb.Append(" values("
                       + "'./" + SqlText(dtb.Rows[i]["ImgIn"].ToString()) + "',"
                       + "'" + SqlText(dtb.Rows[i]["name"].ToString()) + "',"
                       + "'" + SqlText(dtb.Rows[i]["billdate"].ToString()) + "',"
                       + "'" + SqlText(dtb.Rows[i]["comment"].ToString()) + "',"
                       + "'" + SqlText(dtb.Rows[i]["Typename"].ToString()) + "',"
                       + "'" + SqlText(dtb.Rows[i]["LoginName"].ToString()) + "',"
                       + "'" + SqlText(dtb.Rows[i]["times"].ToString()) + "',"
                       + "'" + SqlText(dtb.Rows[i]["address"].ToString()) + "',"
                       + "'" + SqlText(dtb.Rows[i]["billdate"].ToString()) + "',"
                       + "'" + SqlText(Date)
                       + "') ");


               }
               // Sent as one batch, so Num follows the billdate, imgin order of the query.
               SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sb.ToString());
           }

           sb = new StringBuilder();
           // The leading row by Num keeps its comment and the rest of its date are flagged, which
           // leaves a single entry for the filtered day.
           sb.Append(" UPDATE " + "dbo." + tableName + " SET comment='1' from " + tableName + " where Num IN (SELECT Num FROM " + "dbo." + tableName + " WHERE Num NOT IN (SELECT MIN(Num) FROM " + "dbo." + tableName  +  "  GROUP BY billdate  )) ;");
           SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sb.ToString());
           sb = new StringBuilder();
           sb.Append(" select * from " + tableName + " order by num;");
           dataTdtl = SQLDBManger.getDbHelper(DbName).Query(sb.ToString()).Tables[0];
           List<Model.Belrator_UpimageModel> list = null;
           list = new List<Model.Belrator_UpimageModel>();
           if (dataTdtl != null && dataTdtl.Rows.Count != 0)
           {
               Model.Belrator_UpimageModel Mmodel = null;
               for (int i = 0; i < dataTdtl.Rows.Count; i++)
               {

                   if (dataTdtl.Rows[i]["comment"].ToString() != "1")
                   {
                       Mmodel = new Model.Belrator_UpimageModel();
                       Mmodel.viewId = dataTdtl.Rows[i]["newid"].ToString();
                       Mmodel.viewName = dataTdtl.Rows[i]["newname"].ToString() + "         " + dataTdtl.Rows[i]["billdate"].ToString();
                       // Returns every row of the filtered day, because they all share one
                       // billdate.
                       string sqlDtl = "select * from " + tableName + " where billdate='" + SqlText(dataTdtl.Rows[i]["billdate"].ToString()) + "' order by num;";
                       DataTable dt = SQLDBManger.getDbHelper(DbName).Query(sqlDtl).Tables[0];
                       List<Model.Belrator_UpimageDetaModel> lDlist = null;
                       lDlist = new List<Model.Belrator_UpimageDetaModel>();
                       Model.Belrator_UpimageDetaModel mDModel = null;
                       if (dt != null && dt.Rows.Count != 0)
                       {
                           for (int j = 0; j < dt.Rows.Count; j++)
                           {
                               mDModel = new Model.Belrator_UpimageDetaModel();

                               mDModel.ImgIn = dt.Rows[j]["ImgIn"].ToString();
                               mDModel.typename = dt.Rows[j]["Typename"].ToString();
                               mDModel.loginname = dt.Rows[j]["LoginName"].ToString();
                               mDModel.times = dt.Rows[j]["times"].ToString();
                               mDModel.address = dt.Rows[j]["address"].ToString();
                               Mmodel.billdate = dataTdtl.Rows[i]["billdate"].ToString();
                               // publicId is the Date filter for every detail.
                               mDModel.publicId = Date;
                               mDModel.pageType = pagetype;
                               lDlist.Add(mDModel);
                           }

                       }
                       Mmodel.Lupimage = lDlist;
                       list.Add(Mmodel);

                   }
               }
           }
           // Drops the work table before returning.
           sb = new StringBuilder();
           sb.Append(" drop table " + tableName + ";");
           SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sb.ToString());
           return list;
       }

        //根据客户查询照片
        public override System.Data.DataTable GetImageByCusDETAIL(string BTYPEID, string choosetype,string DbName)
        {
            // Returns one customer's photos as a single DataTable with no work table. Rows come
            // from bills whose Btypeid equals BTYPEID and are not deleted. src holds imgin with
            // backslashes turned into slashes, and thumb is read from imgin too.
            string sql = "";
            string SQL = "";
            // "today" keeps the first 10 characters of billdate and any other value keeps the
            // first 7.
            if (choosetype == "today")
            {
                SQL = " SUBSTRING(u.billdate,0,11) billdate ";
            }
            else
            {
                SQL = " SUBSTRING (u.billdate,0,8) billdate ";
            }
            // ORDER BY billdate DESC sorts the billdate text in descending order, so the latest
            // prefix comes first; imgin orders the images within one date.
            sql =   "  SELECT "
                            + "REPLACE(imgin,'\\','/') src ,"
                           + "REPLACE(imgin,'','/') thumb,"
                           + "l.COMMENT,"
                           + SQL
                           + ",t.Typename,s.LoginName,"
                           + "u.etypeid,l.times  "
                      + "FROM Belrator_UpLoadImage_list l "
                      + " left join Belrator_UpLoadImage u on u.BillId=l.BillId " 
                      + " left join Belrator_ImageType t on t.TypelId=l.imagetypeid "
                      + " left join Belrator_user s on s.LoginID=u.etypeid "
                      + " where  l.deleted!='1' and "
                      + "   u.Btypeid ='" + SqlText(BTYPEID) + "' and u.deleted=0 "
                      + "  ORDER BY billdate DESC , imgin  ";
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
        }

        //根据职员查询照片
        public override System.Data.DataTable GetImageByEmpDetail(string ETYPEID,string choosetype,string DbName)
        {
            // Same flat query as GetImageByCusDETAIL, but filtered by the bill's etypeid instead
            // of its Btypeid.
            string sql = "";
            string SQL = "";
            if (choosetype == "today")
            {
                SQL = " SUBSTRING(u.billdate,0,11) billdate ";
            }
            else
            {
                SQL = " SUBSTRING (u.billdate,0,8) billdate ";
            }
            // The result has the columns src, thumb, COMMENT, billdate, Typename, LoginName,
            // etypeid and times, with the newest billdate text first.
            sql = "  SELECT " 
                      + " REPLACE(imgin,'\\','/') src ,"
                      + " REPLACE(imgin,'','/') thumb,"
                      + " l.COMMENT,"
                       + SQL
                      + " ,t.Typename,s.LoginName,"
                      + " u.etypeid,l.times "
                      + "  FROM Belrator_UpLoadImage_list l "
                      + " left join Belrator_UpLoadImage u on u.BillId=l.BillId " 
                      + " left join Belrator_ImageType t on t.TypelId=l.imagetypeid "
                      + " left join Belrator_user s on s.LoginID=u.etypeid "
                      + " where l.deleted!='1' and "
                      + "  u.etypeid ='" + SqlText(ETYPEID) + "' and u.deleted=0 "
                      + "  ORDER BY billdate DESC , imgin  ";
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
        }

        //根据照片类别查询照片
        public override System.Data.DataTable GetImageByTypeDetail(string TYPEID, string choosetype,string DbName)
        {
            // Same flat query, filtered by the list row's ImageTypeID.
            string sql = "";
            string SQL = "";
            if (choosetype == "today")
            {
                SQL = " SUBSTRING(u.billdate,0,11) billdate ";
            }
            else
            {
                SQL = " SUBSTRING (u.billdate,0,8) billdate ";
            }
            // Unlike the grouped type listing, there is no GROUP BY here, so rows identical in
            // every column are all returned.
            sql = "  SELECT "
                      + " REPLACE(imgin,'\\','/') src ,"
                      + " REPLACE(imgin,'','/') thumb,"
                      + " l.COMMENT,"
                       + SQL
                      + " ,t.Typename,s.LoginName,"
                      + " u.etypeid,l.times "
                      + "  FROM Belrator_UpLoadImage_list  l "
                      + " left join Belrator_UpLoadImage u on u.BillId=l.BillId " 
                      + " left join Belrator_ImageType t on t.TypelId=l.imagetypeid "
                      + " left join Belrator_user s on s.LoginID=u.etypeid "
                      + " where  l.deleted!='1' and "
                      + " l.ImageTypeID  ='" + SqlText(TYPEID) + "' and u.deleted=0 "
                      + "  ORDER BY billdate DESC , imgin  ";
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
        }

        //根据照片日期查询照片
        public override System.Data.DataTable GetImageByDateDetail(string Date, string choosetype,string DbName)
        {
            // Same flat query, keeping rows whose first 10 characters of u.billdate equal Date.
            string sql = "";
            string SQL = "";
            if (choosetype == "today")
            {
                SQL = " SUBSTRING(u.billdate,0,11) billdate ";
            }
            else
            {
                SQL = " SUBSTRING (u.billdate,0,8) billdate ";
            }
            // The GROUP BY over every selected source column collapses identical rows. It includes
            // the full u.billdate, so uploads from different times of the same day stay separate
            // rows.
            sql = "  SELECT " 
                      + " REPLACE(imgin,'\\','/') src ,"
                      + " REPLACE(imgin,'','/') thumb,"
                      + " l.COMMENT,"
                       + SQL
                      + " ,t.Typename,s.LoginName,"
                      + " u.etypeid,l.times "
                      + "  FROM Belrator_UpLoadImage_list  l "
                      + " left join Belrator_UpLoadImage u on u.BillId=l.BillId " 
                      + " left join Belrator_ImageType t on t.TypelId=l.imagetypeid "
                      + " left join Belrator_user s on s.LoginID=u.etypeid "
                      + " where  l.deleted!='1' and "
                      + "SUBSTRING(u.billdate,0,11)  ='" + SqlText(Date) + "' and u.deleted=0 "
                      + "  group by ImgIn,l.COMMENT,t.Typename,s.LoginName,u.etypeid,l.times,u.billdate   ORDER BY billdate DESC , imgin  ";
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
        }

        //打印查詢照片
        public override System.Data.DataTable GetPhotoDetailDataUrl(string id, string dateType, string pagetype,string DbName)
        {
            // Picks one of four queries by pagetype and returns its rows without grouping. In
            // every branch, dateType chooses a 10- or 7-character billdate as elsewhere in this
            // class. For emporename, ptypetype and imagetime, the query is the same as the first
            // step of GetDataByEmpDetail, GetDataByTypeDetail and GetDataByDateDetail.
            string SqlStr = string.Empty;
            // btypename filters by the bill's Btypeid and joins btype to return the customer's
            // fullname as newname. Rows are sorted newest billdate first and do not include
            // etypeid.
            if (pagetype == "btypename")
            {
                string SQL = "";
                if (dateType == "today")
                {
                    SQL = " SUBSTRING(u.billdate,0,11) billdate ";
                }
                else
                {
                    SQL = " SUBSTRING (u.billdate,0,8) billdate ";
                }
                
                SqlStr = "  SELECT " + 
                                    "REPLACE(imgin,'\\','/') ImgIn ,"
                                    +"REPLACE(imgin,'','/') name,"
                                    + SQL
                                    +",l.COMMENT,"
                                    + " t.Typename,s.LoginName,"
                                    + "l.times,u.address,"
                                    + "b.fullname newname" 
                            + " FROM Belrator_UpLoadImage_list l "
                            + " left join Belrator_UpLoadImage u on u.BillId=l.BillId " 
                            + " left join Belrator_ImageType t on t.TypelId=l.imagetypeid "
                            + " left join Belrator_user s on s.LoginID=u.etypeid "
                            + " left join btype b on b.typeid=u.Btypeid "
                            + " where   l.deleted!='1' and u.Btypeid ='" + SqlText(id) + "'"
                            + " and l.deleted=0  and u.deleted=0  order by billdate desc ,imgin";
            }
            else if (pagetype == "emporename")
            {
                // emporename filters by the bill's etypeid and sorts by billdate ascending, the
                // same as the employee grouped listing.
                string SQL = "";
                if (dateType == "today")
                {
                    SQL = " SUBSTRING(u.billdate,0,11) billdate ";
                }
                else
                {
                    SQL = " SUBSTRING (u.billdate,0,8) billdate ";
                }
                 SqlStr = " SELECT " +
                                    "   REPLACE(imgin,'\\','/') ImgIn ,"
                                    + "REPLACE(imgin,'','/') name,"
                                    + "l.COMMENT,"
                                    +  SQL
                                    + ",t.Typename,s.LoginName,"
                                    + "u.etypeid,l.times,u.address  "
                               + " FROM Belrator_UpLoadImage_list l "
                               + " left join Belrator_UpLoadImage u on u.BillId=l.BillId " 
                               + " left join Belrator_ImageType t on t.TypelId=l.imagetypeid "
                               + " left join Belrator_user s on s.LoginID=u.etypeid "
                               + " where  l.deleted!='1' and "
                               + "   u.etypeid ='" + SqlText(id) + "'"
                               + "  and l.deleted=0  and u.deleted=0  ORDER BY billdate,imgin ";

            }
            else if (pagetype == "ptypetype")
            {
                // ptypetype filters by ImageTypeID with the same GROUP BY as the grouped type
                // listing, so identical rows collapse.
                string SQL = "";
                if (dateType == "today")
                {
                    SQL = " SUBSTRING(u.billdate,0,11) billdate ";
                }
                else
                {
                    SQL = " SUBSTRING (u.billdate,0,8) billdate ";
                }
                
                SqlStr =" SELECT " + 
                              "   REPLACE(imgin,'\\','/') ImgIn ,"
                              + "REPLACE(imgin,'','/') name,"
                              + "l.COMMENT,"
                              + SQL
                              + ",t.Typename,s.LoginName,"
                              + "u.etypeid,l.times,u.address  "
                         + " FROM Belrator_UpLoadImage_list  l "
                         + " left join Belrator_UpLoadImage u on u.BillId=l.BillId " 
                         + " left join Belrator_ImageType t on t.TypelId=l.imagetypeid "
                         + " left join Belrator_user s on s.LoginID=u.etypeid "
                         + " where  l.deleted!='1' and "
                         + "  l.ImageTypeID  ='" + SqlText(id) + "'  and l.deleted=0  and u.deleted=0    group by ImgIn,l.COMMENT,t.Typename,s.LoginName,u.etypeid,l.times,u.billdate,u.etypeid ,u.address  order by billdate,imgin ";
            }
            else if (pagetype == "imagetime")
            {
                // imagetime compares id with the first 10 characters of u.billdate, so id is
                // expected in the same form as the Date of GetDataByDateDetail.
                string SQL = "";
                if (dateType == "today")
                {
                    SQL = " SUBSTRING(u.billdate,0,11) billdate ";
                }
                else
                {
                    SQL = " SUBSTRING (u.billdate,0,8) billdate ";
                }
                
                SqlStr =" SELECT "
                     + "REPLACE(imgin,'\\','/') ImgIn ,"
                                    + "REPLACE(imgin,'','/') name,"
                                    + "l.COMMENT,"
                                    + SQL
                                    +",t.Typename,s.LoginName,"
                                    + "u.etypeid,l.times,u.address  "
                    + "FROM Belrator_UpLoadImage_list  l "
                    + " left join Belrator_UpLoadImage u on u.BillId=l.BillId " 
                    + " left join Belrator_ImageType t on t.TypelId=l.imagetypeid "
                    + " left join Belrator_user s on s.LoginID=u.etypeid "
                    + " where  l.deleted!='1' and "
                    + "  l.deleted=0  and u.deleted=0 and  SUBSTRING(u.billdate,0,11)  ='" + SqlText(id) + "'    group by ImgIn,l.COMMENT,u.billdate,t.Typename,s.LoginName,u.etypeid,l.times,u.address   order by billdate,imgin ";
            } 
            // Returns the first result set of whichever query the branch built.
            return SQLDBManger.getDbHelper(DbName).Query(SqlStr).Tables[0];
        }
        //全新查询
        public override System.Data.DataTable RefreshImage(string DbName)
        {
            // Lists num, ImageTypeID and imgin for list rows not marked deleted. Grouping on all
            // three selected columns collapses identical triples.
            string SQL = "  SELECT num,ImageTypeID,imgin FROM " + 
                        " Belrator_UpLoadImage_list where deleted!='1' GROUP BY "
                        + " ImageTypeID,imgin,num";
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(SQL).Tables[0];
        }

        //删除图片
        public override int DeleteImage(string typeid, string num,string DbName)
        {
            // Soft-deletes photos by setting deleted to 1 instead of removing rows; the listings
            // in this class leave such rows out. num and typeid are optional filters. With both
            // given, a row must match both; with only one, that one alone decides; with both null
            // or empty, the update reaches every row of Belrator_UpLoadImage_list.
            string SQL=string.Empty;
            if (!string.IsNullOrEmpty(num))
            {
                SQL = " and num='" + SqlText(num) +"'";
            }
            if (!string.IsNullOrEmpty(typeid))
            {
                SQL = SQL + " and  ImageTypeID='" + SqlText(typeid) + "'";
            }
            // where 1=1 lets each optional filter be appended as a clause starting with "and".
            string sqlstr = " UPDATE Belrator_UpLoadImage_list "
                               + " SET deleted=1 "
                               +" where 1=1  "
                               + SQL;
            // Returns the value ExcueNoQuery gives for this UPDATE.
            return SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sqlstr);
        }

        /*是否高画质模式是图片压缩*/
        public override bool isHighModle(string DbName)
        {
            // Looks up the setting row whose typename is 'isHighModle' in Belrator_Sysdata.
            string SQL = " select * from Belrator_Sysdata where typename='isHighModle'";
            // Only the first returned row is examined. The method returns true only when its
            // typevalues text equals the literal compared below; an empty result, or any other
            // value, gives false.
            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(SQL).Tables[0];
            if (dt != null && dt.Rows.Count != 0)
            {
                if ( dt.Rows[0]["typevalues"].ToString()=="是")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
    }
}
