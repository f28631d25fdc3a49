/*
 * Reads uploaded-image records from a SQL Server database chosen per call by DbName, through
 * helpers returned by SQLDBManger.getDbHelper. Most methods build one SELECT that joins the image
 * list to its upload bill, image type and user tables, and return the first result table
 * unchanged. The two album builders work differently: they copy the query rows into a scratch
 * table created for that call, mark one head row per billdate, and turn each head into a
 * Belrator_UpimageModel that holds the rows sharing its billdate. A dateType or choosetype of
 * "today" keeps 10 characters of billdate, and any other value keeps 7, which sets how finely
 * results group. The rest of the members soft-delete images, read one flag from Belrator_Sysdata
 * and list active users, and every filter value placed in SQL text first goes through SqlText.
 */
using DBUtility.DBManager;
using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Text;
namespace DBUtility.WEBEditionName
{
    public partial class PELTEZA : BaseWEBEditionName
    {
        /// <summary>
        /// 获取按类型分类图片
        /// </summary>
        public override System.Collections.Generic.List<Model.Belrator_UpimageModel> GetDataByTypeDetail(string imgType, string dateType, string pagetype, string DbName)
        {

            // With start position 0, SQL Server's SUBSTRING counts one position before the first
            // character, so length 11 returns the first 10 characters of billdate and length 8
            // returns the first 7. A "today" call therefore groups by the 10-character prefix, and
            // any other value, null included, groups by the 7-character one; this truncated text
            // is the billdate every later step groups on.
            string datetpe = "";
            if (dateType == "today")
            {
                datetpe = " SUBSTRING(u.billdate,0,11) billdate ";
            }
            else
            {
                datetpe = " SUBSTRING (u.billdate,0,8) billdate ";
            }
            // The GROUP BY lists every selected source column, so it drops only rows that match in
            // all of them. Because it groups on the full u.billdate, two copies of one image whose
            // bills differ only after the truncated prefix still come back as two rows. Sorting by
            // the truncated billdate keeps rows of one prefix together, and that order decides
            // which of them gets the lowest Num once inserted.
            string sql = @" SELECT   REPLACE(imgin,'\','/') ImgIn ,REPLACE(imgin,'','/') name,l.COMMENT," + datetpe + ",t.Typename,s.LoginName,u.etypeid,l.times,u.address   FROM Belrator_UpLoadImage_list  l left join Belrator_UpLoadImage u on u.BillId=l.BillId  left join Belrator_ImageType t on t.TypelId=l.imagetypeid left join Belrator_user s on s.LoginID=u.etypeid where  l.deleted!='1' and  l.ImageTypeID  ='" + SqlText(imgType) + "' and l.deleted=0  and u.deleted=0    group by ImgIn,l.COMMENT,t.Typename,s.LoginName,u.etypeid,l.times,u.billdate,u.etypeid ,u.address  order by billdate,imgin ";

            // Only the first result table is used, and dt is read only to build the insert batch.
            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];


            StringBuilder nameSql = new StringBuilder();




            // The scratch table is named Upimage_ plus a suffix unique to this call. A copy left behind by a call that
            // failed before the final drop is removed here, so the CREATE below does not fail on
            // an existing table.
            string tableName = "Upimage_" + Guid.NewGuid().ToString("N");
            string chinkumsql = "Select Count(*) From sysobjects where name='" + tableName + "'";
            if (SQLDBManger.getDbHelper(DbName).sqltoname(chinkumsql, 0) == "1")
            {
                nameSql = new StringBuilder();
                nameSql.Append(" drop table " + tableName + ";");
                SQLDBManger.getDbHelper(DbName).ExecuteSql(nameSql.ToString());

            }
            nameSql = new StringBuilder();
            // Num is an identity starting at 1, so insert order, which follows the query's ORDER
            // BY, fixes each row's Num. Under SQL Server's default ANSI_WARNINGS setting, a value
            // longer than its column width makes the insert batch fail instead of being cut.
            nameSql.Append(" CREATE TABLE " + tableName + "( ");
            nameSql.Append(" [Num] INT PRIMARY KEY IDENTITY(1,1),");
            nameSql.Append(" [ImgIn] [nvarchar](150),");
            nameSql.Append(" [Name] [nvarchar](150),");
            nameSql.Append(" [billdate] [nvarchar](150),");
            nameSql.Append(" [comment] [nvarchar](150),");
            nameSql.Append(" [Typename] [nvarchar](150),");
            nameSql.Append(" [LoginName] [nvarchar](150),");
            nameSql.Append(" [times] [nvarchar](150),");
            nameSql.Append(" [address] [nvarchar](150),");
            // newname and newid become viewName and viewId later; in this method they receive the
            // row's Typename and the requested imgType, so every row of one call carries the same
            // id.
            nameSql.Append(" [newname] [nvarchar](300),");

