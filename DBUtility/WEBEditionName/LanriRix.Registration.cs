/*
 * Builds SQL text for a SQL Server database chosen by name and runs each statement through
 * SQLDBManger.getDbHelper(DBName). Results come back as DataTables, counts, status strings or
 * success flags. The methods cover photo upload records (paged through a throwaway table), image
 * type upkeep, registration rows in Belrator_Data, Belrator_ImieInfo and Belrator_RegisterUser,
 * browsing of the btype tree with TOP/NOT IN paging, industry types, and a customer contact list.
 * String inputs pass through Esc before they are placed inside quoted literals, while integer
 * arguments are formatted in directly. Each method that takes a virtual name scopes its rows the
 * same way: a non-empty name must match Virtual exactly, and an empty or null name matches rows
 * whose Virtual is null or ''.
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
    public partial class LanriRix : BaseWEBEditionName
    {
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string Esc(string value)
        {
            // Doubles every single quote, so O'Brien becomes O''Brien, which SQL Server reads back
            // as one quote inside a '...' literal. Null comes back as null, and C# concatenation
            // turns that null into empty text, so a null argument ends up as ''.
            return value == null ? null : value.Replace("'", "''");
        }

        #region 图片资料管理
        /// <summary>
        /// Runs the filtered query twice. The first run only sets count. The second copies the full
        /// rows into a uniquely named table, each row keyed by newid(). The requested slice is then
        /// read from that table. page is the number of leading rows to skip, not a page index:
        /// pagesize 20 with page 40 returns the 20 rows after the first 40.
        /// </summary>
        public override DataTable GetPhotoQueryList(string bdate, string edate, string etypeid, string btypeid, string imagetype, string chk1, int pagesize, int page, ref int count, string DBName)
        {
            string beforeWhere = "";
            if (!string.IsNullOrEmpty(bdate))
            {
                // Compares the first ten characters of billdate with bdate as text, so the bound
                // must use the same leading layout as billdate's text. SUBSTRING starting at 0
                // with length 11 yields ten characters.
                beforeWhere = " and substring(u.billdate,0,11) >='" + Esc(bdate) + "'";
            }
            if (!string.IsNullOrEmpty(edate))
            {
                beforeWhere = beforeWhere + " and substring(u.billdate,0,11) <= '" + Esc(edate) + "'";
            }
            if (!string.IsNullOrEmpty(btypeid))
            {
                beforeWhere = beforeWhere + " and u.Btypeid='" + Esc(btypeid) + "' ";
            }
            if (!string.IsNullOrEmpty(etypeid))
            {
                // The employee filter is matched against the LOGINID column, not against
                // u.Etypeid.
                beforeWhere = beforeWhere + " and LOGINID ='" + Esc(etypeid) + "' ";
            }
            if (!string.IsNullOrEmpty(imagetype))
            {
                beforeWhere = beforeWhere + " and l.ImageTypeID='" + Esc(imagetype) + "' ";
            }
            string deltedwhere = string.Empty;
            // "a" selects image lists flagged deleted. Any other value, null included, selects the
            // rest. The clause is applied inside the grouped subquery and again after the left
            // join. Because NULL compared with '1' is never true, bills with no matching list rows
            // are dropped in both cases.
            if (chk1 == "a")
            {
                deltedwhere = " and l.deleted='1' ";
            }
            else
            {
                deltedwhere = " and l.deleted!='1' ";
            }
            // This count query must keep the same joins and filters as restr, or count will
            // disagree with the rows that are paged.
            string beworestr = "  select  u.BillId from Belrator_UpLoadImage u left join (   select BillId,count(*) num,ImageTypeID,deleted from Belrator_UpLoadImage_list l where 1=1 " + deltedwhere + " group by BillId,ImageTypeID,deleted)l on l.BillId=u.BillId left join btype on btype.btypeid=u.Btypeid left join Belrator_ImageType on Belrator_ImageType.TypelId=l.ImageTypeID  left join belrator_user e on e.loginid =u.etypeid and e.deleted!='1' and u.deleted!='1' and e.isstop!='1'  where 1=1 " + beforeWhere + " and u.deleted!='1'    " + deltedwhere;

            DataTable dtasdein = SQLDBManger.getDbHelper(DBName).Query(beworestr).Tables[0];
            // There is one row per bill, image type and deleted flag, so count counts groups, not
            // images; the image count of each group is in Num.
            count = dtasdein.Rows.Count;

            // newid() gives every row a distinct id. The paging query below uses that id to skip
            // rows it has already passed over.
            string restr = " select newid() id, u.BillId,u.GPS,l.ImageTypeID,U.Address,Belrator_ImageType.Typename, u.Btypeid,u.billdate BillDate,u.DeviceID,u.Etypeid ,u.COMMENT, btype .bfullname CusName,e.LoginName FullName,l.Num from Belrator_UpLoadImage u left join (  select BillId,count(*) num,ImageTypeID,deleted from Belrator_UpLoadImage_list l where 1=1 " + deltedwhere + "  group by BillId,ImageTypeID,deleted)l on l.BillId=u.BillId  left join btype on btype.btypeid=u.Btypeid left join Belrator_ImageType on Belrator_ImageType.TypelId=l.ImageTypeID  left join belrator_user e on e.loginid =u.etypeid and e.deleted!='1' and u.deleted!='1'  and e.isstop!='1' where 1=1 " + beforeWhere + " and u.deleted!='1'   " + deltedwhere + "  ";

            #region 创建临时表
            StringBuilder testb = new StringBuilder();
            // The 32-hex-digit GUID suffix gives each call its own table name, so simultaneous
            // calls do not share one table.
            string tempTable = "UpLoadImages_" + Guid.NewGuid().ToString("N");
            string validDrop = "Select Count(*) From sysobjects where name='" + tempTable + "'";
            // Drops a leftover table of the same name only when sysobjects reports exactly one
            // match.
            if (SQLDBManger.getDbHelper(DBName).sqltoname(validDrop, 0) == "1")
            {
                testb = new StringBuilder();
                testb.Append(" drop table " + tempTable + ";");
                SQLDBManger.getDbHelper(DBName).ExecuteSql(testb.ToString());
            }
            testb = new StringBuilder();
            // Every column is nvarchar(150), so numbers and dates from restr are stored and
            // returned as text.
            testb.Append(" CREATE TABLE " + tempTable + "( ");
            testb.Append(" [id] [nvarchar](150),");
            testb.Append(" [BillId] [nvarchar](150),");
            testb.Append(" [GPS] [nvarchar](150),");
            testb.Append(" [ImageTypeID] [nvarchar](150),");
            testb.Append(" [address] [nvarchar](150),");
            testb.Append(" [Typename] [nvarchar](150),");
            testb.Append(" [Btypeid] [nvarchar](150),");
            testb.Append(" [billdate] [nvarchar](150),");
            testb.Append(" [DeviceID] [nvarchar](150),");
            testb.Append(" [etypeid] [nvarchar](150),");
            testb.Append(" [COMMENT] [nvarchar](150),");
            testb.Append(" [cusname] [nvarchar](150),");
            testb.Append(" [fullname] [nvarchar](150),");
            testb.Append(" [num] [nvarchar](150));");
            SQLDBManger.getDbHelper(DBName).ExecuteSql(testb.ToString());

            // The column list maps position by position onto restr's select list. Reordering one
            // without the other shifts values into the wrong columns.
            string inserttemp = "insert into " + tempTable + @"(id,BillId,GPS,ImageTypeID,address,Typename,Btypeid,billdate,DeviceID
                           ,etypeid,COMMENT,cusname,fullname,num)  " + restr;
            // Query is used only to run the insert, and its result is discarded.
            SQLDBManger.getDbHelper(DBName).Query(inserttemp);
            #endregion

            // Takes pagesize rows whose id is not among the first page ids of the same table.
            string str = " select top " + pagesize + " id,BillId,GPS,ImageTypeID,Address,Typename,Btypeid,BillDate,DeviceID,etypeid,Comment,CusName,FullName,Num from " + tempTable + " where id  not in(  select top " + page + " id from " + tempTable + "  );";

            // The DataTable is filled before the finally block runs, so dropping the table does
            // not affect the returned rows.
            try
            {
                return SQLDBManger.getDbHelper(DBName).Query(str.ToString()).Tables[0];
            }
            finally
            {
                // Runs whether the select succeeds or throws, so a failed read does not leave this
                // table behind.
                SQLDBManger.getDbHelper(DBName).ExecuteSql(" drop table " + tempTable + ";");
            }
        }


        /// <summary>
        /// 图片类型设置
        /// </summary>
        /// <returns></returns>
        public override DataTable ImageType(string DBName)
        {
            // Sorts by isstop first, then num, so rows with isstop 0 come before rows with isstop
            // 1.
            string str = string.Format(@"select Num,TypelId,Typename,Typeusercode,COMMENT,deleted,isstop,obgate1,obgate2 from Belrator_ImageType order by isstop,num");
            return SQLDBManger.getDbHelper(DBName).Query(str).Tables[0];


        }

        /// <summary>
        /// 停用启用图片类型
        /// </summary>
        /// <returns></returns>
        public override bool UpdateImgType(string isstop, string typeusercode, string DBName)
        {
            // Returns false when no row has the given typeusercode.
            string str = string.Format(@"update Belrator_ImageType set isstop='{0}' where typeusercode='{1}'", Esc(isstop), Esc(typeusercode));
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(str) <= 0)
                return false;
            return true;
        }

        /// <summary>
        /// 新增图片类型
        /// </summary>
        /// <param name="typename"></param>
        /// <returns></returns>
        public override bool AddImgType(string typename, string DBName)
        {
            // Takes the longest, then highest, non-deleted typelid, parses everything after its
            // third character and adds one. For example, "00009" gives "09", then 9, then 10, then
            // "000010". Because the new id is longer, the next call picks it and produces
            // "000011". An id shorter than three characters, or with a non-digit tail, makes
            // Substring or int.Parse throw.
            string sql = @"select top 1 typelid  from Belrator_ImageType where deleted=0 order by len(typelid) desc, typelid desc ";
            string num = SQLDBManger.getDbHelper(DBName).GetFirstCell(sql).ToString();
            string typeid = string.Empty;

            int strid = int.Parse(num.Substring(3)) + 1;
            typeid = "0000" + strid;

            // Inserts eight values without a column list, so they rely on the table's column
            // order. The new id fills the first two columns and the name fills the third.
            string str2 = string.Format(@"insert into Belrator_ImageType values('{0}','{0}','{1}','',0,0,'','')", typeid, Esc(typename));
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(str2) <= 0)
                return false;
            return true;
        }
        /// <summary>
        /// 验证图片类型是否存在
        /// </summary>
        /// <param name="typename"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool IsImgType(string typename, string DBName)
        {
            // Counts non-deleted types with exactly this name. UpdataTypeName uses the count to
            // refuse a duplicate name.
            string fsqlc = string.Format(@"select  COUNT(*) typelid  from Belrator_ImageType where Typename='{0}' and deleted=0 ", Esc(typename));
            if (Convert.ToInt32(SQLDBManger.getDbHelper(DBName).Query(fsqlc).Tables[0].Rows[0][0]) <= 0)
                return false;
            return true;
        }

        /// <summary>
        /// 修改图片类型
        /// </summary>
        /// <param name="typename"></param>
        /// <returns></returns>
        public override bool UpdataTypeName(string typename, string num, string DBName)
        {
            // Renaming to a name that is already taken returns false without updating, even when
            // the taken name is the row's own current name.
            if (IsImgType(typename, DBName))
                return false;
            string str2 = string.Format(@"update Belrator_ImageType set Typename='{0}' where Num='{1}'", Esc(typename), Esc(num));
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(str2) <= 0)
                return false;
            return true;
        }

        /// <summary>
        /// 删除图片相册数据
        /// </summary>
        /// <param name="BillId"></param>
        /// <param name="typeid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool deleteImgData(string BillId, string typeid, string DBName)
        {
            // Soft delete: flags the list rows for this bill and image type, and returns false
            // when none match.
            string str = string.Format(@" update Belrator_UpLoadImage_list set deleted='1' where BillId='{0}' and ImageTypeID='{1}'; ", Esc(BillId), Esc(typeid));
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(str) <= 0)
                return false;
            return true;
        }

        /// <summary>
        /// Optional typename narrows to one joined image type. distinct drops repeated rows, and
        /// the images come ordered by l.num.
        /// </summary>
        public override DataTable GetPhotosById(string BillId, string typename, string DBName)
        {
            string typenames = string.Empty;
            if (!string.IsNullOrEmpty(typename))
                typenames = " and t.typename='" + Esc(typename) + "' ";
            // The verbatim C# string sends '\\' as two backslashes, and SQL Server does not treat
            // backslash as an escape. REPLACE therefore turns each pair of backslashes into one
            // slash and leaves a single backslash unchanged.
            string str = string.Format(@"select distinct REPLACE(imgin,'\\','/') ImgIn,t.Typename,s.LoginName,times,u.address,l.num 
                                         FROM Belrator_UpLoadImage_list l
                                         left join Belrator_UpLoadImage u on  u.BillId=l.BillId  left join Belrator_ImageType t on t.TypelId=l.imagetypeid 
                                         left join Belrator_user s on s.LoginID=u.etypeid 
                                         where l.deleted!='1' and l.BillId = '{0}' {1} order by l.num ", Esc(BillId), typenames);
            return SQLDBManger.getDbHelper(DBName).Query(str).Tables[0];
        }

        #endregion

        #region 厂商专属用户注册

        /// <summary>
        /// 查询注册产品信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override DataTable GetWLTUserRegisterInfo(string DbName)
        {
            // Takes one row from Belrator_Data with no filter and no ordering, whatever its
            // Virtual value.
            string strsql = "select top 1 PCHardWareInfo,FirstStartTime,RegisterTime,RegisterEndTime,RegisterUsercount,Type,IsStop from Belrator_Data; ";

            return SQLDBManger.getDbHelper(DbName).Query(strsql).Tables[0];
        }

        /// <summary>
        /// 获取生成注册软程需要的产品信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override DataTable GetRegisteList(string VirualName, string DbName)
        {
            // The parameter is reused to hold the WHERE condition that is spliced in below.
            if (!string.IsNullOrEmpty(VirualName))
                VirualName = " Virtual='" + Esc(VirualName) + "' ";
            else
                VirualName = " (Virtual is null or Virtual='') ";
            string strsql = "select top 1 PCHardWareInfo,FirstStartTime,RegisterTime,RegisterEndTime,RegisterUsercount,Type,IsStop from Belrator_Data where " + VirualName + ";";

            return SQLDBManger.getDbHelper(DbName).Query(strsql).Tables[0];
        }

        /// <summary>
        /// 获取是否注册状态
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override string GetIfRegister(string DbName)
        {
            // Returns "" when Belrator_Data does not exist or has no row for the default scope. It
            // returns "试用期" when RegisterEndTime is blank; DBNull.ToString() also gives "", so a
            // null end time counts as blank. Any other value gives "已注册".
            string shifouzhucestr = "";

            // Checking sysobjects first means a database without Belrator_Data yields "" instead
            // of an error from querying a missing table.
            string validDrop = @"Select Count(*) From sysobjects where name='Belrator_Data'";
            if (SQLDBManger.getDbHelper(DbName).sqltoname(validDrop, 0) == "1")
            {
                string raslndralwek = "select RegisterEndTime from Belrator_Data where (Virtual is null or Virtual='');  ";
                DataTable dtableg = SQLDBManger.getDbHelper(DbName).Query(raslndralwek).Tables[0];
                if (dtableg.Rows.Count > 0)
                {
                    if (dtableg.Rows[0][0].ToString().Trim() == "")
                        shifouzhucestr = "试用期";
                    else
                        shifouzhucestr = "已注册";
                }
            }
            return shifouzhucestr;
        }

        /// <summary>
        /// 获取是否提交注册状态
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override string GetTijiao(string DbName)
        {
            //是否停用（提交）
            string shifoutijiaostr = string.Empty;
            // Reads IsStop from the newest default-scope row, ordered by Num descending. "1" and
            // "0" are returned as they are, and any other value, or no row at all, gives "". The
            // same query is run again for each comparison below.
            string shifoutijiaostr2 = " select top 1 IsStop from Belrator_ImieInfo where (Virtual is null or Virtual='')  ORDER by Num DESC ";
            if (SQLDBManger.getDbHelper(DbName).Query(shifoutijiaostr2).Tables[0].Rows.Count > 0)
            {
                if (SQLDBManger.getDbHelper(DbName).Query(shifoutijiaostr2).Tables[0].Rows[0][0].ToString() == "1")
                    shifoutijiaostr = "1";
                else if (SQLDBManger.getDbHelper(DbName).Query(shifoutijiaostr2).Tables[0].Rows[0][0].ToString() == "0")
                    shifoutijiaostr = "0";
                else
                    shifoutijiaostr = "";
            }
            return shifoutijiaostr;
        }

        /// <summary>
        /// 判断产品是否注册
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override bool GetRegister(string DbName)
        {
            // Only tests whether an object named Belrator_data exists. The contents of the table
            // are not examined.
            string sqlstr = "Select Name From sysobjects where name='Belrator_data'";
            if (SQLDBManger.getDbHelper(DbName).Query(sqlstr).Tables[0].Rows.Count > 0)
                return true;
            return false;
        }

        /// <summary>
        /// 获取注册码相关信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override DataTable GetAllRegisterInfo(string virtualname, string DbName)
        {
            // The null-or-empty branch contains OR, so the statement below wraps virname in
            // parentheses to keep it from escaping the other conditions.
            string virname = "";
            if (!string.IsNullOrEmpty(virtualname))
                virname = " Virtual='" + Esc(virtualname) + "'";
            else
                virname = " Virtual is null or Virtual='' ";
            // Returns the newest registration row in scope, ordered by Num descending.
            string sqlstr = " select top 1 RegisterUniqueID,PCHardWareInfo, cusercode,company,sheng,shi,person,tel,usercount,payfor,banben,registertype,IsStop " +
                                      " from   Belrator_ImieInfo where (" + virname + ")   ORDER by Num DESC   ";
            return SQLDBManger.getDbHelper(DbName).Query(sqlstr).Tables[0];
        }

        /// <summary>
        /// 修改点击生产注册码的时候相关数据
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override bool UpdateGetRegisterID(string Cusercode, string Company, string Sheng, string Shi, string RegisterType,
                        string Person, string Tel, string Usercount, string Payfor, string banben, string id, string virtualname, string DbName)
        {
            // Unlike most methods here, this one returns false only on a negative result. An
            // update that matches zero rows still returns true.
            string virname = "";
            if (!string.IsNullOrEmpty(virtualname))
                virname = " and Virtual='" + Esc(virtualname) + "'";
            else
                virname = " and (Virtual is null or Virtual='') ";


            // Only rows whose RegisterUniqueID equals id within the virtual scope are changed.
            string strsql = " update Belrator_ImieInfo set Cusercode='" + Esc(Cusercode) + "',Company='" + Esc(Company) + "',Sheng='" + Esc(Sheng) + "',Shi='" + Esc(Shi) + "',RegisterType='" + Esc(RegisterType) + "',Person='" + Esc(Person) +
                            "', Tel='" + Esc(Tel) + "',Usercount='" + Esc(Usercount) + "',Payfor='" + Esc(Payfor) + "',banben='" + Esc(banben) + "' where RegisterUniqueID='" + Esc(id) + "' " + virname;
            if (SQLDBManger.getDbHelper(DbName).ExcueNoQuery(strsql) < 0)
                return false;
            return true;
        }

        /// <summary>
        /// 保存软件到临时表
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override bool SaveRegSoftware(string Cusercode, string Company, string Sheng, string Shi, string RegisterType,
                        string Person, string Tel, string Usercount, string Payfor, string banben, string id, string virtualname, string DbName)
        {
            // Sends the same update as UpdateGetRegisterID, with the scope in parentheses instead
            // of a leading "and". It also treats zero affected rows as success.
            string virname = "";
            if (!string.IsNullOrEmpty(virtualname))
                virname = " Virtual='" + Esc(virtualname) + "'";
            else
                virname = " Virtual is null or Virtual=''";

            string strsql = " update Belrator_ImieInfo set Cusercode='" + Esc(Cusercode) + "',Company='" + Esc(Company) + "',Sheng='" + Esc(Sheng) + "',Shi='" + Esc(Shi) + "',RegisterType='" + Esc(RegisterType) + "',Person='" + Esc(Person) +
                                 "', Tel='" + Esc(Tel) + "',Usercount='" + Esc(Usercount) + "',Payfor='" + Esc(Payfor) + "',banben='" + Esc(banben) + "' where RegisterUniqueID='" + Esc(id) + "' and (" + virname + ") ";
            if (SQLDBManger.getDbHelper(DbName).ExcueNoQuery(strsql) < 0)
                return false;

            return true;
        }

        /// <summary>
        /// 根据唯一注册码，找到停用状态
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override DataTable GetRegisterIDIstop(string virtualname, string DbName)
        {
            string virname = "";
            if (!string.IsNullOrEmpty(virtualname))
                virname = " Virtual='" + Esc(virtualname) + "'";
            else
                virname = " Virtual is null or Virtual=''";
            // Returns the unique id of the newest row that is still active (IsStop='0') in scope.
            string strsql = " select top 1 RegisterUniqueID from Belrator_ImieInfo WHERE IsStop='0' and (" + virname + ") ORDER by Num DESC ";
            return SQLDBManger.getDbHelper(DbName).Query(strsql).Tables[0];
        }

        /// <summary>
        /// When an active row with this unique id already exists in scope, returns true without
        /// writing anything. Otherwise inserts a new active row. A null virualname is stored as ''
        /// through concatenation, and '' falls in the default scope that the read methods match.
        /// </summary>
        public override bool UpdateRegisterData(string type, string uniqueid, string pcid, string Cusercode, string Company,
                    string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor, string banben, string virualname, string DbName)
        {
            string virname = "";
            if (!string.IsNullOrEmpty(virualname))
                virname = " and  Virtual='" + Esc(virualname) + "'";
            else
                virname = " and  (Virtual is null or Virtual='') ";

            StringBuilder strsql = new StringBuilder();
            bool isOk = false;

            string chakan = " select count(*) num from Belrator_ImieInfo   where RegisterUniqueID='" + Esc(uniqueid) + "' and IsStop='0' " + virname;
            DataTable dtable = SQLDBManger.getDbHelper(DbName).Query(chakan).Tables[0];
            // count(*) always returns one row, so the else branch below decides between an
            // existing row and an insert.
            if (dtable.Rows.Count > 0)
            {
                if (int.Parse(dtable.Rows[0][0].ToString()) > 0)
                {
                    isOk = true;
                }
                else//插入数据
                {
                    strsql.Append("  insert into Belrator_ImieInfo(RegisterType,RegisterUniqueID,PCHardWareInfo,Cusercode,Company,Sheng,Shi,Person,Tel,Usercount,Payfor,banben,IsStop,virtual) values('" + Esc(type) + "','" + Esc(uniqueid) + "','" + Esc(pcid) + "','" + Esc(Cusercode) + "','" + Esc(Company) +
                                     "','" + Esc(Sheng) + "','" + Esc(Shi) + "','" + Esc(Person) + "','" + Esc(Tel) + "','" + Esc(Usercount) + "','" + Esc(PayFor) + "','" + Esc(banben) + "','0','" + Esc(virualname) + "')");
                    // Only a negative result counts as failure.
                    if (SQLDBManger.getDbHelper(DbName).ExcueNoQuery(strsql.ToString()) < 0)
                        isOk = false;
                    else
                        isOk = true;
                }
            }
            return isOk;
        }


        /// <summary>
        /// 获取试用期
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override DataTable GetUserLife(string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
                VirualName = " Virtual='" + Esc(VirualName) + "' ";
            else
                VirualName = " (Virtual is null or Virtual='') ";

            // Returns every row in scope, unlike the single-row lookups above.
            string strsql = "select RegisterEndTime,IsStop from Belrator_Data where  " + VirualName;

            return SQLDBManger.getDbHelper(DbName).Query(strsql).Tables[0];
        }

        /// <summary>
        /// 获取首次使用系统日期时间
        /// </summary>
        /// <returns></returns>
        public override DataTable GetDataBy(string virualname, string DbName)
        {
            if (!string.IsNullOrEmpty(virualname))
                virualname = " Virtual='" + Esc(virualname) + "' ";
            else
                virualname = " (Virtual='' or Virtual is null) ";
            // Returns the earliest row in scope by Num.
            string strsql = "  select top 1 PCHardWareInfo from Belrator_Data where " + virualname + " ORDER by Num;";
            return SQLDBManger.getDbHelper(DbName).Query(strsql).Tables[0];
        }

        /// <summary>
        /// 修改注册信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override bool UpdateWltdata(Belrator_Register model, string virualname, string DbName)
        {
            // Each of the six fields is written as a quoted value or as SQL null, depending on
            // whether the model property is null. Convert.ToString formats non-string values with
            // the current culture, so the text sent depends on that culture.
            StringBuilder Strsql = new StringBuilder();
            Strsql.Append("update Belrator_Data set ");
            if (model.RegisterTime != null)
            {
                Strsql.Append("RegisterTime='" + Esc(Convert.ToString(model.RegisterTime)) + "',");
            }
            else
            {
                Strsql.Append("RegisterTime= null ,");
            }
            if (model.RegisterEndTime != null)
            {
                Strsql.Append("RegisterEndTime='" + Esc(Convert.ToString(model.RegisterEndTime)) + "',");
            }
            else
            {
                Strsql.Append("RegisterEndTime= null ,");
            }
            if (model.RegisterUsercount != null)
            {
                Strsql.Append("RegisterUsercount='" + Esc(Convert.ToString(model.RegisterUsercount)) + "',");
            }
            else
            {
                Strsql.Append("RegisterUsercount= null ,");
            }
            if (model.RegisterHardWareInfo != null)
            {
                Strsql.Append("RegisterHardWareInfo='" + Esc(Convert.ToString(model.RegisterHardWareInfo)) + "',");
            }
            else
            {
                Strsql.Append("RegisterHardWareInfo= null ,");
            }
            if (model.Type != null)
            {
                Strsql.Append("Type='" + Esc(Convert.ToString(model.Type)) + "',");
            }
            else
            {
                Strsql.Append("Type= null ,");
            }
            if (model.IsStop != null)
            {
                Strsql.Append("IsStop='" + Esc(Convert.ToString(model.IsStop)) + "',");
            }
            else
            {
                Strsql.Append("IsStop= null ,");
            }

            // Every branch above appends a trailing comma, so there is always one to find.
            // Removing the last comma leaves a valid SET list before the WHERE clause.
            int n = Strsql.ToString().LastIndexOf(",");
            Strsql.Remove(n, 1);
            // Rows are matched on their hardware info, not on a virtual scope. Returns true only
            // if at least one row changed.
            Strsql.Append(" where pchardwareinfo='" + Esc(Convert.ToString(model.Pchardware)) + "'  ");
            if (SQLDBManger.getDbHelper(DbName).ExcueNoQuery(Strsql.ToString()) > 0)
                return true;
            return false;
        }

        /// <summary>
        /// 已注册客户登记数量
        /// </summary>
        public override int GetUserRegisterCount(string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
                VirualName = " and  Virtual='" + Esc(VirualName) + "'";
            else
                VirualName = " and (Virtual is null or Virtual='')";
            // Rows whose deleted flag is null count as not deleted.
            string strsql = "select count(*) from Belrator_RegisterUser where (deleted!='1' or deleted is null) " + VirualName + " ;";

            // int.Parse works here because count(*) returns exactly one integer cell.
            return int.Parse(SQLDBManger.getDbHelper(DbName).Query(strsql).Tables[0].Rows[0][0].ToString());
        }

        /// <summary>
        /// 删除一条绑定过的注册码
        /// </summary>
        /// <returns></returns>
        public override bool DelImieInfo(string pcid, string uniqueid, string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
                VirualName = " and  Virtual='" + Esc(VirualName) + "'";
            else
                VirualName = " and (Virtual is null or Virtual='')";

            // Stops rather than removes the binding: IsStop becomes '1' on every row with this
            // unique id in scope. Returns false when none match.
            string strsql = " UPDATE    Belrator_ImieInfo SET IsStop='1' where RegisterUniqueID='" + Esc(uniqueid) + "' " + VirualName + "  ";
            if (SQLDBManger.getDbHelper(DbName).ExcueNoQuery(strsql.ToString()) <= 0)
                return false;
            return true;
        }

        /// <summary>
        /// 删除所有的注册人员登记
        /// </summary>
        /// <returns></returns>
        public override bool DelAllRegisterUser(string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
                VirualName = "   Virtual='" + Esc(VirualName) + "' ";
            else
                VirualName = "  (Virtual is null or Virtual='') ";


            // Hard delete of every registered user in scope. An empty scope returns false even
            // though nothing failed.
            string strsql = "delete from Belrator_RegisterUser where " + VirualName + " ;  ";
            if (SQLDBManger.getDbHelper(DbName).ExcueNoQuery(strsql) <= 0)
                return false;
            return true;
        }

        /// <summary>
        /// 执行离职操作
        /// </summary>
        /// <param name="Guid"></param>
        /// <returns></returns>
        public override bool LeavingorRestong(string Guid, string deleted, string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
                VirualName = "  Virtual='" + Esc(VirualName) + "' ";
            else
                VirualName = "  (Virtual is null or Virtual='') ";


            // deleted is written as given, so the same call can both mark a user as departed and
            // restore one. ExecuteSql must report more than zero rows for the call to succeed.
            string strsql = " update Belrator_RegisterUser set Deleted='" + Esc(deleted) + "' WHERE Guid='" + Esc(Guid) + "' and (" + VirualName + ") ";
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(strsql) > 0)
                return true;
            return false;
        }

        /// <summary>
        /// 点击生成注册码更改相关数据
        /// </summary>
        public override bool Updatep(string type, string uniqueid, string pcid, string Cusercode, string Company,
              string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor, string banben, string virualname, string DbName)
        {
            // Follows the same check-then-insert steps as UpdateRegisterData, but success here
            // needs ExecuteSql to report more than zero affected rows.
            string virname = "";
            if (!string.IsNullOrEmpty(virualname))
                virname = " and  Virtual='" + Esc(virualname) + "'";
            else
                virname = " and  (Virtual is null or Virtual='') ";

            StringBuilder strsql = new StringBuilder();
            bool isOk = false;

            string chakan = " select count(*) num from Belrator_ImieInfo   where RegisterUniqueID='" + Esc(uniqueid) + "' and IsStop='0' " + virname;
            DataTable dtable = SQLDBManger.getDbHelper(DbName).Query(chakan).Tables[0];
            if (dtable.Rows.Count > 0)
            {
                if (int.Parse(dtable.Rows[0][0].ToString()) > 0)
                    isOk = true;
                else//插入数据
                {
                    strsql.Append("  insert into Belrator_ImieInfo(RegisterType,RegisterUniqueID,PCHardWareInfo,Cusercode,Company,Sheng,Shi,Person,Tel,Usercount,Payfor,banben,IsStop,virtual) values('" + Esc(type) + "','" + Esc(uniqueid) + "','" + Esc(pcid) + "','" + Esc(Cusercode) + "','" + Esc(Company) +
                                     "','" + Esc(Sheng) + "','" + Esc(Shi) + "','" + Esc(Person) + "','" + Esc(Tel) + "','" + Esc(Usercount) + "','" + Esc(PayFor) + "','" + Esc(banben) + "','0','" + Esc(virualname) + "')");
                    isOk = SQLDBManger.getDbHelper(DbName).ExecuteSql(strsql.ToString()) > 0;
                }
            }

            return isOk;
        }


        #endregion

        #region 导航客户分析
        /// <summary>
        ///  展开根目录
        /// </summary>
        /// <returns></returns>
        public override DataTable GetCustomer(string name, int pagesize, int page, string parid, string DBName)
        {
            // With no parid, only top-level rows (parid '0') are listed. A non-empty name replaces
            // the parent filter instead of adding to it, so a name search covers every level.
            string sqlpar = "";
            if (!string.IsNullOrEmpty(parid))
            {
                sqlpar = string.Format(" and btype.parid='{0}'", Esc(parid));
            }
            else
            {
                sqlpar = string.Format(" and btype.parid='{0}'", "0");
            }
            if (!string.IsNullOrEmpty(name))
            {
                sqlpar = string.Format(" and btype.bFullName like '%{0}%'", Esc(name));
            }

            // {0} appears both in the outer query and in the NOT IN subquery, and both order by
            // btypeid, so skipped rows and returned rows come from the same ordered set. For
            // example, pagesize 10 with page 20 returns rows 21 to 30.
            string sql = string.Format(@" select TOP {1} btype.btypeid typeid,btype.Area TelAndAddress, 
                                         btype.parid,btype.bsonnum sonnum,
                                         btype.busercode usercode,btype.bfullname fullname,
                                         btype.bcomment comment ,AreaType.rFullName as afullname  
                                     from btype  left join  AreaType on  btype.AreaTypeID=AreaType.rtypeId 
                                          where  btype.deleted='0' AND BTYPE.ISSTOP=0 {0}
                                          AND btype.btypeid NOT IN (select TOP {2} btype.btypeid  
                                     from btype  left join  AreaType on  btype.AreaTypeID=AreaType.rtypeId 
                                          where  btype.deleted='0' AND BTYPE.ISSTOP=0  {0} order by btype.btypeid)
                                          order by btype.btypeid", sqlpar, pagesize, page);

            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }
        /// <summary>
        ///  院T展开根目录 新增地名定位
        /// </summary>
        /// <returns></returns>
        public override DataTable GetCustomerAdds(string parid, string DBName)
        {
            // Lists only rows with bsonnum '0', together with their coordinates. A null, empty or
            // "00000" parid applies no extra filter. Any other parid keeps rows whose btypeid
            // starts with it.
            string sqlpar = "";
            if (!string.IsNullOrEmpty(parid))
            {
                if (parid == "00000")
                    sqlpar += string.Format(" ");
                else
                    sqlpar += string.Format(" and btype.btypeid like '{0}%'", Esc(parid));
            }
            string sql = string.Format(@"select area TelAndAddress,bFullName as afullname,Belrator_Latitude.Latitude,Belrator_Latitude.Longitude  
                                          from btype left join Belrator_Latitude on  btype.btypeId=Belrator_Latitude.Btypeid
                                            where  btype.deleted='0'  AND BTYPE.ISSTOP=0 and btype.bsonnum='0' {0}", sqlpar);

            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 返回第一级客户类型的个数
        /// </summary>
        /// <param name="parid"></param>
        /// <returns></returns>
        public override int GetCustomerCount(string name, string parid, string DBName)
        {
            // Uses the same filter rules as GetCustomer, including a name replacing the parent
            // filter, so this total matches what GetCustomer pages through.
            string sqlpar = "";
            if (!string.IsNullOrEmpty(parid))
            {
                sqlpar = string.Format(" and btype.parid='{0}'", Esc(parid));
            }
            else
            {
                sqlpar = string.Format(" and btype.parid='{0}'", "0");
            }
            if (!string.IsNullOrEmpty(name))
            {
                sqlpar = string.Format(" and btype.bFullName like '%{0}%'", Esc(name));
            }
            string sql = string.Format(@"select COUNT(*)   from btype  left join  AreaType on  btype.AreaTypeID=AreaType.rtypeId where  btype.deleted='0' AND BTYPE.ISSTOP=0  {0}", sqlpar);

            return Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(sql));
        }

        /// <summary>
        /// 返回查询客户类型的列表,可回退
        /// </summary>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="parid"></param>
        /// <returns></returns>
        public override DataTable GetCustomerBack(int pagesize, int page, string parid, string DBName)
        {
            // Lists the rows that share a parent with the node parid, which lets the caller go
            // back up one level. Paging uses the same TOP/NOT IN skip scheme as GetCustomer.
            string sql = string.Format(@"select  TOP {1}
		                                         btype.btypeid typeid,btype.area TelAndAddress, 
		                                         btype.parid,btype.bsonnum sonnum,
		                                         btype.busercode usercode,btype.bfullname fullname,
		                                         btype.bcomment comment ,AreaType.rFullName as afullname  
                                        from btype  left join  AreaType on  btype.AreaTypeID=AreaType.rtypeId 
                                             where btype.deleted='0'   AND BTYPE.ISSTOP=0 and btype.parid in 
                                                (select parid from btype where btypeId='{0}') AND 
                                               btype.btypeid NOT IN  (select  TOP {2} btype.btypeid 
                                        from btype  left join  AreaType on  btype.AreaTypeID=AreaType.rtypeId 
                                             where btype.deleted='0'  AND BTYPE.ISSTOP=0  and btype.parid in 
                                                (select parid from btype where btypeId='{0}'  AND BTYPE.ISSTOP=0   AND BTYPE.DELETED=0 )  order by btype.btypeid)
                                                order by btype.btypeid", Esc(parid), pagesize, page);

            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 返回第一级客户类型的个数 可传参数
        /// </summary>
        /// <param name="parid"></param>
        /// <returns></returns>
        public override int GetCustomerCountBack(string parid, string DBName)
        {
            // Counts the sibling set that GetCustomerBack pages through.
            string sql = string.Format(@"
                                        select COUNT(*)
                                        from btype  left join  AreaType on  btype.AreaTypeID=AreaType.rtypeId 
                                        where btype.deleted='0' AND BTYPE.ISSTOP=0   and 
                                        btype.parid in (select parid from btype where btypeId='{0}' AND btype.deleted='0' AND ISSTOP=0  )
                                    ", Esc(parid));


            return Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(sql));
        }
        #endregion

        #region 行业类型管理
        /// <summary>
        /// 获取行业类型
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetIndustryType(string DBName)
        {
            // Only rows that are neither deleted nor stopped are returned.
            string str = "select Nub,TypeName,deleted,isstop from Belrator_IndustryType where deleted='0' and isstop='0'";
            return SQLDBManger.getDbHelper(DBName).Query(str).Tables[0];
        }
        /// <summary>
        /// 删除行业类型
        /// </summary>
        /// <param name="Nub"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool DelTrade(int Nub, string DBName)
        {
            // Nub is an int, so it is formatted straight into the statement without quotes.
            string str = string.Format("update Belrator_IndustryType set deleted=1 where Nub={0}", Nub);
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(str) <= 0)
                return false;
            return true;
        }
        /// <summary>
        /// 新增行业类别
        /// </summary>
        /// <param name="tradeName"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool AddTrade(string tradeName, string DBName)
        {
            // Only the first row with this name is examined. A deleted match is revived, a live
            // match returns false as a duplicate, and no match leads to an insert.
            string str = string.Format("select Nub,TypeName,deleted,isstop from Belrator_IndustryType where TypeName='{0}'", Esc(tradeName));
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(str).Tables[0];
            if (dt != null && dt.Rows.Count > 0)
            {
                if (dt.Rows[0]["deleted"].ToString() == "1")
                {
                    string str2 = string.Format("update Belrator_IndustryType set deleted=0 where Nub='{0}'", dt.Rows[0]["Nub"]);
                    if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(str2) <= 0)
                        return false;
                    return true;
                }
                else
                    return false;
            }
            else
            {
                // Inserts three positional values: the name, then 0 and 0 for the deleted and
                // isstop flags in the table's column order.
                string str3 = string.Format("insert into Belrator_IndustryType values('{0}',0,0)", Esc(tradeName));
                if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(str3) > 0)
                    return true;
                return false;
            }
        }

        #endregion

        #region 通讯录管理
        /// <summary>
        /// Filters are joined with AND and shared by the page query and the count query, so count
        /// matches the paged set. page is the number of rows to skip, keyed on m.Nub. The nub
        /// argument filters on the industry type, t.nub.
        /// </summary>
        public override DataTable GetData(string loginId, string cusname, string nub, int pageSize, int page, ref int count, string DBName)
        {
            string str2 = "";
            if (!string.IsNullOrEmpty(loginId))
                str2 += string.Format(" and  m.LoginID='{0}'", Esc(loginId));
            if (!string.IsNullOrEmpty(cusname))
                str2 += string.Format(" and m.CustomName = '{0}' ", Esc(cusname));
            if (!string.IsNullOrEmpty(nub))
                str2 += string.Format("  and  t.nub='{0}' ", Esc(nub));

            string str = string.Format(@"
                                        select top {0} m.BillNumberID,m.LoginID, m.LoginName,m.CustomID,m.CustomName, m.tel,m.address,m.Person,t.nub,t.typename,m.longitude,m.latitude  
	                                        from Belrator_MyCustomerNetwork m   
	                                        left join   Belrator_IndustryType t on m.typeid=t.nub 
                                        where 1=1 {2}  and m.Nub NOT IN 
	                                    (
	                                    select top {1} M.nub 
		                                    from Belrator_MyCustomerNetwork m   
		                                    left join   Belrator_IndustryType t on m.typeid=t.nub 
	                                    where 1=1  {2}
	                                    )", pageSize, page, str2);

            // Runs before the page query and sets count to the total number of matching rows, not
            // the size of the returned page.
            string str3 = @" select count(*) from Belrator_MyCustomerNetwork m left join   Belrator_IndustryType t on m.typeid=t.nub where 1=1 " + str2;
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(str3).Tables[0];
            count = int.Parse(dt.Rows[0][0].ToString());

            return SQLDBManger.getDbHelper(DBName).Query(str).Tables[0];
        }
        #endregion
    }
}
