/*
 * Reads and writes a SQL Server database for a web edition: photo uploads and their image types,
 * registration and licence rows, registered users, customers from the btype table, industry types
 * and per-user customer records. Every method builds a SQL string from its arguments and runs it
 * on the helper that SQLDBManger.getDbHelper returns for the database name it is given. String
 * arguments placed in the SQL go through EscapeSql first. No fields are kept, so calls share
 * nothing except the database itself. Registration methods scope rows by a Virtual column: a null
 * or empty virtual name selects rows whose Virtual is NULL or empty. List methods page by row
 * offset, so their page argument is the number of rows to skip, not a page index.
 */
using System;
using System.Data;
using Model;
using System.Text;
using DBUtility.DBManager;

namespace DBUtility.WEBEditionName
{
    public partial class PELTEZA : BaseWEBEditionName
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal; for example
        /// it's becomes it''s. A null value gives null, which string concatenation and
        /// string.Format both turn into an empty string, so a null argument ends up as ''. All
        /// other characters pass through unchanged, including the LIKE wildcards % and _.
        /// </summary>
        private static string EscapeSql(object value)
        {
            return value == null ? null : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// 获取拍照资料
        /// </summary>
        /// <param name="bdate"></param>
        /// <param name="edate"></param>
        /// <param name="etypeid"></param>
        /// <param name="btypeid"></param>
        /// <param name="imagetype"></param>
        /// <param name="chk1"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="count"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetPhotoQueryList(string bdate, string edate, string etypeid, string btypeid, string imagetype, string chk1, int pagesize, int page, ref int count, string DBName)
        {
            // Each filter is appended only when its argument is non-empty, so an all-empty call
            // applies no date, customer, user or image-type filter.
            string strwhere = "";
            if (!string.IsNullOrEmpty(bdate))
            {
                // In SQL Server, substring with start 0 and length 11 yields the first ten
                // characters of billdate, and the comparison is textual. For ranges to work, bdate
                // and edate must use the same leading format as the stored value.
                strwhere = string.Format(" and substring(u.billdate,0,11) >='{0}'", EscapeSql(bdate));
            }
            if (!string.IsNullOrEmpty(edate))
            {
                strwhere += string.Format(" and substring(u.billdate,0,11) <= '{0}'", EscapeSql(edate));
            }
            if (!string.IsNullOrEmpty(btypeid))
            {
                strwhere += string.Format(" and u.Btypeid='{0}' ", EscapeSql(btypeid));
            }
            if (!string.IsNullOrEmpty(etypeid))
            {
                strwhere += string.Format(" and LOGINID ='{0}' ", EscapeSql(etypeid));
            }
            if (!string.IsNullOrEmpty(imagetype))
            {
                strwhere += string.Format(" and l.ImageTypeID='{0}' ", EscapeSql(imagetype));
            }
            string strwhere1 = string.Empty;
            // chk1 "a" switches the listing to list rows already marked deleted='1'; any other
            // value, null included, lists rows not so marked. The same clause is used inside the
            // grouped subquery and again in the outer WHERE. In the outer WHERE it also drops
            // bills that have no list rows at all, because a comparison with the NULL columns of
            // an unmatched left join is never true.
            if (chk1 == "a")
            {
                strwhere1 = " l.deleted='1' ";
            }
            else
            {
                strwhere1 = " l.deleted!='1' ";
            }
            // Counts by fetching one BillId per result row instead of using COUNT(*). It has the
            // same joins and filters as strsql below, so count equals the number of rows the paged
            // query draws from. A bill appears once for each ImageTypeID and deleted group of its
            // list rows, so a bill with photos of two types counts as 2.
            string tsql = "  select  u.BillId from Belrator_UpLoadImage u left join ("
                                + "  select BillId,count(*) num,ImageTypeID,deleted from Belrator_UpLoadImage_list l where" + strwhere1 + " group by BillId,ImageTypeID,deleted)l on l.BillId=u.BillId "
                                + " left join btype on btype.typeid=u.Btypeid "
                                + " left join Belrator_ImageType on Belrator_ImageType.TypelId=l.ImageTypeID "
                                + " left join belrator_user e on e.loginid =u.etypeid and e.deleted!='1' and u.deleted!='1'  and e.isstop!='1' where 1=1 "
                                + strwhere + " and u.deleted!='1'  and " + strwhere1 + "  ; ";

            DataTable dtcount = SQLDBManger.getDbHelper(DBName).Query(tsql).Tables[0];
            count = dtcount.Rows.Count;

            // newid() gives every row a fresh GUID as id, which the paging query below uses to
            // tell rows apart. The id is new on each call, so it cannot be used to find the same
            // row again later.
            string strsql = "   select newid() id, u.BillId,u.GPS,l.ImageTypeID,U.Address,Belrator_ImageType.Typename, u.Btypeid,u.billdate BillDate,u.DeviceID,u.Etypeid "
                                + " ,u.COMMENT, btype .fullname CusName,e.LoginName FullName,l.Num from Belrator_UpLoadImage u left join ("
                                + "  select BillId,count(*) num,ImageTypeID,deleted from Belrator_UpLoadImage_list l where " + strwhere1 + " group by BillId,ImageTypeID,deleted)l on l.BillId=u.BillId "
                                + " left join btype on btype.typeid=u.Btypeid "
                                + " left join Belrator_ImageType on Belrator_ImageType.TypelId=l.ImageTypeID "
                                + " left join belrator_user e on e.loginid =u.etypeid and e.deleted!='1' and u.deleted!='1'  and e.isstop!='1' where 1=1 "
                                + strwhere + " and u.deleted!='1'  and " + strwhere1 + " ";

            StringBuilder strSql = new StringBuilder();
            // Each call builds its own work table with a unique name and drops it after reading,
            // so it holds only this call's filtered rows.
            string tempTable = "UpLoadImages_" + Guid.NewGuid().ToString("N");
            // Looks the generated name up in sysobjects and drops a table found under it before
            // creating the new one. The count comes back as text and is compared with "1". With a
            // fresh GUID in the name, a match is not expected.
            string tablename = "Select Count(*) From sysobjects where name='" + tempTable + "'";
            string IsTableExits = SQLDBManger.getDbHelper(DBName).sqltoname(tablename, 0);
            if (IsTableExits == "1")
            {
                strSql = new StringBuilder();
                strSql.Append(" drop table " + tempTable + ";");
                SQLDBManger.getDbHelper(DBName).ExecuteSql(strSql.ToString());
            }
            // Every column is nvarchar(150), so values such as num and billdate are stored and
            // returned as text.
            strSql = new StringBuilder();
            strSql.Append(" CREATE TABLE " + tempTable + "( ");
            strSql.Append(" [id] [nvarchar](150),");
            strSql.Append(" [BillId] [nvarchar](150),");
            strSql.Append(" [GPS] [nvarchar](150),");
            strSql.Append(" [ImageTypeID] [nvarchar](150),");
            strSql.Append(" [address] [nvarchar](150),");
            strSql.Append(" [Typename] [nvarchar](150),");
            strSql.Append(" [Btypeid] [nvarchar](150),");
            strSql.Append(" [billdate] [nvarchar](150),");
            strSql.Append(" [DeviceID] [nvarchar](150),");
            strSql.Append(" [etypeid] [nvarchar](150),");
            strSql.Append(" [COMMENT] [nvarchar](150),");
            strSql.Append(" [cusname] [nvarchar](150),");
            strSql.Append(" [fullname] [nvarchar](150),");
            strSql.Append(" [num] [nvarchar](150));");
            SQLDBManger.getDbHelper(DBName).ExecuteSql(strSql.ToString());
            // The insert column list is matched to strsql's select list by position, not by name:
            // id takes newid(), BillId takes u.BillId, and so on through num and l.Num. Adding a
            // field therefore means changing both lists and the CREATE TABLE in step.
            string strgetinsert = "insert into " + tempTable + "(id,BillId,GPS,ImageTypeID,address,Typename,Btypeid,billdate,DeviceID\r\n" +
                                            "                           ,etypeid,COMMENT,cusname,fullname,num)  " + strsql;
            SQLDBManger.getDbHelper(DBName).Query(strgetinsert);

            // The inner TOP page picks the ids to exclude, and the outer TOP pagesize takes the
            // next rows that remain. For example, pagesize 10 and page 20 skip twenty rows and
            // return the next ten. Neither select has an ORDER BY, so which rows come first is the
            // order in which SQL Server reads the work table. With page 0, TOP 0 excludes nothing
            // and the first pagesize rows come back.
            string tsqldetails = " select top " + pagesize + " id,BillId,GPS,ImageTypeID,Address,Typename,Btypeid,BillDate,DeviceID,etypeid,Comment,CusName,FullName,Num from " + tempTable + " where id " +
                                            " not in(" +
                                            "  select top " + page + " id from " + tempTable + " " +
                                            " );";
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(tsqldetails.ToString()).Tables[0];
            // The work table is dropped only after the page has been read into dt, so the returned
            // DataTable no longer needs it.
            SQLDBManger.getDbHelper(DBName).ExecuteSql(" drop table " + tempTable + ";");
            return dt;
        }

        /// <summary>
        /// 获取图片类型
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable ImageType(string DBName)
        {
            // Returns every image type, deleted and stopped ones included, sorted by isstop first
            // and num second. string.Format is given no arguments, so the text is used as it is.
            string sqldetail = string.Format("select Num,TypelId,Typename,Typeusercode,COMMENT,deleted,isstop,obgate1,obgate2 from Belrator_ImageType order by isstop,num");
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(sqldetail).Tables[0];
            return dt;
        }

        /// <summary>
        /// 修改图片类型是否使用
        /// </summary>
        /// <param name="isstop"></param>
        /// <param name="typeusercode"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool UpdateImgType(string isstop, string typeusercode, string DBName)
        {
            // Sets the isstop flag on the type whose typeusercode matches. Returns false when no
            // row matched, for example for an unknown typeusercode.
            string strsql = string.Format("update Belrator_ImageType set isstop='{0}' where typeusercode='{1}'", EscapeSql(isstop), EscapeSql(typeusercode));
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql) <= 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 添加图片类型
        /// </summary>
        /// <param name="typename"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool AddImgType(string typename, string DBName)
        {
            // max is taken over all rows, deleted ones included, and compares typelid by its column type.
            string sqldetail = "select  max(typelid) typelid  from Belrator_ImageType ";
            // The value read is the text of the current largest typelid, and its length sets the
            // width of the new code.
            string num = SQLDBManger.getDbHelper(DBName).GetFirstCell(sqldetail).ToString();
            string newnum = string.Empty;
            // Adds 1 to the number in the max typelid and pads it with zeros to the same length.
            // For example, max typelid "00005" gives 6, and newnum becomes "00006".
            int NewNum = int.Parse(num) + 1;
            // When the sum needs more digits than the old code, PadLeft adds nothing and the code
            // grows: max "999" gives "1000". int.Parse throws FormatException if the largest
            // typelid is not a plain integer.
            newnum = NewNum.ToString().PadLeft(num.Length, '0');

            // The insert names no columns, so its eight values fill the table's insertable columns
            // in declared order. newnum goes into the first two of them and typename into the
            // third, so any change to the table's columns must be mirrored here. Returns false
            // when no row was inserted.
            string strsql = string.Format("insert into Belrator_ImageType values('{0}','{0}','{1}','',0,0,'','')", newnum, EscapeSql(typename));
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql) <= 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 判断是否添加相同图片类型
        /// </summary>
        /// <param name="typename"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool IsImgType(string typename, string DBName)
        {
            // Only rows with deleted=0 count, so the name of a soft-deleted type can be used
            // again. COUNT(*) comes back as an int, which is why the cast on the cell below works.
            string strsql = string.Format("select  COUNT(*) typelid  from Belrator_ImageType where Typename='{0}' and deleted=0 "
                                    , EscapeSql(typename));
            // True means at least one live type already has exactly this name.
            if ((int)SQLDBManger.getDbHelper(DBName).Query(strsql).Tables[0].Rows[0][0] <= 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 修改图片类型
        /// </summary>
        /// <param name="typename"></param>
        /// <param name="num"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool UpdataTypeName(string typename, string num, string DBName)
        {
            // Rejects the new name whenever any live type already carries it, the type being
            // renamed included. Renaming a type to its own current name therefore returns false.
            if (IsImgType(typename, DBName))
            {
                return false;
            }
            // Rows are matched by Num, not by typelid or typeusercode; returns false when no row
            // has that Num.
            string strsql = string.Format("update Belrator_ImageType set Typename='{0}' where Num='{1}'", EscapeSql(typename), EscapeSql(num));
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql) <= 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 删除凭证图片
        /// </summary>
        /// <param name="BillId"></param>
        /// <param name="typeid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool deleteImgData(string BillId, string typeid, string DBName)
        {
            // Marks the photos as deleted instead of removing them: every list row of the bill
            // with that image type gets deleted='1'. Returns false when the statement reports no
            // affected rows.
            string sqldetails = string.Format(" update Belrator_UpLoadImage_list set deleted='1' where BillId='{0}' and ImageTypeID='{1}'; ", EscapeSql(BillId), EscapeSql(typeid));
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqldetails) <= 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 根据BillId图片类型获取图片
        /// </summary>
        /// <param name="BillId"></param>
        /// <param name="typename"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetPhotosById(string BillId, string typename, string DBName)
        {
            string strwhere = string.Empty;
            if (!string.IsNullOrEmpty(typename))
            {
                // The optional filter matches the image type by its display name, not by its id.
                strwhere += " and t.typename='" + EscapeSql(typename) + "' ";
            }
            // In this regular C# literal, "\\\\" becomes two backslash characters in the SQL text,
            // and SQL Server treats backslash as an ordinary character. REPLACE therefore turns
            // each pair of backslashes in imgin into one slash: img\\x.jpg with two backslashes
            // comes back as img/x.jpg, while a single backslash is left as it is. distinct drops
            // repeated rows, only list rows not marked deleted are returned, and the result is
            // ordered by the list row's num.
            string tsqlDetail = string.Format("select distinct REPLACE(imgin,'\\\\','/') ImgIn,t.Typename,s.LoginName,times,u.address,l.num \r\n" +
                                                         "                                         FROM Belrator_UpLoadImage_list l\r\n" +
                                                         "                                         left join Belrator_UpLoadImage u on  u.BillId=l.BillId " +
                                                         " left join Belrator_ImageType t on t.TypelId=l.imagetypeid \r\n" +
                                                         "                                         left join Belrator_user s on s.LoginID=u.etypeid \r\n" +
                                                         "                                         where l.deleted!='1' and l.BillId = '{0}' {1} order by l.num ", EscapeSql(BillId), strwhere);
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(tsqlDetail).Tables[0];
            return dt;
        }

        #region//注册

        /// <summary>
        /// 获取远程服务器数据库表
        /// </summary>
        /// <returns></returns>
        public override DataTable GetRALMEVELUserRegisterInfo(string DbName)
        {
            // Reads one row of Belrator_Data with no Virtual filter and no ORDER BY. When several
            // virtual entries exist, the row returned is whichever SQL Server reads first.
            string strsql = "select top 1 PCHardWareInfo,FirstStartTime,RegisterTime,RegisterEndTime,RegisterUsercount,Type,IsStop from Belrator_Data ; ";
            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(strsql).Tables[0];
            return dt;
        }

        /// <summary>
        /// Returns at most one Belrator_Data row for the given virtual name; a null or empty name
        /// selects the default entry. The argument is reused to hold the WHERE condition.
        /// </summary>
        public override DataTable GetRegisteList(string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " Virtual='" + EscapeSql(VirualName) + "' ";
            }
            else
            {
                VirualName = " (Virtual is null or Virtual='') ";
            }
            string sqlstr = "select top 1 PCHardWareInfo,FirstStartTime,RegisterTime,RegisterEndTime,RegisterUsercount,Type,IsStop" +
                                 "  from Belrator_Data where " + VirualName + ";";
            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(sqlstr).Tables[0];
            return dt;
        }

        /// <summary>
        /// Returns an empty string when Belrator_Data is missing or has no default row. An empty or
        /// NULL RegisterEndTime means trial ("试用期"); any other value means registered ("已注册").
        /// </summary>
        public override string GetIfRegister(string DbName)
        {
            string registerstate = "";
            // Checks sysobjects for an object named Belrator_Data before querying, so a database
            // without that table yields "" instead of a query error.
            string tablename = "Select Count(*) From sysobjects where name='Belrator_Data'";
            string IsTableExits = SQLDBManger.getDbHelper(DbName).sqltoname(tablename, 0);
            if (IsTableExits == "1")
            {
                string strsql = "select RegisterEndTime from Belrator_Data where (Virtual is null or Virtual='');  ";
                DataTable dt = SQLDBManger.getDbHelper(DbName).Query(strsql).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    // ToString().Trim() turns a NULL cell into "", so whitespace-only end times
                    // also count as trial. Only the first default row is read, even when several
                    // exist.
                    if (dt.Rows[0][0].ToString().Trim() == "")
                    {
                        registerstate = "试用期";
                    }
                    else
                    {
                        registerstate = "已注册";
                    }
                }
            }
            return registerstate;
        }

        /// <summary>
        /// 判断申请次数
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override string GetTijiao(string DbName)
        {
            string tijiaostate = "";
            // Takes the default entry's Belrator_ImieInfo row with the highest Num and maps its
            // IsStop to "1" or "0". Any other value, and the case with no row, gives "". The query
            // runs again for each test, so every comparison reads the database anew.
            string sqlstr = " select top 1 IsStop from Belrator_ImieInfo where (Virtual is null or Virtual='') "
                                 + " ORDER by Num DESC ";
            if (SQLDBManger.getDbHelper(DbName).Query(sqlstr).Tables[0].Rows.Count > 0)
            {
                if (SQLDBManger.getDbHelper(DbName).Query(sqlstr).Tables[0].Rows[0][0].ToString() == "1")
                {
                    tijiaostate = "1";
                }
                else if (SQLDBManger.getDbHelper(DbName).Query(sqlstr).Tables[0].Rows[0][0].ToString() == "0")
                {
                    tijiaostate = "0";
                }
                else
                {
                    tijiaostate = "";
                }
            }
            return tijiaostate;
        }

        public override bool GetRegister(string DbName)
        {
            // True when sysobjects holds any object named Belrator_data. It checks only that the
            // object exists, not that it has rows.
            string strsql = "Select Name From sysobjects where name='Belrator_data'";
            if (SQLDBManger.getDbHelper(DbName).Query(strsql).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the Belrator_ImieInfo row with the highest Num for the virtual name, whatever
        /// its IsStop value.
        /// </summary>
        public override DataTable GetAllRegisterInfo(string virtualname, string DbName)
        {
            string virtualstr = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                virtualstr = " Virtual='" + EscapeSql(virtualname) + "'";
            }
            else
            {
                // The default condition contains OR, and the query below wraps virtualstr in
                // parentheses. This keeps "Virtual is null or Virtual=''" grouped as one test next
                // to any other condition.
                virtualstr = " Virtual is null or Virtual='' ";
            }
            string sqlstr = " select top 1 RegisterUniqueID,PCHardWareInfo, cusercode,company,sheng,shi,person,tel,usercount,payfor,banben,registertype,IsStop"
                                   + " from   Belrator_ImieInfo where (" + virtualstr + ")  "
                                   + " ORDER by Num DESC  "
                                   + " ";
            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(sqlstr).Tables[0];
            return dt;
        }

        /// <summary>
        /// Overwrites the customer and order fields of the application row with RegisterUniqueID id
        /// under the given virtual name. RegisterUniqueID, PCHardWareInfo and IsStop keep their
        /// values.
        /// </summary>
        public override bool UpdateGetRegisterID(string Cusercode, string Company, string Sheng, string Shi, string RegisterType,
                                    string Person, string Tel, string Usercount, string Payfor, string banben, string id, string virtualname, string DbName)
        {
            string virtualstr = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                virtualstr = " and Virtual='" + EscapeSql(virtualname) + "'";
            }
            else
            {
                virtualstr = " and (Virtual is null or Virtual='') ";
            }
            string sqlworldsSum = " update Belrator_ImieInfo set Cusercode='" + EscapeSql(Cusercode) + "',Company='" + EscapeSql(Company) + "',Sheng='" + EscapeSql(Sheng) +
                                                   "',Shi='" + EscapeSql(Shi) + "',RegisterType='" + EscapeSql(RegisterType) +
                                                   "',Person='" + EscapeSql(Person) + "', Tel='" + EscapeSql(Tel) + "',Usercount='" + EscapeSql(Usercount) + "',Payfor='" + EscapeSql(Payfor) + "',banben='" + EscapeSql(banben) + "' where RegisterUniqueID='" + EscapeSql(id) + "' " + virtualstr + "";
            #region     
            // Fails only when ExcueNoQuery returns a negative number; a result of 0 still leads to
            // true.
            if (SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sqlworldsSum) < 0)
            {
                return false;
            }
            #endregion      
            return true;
        }