            nameSql.Append(" [newid] [nvarchar](300));");
            SQLDBManger.getDbHelper(DbName).ExecuteSql(nameSql.ToString());


            nameSql = new StringBuilder();

            DataTable resultDT;
            List<Model.Belrator_UpimageModel> imageList;
            // Every row is appended to one multi-statement batch that is sent in a single call.
            // When dt is empty nothing is inserted, the UPDATE and SELECT below run on an empty
            // table, and the method returns an empty list.
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    nameSql.Append(" insert into " + tableName + "(ImgIn,Name,billdate,comment,Typename,LoginName,times,address,newname,newid) ");

                    // ImgIn is stored with "./" in front of the slash-converted path, so every
                    // detail ImgIn handed to the caller starts that way. The billdate column
                    // receives the truncated prefix, which is what the grouping below works on.
                    nameSql.Append(@" values('./" + SqlText(dt.Rows[i]["ImgIn"].ToString()) + @"','" + SqlText(dt.Rows[i]["name"].ToString()) + @"',
                             '" + SqlText(dt.Rows[i]["billdate"].ToString()) + @"',
                        '" + SqlText(dt.Rows[i]["comment"].ToString()) + @"',
                     '" + SqlText(dt.Rows[i]["Typename"].ToString()) + @"','" + SqlText(dt.Rows[i]["LoginName"].ToString()) + @"',
                        '" + SqlText(dt.Rows[i]["times"].ToString()) + @"',
                        '" + SqlText(dt.Rows[i]["address"].ToString()) + @"'  ,'" + SqlText(dt.Rows[i]["Typename"].ToString()) + @"',
                        '" + SqlText(imgType) + @"') ");


                }
                SQLDBManger.getDbHelper(DbName).ExecuteSql(nameSql.ToString());

            }

            nameSql = new StringBuilder();
            // Sets comment='1' on every row except the lowest Num of each billdate, leaving
            // exactly one head row per distinct billdate. Example: Num 1 and 2 with billdate A and
            // Num 3 with billdate B give MIN values 1 and 3, so only Num 2 is marked. Marked rows
            // lose their copied COMMENT, so from here on the column works only as this marker.
            nameSql.Append(" UPDATE dbo." + tableName + " SET comment='1' from " + tableName + " where Num IN (SELECT Num FROM dbo." + tableName + " WHERE Num NOT IN (SELECT MIN(Num) FROM dbo." + tableName + " GROUP BY billdate  )) ;");
            SQLDBManger.getDbHelper(DbName).ExcueNoQuery(nameSql.ToString());

            nameSql = new StringBuilder();
            nameSql.Append(" select * from " + tableName + " order by num;");
            // Reads back every scratch row in Num order, head rows and marked rows alike; the
            // marked rows are reached only through the per-head query below.
            resultDT = SQLDBManger.getDbHelper(DbName).Query(nameSql.ToString()).Tables[0];
            imageList = new List<Belrator_UpimageModel>();
            if (resultDT != null && resultDT.Rows.Count != 0)
            {
                Belrator_UpimageModel model = null;
                for (int i = 0; i < resultDT.Rows.Count; i++)
                {
                    // Only head rows pass, so the outer loop creates one model per distinct
                    // billdate, in Num order; in the example, Num 1 and Num 3 each yield a model.
                    if (resultDT.Rows[i]["comment"].ToString() != "1")
                    {
                        model = new Belrator_UpimageModel();

                        model.viewId = resultDT.Rows[i]["newid"].ToString();
                        // viewName joins newname and billdate with a run of spaces: here the
                        // Typename, nine spaces, then the truncated date.
                        model.viewName = resultDT.Rows[i]["newname"].ToString() + @"         " + resultDT.Rows[i]["billdate"].ToString();

                        // Re-reads the scratch table for every row with the head's billdate, the
                        // head included, so the first model in the example gets Num 1 and 2 as two
                        // detail entries and the second gets Num 3 alone. This costs one extra
                        // query per album.
                        string innerstr = @"select * from " + tableName + " where billdate='" + SqlText(resultDT.Rows[i]["billdate"].ToString()) + @"' order by num;";
                        System.Data.DataTable innerStrDT = SQLDBManger.getDbHelper(DbName).Query(innerstr).Tables[0];
                        List<Model.Belrator_UpimageDetaModel> lsitImage = new List<Belrator_UpimageDetaModel>();
                        Model.Belrator_UpimageDetaModel downModel = null;
                        if (innerStrDT != null && innerStrDT.Rows.Count != 0)
                        {
                            for (int j = 0; j < innerStrDT.Rows.Count; j++)
                            {
                                downModel = new Belrator_UpimageDetaModel();
                                downModel.ImgIn = innerStrDT.Rows[j]["ImgIn"].ToString();
                                downModel.typename = innerStrDT.Rows[j]["Typename"].ToString();
                                downModel.loginname = innerStrDT.Rows[j]["LoginName"].ToString();
                                downModel.times = innerStrDT.Rows[j]["times"].ToString();
                                downModel.address = innerStrDT.Rows[j]["address"].ToString();

                                // Written once per detail row with the same value; it is set
                                // nowhere else, so it stays unset when the inner query returns no
                                // rows.
                                model.billdate = resultDT.Rows[i]["billdate"].ToString();
                                // publicId and pageType copy the call's own arguments into every
                                // detail, so each image carries the id and page type it was
                                // requested with.
                                downModel.publicId = imgType;
                                downModel.pageType = pagetype;
                                lsitImage.Add(downModel);
                            }
                        }
                        model.Lupimage = lsitImage;
                        imageList.Add(model);
                    }

                }

            }





            // Drops the scratch table. An exception before this point leaves the table in the database.
            nameSql = new StringBuilder();
            nameSql.Append(" drop table " + tableName + ";");
            SQLDBManger.getDbHelper(DbName).ExcueNoQuery(nameSql.ToString());






            // The list follows Num order, which is ascending truncated billdate.
            return imageList;
        }

        /// <summary>
        /// 获取按时间分组排序
        /// </summary>
        public override System.Collections.Generic.List<Model.Belrator_UpimageModel> GetDataByDateDetail(string Date, string dateType, string pagetype, string DbName)
        {

            // Same 10- or 7-character truncation as in GetDataByTypeDetail, but here it feeds only
            // the newname and newid columns; the grouping column is filled from Date.
            string datetpe = "";
            if (dateType == "today")
            {
                datetpe = " SUBSTRING(u.billdate,0,11) billdate ";
            }
            else
            {
                datetpe = " SUBSTRING (u.billdate,0,8) billdate ";
            }
            // Keeps rows whose first 10 billdate characters equal Date whatever dateType is, so
            // Date must be given in that 10-character form to match anything.
            string sql = @" SELECT  REPLACE(imgin,'\','/') ImgIn ,REPLACE(imgin,'','/') name,l.COMMENT," + datetpe + ",t.Typename,s.LoginName,u.etypeid,l.times,u.address   FROM Belrator_UpLoadImage_list  l left join Belrator_UpLoadImage u on u.BillId=l.BillId  left join Belrator_ImageType t on t.TypelId=l.imagetypeid left join Belrator_user s on s.LoginID=u.etypeid where  l.deleted!='1' and  l.deleted=0  and u.deleted=0 and  SUBSTRING(u.billdate,0,11)  ='" + SqlText(Date) + "'    group by ImgIn,l.COMMENT,u.billdate,t.Typename,s.LoginName,u.etypeid,l.times,u.address   order by billdate,imgin ";

            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];

            StringBuilder nameSql = new StringBuilder();




            // Creates, checks and fills a per-call scratch table the same way GetDataByTypeDetail
            // does, with the same column widths.
            string tableName = "Upimage_" + Guid.NewGuid().ToString("N");
            string chinkumsql = "Select Count(*) From sysobjects where name='" + tableName + "'";
            if (SQLDBManger.getDbHelper(DbName).sqltoname(chinkumsql, 0) == "1")
            {
                nameSql = new StringBuilder();
                nameSql.Append(" drop table " + tableName + ";");
                SQLDBManger.getDbHelper(DbName).ExecuteSql(nameSql.ToString());

            }
            nameSql = new StringBuilder();
            nameSql.Append(" CREATE TABLE " + tableName + "( ");
            nameSql.Append(" [Num] INT PRIMARY KEY IDENTITY(1,1),");
            nameSql.Append(" [ImgIn] [nvarchar](150),");
            nameSql.Append(" [Name] [nvarchar](150),");
            nameSql.Append(" [billdate] [nvarchar](150),");
            nameSql.Append(" [comment] [nvarchar](150),");
            nameSql.Append(" [Typename] [nvarchar](150),");
            nameSql.Append(" [LoginName] [nvarchar](150),");
            nameSql.Append(" [times] [nvarchar](150),");
            nameSql.Append(" [address] [nvarchar](150),");
            nameSql.Append(" [newname] [nvarchar](300),");

            nameSql.Append(" [newid] [nvarchar](300));");
            SQLDBManger.getDbHelper(DbName).ExecuteSql(nameSql.ToString());


            nameSql = new StringBuilder();

            DataTable resultDT;
            List<Model.Belrator_UpimageModel> imageList;
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    nameSql.Append(" insert into " + tableName + "(ImgIn,Name,billdate,comment,Typename,LoginName,times,address,newname,newid) ");

                    // Every row's billdate column gets the same Date, while newname and newid get
                    // the row's own truncated billdate. Because the UPDATE below groups on
                    // billdate, all rows form one group: Num 1 is the only head, and a single
                    // model holds every matching image.
                    nameSql.Append(@" values('./" + SqlText(dt.Rows[i]["ImgIn"].ToString()) + @"','" + SqlText(dt.Rows[i]["name"].ToString()) + @"',
                             '" + SqlText(Date) + @"',
                        '" + SqlText(dt.Rows[i]["comment"].ToString()) + @"',
                     '" + SqlText(dt.Rows[i]["Typename"].ToString()) + @"','" + SqlText(dt.Rows[i]["LoginName"].ToString()) + @"',
                        '" + SqlText(dt.Rows[i]["times"].ToString()) + @"',
                        '" + SqlText(dt.Rows[i]["address"].ToString()) + @"'  ,'" + SqlText(dt.Rows[i]["billdate"].ToString()) + @"',
                        '" + SqlText(dt.Rows[i]["billdate"].ToString()) + @"') ");


                }
                SQLDBManger.getDbHelper(DbName).ExcueNoQuery(nameSql.ToString());

            }

            nameSql = new StringBuilder();
            // With one billdate value, MIN(Num) is 1, so every row except Num 1 is marked.
            nameSql.Append(" UPDATE dbo." + tableName + " SET comment='1' from " + tableName + " where Num IN (SELECT Num FROM dbo." + tableName + " WHERE Num NOT IN (SELECT MIN(Num) FROM dbo." + tableName + "  GROUP BY billdate  )) ;");
            SQLDBManger.getDbHelper(DbName).ExcueNoQuery(nameSql.ToString());

            nameSql = new StringBuilder();
            nameSql.Append(" select * from " + tableName + " order by num;");
            resultDT = SQLDBManger.getDbHelper(DbName).Query(nameSql.ToString()).Tables[0];
            imageList = new List<Belrator_UpimageModel>();
            if (resultDT != null && resultDT.Rows.Count != 0)
            {
                Belrator_UpimageModel model = null;
                for (int i = 0; i < resultDT.Rows.Count; i++)
                {
                    if (resultDT.Rows[i]["comment"].ToString() != "1")
                    {
                        model = new Belrator_UpimageModel();

                        model.viewId = resultDT.Rows[i]["newid"].ToString();
                        // viewId and viewName come from the head row: its truncated billdate, then
                        // spaces and Date. Example with a dateType other than "today": a
                        // 7-character prefix, nine spaces, then the 10-character Date.
                        model.viewName = resultDT.Rows[i]["newname"].ToString() + @"         " + resultDT.Rows[i]["billdate"].ToString();

                        // Matches every scratch row, since all of them hold Date, so the single
                        // model's detail list is the whole query result in Num order.
                        string innerstr = @"select * from " + tableName + " where billdate='" + SqlText(resultDT.Rows[i]["billdate"].ToString()) + @"' order by num;";
                        System.Data.DataTable innerStrDT = SQLDBManger.getDbHelper(DbName).Query(innerstr).Tables[0];
                        List<Model.Belrator_UpimageDetaModel> lsitImage = new List<Belrator_UpimageDetaModel>();
                        Model.Belrator_UpimageDetaModel downModel = null;
                        if (innerStrDT != null && innerStrDT.Rows.Count != 0)
                        {
                            for (int j = 0; j < innerStrDT.Rows.Count; j++)
                            {
                                downModel = new Belrator_UpimageDetaModel();
                                downModel.ImgIn = innerStrDT.Rows[j]["ImgIn"].ToString();
                                downModel.typename = innerStrDT.Rows[j]["Typename"].ToString();
                                downModel.loginname = innerStrDT.Rows[j]["LoginName"].ToString();
                                downModel.times = innerStrDT.Rows[j]["times"].ToString();
                                downModel.address = innerStrDT.Rows[j]["address"].ToString();

                                model.billdate = resultDT.Rows[i]["billdate"].ToString();
                                // publicId is the requested Date for every detail.
                                downModel.publicId = Date;
                                downModel.pageType = pagetype;
                                lsitImage.Add(downModel);
                            }
                        }
                        model.Lupimage = lsitImage;
                        imageList.Add(model);
                    }

                }

            }





            nameSql = new StringBuilder();
            nameSql.Append(" drop table " + tableName + ";");
            SQLDBManger.getDbHelper(DbName).ExcueNoQuery(nameSql.ToString());





            return imageList;
        }


        /// <summary>
        /// 在客户明细界面中按客户相册显示
        /// </summary>
        public override DataTable GetImageByCusDETAIL(string BTYPEID, string choosetype, string DbName)
        {

            // choosetype picks the 10- or 7-character billdate prefix as in the album builders;
            // here it shapes only the returned billdate column, not the filter.
            String datetpe = "";
            if (choosetype == "today")
            {
                datetpe = " SUBSTRING(u.billdate,0,11) billdate ";
            }
            else
            {
                datetpe = " SUBSTRING (u.billdate,0,8) billdate ";
            }

            // Unlike the album builders, this orders newest first.
            string sql = @"  SELECT REPLACE(imgin,'\','/') src ,REPLACE(imgin,'','/') thumb,l.COMMENT," + datetpe + @",t.Typename,s.LoginName,u.etypeid,l.times  FROM Belrator_UpLoadImage_list l left join Belrator_UpLoadImage u on u.BillId=l.BillId  left join Belrator_ImageType t on t.TypelId=l.imagetypeid left join Belrator_user s on s.LoginID=u.etypeid where  l.deleted!='1' and   u.Btypeid ='" + SqlText(BTYPEID) + @"' and u.deleted=0   ORDER BY billdate DESC , imgin  ";
            // Returns columns src, thumb, COMMENT, billdate, Typename, LoginName, etypeid and
            // times. There is no GROUP BY, so rows repeated by the joins stay repeated, and the
            // list-level filter checks only deleted!='1'.
            return SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 在员工明细界面中按员工相册显示
        /// </summary>
        public override DataTable GetImageByEmpDetail(string ETYPEID, string choosetype, string DbName)
        {

            String datetpe = "";
            if (choosetype == "today")
            {
                datetpe = " SUBSTRING(u.billdate,0,11) billdate ";
            }
            else
            {
                datetpe = " SUBSTRING (u.billdate,0,8) billdate ";
            }

            // Same columns and order as GetImageByCusDETAIL, filtered on the bill's etypeid
            // instead of its Btypeid.
            string sql = @"  SELECT  REPLACE(imgin,'\','/') src , REPLACE(imgin,'','/') thumb,l.COMMENT," + datetpe + @",t.Typename,s.LoginName,u.etypeid,l.times   FROM Belrator_UpLoadImage_list l left join Belrator_UpLoadImage u on u.BillId=l.BillId  left join Belrator_ImageType t on t.TypelId=l.imagetypeid left join Belrator_user s on s.LoginID=u.etypeid where l.deleted!='1' and  u.etypeid ='" + SqlText(ETYPEID) + @"' and u.deleted=0   ORDER BY billdate DESC , imgin  ";

            return SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];

        }

        /// <summary>
        /// 在类型明细界面中按类型相册显示
        /// </summary>
        public override DataTable GetImageByTypeDetail(string TYPEID, string choosetype, string DbName)
        {

            String datetpe = "";
            if (choosetype == "today")
            {
                datetpe = " SUBSTRING(u.billdate,0,11) billdate ";
            }
            else
            {
                datetpe = " SUBSTRING (u.billdate,0,8) billdate ";
            }

            // Filters on the list row's ImageTypeID, so the match is made per image rather than
            // per bill.
            string sql = @"  SELECT  REPLACE(imgin,'\','/') src , REPLACE(imgin,'','/') thumb,l.COMMENT," + datetpe + @",t.Typename,s.LoginName,u.etypeid,l.times   FROM Belrator_UpLoadImage_list  l left join Belrator_UpLoadImage u on u.BillId=l.BillId  left join Belrator_ImageType t on t.TypelId=l.imagetypeid left join Belrator_user s on s.LoginID=u.etypeid where  l.deleted!='1' and l.ImageTypeID  ='" + SqlText(TYPEID) + @"' and u.deleted=0  ORDER BY billdate DESC , imgin  ";

            return SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];

        }

        /// <summary>
        /// 在日期明细界面中按日期相册显示
        /// </summary>
        public override DataTable GetImageByDateDetail(string Date, string choosetype, string DbName)
        {
            String datetpe = "";
            if (choosetype == "today")
            {
                datetpe = " SUBSTRING(u.billdate,0,11) billdate ";
            }
            else
            {
                datetpe = " SUBSTRING (u.billdate,0,8) billdate ";
            }



            // Date is compared with the first 10 characters of billdate whatever choosetype is.
            // Unlike the other three detail readers, the GROUP BY here collapses rows that are
            // equal in every listed column.
            string sql = @"  SELECT  REPLACE(imgin,'\','/') src , REPLACE(imgin,'','/') thumb,l.COMMENT," + datetpe + @",t.Typename,s.LoginName,u.etypeid,l.times   FROM Belrator_UpLoadImage_list  l left join Belrator_UpLoadImage u on u.BillId=l.BillId  left join Belrator_ImageType t on t.TypelId=l.imagetypeid left join Belrator_user s on s.LoginID=u.etypeid where  l.deleted!='1' and SUBSTRING(u.billdate,0,11)  ='" + SqlText(Date) + @"' and u.deleted=0   group by ImgIn,l.COMMENT,t.Typename,s.LoginName,u.etypeid,l.times,u.billdate   ORDER BY billdate DESC , imgin  ";

            return SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];

        }


        /// <summary>
        /// 图片明细界面中数据链接刷新
        /// </summary>
        public override DataTable GetPhotoDetailDataUrl(string id, string dateType, string pagetype, string DbName)
        {
            string sql = string.Empty;

            // pagetype selects one of four queries keyed by id, each using the same "today"
            // truncation rule. Any other value leaves sql as the empty string and passes it to
            // Query unchanged.
            if (pagetype == "btypename")
            {
                string date = "";
                if (dateType == "today")
                {
                    date = " SUBSTRING(u.billdate,0,11) billdate ";
                }
                else
                {
                    date = " SUBSTRING (u.billdate,0,8) billdate ";
                }


                // Only this branch joins btype on the bill's Btypeid to return its fullname as
                // newname, and it orders newest first while the other branches order oldest first.
                // Its billdate column comes before COMMENT, so callers should read columns by
                // name.
                sql = @"  SELECT REPLACE(imgin,'\','/') ImgIn ,REPLACE(imgin,'','/') name," + date + @",l.COMMENT, t.Typename,s.LoginName,l.times,u.address,b.fullname newname  FROM Belrator_UpLoadImage_list l left join Belrator_UpLoadImage u on u.BillId=l.BillId  left join Belrator_ImageType t on t.TypelId=l.imagetypeid left join Belrator_user s on s.LoginID=u.etypeid left join btype b on b.typeid=u.Btypeid  where   l.deleted!='1' and  u.Btypeid ='" + SqlText(id) + @"' and l.deleted=0  and u.deleted=0  order by billdate desc ,imgin";
            }
            else if (pagetype == "emporename")
            {
                string date = "";
                if (dateType == "today")
                {
                    date = " SUBSTRING(u.billdate,0,11) billdate ";
                }
                else
                {
                    date = " SUBSTRING (u.billdate,0,8) billdate ";
                }
                // Filters on the bill's etypeid with no GROUP BY, so duplicate rows remain.
                sql = @" SELECT   REPLACE(imgin,'\','/') ImgIn ,REPLACE(imgin,'','/') name,l.COMMENT," + date + @",t.Typename,s.LoginName,u.etypeid,l.times,u.address   FROM Belrator_UpLoadImage_list l left join Belrator_UpLoadImage u on u.BillId=l.BillId  left join Belrator_ImageType t on t.TypelId=l.imagetypeid left join Belrator_user s on s.LoginID=u.etypeid where  l.deleted!='1' and   u.etypeid ='" + SqlText(id) + @"'  and l.deleted=0  and u.deleted=0  ORDER BY billdate,imgin ";

            }
            else if (pagetype == "ptypetype")
            {

                string date = "";
                if (dateType == "today")
                {
                    date = " SUBSTRING(u.billdate,0,11) billdate ";
                }
                else
                {
                    date = " SUBSTRING (u.billdate,0,8) billdate ";
                }
                // The same query GetDataByTypeDetail runs for imgType, returning the raw rows
                // before album grouping.
                sql = @" SELECT   REPLACE(imgin,'\','/') ImgIn ,REPLACE(imgin,'','/') name,l.COMMENT," + date + @",t.Typename,s.LoginName,u.etypeid,l.times,u.address   FROM Belrator_UpLoadImage_list  l left join Belrator_UpLoadImage u on u.BillId=l.BillId  left join Belrator_ImageType t on t.TypelId=l.imagetypeid left join Belrator_user s on s.LoginID=u.etypeid where  l.deleted!='1' and  l.ImageTypeID  ='" + SqlText(id) + @"' and l.deleted=0  and u.deleted=0    group by ImgIn,l.COMMENT,t.Typename,s.LoginName,u.etypeid,l.times,u.billdate,u.etypeid ,u.address  order by billdate,imgin ";

            }
            else if (pagetype == "imagetime")
            {
                string date = "";
                if (dateType == "today")
                {
                    date = " SUBSTRING(u.billdate,0,11) billdate ";
                }
                else
                {
                    date = " SUBSTRING (u.billdate,0,8) billdate ";
                }


                // The same query GetDataByDateDetail runs: id is matched against the first 10
                // characters of billdate.
                sql = @" SELECT  REPLACE(imgin,'\','/') ImgIn ,REPLACE(imgin,'','/') name,l.COMMENT," + date + @",t.Typename,s.LoginName,u.etypeid,l.times,u.address   FROM Belrator_UpLoadImage_list  l left join Belrator_UpLoadImage u on u.BillId=l.BillId  left join Belrator_ImageType t on t.TypelId=l.imagetypeid left join Belrator_user s on s.LoginID=u.etypeid where  l.deleted!='1' and  l.deleted=0  and u.deleted=0 and  SUBSTRING(u.billdate,0,11)  ='" + SqlText(id) + @"'    group by ImgIn,l.COMMENT,u.billdate,t.Typename,s.LoginName,u.etypeid,l.times,u.address   order by billdate,imgin ";




            }

            return SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];


        }

        /// <summary>
        /// 为刷新照片存储需要用到的数据
        /// </summary>
        public override DataTable RefreshImage(string DbName)
        {
            // Returns num, ImageTypeID and imgin for each image row not marked deleted='1'.
            // Grouping on all three columns collapses exact duplicates, imgin comes back without
            // the slash replacement the other readers apply, and with no ORDER BY the row order is
            // up to the server.
            String Sql = "  SELECT num,ImageTypeID,imgin FROM  Belrator_UpLoadImage_list where deleted!='1' GROUP BY ImageTypeID,imgin,num";

            return SQLDBManger.getDbHelper(DbName).Query(Sql).Tables[0];
        }

        /// <summary>
        /// 删除图片
        /// </summary>
        public override int DeleteImage(string typeid, string num, string DbName)
        {
            // Images are flagged deleted=1 rather than removed, and every image reader in this
            // class filters them out with its deleted!='1' check.
            string nums = string.Empty;
            if (!string.IsNullOrEmpty(num))
            {
                nums = " and num='" + SqlText(num) + "'";
            }
            if (!string.IsNullOrEmpty(typeid))
            {
                nums = nums + " and  ImageTypeID='" + SqlText(typeid) + "'";
            }

            // The 1=1 lets each optional filter start with " and". Example: num "5" with an empty
            // typeid gives "where 1=1 and num='5'", and when both are given they are ANDed. If
            // both are null or empty, the WHERE has no filter and every row of
            // Belrator_UpLoadImage_list is flagged.
            String Sql = " UPDATE Belrator_UpLoadImage_list SET deleted=1 where 1=1  " + nums;


            return SQLDBManger.getDbHelper(DbName).ExcueNoQuery(Sql);
        }

        public override bool isHighModle(string DbName)
        {
            // Reads the setting rows keyed by typename 'isHighModle' from Belrator_Sysdata.
            string sql = " select * from Belrator_Sysdata where typename='isHighModle'";
            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
            if (dt != null && dt.Rows.Count != 0)
            {

                // Only the first returned row counts, and the test is an exact ordinal comparison
                // with the stored literal. A missing row, an empty table or any other value
                // returns false.
                if (dt.Rows[0]["typevalues"].ToString() == "是")
                {
                    return true;
                }
                return false;

            }
            return false;
        }

        public override DataTable GetUserDataTable(string DBName)
        {
            // Lists LoginID and LoginName of users with deleted=0 whose LoginID is not empty; a
            // NULL LoginID also fails the <> comparison and is left out.
            string sql = @"select LoginID,LoginName  from Belrator_User where LoginID<>'' and deleted=0";
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }
    }
}
