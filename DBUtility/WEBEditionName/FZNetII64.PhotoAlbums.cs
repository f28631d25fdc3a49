/*
 * Runs SQL Server commands for dealer registrations and uploaded photos, getting a helper for each
 * command from SQLDBManger.getDbHelper with the database name passed in. The dealer methods each
 * build one UPDATE or DELETE, scoped by the Virtual column, and report success when at least one
 * row is affected. The three photo-detail methods share one pipeline. They select image rows and
 * copy them into a uniquely named work table, then flag every row but the first of each billdate.
 * Each first row becomes a Belrator_UpimageModel holding Belrator_UpimageDetaModel children, and
 * the work table is then dropped. Every value placed in SQL text goes through EscapeSql, and
 * several overrides return an empty table, an empty list, 0 or true without any query.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using DBUtility.DBManager;

namespace DBUtility.WEBEditionName
{
    //19张：FZNET II  64分
    public partial class FZNetII64 : BaseWEBEditionName
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' literal in the
        /// concatenated SQL; for example a'b becomes a''b. Null stays null, and C# concatenation
        /// turns null into an empty string, so the literal then reads ''.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 停用经销商注册的设备信息
        /// </summary>
        /// <param name="pcid"></param>
        /// <param name="VirualName"></param>
        /// <param name="DbName"></param>
        /// <returns>true|false</returns>
        public override bool DelDealersImieInfo(string pcid, string uniqueid, string VirualName, string DbName)
        {
            // The parameter is reused to hold the Virtual filter fragment appended to the WHERE
            // clause. A non-empty name matches only that exact value. Null or empty matches rows
            // whose Virtual is NULL or empty, so the two cases select disjoint sets of rows.
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " and  Virtual='" + EscapeSql(VirualName) + "'";
            }
            else
            {
                VirualName = " and (Virtual is null or Virtual='')";
            }

            // Sets IsStop to '1' instead of deleting. All rows with the given RegisterUniqueID
            // inside the Virtual scope are updated, not just one.
            string sql = " UPDATE   Belrator_DealersImieInfo SET IsStop='1' where RegisterUniqueID='" + EscapeSql(uniqueid) + "' " + VirualName + "  ";

            // False means no row matched the uniqueid and Virtual filter. Any positive affected
            // count gives true.
            if (SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sql.ToString()) <= 0) return false;

            return true;
        }
        /// <summary>
        /// 删除经销商注册的该账户下的数据
        /// </summary>
        /// <returns>true|false</returns>
        public override bool DelDealersRegisterUser(string VirualName, string DbName)
        {

            // Same Virtual scoping as above, but without a leading "and" because this fragment is
            // the whole WHERE clause.
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = "   Virtual='" + EscapeSql(VirualName) + "' ";
            }
            else
            {
                VirualName = "  (Virtual is null or Virtual='') ";
            }

            // Deletes every dealer user row in the Virtual scope, not a single account. With an
            // empty name, that is every row whose Virtual is NULL or empty. Returns false when the
            // scope held no rows.
            string sql = "delete from Belrator_DealersRegisterUser where " + VirualName + " ;  ";
            if (SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sql) <= 0) return false;

            return true;
        }
        /// <summary>
        /// 信息查询返回结果
        /// </summary>
        /// <param name="imie">模糊查询imie</param>
        /// <param name="name">姓名</param>
        /// <param name="type">类型</param>
        /// <param name="tel">手机号码</param>
        /// <param name="order">排序字段</param>
        /// <returns></returns>
        public override DataTable GetUserRegisterInfo(string imie, string name, string type, string tel, string order, string virualname, string DbName)
        {
            // Returns a new table with no columns for every input, and no query is run.
            return new DataTable();
        }
        /// <summary>
        /// 修改注册经销商属于谁的经销商
        /// </summary>
        /// <param name="Guid"></param>
        /// <param name="upid"></param>
        /// <param name="VirualName"></param>
        /// <returns>true|false</returns>
        public override bool UpdateDealersUserUpID(string Guid, string upid, string VirualName, string DbName)
        {
            // Builds the same Virtual fragment as DelDealersImieInfo, appended after the Guid
            // condition.
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " and Virtual='" + EscapeSql(VirualName) + "' ";
            }
            else
            {
                VirualName = " and (Virtual is null or Virtual='') ";
            }

            // Rewrites UpID for the row with this Guid. The Virtual fragment leaves a row with the
            // same Guid under another Virtual value untouched.
            string sql = " update belrator_DealersRegisterUser set UpID='" + EscapeSql(upid) + "' WHERE Guid='" + EscapeSql(Guid) + "'" + VirualName;

            // The affected-row count from ExecuteSql decides the result, so an unknown Guid or a
            // Guid outside the scope gives false.
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(sql) > 0)
                return true;

            return false;
        }
        /// <summary>
        /// 删除经销商注册这一个账户
        /// </summary>
        /// <param name="imie"></param>
        /// <param name="VirualName"></param>
        /// <returns>true|false</returns>
        public override bool UpdateDealersOne(string imie, string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " and Virtual='" + EscapeSql(VirualName) + "' ";
            }
            else
            {
                VirualName = " and (Virtual is null or Virtual='') ";
            }

            // Deletes by imie rather than by Guid, so every registration sharing that imie within
            // the Virtual scope is removed in one statement.
            string sql = "delete from  belrator_DealersRegisterUser where imie='" + EscapeSql(imie) + "' " + VirualName;

            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(sql) > 0)
                return true;

            return false;
        }
        /// <summary>
        /// 离职复职修改修改经销商的账户状态
        /// </summary>
        /// <param name="Guid"></param>
        /// <param name="deleted"></param>
        /// <returns>true|false</returns>
        public override bool DealersLeavingorRestore(string Guid, string deleted, string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " and Virtual='" + EscapeSql(VirualName) + "' ";
            }
            else
            {
                VirualName = " and (Virtual is null or Virtual='') ";
            }

            // Writes the deleted argument as given into the Deleted column, so the caller picks
            // the leave or restore value. The code does not check it.
            string sql = " update belrator_DealersRegisterUser set Deleted='" + EscapeSql(deleted) + "' WHERE Guid='" + EscapeSql(Guid) + "' " + VirualName;

            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(sql) > 0)
                return true;
            return false;
        }
        /// <summary>
        /// 以客户查询的结果
        /// <param name="contion">Btypeid用该客户的，lable声明字段</param>
        /// </summary>
        /// <returns></returns>
        public override DataTable GetDataByCus(string contion, string DbName)
        {
            // Returns an empty table without querying, and the condition string is ignored.
            // GetDataByEmp, GetDataByImgType, GetDataByDate and GetImgType below behave the same
            // way.
            return new DataTable();
        }
        /// <summary>
        /// 以员工查询的结果
        /// </summary>
        /// <param name="contion">ETypeid用该员工的，lable声明字段</param>
        /// <returns></returns>
        public override DataTable GetDataByEmp(string contion, string DbName)
        {
            return new DataTable();
        }
        /// <summary>
        /// 以图片类型查询的结果
        /// </summary>
        ///  <param name="contion">ImageTypeID用该类型的，lable声明字段</param>
        /// <returns></returns>
        public override DataTable GetDataByImgType(string contion, string DbName)
        {
            return new DataTable();
        }
        /// <summary>
        /// 以日期查询的结选
        /// </summary>
        /// <param name="contion">billdate用该时间的，lable声明字段 </param>
        /// <returns></returns>
        public override DataTable GetDataByDate(string contion, string DbName)
        {
            return new DataTable();
        }
        /// <summary>
        /// 获取图片类型
        /// </summary>
        /// <returns></returns>
        public override DataTable GetImgType(string DbName)
        {
            return new DataTable();
        }

        public override List<Belrator_UpimageModel> GetDataByCusDetail(string bTypeid, string dateType, string pagetype, string DbName)
        {
            // Returns an empty list for every customer id. Customer photo rows are available
            // through GetPhotoDetailDataUrl with pagetype "btypename".
            List<Belrator_UpimageModel> modelList = new List<Belrator_UpimageModel>();
            return modelList;
        }

        public override List<Belrator_UpimageModel> GetDataByEmpDetail(string eTypeid, string dateType, string pagetype, string DbName)
        {
            string time = "";
            // dateType sets the grouping grain. In SQL Server, SUBSTRING with start 0 returns one
            // character fewer than the length. So "today" keeps the first 10 characters of
            // billdate, and any other value, null included, keeps the first 7. For a value
            // beginning yyyy-MM-dd, that is the day versus the month.
            if (dateType == "today")
            {
                time = " SUBSTRING(u.billdate,0,11) billdate ";
            }
            else
            {
                time = " SUBSTRING (u.billdate,0,8) billdate ";
            }
            // Selects image rows where both the list row and its header are not deleted, uploaded
            // under this etypeid, ordered by the truncated billdate and then path. Backslashes in
            // imgin become forward slashes in ImgIn. The left joins to type and user keep a row
            // whose type or user is missing, with those columns NULL.
            string sql = " SELECT   REPLACE(imgin,'\\','/') ImgIn ,REPLACE(imgin,'','/') name,l.COMMENT," + time + ",t.Typename,s.LoginName,u.etypeid,l.times,u.address   FROM Belrator_UpLoadImage_list l left join Belrator_UpLoadImage u on u.BillId=l.BillId  left join Belrator_ImageType t on t.TypelId=l.imagetypeid left join Belrator_user s on s.LoginID=u.etypeid where  l.deleted!='1' and   u.etypeid ='" + EscapeSql(eTypeid) + "'  and l.deleted=0  and u.deleted=0  ORDER BY billdate,imgin ";

            // The first result table of the query is the source for the work table.
            DataTable tabledate = SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
            StringBuilder sb1 = new StringBuilder();
            // The work table is a permanent table in the target database, not a temp table, named
            // Upimage_ plus a suffix unique to this call.
            // CREATE TABLE fails when the name already exists, so a copy left by an earlier call
            // that stopped before its final drop is removed first. It is dropped only when
            // sysobjects reports exactly one object with that name.
            string tableName = "Upimage_" + Guid.NewGuid().ToString("N");
            string sqlCount = "Select Count(*) From sysobjects where name='" + tableName + "'";
            if (SQLDBManger.getDbHelper(DbName).sqltoname(sqlCount, 0) == "1")
            {
                sb1 = new StringBuilder();
                sb1.Append(" drop table " + tableName + ";");
                SQLDBManger.getDbHelper(DbName).ExecuteSql(sb1.ToString());
            }
            sb1 = new StringBuilder();
            // Num is an identity starting at 1, so it records insertion order, which the duplicate
            // marking and the read-back below depend on. Text columns hold up to 150 characters,
            // and newname and newid up to 300.
            sb1.Append(" CREATE TABLE " + tableName + "( ");
            sb1.Append(" [Num] INT PRIMARY KEY IDENTITY(1,1),");
            sb1.Append(" [ImgIn] [nvarchar](150),");
            sb1.Append(" [Name] [nvarchar](150),");
            sb1.Append(" [billdate] [nvarchar](150),");
            sb1.Append(" [comment] [nvarchar](150),");
            sb1.Append(" [Typename] [nvarchar](150),");
            sb1.Append(" [LoginName] [nvarchar](150),");
            sb1.Append(" [times] [nvarchar](150),");
            sb1.Append(" [address] [nvarchar](150),");
            sb1.Append(" [newname] [nvarchar](300),");
            sb1.Append(" [newid] [nvarchar](300));");
            SQLDBManger.getDbHelper(DbName).ExecuteSql(sb1.ToString());
            sb1 = new StringBuilder();
            // With no source rows, nothing is inserted. The table stays empty and the method
            // returns an empty list after dropping it.
            if (tabledate.Rows.Count > 0)
            {
                for (int i = 0; i < tabledate.Rows.Count; i++)
                { 
                    // All INSERT statements are appended to one batch and sent in a single call
                    // after the loop. ImgIn gets a "./" prefix. newname takes LoginName and newid
                    // takes the etypeid, and these become each group's viewName and viewId.
                    sb1.Append(" insert into " + tableName + "(ImgIn,Name,billdate,comment,Typename,LoginName,times,address,newname,newid) ");
                    sb1.Append(" values('./" + EscapeSql(tabledate.Rows[i]["ImgIn"].ToString()) + "','" + EscapeSql(tabledate.Rows[i]["name"].ToString()) + "','" + EscapeSql(tabledate.Rows[i]["billdate"].ToString()) + "','" + EscapeSql(tabledate.Rows[i]["comment"].ToString()) + "','" + EscapeSql(tabledate.Rows[i]["Typename"].ToString()) + "','" + EscapeSql(tabledate.Rows[i]["LoginName"].ToString()) + "','" + EscapeSql(tabledate.Rows[i]["times"].ToString()) + "','" + EscapeSql(tabledate.Rows[i]["address"].ToString()) + "','" + EscapeSql(tabledate.Rows[i]["LoginName"].ToString()) + "','" + EscapeSql(eTypeid) + "') ");
                }
                SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sb1.ToString());
            }
            sb1 = new StringBuilder();
            // Within each billdate, every row except the one with the smallest Num gets comment
            // '1'. Example: rows Num 1, 2 and 3 with billdate A, A and B keep Num 1 and 3 as group
            // leaders and mark Num 2. The marker overwrites the copied COMMENT value.
            sb1.Append(" UPDATE dbo." + tableName + " SET comment='1' from " + tableName + " where Num IN (SELECT Num FROM dbo." + tableName + " WHERE Num NOT IN (SELECT MIN(Num) FROM dbo." + tableName + "   GROUP BY billdate)) ;");
            SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sb1.ToString());
            
            sb1 = new StringBuilder();
            sb1.Append(" select * from " + tableName + " order by num;");

            // Reading back in Num order keeps groups in the order of the source query, which is
            // sorted by billdate.
            DataTable tablescomment = SQLDBManger.getDbHelper(DbName).Query(sb1.ToString()).Tables[0];

            List<Belrator_UpimageModel> modelList = new List<Belrator_UpimageModel>();
            if (tablescomment != null && tablescomment.Rows.Count != 0)
            {
                Belrator_UpimageModel model = null;
                for (int i = 0; i < tablescomment.Rows.Count; i++)
                {
                    // Only unmarked rows open a group. A leader whose copied comment was already
                    // '1' is skipped like a duplicate, and its date then yields no model.
                    if (tablescomment.Rows[i]["comment"].ToString() != "1")
                    {
                        model = new Belrator_UpimageModel();
                        model.viewId = tablescomment.Rows[i]["newid"].ToString();
                        // The label is the login name, a run of spaces, then the truncated
                        // billdate.
                        model.viewName = tablescomment.Rows[i]["newname"].ToString() + "         " + tablescomment.Rows[i]["billdate"].ToString();
                        // Fetches every row sharing the leader's billdate, leader included, in Num
                        // order; in the earlier example, group A returns Num 1 and 2. This runs
                        // once per group, so n dates mean n extra queries.
                        string commentsql = "select * from " + tableName + " where billdate='" + EscapeSql(tablescomment.Rows[i]["billdate"].ToString()) + "' order by num;";
                        DataTable tablescommentdetail = SQLDBManger.getDbHelper(DbName).Query(commentsql).Tables[0];
                        List<Belrator_UpimageDetaModel> modelList2 = new List<Belrator_UpimageDetaModel>();
                        Belrator_UpimageDetaModel model2 = null;
                        if (tablescommentdetail != null && tablescommentdetail.Rows.Count != 0)
                        {
                            for (int j = 0; j < tablescommentdetail.Rows.Count; j++)
                            {
                                model2 = new Belrator_UpimageDetaModel();
                                model2.ImgIn = tablescommentdetail.Rows[j]["ImgIn"].ToString();
                                model2.typename = tablescommentdetail.Rows[j]["Typename"].ToString();
                                model2.loginname = tablescommentdetail.Rows[j]["LoginName"].ToString();
                                model2.times = tablescommentdetail.Rows[j]["times"].ToString();
                                model2.address = tablescommentdetail.Rows[j]["address"].ToString();
                                // Assigned on every pass but always to the leader's billdate.
                                // Because the detail query includes the leader itself, the loop
                                // runs at least once and billdate is always set.
                                model.billdate = tablescomment.Rows[i]["billdate"].ToString();
                                // Each child carries the requested etypeid and the caller's
                                // pagetype back unchanged.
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
            sb1 = new StringBuilder();
            // Drops the work table. If an exception escapes earlier, the table remains in the database.
            sb1.Append(" drop table " + tableName + ";");
            SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sb1.ToString());
            return modelList;
        }

        public override List<Belrator_UpimageModel> GetDataByTypeDetail(string imgType, string dateType, string pagetype, string DbName)
        {
            string time = "";
            // Same day-or-month truncation as in GetDataByEmpDetail.
            if (dateType == "today")
            {
                time = " SUBSTRING(u.billdate,0,11) billdate ";
            }
            else
            {
                time = " SUBSTRING (u.billdate,0,8) billdate ";
            }
            // Filters by l.ImageTypeID instead of etypeid. The GROUP BY covers every source column
            // selected, so rows identical in all of them collapse into one copy before being
            // copied.
            string sql = " SELECT   REPLACE(imgin,'\\','/') ImgIn ,REPLACE(imgin,'','/') name,l.COMMENT," + time + ",t.Typename,s.LoginName,u.etypeid,l.times,u.address   FROM Belrator_UpLoadImage_list  l left join Belrator_UpLoadImage u on u.BillId=l.BillId  left join Belrator_ImageType t on t.TypelId=l.imagetypeid left join Belrator_user s on s.LoginID=u.etypeid where  l.deleted!='1' and  l.ImageTypeID  ='" + EscapeSql(imgType) + "' and l.deleted=0  and u.deleted=0    group by ImgIn,l.COMMENT,t.Typename,s.LoginName,u.etypeid,l.times,u.billdate,u.etypeid ,u.address  order by billdate,imgin ";

            DataTable tabledate = SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];

            StringBuilder sb1 = new StringBuilder();
            // Same work-table lifecycle as GetDataByEmpDetail: a unique name, a create, one
            // batched insert, the marking update, the read-back and a final drop.
            string tableName = "Upimage_" + Guid.NewGuid().ToString("N");
            string sqlCount = "Select Count(*) From sysobjects where name='" + tableName + "'";
            if (SQLDBManger.getDbHelper(DbName).sqltoname(sqlCount, 0) == "1")
            {
                sb1 = new StringBuilder();
                sb1.Append(" drop table " + tableName + ";");
                SQLDBManger.getDbHelper(DbName).ExecuteSql(sb1.ToString());
            }
            sb1 = new StringBuilder();
            sb1.Append(" CREATE TABLE " + tableName + "( ");
            sb1.Append(" [Num] INT PRIMARY KEY IDENTITY(1,1),");
            sb1.Append(" [ImgIn] [nvarchar](150),");
            sb1.Append(" [Name] [nvarchar](150),");
            sb1.Append(" [billdate] [nvarchar](150),");
            sb1.Append(" [comment] [nvarchar](150),");
            sb1.Append(" [Typename] [nvarchar](150),");
            sb1.Append(" [LoginName] [nvarchar](150),");
            sb1.Append(" [times] [nvarchar](150),");
            sb1.Append(" [address] [nvarchar](150),");
            sb1.Append(" [newname] [nvarchar](300),");
            sb1.Append(" [newid] [nvarchar](300));");
            SQLDBManger.getDbHelper(DbName).ExecuteSql(sb1.ToString());
            sb1 = new StringBuilder();
            if (tabledate.Rows.Count > 0)
            {
                for (int i = 0; i < tabledate.Rows.Count; i++)
                {
                    sb1.Append(" insert into " + tableName + "(ImgIn,Name,billdate,comment,Typename,LoginName,times,address,newname,newid) ");
                    // Here newname holds Typename, so each group is labelled by image type, and
                    // newid is the requested imgType.
                    sb1.Append(" values('./" + EscapeSql(tabledate.Rows[i]["ImgIn"].ToString()) + "','" + EscapeSql(tabledate.Rows[i]["name"].ToString()) + "','" + EscapeSql(tabledate.Rows[i]["billdate"].ToString()) + "','" + EscapeSql(tabledate.Rows[i]["comment"].ToString()) + "','" + EscapeSql(tabledate.Rows[i]["Typename"].ToString()) + "','" + EscapeSql(tabledate.Rows[i]["LoginName"].ToString()) + "','" + EscapeSql(tabledate.Rows[i]["times"].ToString()) + "','" + EscapeSql(tabledate.Rows[i]["address"].ToString()) + "','" + EscapeSql(tabledate.Rows[i]["Typename"].ToString()) + "','" + EscapeSql(imgType) + "') ");
                }
                // The affected count of the insert batch is not checked, and neither is the one in
                // the sibling methods.
                SQLDBManger.getDbHelper(DbName).ExecuteSql(sb1.ToString());
            }
            sb1 = new StringBuilder();
            // The same leader marking per billdate as in GetDataByEmpDetail.
            sb1.Append(" UPDATE dbo." + tableName + " SET comment='1' from " + tableName + " where Num IN (SELECT Num FROM dbo." + tableName + " WHERE Num NOT IN (SELECT MIN(Num) FROM dbo." + tableName + " GROUP BY billdate  )) ;");
            SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sb1.ToString());
            sb1 = new StringBuilder();
            sb1.Append(" select * from " + tableName + " order by num;");

            DataTable tablescomment = SQLDBManger.getDbHelper(DbName).Query(sb1.ToString()).Tables[0];

            List<Belrator_UpimageModel> modelList = new List<Belrator_UpimageModel>();
            if (tablescomment != null && tablescomment.Rows.Count != 0)
            {
                Belrator_UpimageModel model = null;
                for (int i = 0; i < tablescomment.Rows.Count; i++)
                {
                    if (tablescomment.Rows[i]["comment"].ToString() != "1")
                    {
                        model = new Belrator_UpimageModel();
                        model.viewId = tablescomment.Rows[i]["newid"].ToString();
                        model.viewName = tablescomment.Rows[i]["newname"].ToString() + "         " + tablescomment.Rows[i]["billdate"].ToString();
                        // Each leader's group is again collected by an exact match on the
                        // truncated billdate string.
                        string commentsql = "select * from " + tableName + " where billdate='" + EscapeSql(tablescomment.Rows[i]["billdate"].ToString()) + "' order by num;";
                        DataTable tablescommentdetail = SQLDBManger.getDbHelper(DbName).Query(commentsql).Tables[0];
                        List<Belrator_UpimageDetaModel> modelList2 = new List<Belrator_UpimageDetaModel>();
                        Belrator_UpimageDetaModel model2 = null;
                        if (tablescommentdetail != null && tablescommentdetail.Rows.Count != 0)
                        {
                            for (int j = 0; j < tablescommentdetail.Rows.Count; j++)
                            {
                                model2 = new Belrator_UpimageDetaModel();
                                model2.ImgIn = tablescommentdetail.Rows[j]["ImgIn"].ToString();
                                model2.typename = tablescommentdetail.Rows[j]["Typename"].ToString();
                                model2.loginname = tablescommentdetail.Rows[j]["LoginName"].ToString();
                                model2.times = tablescommentdetail.Rows[j]["times"].ToString();
                                model2.address = tablescommentdetail.Rows[j]["address"].ToString();
                                model.billdate = tablescomment.Rows[i]["billdate"].ToString();
                                // publicId is the requested image type id for every child.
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
            sb1 = new StringBuilder();
            // The drop runs on the normal return path, as in GetDataByEmpDetail.
            sb1.Append(" drop table " + tableName + ";");
            SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sb1.ToString());
            return modelList;
        }

        public override List<Belrator_UpimageModel> GetDataByDateDetail(string Date, string dateType, string pagetype, string DbName)
        {
            string time = "";
            // dateType affects only the billdate column selected here. The date filter below
            // always uses the first 10 characters.
            if (dateType == "today")
            {
                time = " SUBSTRING(u.billdate,0,11) billdate ";
            }
            else
            {
                time = " SUBSTRING (u.billdate,0,8) billdate ";
            }
            // Keeps rows whose first 10 billdate characters equal Date, so Date must be in that
            // exact 10-character form. A shorter or longer string matches nothing.
            string sql = " SELECT  REPLACE(imgin,'\\','/') ImgIn ,REPLACE(imgin,'','/') name,l.COMMENT," + time + ",t.Typename,s.LoginName,u.etypeid,l.times,u.address   FROM Belrator_UpLoadImage_list  l left join Belrator_UpLoadImage u on u.BillId=l.BillId  left join Belrator_ImageType t on t.TypelId=l.imagetypeid left join Belrator_user s on s.LoginID=u.etypeid where  l.deleted!='1' and  l.deleted=0  and u.deleted=0 and  SUBSTRING(u.billdate,0,11)  ='" + EscapeSql(Date) + "'    group by ImgIn,l.COMMENT,u.billdate,t.Typename,s.LoginName,u.etypeid,l.times,u.address   order by billdate,imgin ";
            DataTable tabledate = SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];

            StringBuilder sb1 = new StringBuilder();
            string tableName = "Upimage_" + Guid.NewGuid().ToString("N");
            string sqlCount = "Select Count(*) From sysobjects where name='" + tableName + "'";
            if (SQLDBManger.getDbHelper(DbName).sqltoname(sqlCount, 0) == "1")
            {
                sb1 = new StringBuilder();
                sb1.Append(" drop table " + tableName + ";");
                SQLDBManger.getDbHelper(DbName).ExecuteSql(sb1.ToString());
            }
            sb1 = new StringBuilder();
            sb1.Append(" CREATE TABLE " + tableName + "( ");
            sb1.Append(" [Num] INT PRIMARY KEY IDENTITY(1,1),");
            sb1.Append(" [ImgIn] [nvarchar](150),");
            sb1.Append(" [Name] [nvarchar](150),");
            sb1.Append(" [billdate] [nvarchar](150),");
            sb1.Append(" [comment] [nvarchar](150),");
            sb1.Append(" [Typename] [nvarchar](150),");
            sb1.Append(" [LoginName] [nvarchar](150),");
            sb1.Append(" [times] [nvarchar](150),");
            sb1.Append(" [address] [nvarchar](150),");
            sb1.Append(" [newname] [nvarchar](300),");
            sb1.Append(" [newid] [nvarchar](300));");
            SQLDBManger.getDbHelper(DbName).ExecuteSql(sb1.ToString());
            sb1 = new StringBuilder();
            if (tabledate.Rows.Count > 0)
            {
                for (int i = 0; i < tabledate.Rows.Count; i++)
                {
                    sb1.Append(" insert into " + tableName + "(ImgIn,Name,billdate,comment,Typename,LoginName,times,address,newname,newid) ");
                    // The work table's billdate is set to Date for every row, not to the row's own
                    // value, so the marking leaves one leader and the result has at most one
                    // model. newname and newid both take the row's truncated billdate, so the
                    // label is that value, spaces, then Date.
                    sb1.Append(" values('./" + EscapeSql(tabledate.Rows[i]["ImgIn"].ToString()) + "','" + EscapeSql(tabledate.Rows[i]["name"].ToString()) + "','" + EscapeSql(Date) + "','" + EscapeSql(tabledate.Rows[i]["comment"].ToString()) + "','" + EscapeSql(tabledate.Rows[i]["Typename"].ToString()) + "','" + EscapeSql(tabledate.Rows[i]["LoginName"].ToString()) + "','" + EscapeSql(tabledate.Rows[i]["times"].ToString()) + "','" + EscapeSql(tabledate.Rows[i]["address"].ToString()) + "','" + EscapeSql(tabledate.Rows[i]["billdate"].ToString()) + "','" + EscapeSql(tabledate.Rows[i]["billdate"].ToString()) + "') ");
                }
                SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sb1.ToString());
            }
            sb1 = new StringBuilder();
            // Since every row shares billdate = Date, this marks all rows except Num 1.
            sb1.Append(" UPDATE dbo." + tableName + " SET comment='1' from " + tableName + " where Num IN (SELECT Num FROM dbo." + tableName + " WHERE Num NOT IN (SELECT MIN(Num) FROM dbo." + tableName + "  GROUP BY billdate  )) ;");
            SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sb1.ToString());
            sb1 = new StringBuilder();
            sb1.Append(" select * from " + tableName + " order by num;");

            DataTable tablescomment = SQLDBManger.getDbHelper(DbName).Query(sb1.ToString()).Tables[0];

            List<Belrator_UpimageModel> modelList = new List<Belrator_UpimageModel>();
            if (tablescomment != null && tablescomment.Rows.Count != 0)
            {
                Belrator_UpimageModel model = null;
                for (int i = 0; i < tablescomment.Rows.Count; i++)
                {
                    if (tablescomment.Rows[i]["comment"].ToString() != "1")
                    {
                        model = new Belrator_UpimageModel();
                        model.viewId = tablescomment.Rows[i]["newid"].ToString();
                        model.viewName = tablescomment.Rows[i]["newname"].ToString() + "         " + tablescomment.Rows[i]["billdate"].ToString();
                        // The detail query therefore returns every copied row, and the single
                        // model lists all photos for that date.
                        string commentsql = "select * from " + tableName + " where billdate='" + EscapeSql(tablescomment.Rows[i]["billdate"].ToString()) + "' order by num;";
                        DataTable tablescommentdetail = SQLDBManger.getDbHelper(DbName).Query(commentsql).Tables[0];
                        List<Belrator_UpimageDetaModel> modelList2 = new List<Belrator_UpimageDetaModel>();
                        Belrator_UpimageDetaModel model2 = null;
                        if (tablescommentdetail != null && tablescommentdetail.Rows.Count != 0)
                        {
                            for (int j = 0; j < tablescommentdetail.Rows.Count; j++)
                            {
                                model2 = new Belrator_UpimageDetaModel();
                                model2.ImgIn = tablescommentdetail.Rows[j]["ImgIn"].ToString();
                                model2.typename = tablescommentdetail.Rows[j]["Typename"].ToString();
                                model2.loginname = tablescommentdetail.Rows[j]["LoginName"].ToString();
                                model2.times = tablescommentdetail.Rows[j]["times"].ToString();
                                model2.address = tablescommentdetail.Rows[j]["address"].ToString();
                                model.billdate = tablescomment.Rows[i]["billdate"].ToString();
                                // publicId is the requested date string for every child.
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
            sb1 = new StringBuilder();
            sb1.Append(" drop table " + tableName + ";");
            SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sb1.ToString());
            return modelList;
        }

        /// <summary>
        /// The four ...Detail DataTable overrides here return an empty table for every input
        /// without querying.
        /// </summary>
        public override DataTable GetImageByCusDETAIL(string BTYPEID, string choosetype, string DbName)
        {
            return new DataTable();
        }

        public override DataTable GetImageByEmpDetail(string ETYPEID, string choosetype, string DbName)
        {
            return new DataTable();
        }

        public override DataTable GetImageByTypeDetail(string TYPEID, string choosetype, string DbName)
        {
            return new DataTable();
        }

        public override DataTable GetImageByDateDetail(string Date, string choosetype, string DbName)
        {
            return new DataTable();
        }


        public override System.Data.DataTable GetPhotoDetailDataUrl(string id, string dateType, string pagetype, string DbName)
        {
            string sql = string.Empty;
            // pagetype picks the query: "btypename" filters by customer Btypeid, "emporename" by
            // etypeid, "ptypetype" by image type and "imagetime" by date. Comparisons are exact
            // and case-sensitive. Any other value leaves sql empty, and that empty string is
            // passed to Query.
            if (pagetype == "btypename")
            {
                string time = "";
                if (dateType == "today")
                {
                    time = " SUBSTRING(u.billdate,0,11) billdate ";
                }
                else
                {
                    time = " SUBSTRING (u.billdate,0,8) billdate ";
                }
                // Only this branch joins btype to return the customer's fullname as newname. It is
                // also the only one that sorts the newest billdate first.
                sql = "  SELECT REPLACE(imgin,'\\','/') ImgIn ,REPLACE(imgin,'','/') name," + time + ",l.COMMENT, t.Typename,s.LoginName,l.times,u.address,b.fullname newname  FROM Belrator_UpLoadImage_list l left join Belrator_UpLoadImage u on u.BillId=l.BillId  left join Belrator_ImageType t on t.TypelId=l.imagetypeid left join Belrator_user s on s.LoginID=u.etypeid left join btype b on b.typeid=u.Btypeid  where   l.deleted!='1' and  u.Btypeid ='" + EscapeSql(id) + "' and l.deleted=0  and u.deleted=0  order by billdate desc ,imgin";
            }
            else if (pagetype == "emporename")
            {
                string time = "";
                if (dateType == "today")
                {
                    time = " SUBSTRING(u.billdate,0,11) billdate ";
                }
                else
                {
                    time = " SUBSTRING (u.billdate,0,8) billdate ";
                }
                // The same query as GetDataByEmpDetail's source select, returned without the work
                // table or grouping.
                sql = " SELECT   REPLACE(imgin,'\\','/') ImgIn ,REPLACE(imgin,'','/') name,l.COMMENT," + time + ",t.Typename,s.LoginName,u.etypeid,l.times,u.address   FROM Belrator_UpLoadImage_list l left join Belrator_UpLoadImage u on u.BillId=l.BillId  left join Belrator_ImageType t on t.TypelId=l.imagetypeid left join Belrator_user s on s.LoginID=u.etypeid where  l.deleted!='1' and   u.etypeid ='" + EscapeSql(id) + "'  and l.deleted=0  and u.deleted=0  ORDER BY billdate,imgin ";
            }
            else if (pagetype == "ptypetype")
            {
                string time = "";
                if (dateType == "today")
                {
                    time = " SUBSTRING(u.billdate,0,11) billdate ";
                }
                else
                {
                    time = " SUBSTRING (u.billdate,0,8) billdate ";
                }
                // The same query as GetDataByTypeDetail's source select, including its collapsing
                // GROUP BY.
                sql = " SELECT   REPLACE(imgin,'\\','/') ImgIn ,REPLACE(imgin,'','/') name,l.COMMENT," + time + ",t.Typename,s.LoginName,u.etypeid,l.times,u.address   FROM Belrator_UpLoadImage_list  l left join Belrator_UpLoadImage u on u.BillId=l.BillId  left join Belrator_ImageType t on t.TypelId=l.imagetypeid left join Belrator_user s on s.LoginID=u.etypeid where  l.deleted!='1' and  l.ImageTypeID  ='" + EscapeSql(id) + "' and l.deleted=0  and u.deleted=0    group by ImgIn,l.COMMENT,t.Typename,s.LoginName,u.etypeid,l.times,u.billdate,u.etypeid ,u.address  order by billdate,imgin ";
            }
            else if (pagetype == "imagetime")
            {
                string time = "";
                if (dateType == "today")
                {
                    time = " SUBSTRING(u.billdate,0,11) billdate ";
                }
                else
                {
                    time = " SUBSTRING (u.billdate,0,8) billdate ";
                }
                // The same query as GetDataByDateDetail's source select. Here id must be the
                // 10-character date string.
                sql = " SELECT  REPLACE(imgin,'\\','/') ImgIn ,REPLACE(imgin,'','/') name,l.COMMENT," + time + ",t.Typename,s.LoginName,u.etypeid,l.times,u.address   FROM Belrator_UpLoadImage_list  l left join Belrator_UpLoadImage u on u.BillId=l.BillId  left join Belrator_ImageType t on t.TypelId=l.imagetypeid left join Belrator_user s on s.LoginID=u.etypeid where  l.deleted!='1' and  l.deleted=0  and u.deleted=0 and  SUBSTRING(u.billdate,0,11)  ='" + EscapeSql(id) + "'    group by ImgIn,l.COMMENT,u.billdate,t.Typename,s.LoginName,u.etypeid,l.times,u.address   order by billdate,imgin ";
            }
            // Returns the raw rows, so rows sharing a date are not folded into groups as the
            // Detail methods do.
            return SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
        }


        public override DataTable RefreshImage(string DbName)
        {
            // Returns an empty table for every database name.
            return new DataTable();
        }



        public override int DeleteImage(string typeid, string num, string DbName)
        {
            // Returns 0 for every input, and nothing is deleted.
            return 0;
        }


        public override bool isHighModle(string DbName)
        {
            // Reports true for every database name without querying.
            return true;
        }


        public override System.Data.DataTable GetSaleReportPriceList(string stardate, string enddate, string userid, string btypeId, int pagesize, int page, ref int count, string DbName)
        {
            // Returns an empty table. The ref count argument is left as the caller passed it.
            return new DataTable();
        }

        public override System.Data.DataTable GetSaleReportPriceDetail(string billid, string DbName)
        {
            // Returns an empty table for every bill id.
            return new DataTable();
        }

        public override bool IsCheckReport(string billid, string DbName)
        {
            // The insert has no column list, so it depends on Belrator_IsCheckReport having
            // exactly two columns, with billid first. A bill already checked is updated instead. Returns false when no row was written.
            string sql = "if exists (select 1 from Belrator_IsCheckReport where BillNumberId='" + EscapeSql(billid) + "') update Belrator_IsCheckReport set state='1' where BillNumberId='" + EscapeSql(billid) + "' else insert into Belrator_IsCheckReport values ('" + EscapeSql(billid) + "','1')";
            // The affected count comes from whichever branch ran, either the update or the insert.
            if (SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sql) <= 0) return false;

            return true;
        }
    }
}