        /// <summary>
        /// Builds the same UPDATE as UpdateGetRegisterID. Here the virtual condition is joined as
        /// "and (...)" around virtualstr instead of being carried inside it, and both forms give
        /// the same WHERE clause.
        /// </summary>
        public override bool SaveRegSoftware(string Cusercode, string Company, string Sheng, string Shi, string RegisterType,
                                    string Person, string Tel, string Usercount, string Payfor, string banben, string id, string virtualname, string DbName)
        {
            string virtualstr = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                virtualstr = " Virtual='" + EscapeSql(virtualname) + "'";
            }
            else
            {
                virtualstr = " Virtual is null or Virtual=''";
            }

            string sqlworldsSum = " update Belrator_ImieInfo set Cusercode='" + EscapeSql(Cusercode) + "',Company='" + EscapeSql(Company) + "',Sheng='" + EscapeSql(Sheng) +
                                                          "',Shi='" + EscapeSql(Shi) + "',RegisterType='" + EscapeSql(RegisterType) +
                                                          "',Person='" + EscapeSql(Person) + "', Tel='" + EscapeSql(Tel) + "',Usercount='" + EscapeSql(Usercount) + "',Payfor='" + EscapeSql(Payfor) + "',banben='" + EscapeSql(banben) + "' where RegisterUniqueID='" + EscapeSql(id) + "' and (" + virtualstr + ") ";

            #region     保存       
            // As in UpdateGetRegisterID, only a negative result from ExcueNoQuery gives false; 0
            // still leads to true.
            if (SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sqlworldsSum) < 0)
            {
                return false;
            }
            #endregion      
            return true;
        }

        /// <summary>
        /// Returns the RegisterUniqueID of the highest-Num application row that is still active
        /// (IsStop='0'). An empty table means no active row exists for that virtual name.
        /// </summary>
        public override DataTable GetRegisterIDIstop(string virtualname, string DbName)
        {
            string virtualstr = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                virtualstr = " Virtual='" + EscapeSql(virtualname) + "'";
            }
            else
            {
                virtualstr = " Virtual is null or Virtual=''";
            }
            string sqlstrid = " select top 1 RegisterUniqueID from Belrator_ImieInfo WHERE IsStop='0' and (" + virtualstr + ")"
                                 + " ORDER by Num DESC ";
            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(sqlstrid).Tables[0];
            return dt;
        }

        /// <summary>
        /// Makes sure an active application row exists for uniqueid. If one is found, it returns
        /// true and changes nothing, so the other arguments are then ignored. Otherwise it inserts
        /// a new row with IsStop='0'.
        /// </summary>
        public override bool UpdateRegisterData(string type, string uniqueid, string pcid, string Cusercode, string Company, string Sheng, string Shi,
                                    string Person, string Tel, string Usercount, string PayFor, string banben, string virualname, string DbName)
        {
            string virtualstr = "";
            if (!string.IsNullOrEmpty(virualname))
            {
                virtualstr = " and  Virtual='" + EscapeSql(virualname) + "'";
            }
            else
            {
                virtualstr = " and  (Virtual is null or Virtual='') ";
            }

            StringBuilder strsql = new StringBuilder();
            bool flag = false;
            // count(*) without GROUP BY returns exactly one row, so the Rows.Count check passes
            // and the decision rests on the count itself.
            string tssql = " select count(*) num from Belrator_ImieInfo "
                            + "  where RegisterUniqueID='" + EscapeSql(uniqueid) + "' and IsStop='0' " + virtualstr;
            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(tssql).Tables[0];
            if (dt.Rows.Count > 0)
            {
                if (int.Parse(dt.Rows[0][0].ToString()) > 0)
                {
                    flag = true;
                }
                else
                {
                    // The virtual name is written through EscapeSql, so a null name stores '' in
                    // Virtual. The default-entry filters (Virtual is null or Virtual='') match
                    // that value later.
                    strsql.Append("  insert into Belrator_ImieInfo(RegisterType,RegisterUniqueID,PCHardWareInfo,Cusercode,Company,Sheng,Shi,"
                                           + "Person,Tel,Usercount,Payfor,banben,IsStop,virtual) values('" + EscapeSql(type) + "','" + EscapeSql(uniqueid) + "','" + EscapeSql(pcid) + "','" + EscapeSql(Cusercode) + "','" + EscapeSql(Company) + "',"
                                           + "'" + EscapeSql(Sheng) + "','" + EscapeSql(Shi) + "','" + EscapeSql(Person) + "','" + EscapeSql(Tel) + "','" + EscapeSql(Usercount) + "','" + EscapeSql(PayFor) + "','" + EscapeSql(banben) + "','0','" + EscapeSql(virualname) + "')");
                    // Only a negative ExcueNoQuery result counts as failure here. Updatep does the
                    // same work through ExecuteSql and treats 0 as failure as well.
                    if (SQLDBManger.getDbHelper(DbName).ExcueNoQuery(strsql.ToString()) < 0)
                    {
                        flag = false;
                    }
                    else
                    {
                        flag = true;
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// Unlike GetRegisteList, returns every matching Belrator_Data row, with only the
        /// RegisterEndTime and IsStop columns.
        /// </summary>
        public override DataTable GetUserLife(string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " Virtual='" + EscapeSql(VirualName) + "' ";
            }
            else
            {
                VirualName = " (Virtual is null or Virtual='') ";
            }
            string strsql = "select RegisterEndTime,IsStop from Belrator_Data where  " + VirualName;
            return SQLDBManger.getDbHelper(DbName).Query(strsql).Tables[0];
        }

        public override DataTable GetDataBy(string virualname, string DbName)
        {
            if (!string.IsNullOrEmpty(virualname))
            {
                virualname = " Virtual='" + EscapeSql(virualname) + "' ";
            }
            else
            {
                virualname = " (Virtual='' or Virtual is null) ";
            }
            // The ascending ORDER by Num picks the lowest-Num row for the virtual name when
            // several exist.
            string sqlstr = "  select top 1 PCHardWareInfo from Belrator_Data where " + virualname + " ORDER by Num;";
            return SQLDBManger.getDbHelper(DbName).Query(sqlstr).Tables[0];
        }

        /// <summary>
        /// Rewrites six licence fields of the Belrator_Data row whose pchardwareinfo equals
        /// model.Pchardware within the virtual name. Each property that is null is written as SQL
        /// NULL rather than left unchanged. Returns true only when ExcueNoQuery reports at least
        /// one row. A null Pchardware is escaped to "" and so matches only rows with an empty
        /// pchardwareinfo.
        /// </summary>
        public override bool UpdateWltdata(Belrator_Register model, string virualname, string DbName)
        {
            string virtualstr = "";
            if (!string.IsNullOrEmpty(virualname))
            {
                virtualstr = " and Virtual='" + EscapeSql(virualname) + "' ";
            }
            else
            {
                virtualstr = " and (Virtual='' or Virtual is null) ";
            }

            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Belrator_Data set ");
            if (model.RegisterTime != null)
            {
                strSql.Append("RegisterTime='" + EscapeSql(model.RegisterTime) + "',");
            }
            else
            {
                strSql.Append("RegisterTime= null ,");
            }
            if (model.RegisterEndTime != null)
            {
                strSql.Append("RegisterEndTime='" + EscapeSql(model.RegisterEndTime) + "',");
            }
            else
            {
                strSql.Append("RegisterEndTime= null ,");
            }
            if (model.RegisterUsercount != null)
            {
                strSql.Append("RegisterUsercount='" + EscapeSql(model.RegisterUsercount) + "',");
            }
            else
            {
                strSql.Append("RegisterUsercount= null ,");
            }
            if (model.RegisterHardWareInfo != null)
            {
                strSql.Append("RegisterHardWareInfo='" + EscapeSql(model.RegisterHardWareInfo) + "',");
            }
            else
            {
                strSql.Append("RegisterHardWareInfo= null ,");
            }
            if (model.Type != null)
            {
                strSql.Append("Type='" + EscapeSql(model.Type) + "',");
            }
            else
            {
                strSql.Append("Type= null ,");
            }
            if (model.IsStop != null)
            {
                strSql.Append("IsStop='" + EscapeSql(model.IsStop) + "',");
            }
            else
            {
                strSql.Append("IsStop= null ,");
            }

            // Each of the six branches ends its assignment with a comma, so the last comma in the
            // text is always the one after IsStop. Removing it leaves a valid SET list even when a
            // value itself contains commas.
            int n = strSql.ToString().LastIndexOf(",");
            strSql.Remove(n, 1);
            strSql.Append(" where pchardwareinfo='" + EscapeSql(model.Pchardware) + "'  " + virtualstr + "");
            if (SQLDBManger.getDbHelper(DbName).ExcueNoQuery(strSql.ToString()) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Counts the Belrator_RegisterUser rows under the virtual name whose deleted flag is not
        /// '1'. A NULL deleted counts as active, because deleted!='1' alone would exclude NULL.
        /// </summary>
        public override int GetUserRegisterCount(string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " and  Virtual='" + EscapeSql(VirualName) + "'";
            }
            else
            {
                VirualName = " and (Virtual is null or Virtual='')";
            }
            string strSql = "select count(*) from Belrator_RegisterUser where (deleted!='1' or deleted is null) " + VirualName + " ;";
            return int.Parse(SQLDBManger.getDbHelper(DbName).Query(strSql).Tables[0].Rows[0][0].ToString());
        }

        /// <summary>
        /// Sets IsStop='1' on the application rows with that RegisterUniqueID instead of deleting
        /// them. The rows stay but are skipped by GetRegisterIDIstop and by the active-row checks.
        /// Returns false when no row matched.
        /// </summary>
        public override bool DelImieInfo(string pcid, string uniqueid, string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " and  Virtual='" + EscapeSql(VirualName) + "'";
            }
            else
            {
                VirualName = " and (Virtual is null or Virtual='')";
            }

            string sqlstr = " UPDATE    Belrator_ImieInfo SET IsStop='1' where RegisterUniqueID='" + EscapeSql(uniqueid) + "' " + VirualName + "  ";
            if (SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sqlstr.ToString()) <= 0)
            {
                return false;
            }
            return true;
        }


        //删除注册表所有数据
        public override bool DelAllRegisterUser(string VirualName, string DbName)
        {
            // Removes every Belrator_RegisterUser row of the virtual name outright rather than
            // flagging it. Returns false when there was nothing to delete for that name.
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = "   Virtual='" + EscapeSql(VirualName) + "' ";
            }
            else
            {
                VirualName = "  (Virtual is null or Virtual='') ";
            }
            string sql = "delete from Belrator_RegisterUser where " + VirualName + " ;  ";
            if (SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sql) <= 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sets Deleted on the user row picked by Guid within the virtual name. The same call marks
        /// a user as leaving or restores one, depending on the deleted value passed. Returns true
        /// when ExecuteSql reports more than zero rows.
        /// </summary>
        public override bool LeavingorRestong(string Guid, string deleted, string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = "  Virtual='" + EscapeSql(VirualName) + "' ";
            }
            else
            {
                VirualName = "  (Virtual is null or Virtual='') ";
            }

            string sql = " update Belrator_RegisterUser set Deleted='" + EscapeSql(deleted) + "' WHERE Guid='" + EscapeSql(Guid) + "' and (" + VirualName + ") ";
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(sql) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same check and insert as UpdateRegisterData, but the insert goes through ExecuteSql and
        /// a result of 0 or less gives false.
        /// </summary>
        public override bool Updatep(string type, string uniqueid, string pcid, string Cusercode, string Company, string Sheng, string Shi,
                                        string Person, string Tel, string Usercount, string PayFor, string banben, string virualname, string DbName)
        {
            string virtualstr = "";
            if (!string.IsNullOrEmpty(virualname))
            {
                virtualstr = " and  Virtual='" + EscapeSql(virualname) + "'";
            }
            else
            {
                virtualstr = " and  (Virtual is null or Virtual='') ";
            }

            StringBuilder strsql = new StringBuilder();
            bool flag = false;
            string tssql = " select count(*) num from Belrator_ImieInfo "
                            + "  where RegisterUniqueID='" + EscapeSql(uniqueid) + "' and IsStop='0' " + virtualstr;
            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(tssql).Tables[0];
            if (dt.Rows.Count > 0)
            {
                if (int.Parse(dt.Rows[0][0].ToString()) > 0)
                {
                    flag = true;
                }
                else
                {
                    strsql.Append("  insert into Belrator_ImieInfo(RegisterType,RegisterUniqueID,PCHardWareInfo,Cusercode,Company,Sheng,Shi,"
                                           + "Person,Tel,Usercount,Payfor,banben,IsStop,virtual) values('" + EscapeSql(type) + "','" + EscapeSql(uniqueid) + "','" + EscapeSql(pcid) + "','" + EscapeSql(Cusercode) + "','" + EscapeSql(Company) + "',"
                                           + "'" + EscapeSql(Sheng) + "','" + EscapeSql(Shi) + "','" + EscapeSql(Person) + "','" + EscapeSql(Tel) + "','" + EscapeSql(Usercount) + "','" + EscapeSql(PayFor) + "','" + EscapeSql(banben) + "','0','" + EscapeSql(virualname) + "')");
                    if (SQLDBManger.getDbHelper(DbName).ExecuteSql(strsql.ToString()) <= 0)
                    {
                        flag = false;
                    }
                    else
                    {
                        flag = true;
                    }
                }
            }
            return flag;
        }

        #endregion


        /// <summary>
        /// 查询客户信息
        /// </summary>
        /// <param name="name"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="parid"></param>
        /// <returns></returns>
        public override DataTable GetCustomer(string name, int pagesize, int page, string parid, string DBName)
        {
            // Defaults to children of the root parid "00000" when no parid is given.
            string strwhere = "";
            if (!string.IsNullOrEmpty(parid))
            {
                strwhere = string.Format(" and btype.parid='{0}'", EscapeSql(parid));
            }
            else
            {
                strwhere = string.Format(" and btype.parid='{0}'", "00000");
            }
            if (!string.IsNullOrEmpty(name))
            {
                // A name search replaces the parent filter instead of adding to it, so it searches
                // across all levels of btype. GetCustomerCount repeats this rule, so the pager's
                // total matches.
                strwhere = string.Format(" and btype.FullName like '%{0}%'", EscapeSql(name));
            }

            // {0} appears twice, so the same filter applies to the rows skipped and the rows
            // returned. The NOT IN subquery takes the first page typeids in typeid order, and the
            // outer TOP pagesize takes the next ones in the same order. For example, pagesize 20
            // and page 40 return the 41st to 60th matching customers.
            string tsql = string.Format(@" select TOP {1}  btype.typeid,Address TelAndAddress, 
		                                         btype.parid,btype.sonnum,
		                                         btype.usercode,btype.fullname,
		                                         btype.comment ,Area.FullName as afullname  
                                     from btype  left join  Area on  btype.area=Area.rec 
                                          where  btype.deleted='0' {0}
                                          AND btype.typeid NOT IN (select TOP {2} btype.typeid  
                                     from btype  left join  Area on  btype.Area=Area.rec 
                                          where  btype.deleted='0' {0} order by btype.typeid)
                                          order by btype.typeid", strwhere, pagesize, page);
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(tsql).Tables[0];
            return dt;
        }

        /// <summary>
        /// Lists only leaf customers (sonnum='0') with their coordinates from Belrator_Latitude.
        /// Customers without a coordinate row still appear, with NULL latitude and longitude. An
        /// empty parid or "00000" applies no parent filter.
        /// </summary>
        public override DataTable GetCustomerAdds(string parid, string DBName)
        {
            string strwhere = "";
            if (!string.IsNullOrEmpty(parid))
            {
                if (parid == "00000")
                {
                    strwhere += string.Format(" ");
                }
                else
                {
                    // Selects every customer whose typeid starts with parid. A % or _ in parid
                    // acts as a LIKE wildcard, since EscapeSql only doubles quotes.
                    strwhere += string.Format(" and btype.typeid like '{0}%'", EscapeSql(parid));
                }
            }

            string tsql = string.Format(@"select Address TelAndAddress,FullName as afullname,Belrator_Latitude.Latitude,Belrator_Latitude.Longitude  
                                         from btype left join Belrator_Latitude on  btype.typeId=Belrator_Latitude.Btypeid
                                            where  btype.deleted='0' and btype.sonnum='0' {0}", strwhere);
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(tsql).Tables[0];
            return dt;
        }
        /// <summary>
        /// 获取客户数量
        /// </summary>
        /// <param name="name"></param>
        /// <param name="parid"></param>
        /// <returns></returns>
        public override int GetCustomerCount(string name, string parid, string DBName)
        {
            string strwhere = "";
            if (!string.IsNullOrEmpty(parid))
            {
                strwhere = string.Format(" and btype.parid='{0}'", EscapeSql(parid));
            }
            else
            {
                strwhere = string.Format(" and btype.parid='{0}'", "00000");
            }
            if (!string.IsNullOrEmpty(name))
            {
                strwhere = string.Format(" and btype.FullName like '%{0}%'", EscapeSql(name));
            }

            // Uses the same filter rules as GetCustomer over the same join, so it gives the total
            // that the pager splits into pages.
            string tsql = string.Format(@"select COUNT(*)   from btype  left join  Area on  area.rec=btype.Area where  btype.deleted='0' {0}", strwhere);
            return Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(tsql));
        }


        /// <summary>
        /// 查询客户信息  返回
        /// </summary>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="parid"></param>
        /// <returns></returns>
        public override DataTable GetCustomerBack(int pagesize, int page, string parid, string DBName)
        {
            // Here parid is a typeid, not a parent id. The subquery finds that row's parid, and
            // the outer query returns every live customer sharing it, the row itself included,
            // paged like GetCustomer by typeid offset.
            string tsql = string.Format(@"select  TOP {1}
		                                         btype.typeid typeid,btype.Address TelAndAddress, 
		                                         btype.parid,btype.sonnum ,
		                                         btype.usercode ,btype.fullname ,
		                                         btype.comment  ,Area.FullName as afullname  
                                        from btype  left join  Area on  btype.Area=Area.rec 
                                             where btype.deleted='0'  and btype.parid in 
                                                (select parid from btype where typeId='{0}') AND 
                                               btype.typeid NOT IN  (select  TOP {2} btype.typeid 
                                        from btype  left join  Area on  btype.Area=Area.rec 
                                             where btype.deleted='0'  and btype.parid in 
                                                (select parid from btype where typeId='{0}')  order by btype.typeid)
                                                order by btype.typeid", EscapeSql(parid), pagesize, page);
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(tsql).Tables[0];
            return dt;
        }

        /// <summary>
        /// 插叙客户返回数量
        /// </summary>
        /// <param name="parid"></param>
        /// <returns></returns>
        public override int GetCustomerCountBack(string parid, string DBName)
        {
            // Counts the same set of customers that GetCustomerBack pages through for this typeid.
            string tsql = string.Format(@"
                                        select COUNT(*)
                                        from btype  left join  Area on  area.rec=btype.Area
                                        where btype.deleted='0'  and 
                                        btype.parid in (select parid from btype where typeId='{0}')
                                    ", EscapeSql(parid));
            return Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(tsql));
        }

        public override DataTable GetIndustryType(string DBName)
        {
            // Lists only types that are neither deleted nor stopped.
            string sql = "select Nub,TypeName,deleted,isstop from Belrator_IndustryType where deleted='0' and isstop='0'";
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        public override bool DelTrade(int Nub, string DBName)
        {
            // Soft delete: the row keeps its Nub and name with deleted=1, which lets AddTrade
            // restore it later. Nub is an int, so it is written without quotes.
            string sql = string.Format("update Belrator_IndustryType set deleted=1 where Nub={0}", Nub);
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) <= 0)
            {
                return false;
            }
            return true;
        }

        public override bool AddTrade(string tradeName, string DBName)
        {
            string sqlBefore = string.Format("select Nub,TypeName,deleted,isstop from Belrator_IndustryType where TypeName='{0}'", EscapeSql(tradeName));
            DataTable dtBefore = SQLDBManger.getDbHelper(DBName).Query(sqlBefore).Tables[0];
            // Only the first row with that name is examined. A soft-deleted row is restored
            // instead of a duplicate being added. A row that exists and is not marked deleted
            // makes the method return false.
            if (dtBefore != null && dtBefore.Rows.Count > 0)
            {
                if (dtBefore.Rows[0]["deleted"].ToString() == "1")
                {
                    string sqlnew = string.Format("update Belrator_IndustryType set deleted=0 where Nub='{0}'", EscapeSql(dtBefore.Rows[0]["Nub"]));
                    if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlnew) <= 0)
                    {
                        return false;
                    }
                    return true;
                }
                return false;
            }

            // The insert names no columns, so the name and the two zeros fill the table's
            // insertable columns in declared order.
            string sql = string.Format("insert into Belrator_IndustryType values('{0}',0,0)", EscapeSql(tradeName));
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) <= 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 我的客户记录
        /// </summary>
        /// <param name="loginId"></param>
        /// <param name="cusname"></param>
        /// <param name="nub"></param>
        /// <param name="pageSize"></param>
        /// <param name="page"></param>
        /// <param name="count"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetData(string loginId, string cusname, string nub, int pageSize, int page, ref int count, string DBName)
        {
            // Filters are ANDed onto "where 1=1" in both the page query and the count query, so
            // both see the same rows.
            string strwhere = "";
            if (!string.IsNullOrEmpty(loginId))
            {
                strwhere += string.Format(" and  m.LoginID='{0}'", EscapeSql(loginId));
            }
            if (!string.IsNullOrEmpty(cusname))
            {
                strwhere += string.Format(" and m.CustomName = '{0}' ", EscapeSql(cusname));
            }
            if (!string.IsNullOrEmpty(nub))
            {
                strwhere += string.Format("  and  t.nub='{0}' ", EscapeSql(nub));
            }

            // ROW_NUMBER numbers the matching rows by m.nub from 1, and the page is the range
            // page+1 to page+pageSize. For example, page 0 with pageSize 10 gives nid 1 to 10, and
            // page 10 gives 11 to 20. The {2} filter sits inside the numbered subquery, so
            // numbering runs over the filtered rows only.
            string tsql = String.Format(@"select * from (
                                            select  ROW_NUMBER() over(order by m.nub) nid,m.BillNumberID,m.LoginID,
		                                            m.LoginName,m.CustomID,m.CustomName,
		                                            m.tel,m.address,m.Person,t.nub,
		                                            t.typename,m.longitude,m.latitude  
                                            from Belrator_MyCustomerNetwork m   left join   Belrator_IndustryType t on m.typeid=t.nub 
                                                     where 1=1   {2}
                                       ) n 
                                            where n.nid between {0} and {1} order by n.nid  asc " , (page + 1), (page + pageSize), strwhere);

            string sqlCount = @" select count(*) from Belrator_MyCustomerNetwork m left join   Belrator_IndustryType t on m.typeid=t.nub where 1=1 "
                                        + strwhere;
            DataTable dtCount = SQLDBManger.getDbHelper(DBName).Query(sqlCount).Tables[0];
            // count is set to the total number of matching rows before the page is read, whatever
            // page is requested.
            count = int.Parse(dtCount.Rows[0][0].ToString());

            return SQLDBManger.getDbHelper(DBName).Query(tsql).Tables[0];
        }
    }
}
