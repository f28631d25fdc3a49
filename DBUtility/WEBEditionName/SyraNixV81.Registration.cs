/*
 * Data-access overrides for one database edition, covering uploaded photos, image types,
 * registration and device records, customers, industry types and a customer network list. Each
 * method builds one or more SQL strings, escapes text arguments through SqlText, and runs them on
 * the helper that DBManager.SQLDBManger.getDbHelper returns for the given database name. The
 * methods share no fields, so only the database itself carries state from one call to the next.
 * Most registration methods take a virtual name and turn it into a Virtual filter; a null or empty
 * name matches rows whose Virtual is null or empty. Paged queries skip rows with TOP and NOT IN,
 * or with ROW_NUMBER.
 */
using DBUtility.DBManager;
using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        /// <summary>
        /// Escapes text for use inside a quoted SQL literal by doubling each single quote, so
        /// O'Neil becomes O''Neil. The parameter is typed object, so a null string reaches
        /// Convert.ToString(object) and comes back as an empty string rather than null.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// 拍照取图查询列表
        /// </summary>
        /// <param name="bdate">开始日期</param>
        /// <param name="edate">结束日期</param>
        /// <param name="etypeid">营业员id</param>
        /// <param name="btypeid">客户id</param>
        /// <param name="imagetype">图片类型</param>
        /// <param name="chk1">a已删除 b未删除</param>
        /// <param name="count">总记录条数</param>
        public override DataTable GetPhotoQueryList(string bdate, string edate, string etypeid, string btypeid, string imagetype,
            string chk1, int pagesize, int page, ref int count, string DBName)
        {

            // Each fragment starts with " and " so that it can follow the "where 1=1" in both
            // queries below; with no filters, the clause is empty.
            StringBuilder strwhere = new StringBuilder();
            if (!string.IsNullOrEmpty(bdate))
            {
                // SUBSTRING with start 0 and length 11 returns the first ten characters of
                // billdate. The comparison is textual, so bdate and edate have to be written in
                // the same format as those characters for the range to work.
                strwhere.AppendFormat(" and substring(u.billdate,0,11) >='{0}'", SqlText(bdate));
            }
            if (!string.IsNullOrEmpty(edate))
            {
                strwhere.AppendFormat(" and substring(u.billdate,0,11) <= '{0}'", SqlText(edate));
            }
            if (!string.IsNullOrEmpty(btypeid))
            {
                strwhere.AppendFormat(" and u.Btypeid='{0}' ", SqlText(btypeid));
            }
            if (!string.IsNullOrEmpty(etypeid))
            {
                // LOGINID is unqualified here, so it binds to whichever joined table has a column
                // of that name.
                strwhere.AppendFormat(" and LOGINID ='{0}' ", SqlText(etypeid));
            }
            if (!string.IsNullOrEmpty(imagetype))
            {
                strwhere.AppendFormat(" and l.ImageTypeID='{0}' ", SqlText(imagetype));
            }
            string issta = string.Empty;
            // A value of "a" lists image rows already marked deleted. Any other value, null
            // included, lists the rows that are not marked.
            if (chk1 == "a")
            {
                issta = " l.deleted='1' ";
            }
            else
            {
                issta = " l.deleted!='1' ";
            }
            // The inner query groups list rows by bill, image type and deleted flag, so a bill
            // with two image types gives two rows. Repeating issta in the outer WHERE drops bills
            // where the left join found no list rows, because l.deleted is null there and both
            // comparisons fail. This query uses the same joins and filters as sql below, so that
            // count matches the number of rows that can be paged.
            string countsql =
                "  select   u.BillId  from Belrator_UpLoadImage u left join (" +
                "  select BillId,count(*) num,ImageTypeID,deleted from Belrator_UpLoadImage_list l where " + issta + " group by BillId,ImageTypeID,deleted)" +
                 "l on l.BillId=u.BillId " +
                " left join btype on btype.typeid=u.Btypeid left join Belrator_ImageType " +
                "on Belrator_ImageType.TypelId=l.ImageTypeID " +
                " left join belrator_user e on e.loginid =u.etypeid and e.deleted!='1' and u.deleted!='1'  " +
                " and e.isstop!='1' where 1=1 " + strwhere.ToString() +
                " and u.deleted!='1'  and " + issta + " ; ";
            // The whole matching set is fetched here and only its row count is used for the total.
            DataTable dt111 = DBManager.SQLDBManger.getDbHelper(DBName).Query(countsql).Tables[0];

            count = dt111.Rows.Count;

            // newid() gives every row a fresh unique id. The paging query further down depends on
            // that id to exclude rows that come before the requested page.
            string sql = "  select newid() id,  u.BillId,u.GPS,l.ImageTypeID,U.Address,Belrator_ImageType.Typename, u.Btypeid,u.billdate BillDate,u.DeviceID,u.Etypeid ,u.COMMENT, btype .fullname CusName,e.LoginName FullName,l.Num from Belrator_UpLoadImage u left join (" +
                "  select BillId,count(*) num,ImageTypeID,deleted from Belrator_UpLoadImage_list l where " + issta + " group by BillId,ImageTypeID,deleted)" +
                 "l on l.BillId=u.BillId " +
                " left join btype on btype.typeid=u.Btypeid left join Belrator_ImageType " +
                "on Belrator_ImageType.TypelId=l.ImageTypeID " +
                " left join belrator_user e on e.loginid =u.etypeid and e.deleted!='1' and u.deleted!='1'  " +
                " and e.isstop!='1' where 1=1 " + strwhere +
                " and u.deleted!='1'  and " + issta;


            StringBuilder strBuilder = new StringBuilder();



            //判断表是否已经存在
            string tableName = "UpLoadImages_" + Guid.NewGuid().ToString("N");
            // The work table name is "UpLoadImages_" plus a 32-digit hex GUID, so a clash is not
            // expected. If a table of that name exists, it is dropped before being created again.
            string tablesq = "Select Count(*) From sysobjects where name='" + tableName + "'";
            string iscunzai = DBManager.SQLDBManger.getDbHelper(DBName).sqltoname(tablesq, 0);
            // This compares the first cell of the count query, read as a string, with "1".
            if (iscunzai == "1")
            {
                strBuilder = new StringBuilder();
                strBuilder.Append(" drop table " + tableName + ";");
                DBManager.SQLDBManger.getDbHelper(DBName).ExecuteSql(strBuilder.ToString());
            }
            strBuilder = new StringBuilder();

            // Every column is nvarchar(150), so the GPS, date and count values are stored as text
            // in the work table.
            strBuilder.Append(" CREATE TABLE " + tableName + "( ");

            strBuilder.Append(" [id] [nvarchar](150),");
            strBuilder.Append(" [BillId] [nvarchar](150),");
            strBuilder.Append(" [GPS] [nvarchar](150),");
            strBuilder.Append(" [ImageTypeID] [nvarchar](150),");
            strBuilder.Append(" [address] [nvarchar](150),");
            strBuilder.Append(" [Typename] [nvarchar](150),");
            strBuilder.Append(" [Btypeid] [nvarchar](150),");
            strBuilder.Append(" [billdate] [nvarchar](150),");
            strBuilder.Append(" [DeviceID] [nvarchar](150),");
            strBuilder.Append(" [etypeid] [nvarchar](150),");
            strBuilder.Append(" [COMMENT] [nvarchar](150),");
            strBuilder.Append(" [cusname] [nvarchar](150),");
            strBuilder.Append(" [fullname] [nvarchar](150),");
            strBuilder.Append(" [num] [nvarchar](150));");
            DBManager.SQLDBManger.getDbHelper(DBName).ExecuteSql(strBuilder.ToString());

            // The column list has to stay in the same order as the select list of sql, because
            // INSERT … SELECT matches columns by position. The statement is run through Query, and
            // its result is not read.
            string tejdj = "insert into " + tableName + "(id,BillId,GPS,ImageTypeID,address,Typename,Btypeid,billdate,DeviceID\r\n                           ,etypeid,COMMENT,cusname,fullname,num)  " + sql;
            DBManager.SQLDBManger.getDbHelper(DBName).Query(tejdj);

            // page counts rows to skip, not pages. With pagesize 20 and page 40, the result holds
            // up to 20 rows whose id is not among the first 40 rows read from the work table.
            sql = " select top " + pagesize + " id,BillId,GPS,ImageTypeID,Address,Typename,Btypeid,BillDate,DeviceID,etypeid," +
                "Comment,CusName,FullName,Num from " + tableName + " where id  not in(  select top " + page + " id from " + tableName + "  );";

            // The finally block drops the work table whether or not the page query throws.
            try
            {
                return DBManager.SQLDBManger.getDbHelper(DBName).Query(sql.ToString()).Tables[0];
            }
            finally
            {
                DBManager.SQLDBManger.getDbHelper(DBName).ExecuteSql(" drop table " + tableName + ";");
            }
        }
        /// <summary>
        /// 获取图片类型
        /// </summary>
        public override DataTable ImageType(string DBName)
        {
            // string.Format with no arguments returns the text unchanged. Rows are sorted by
            // isstop first and then by num.
            string sql = string.Format("select Num,TypelId,Typename,Typeusercode,COMMENT,deleted,isstop,obgate1,obgate2 from Belrator_ImageType order by isstop,num");
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }
        /// <summary>
        /// 修改拍照类型隐藏值
        /// </summary>
        public override bool UpdateImgType(string isstop, string typeusercode, string DBName)
        {
            // Every row with the given typeusercode is updated. The method returns true only when
            // at least one row changed.
            string sql = string.Format("update Belrator_ImageType set isstop='{0}' where typeusercode='{1}'", SqlText(isstop), SqlText(typeusercode));
            if (DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0)
                return true;
            return false;
        }
        /// <summary>
        /// 新增拍照类型
        /// </summary>
        public override bool AddImgType(string typename, string DBName)
        {
            //获取type最大值的
            string getmaxnub = "select top 1 typelid from Belrator_ImageType order by len(typelid) desc, typelid desc ";
            // Sorting by length before the value ranks longer ids above shorter ones. For ids made
            // of digits, this picks the numerically largest id.
            string nub = DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(getmaxnub).ToString();
            string data = string.Empty;
            // The first three characters are skipped and the rest is parsed. For "00005", that is
            // "05", giving 5 + 1 = 6 and the new id "00006". For "00009", it gives "000010". The
            // id has to have at least four characters, and the characters after the third have to
            // be digits, or int.Parse throws.
            int a = int.Parse(nub.Substring(3)) + 1;
            data = "0000" + a;

            // The values are positional, so they rely on the table's column order. The new id
            // fills the first two slots and typename fills the third.
            string sql = string.Format("insert into Belrator_ImageType values('{0}','{0}','{1}','',0,0,'','')", data, SqlText(typename));
            if (DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0)
                return true;
            return false;
        }
        /// <summary>
        ///     判断是否存在名称的记录
        /// </summary>
        public override bool IsImgType(string typename, string DBName)
        {
            // Only rows with exactly this name and deleted=0 are counted. A deleted type with the
            // same name does not block the name.
            string sql = string.Format("select  COUNT(*) typelid  from Belrator_ImageType where Typename='{0}' and deleted=0 ", SqlText(typename));
            if (Convert.ToInt32(DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0].Rows[0][0]) <= 0)
                return false;
            return true;
        }
        /// <summary>
        /// 修改拍照类型名称
        /// </summary>
        public override bool UpdataTypeName(string typename, string num, string DBName)
        {
            // A rename is refused when any non-deleted type already has the name. That includes
            // the row being renamed, so saving a row with its current name returns false.
            if (IsImgType(typename, DBName))
                return false;
            string sql = string.Format("update Belrator_ImageType set Typename='{0}' where Num='{1}'", SqlText(typename), SqlText(num));
            if (DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0)
                return true;
            return false;
        }


        public override bool deleteImgData(string BillId, string typeid, string DBName)
        {
            // This is a soft delete that flags every list row of the bill and image type.
            // GetPhotosById then leaves those rows out, and GetPhotoQueryList lists them only when
            // chk1 is "a".
            string sql = string.Format(" update Belrator_UpLoadImage_list set deleted='1' where BillId='{0}'" +
               " and ImageTypeID='{1}'; ", SqlText(BillId), SqlText(typeid));
            if (DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) <= 0)
                return false;
            return true;
        }


        public override DataTable GetPhotosById(string BillId, string typename, string DBName)
        {
            string isshanchu = string.Empty;

            // When typename is null or empty, no type filter is added and every image type of the
            // bill is returned.
            if (!string.IsNullOrEmpty(typename))
            {
                isshanchu = " and t.typename='" + SqlText(typename) + "' ";
            }
            // The C# literal '\\\\' becomes '\\' in T-SQL, which treats backslash as an ordinary
            // character. So each pair of backslashes in imgin becomes one forward slash, and
            // single backslashes are left as they are. DISTINCT merges rows that come out
            // identical.
            string sql = string.Format("select distinct REPLACE(imgin,'\\\\','/') ImgIn,t.Typename,s.LoginName,times,u.address,l.num " +
                        " FROM Belrator_UpLoadImage_list l" +
                        " left join Belrator_UpLoadImage u on  u.BillId=l.BillId  left join Belrator_ImageType t on t.TypelId=l.imagetypeid " +
                        " left join Belrator_user s on s.LoginID=u.etypeid " +
                        " where l.deleted!='1' and l.BillId = '{0}' {1} order by l.num ", SqlText(BillId), isshanchu);
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }



        public override DataTable GetWLTUserRegisterInfo(string DbName)
        {
            // Returns at most one row of Belrator_Data, with no filter on Virtual.
            string sql = "select top 1 PCHardWareInfo,FirstStartTime,RegisterTime,RegisterEndTime,RegisterUsercount,Type,IsStop from Belrator_Data ; ";
            return DBManager.SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
        }

        public override DataTable GetRegisteList(string VirualName, string DbName)
        {
            // The argument is reused to hold the WHERE condition. A named virtual matches that
            // exact value; otherwise, only rows with no Virtual value match.
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " Virtual='" + SqlText(VirualName) + "' ";
            }
            else
            {
                VirualName = " (Virtual is null or Virtual='') ";
            }
            // This returns at most one row. There is no ORDER BY, so the database chooses which
            // matching row that is.
            string sql = "select top 1 PCHardWareInfo,FirstStartTime,RegisterTime,RegisterEndTime,RegisterUsercount,Type,IsStop from Belrator_Data where " + VirualName+";";
            return DBManager.SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 是否已经注册
        /// </summary>
        public override string GetIfRegister(string DbName)
        {
            // The result is empty when the Belrator_Data table is missing or has no row without a
            // Virtual value. Otherwise, the first row decides: a blank RegisterEndTime gives "试用期"
            // and any other value gives "已注册".
            string bjgdhdg = "";
            string sqqqqw = "Select Count(*) From sysobjects where name='Belrator_Data'";

            if (DBManager.SQLDBManger.getDbHelper(DbName).sqltoname(sqqqqw, 0) == "1")
            {
                string sqlTime = "select RegisterEndTime from Belrator_Data where (Virtual is null or Virtual='');  ";

                DataTable dtR = DBManager.SQLDBManger.getDbHelper(DbName).Query(sqlTime).Tables[0];

                if (dtR.Rows.Count > 0)
                {
                    // A database null turns into an empty string through ToString, so a null end
                    // time counts as blank.
                    if (dtR.Rows[0][0].ToString().Trim() == "")
                    {
                        bjgdhdg = "试用期";
                    }
                    else
                    {
                        bjgdhdg = "已注册";
                    }
                }
            }

            return bjgdhdg;
        }
        /// <summary>
        /// 注册是否提交
        /// </summary>
        public override string GetTijiao(string DbName)
        {
            string isTijiao = "";
            //取得是否提交
            string sqlxx = " select top 1 IsStop from Belrator_ImieInfo where (Virtual is null or Virtual='') " +
                " ORDER by Num DESC ";
            // The same query runs again for each check that follows. The result is "1" or "0" when
            // the newest non-virtual row has that IsStop value, and empty otherwise or when there
            // are no rows.
            if (DBManager.SQLDBManger.getDbHelper(DbName).Query(sqlxx).Tables[0].Rows.Count > 0)
            {
                if (DBManager.SQLDBManger.getDbHelper(DbName).Query(sqlxx).Tables[0].Rows[0][0].ToString() == "1")
                {
                    isTijiao = "1";
                }
                else if (DBManager.SQLDBManger.getDbHelper(DbName).Query(sqlxx).Tables[0].Rows[0][0].ToString() == "0")
                {
                    isTijiao = "0";
                }
                else
                {
                    isTijiao = "";
                }
            }

            return isTijiao;
        }
        /// <summary>
        /// 是否有注册表
        /// </summary>
        public override bool GetRegister(string DbName)
        {
            string sqxx = "Select Name From sysobjects where name='Belrator_data'";

            // True when sysobjects holds an object with that name.
            if (DBManager.SQLDBManger.getDbHelper(DbName).Query(sqxx).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        public override DataTable GetAllRegisterInfo(string virtualname, string DbName)
        {
            string strvirtual = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                strvirtual = " Virtual='" + SqlText(virtualname) + "'";
            }
            else
            {
                strvirtual = " Virtual is null or Virtual='' ";
            }

            // Num DESC picks the row with the highest Num within the virtual scope.
            string sqxx = " select top 1 RegisterUniqueID,PCHardWareInfo, cusercode,company,sheng,shi,person,tel,"+
                " usercount,payfor,banben,registertype,IsStop from   Belrator_ImieInfo where (" + strvirtual + ")   " +
                " ORDER by Num DESC   ";
            return DBManager.SQLDBManger.getDbHelper(DbName).Query(sqxx).Tables[0];
        }

        public override bool UpdateGetRegisterID(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount, string Payfor,
            string banben, string id, string virtualname, string DbName)
        {
            string strvirtual = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                strvirtual = " and Virtual='" + SqlText(virtualname) + "'";
            }
            else
            {
                strvirtual = " and (Virtual is null or Virtual='') ";
            }

            // The update is limited to the row or rows with this RegisterUniqueID in the current
            // virtual scope.
            string updateF = " update Belrator_ImieInfo set Cusercode='" + SqlText(Cusercode) + "',Company='" + SqlText(Company) + "',Sheng='" + SqlText(Sheng) + "',Shi='" + SqlText(Shi) + "',RegisterType='" + SqlText(RegisterType)
                + "',Person='" + SqlText(Person) + "', Tel='" + SqlText(Tel) + "',Usercount='" + SqlText(Usercount) + "',Payfor='" + SqlText(Payfor) + "',banben='" + SqlText(banben)
                + "' where RegisterUniqueID='" + SqlText(id) + "' " + strvirtual;

            // Only a negative result counts as a failure. An update that matched no rows still
            // returns true.
            if (DBManager.SQLDBManger.getDbHelper(DbName).ExcueNoQuery(updateF) < 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The SET list and WHERE clause are the same as in UpdateGetRegisterID. Here the virtual
        /// condition is wrapped in parentheses at the point of use.
        /// </summary>
        public override bool SaveRegSoftware(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount, string Payfor,
            string banben, string id, string virtualname, string DbName)
        {
            string strvirtual = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                strvirtual = " Virtual='" + SqlText(virtualname) + "'";
            }
            else
            {
                strvirtual = " Virtual is null or Virtual=''";
            }
            string updST7 = " update Belrator_ImieInfo set Cusercode='" + SqlText(Cusercode) + "',Company='" + SqlText(Company) + "',Sheng='" + SqlText(Sheng) + "',Shi='" + SqlText(Shi) + "',RegisterType='" + SqlText(RegisterType)
                                            + "',Person='" + SqlText(Person) + "', Tel='" + SqlText(Tel) + "',Usercount='" + SqlText(Usercount) + "',Payfor='" + SqlText(Payfor) + "',banben='" + SqlText(banben)
                                            + "' where RegisterUniqueID='" + SqlText(id) + "' and (" + strvirtual + ") ";
            // As above, only a negative result means failure, and zero rows updated returns true.
            if (DBManager.SQLDBManger.getDbHelper(DbName).ExcueNoQuery(updST7) < 0)
            {
                return false;
            }
            return true;
        }

        public override DataTable GetRegisterIDIstop(string virtualname, string DbName)
        {
            string strvirtual = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                strvirtual = " Virtual='" + SqlText(virtualname) + "'";
            }
            else
            {
                strvirtual = " Virtual is null or Virtual=''";
            }
            // Returns the RegisterUniqueID of the active row (IsStop '0') with the highest Num, or
            // an empty table when there is none.
            string sqlIstop = " select top 1 RegisterUniqueID from Belrator_ImieInfo WHERE IsStop='0' and (" + strvirtual + ") ORDER by Num DESC ";

            return DBManager.SQLDBManger.getDbHelper(DbName).Query(sqlIstop).Tables[0];
        }



        public override bool UpdateRegisterData(string type, string uniqueid, string pcid, string Cusercode, string Company, string Sheng, string Shi, string Person,
            string Tel, string Usercount, string PayFor, string banben, string virualname, string DbName)
        {
            string strvirtual = "";
            if (!string.IsNullOrEmpty(virualname))
            {
                strvirtual = " and  Virtual='" + SqlText(virualname) + "'";
            }
            else
            {
                strvirtual = " and  (Virtual is null or Virtual='') ";
            }

            StringBuilder strBuil = new StringBuilder();
            bool isSuccess = false;
            string sqlZai = " select count(*) num from Belrator_ImieInfo   where RegisterUniqueID='" + SqlText(uniqueid) + "' and IsStop='0' " + strvirtual;

            DataTable dtZai = DBManager.SQLDBManger.getDbHelper(DbName).Query(sqlZai).Tables[0];
            if (dtZai.Rows.Count > 0)
            {
                if (int.Parse(dtZai.Rows[0][0].ToString()) > 0)
                {
                    isSuccess = true;
                }
                else
                {
                    // The new row is stored as active (IsStop '0'). Its virtual column gets
                    // virualname as given, which SqlText turns into an empty string when the name
                    // is null.
                    strBuil.Append("  insert into Belrator_ImieInfo(RegisterType,RegisterUniqueID,PCHardWareInfo,Cusercode,"
                       + "Company,Sheng,Shi,Person,Tel,Usercount,Payfor,banben,IsStop,virtual) values('"
                       + SqlText(type) + "','" + SqlText(uniqueid) + "','" + SqlText(pcid) + "','" + SqlText(Cusercode) + "','" + SqlText(Company) + "','" + SqlText(Sheng) + "','"
                       + SqlText(Shi) + "','" + SqlText(Person) + "','" + SqlText(Tel) + "','" + SqlText(Usercount) + "','" + SqlText(PayFor) + "','" + SqlText(banben) + "','0','" + SqlText(virualname) + "')");
                    // A negative result means failure. A zero result still counts as success.
                    if (DBManager.SQLDBManger.getDbHelper(DbName).ExcueNoQuery(strBuil.ToString()) < 0)
                    {
                        isSuccess = false;
                    }
                    else
                    {
                        isSuccess = true;
                    }
                }
            }
            return isSuccess;
        }

        /// <summary>
        /// 查询
        /// </summary>
        public override DataTable GetUserLife(string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " Virtual='" + SqlText(VirualName) + "' ";
            }
            else
            {
                VirualName = " (Virtual is null or Virtual='') ";
            }
            // Unlike GetRegisteList, this query has no TOP and returns every matching row.
            string sql = "select RegisterEndTime,IsStop from Belrator_Data where  " + VirualName;
            return DBManager.SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
        }

        public override DataTable GetDataBy(string virualname, string DbName)
        {
            if (!string.IsNullOrEmpty(virualname))
            {
                virualname = " Virtual='" + SqlText(virualname) + "' ";
            }
            else
            {
                virualname = " (Virtual='' or Virtual is null) ";
            }
            // Num in ascending order picks the row with the lowest Num in the scope.
            string sqlselWW = "  select top 1 PCHardWareInfo from Belrator_Data where " + virualname + " ORDER by Num;";
            return DBManager.SQLDBManger.getDbHelper(DbName).Query(sqlselWW).Tables[0];
        }

        public override bool UpdateWltdata(Belrator_Register model, string virualname, string DbName)
        {
            string strvirtual = "";
            if (!string.IsNullOrEmpty(virualname))
            {
                strvirtual = " and Virtual='" + SqlText(virualname) + "' ";
            }
            else
            {
                strvirtual = " and (Virtual='' or Virtual is null) ";
            }
            // Each of the six columns is always written. A non-null property sets a quoted value,
            // and a null property sets SQL NULL, so leaving a model field unset clears that
            // column.
            StringBuilder strUP = new StringBuilder();
            strUP.Append("update Belrator_Data set ");

            if (model.RegisterTime != null)
            {
                strUP.Append("RegisterTime='" + SqlText(model.RegisterTime) + "',");
            }
            else
            {
                strUP.Append("RegisterTime= null ,");
            }
            if (model.RegisterEndTime != null)
            {
                strUP.Append("RegisterEndTime='" + SqlText(model.RegisterEndTime) + "',");
            }
            else
            {
                strUP.Append("RegisterEndTime= null ,");
            }
            if (model.RegisterUsercount != null)
            {
                strUP.Append("RegisterUsercount='" + SqlText(model.RegisterUsercount) + "',");
            }
            else
            {
                strUP.Append("RegisterUsercount= null ,");
            }
            if (model.RegisterHardWareInfo != null)
            {
                strUP.Append("RegisterHardWareInfo='" + SqlText(model.RegisterHardWareInfo) + "',");
            }
            else
            {
                strUP.Append("RegisterHardWareInfo= null ,");
            }
            if (model.Type != null)
            {
                strUP.Append("Type='" + SqlText(model.Type) + "',");
            }
            else
            {
                strUP.Append("Type= null ,");
            }
            if (model.IsStop != null)
            {
                strUP.Append("IsStop='" + SqlText(model.IsStop) + "',");
            }
            else
            {
                strUP.Append("IsStop= null ,");
            }
            // Each branch above ends with a comma. The last comma is always the one after the
            // IsStop assignment, and removing it completes the SET list.
            int n = strUP.ToString().LastIndexOf(",");
            strUP.Remove(n, 1);
            // Rows are matched on the model's Pchardware value, inside the virtual scope.
            strUP.Append(" where pchardwareinfo='" + SqlText(model.Pchardware) + "'  " + strvirtual);
            if (DBManager.SQLDBManger.getDbHelper(DbName).ExcueNoQuery(strUP.ToString()) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Counts registered users in the virtual scope whose deleted flag is not '1' or is null.
        /// int.Parse throws if the count cell cannot be read as a number.
        /// </summary>
        public override int GetUserRegisterCount(string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " and  Virtual='" + SqlText(VirualName) + "'";
            }
            else
            {
                VirualName = " and (Virtual is null or Virtual='')";
            }
            int toatl = 0;
            string sql7 = "select count(*) from Belrator_RegisterUser where (deleted!='1' or deleted is null) " + VirualName + " ;";
            toatl = int.Parse(DBManager.SQLDBManger.getDbHelper(DbName).Query(sql7).Tables[0].Rows[0][0].ToString());
            return toatl;
        }


        /// <summary>
        /// 删除设备
        /// </summary>
        public override bool DelImieInfo(string pcid, string uniqueid, string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " and  Virtual='" + SqlText(VirualName) + "'";
            }
            else
            {
                VirualName = " and (Virtual is null or Virtual='')";
            }
            // Stopping a device sets IsStop to '1' on every row with this unique id in the scope.
            // GetRegisterIDIstop and the checks before insert skip such rows after that. The
            // result is false when no row matched.
            string SQLstr = " UPDATE    Belrator_ImieInfo SET IsStop='1' where RegisterUniqueID='" + SqlText(uniqueid) + "' " + VirualName + "  ";
            if (DBManager.SQLDBManger.getDbHelper(DbName).ExcueNoQuery(SQLstr.ToString()) <= 0)
                return false;
            return true;
        }

        /// <summary>
        /// 清除所有注册的人
        /// </summary>
        public override bool DelAllRegisterUser(string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = "   Virtual='" + SqlText(VirualName) + "' ";
            }
            else
            {
                VirualName = "  (Virtual is null or Virtual='') ";
            }
            // Deletes every registered user in the virtual scope. The method returns false when
            // the scope already had no users.
            string sql = "delete from Belrator_RegisterUser where " + VirualName + " ;  ";
            if (DBManager.SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sql) <= 0)
                return false;
            return true;
        }


        /// <summary>
        /// 修改离职在职
        /// </summary>
        public override bool LeavingorRestong(string Guid, string deleted, string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = "  Virtual='" + SqlText(VirualName) + "' ";
            }
            else
            {
                VirualName = "  (Virtual is null or Virtual='') ";
            }
            // The deleted value is stored exactly as given. This is the flag that
            // GetUserRegisterCount filters on.
            string sqlupdate = " update Belrator_RegisterUser set Deleted='" + SqlText(deleted) + "' WHERE Guid='" + SqlText(Guid) + "' and ("+VirualName+") ";
            if (DBManager.SQLDBManger.getDbHelper(DbName).ExecuteSql(sqlupdate) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Follows the same check-then-insert flow as UpdateRegisterData, but it runs the insert
        /// through ExecuteSql. A zero result is treated as a failure here too, not just a negative
        /// one.
        /// </summary>
        public override bool Updatep(string type, string uniqueid, string pcid, string Cusercode, string Company, string Sheng,
            string Shi, string Person, string Tel, string Usercount, string PayFor, string banben, string virualname, string DbName)
        {
            string strvirtual = "";
            if (!string.IsNullOrEmpty(virualname))
            {
                strvirtual = " and  Virtual='" + SqlText(virualname) + "'";
            }
            else
            {
                strvirtual = " and  (Virtual is null or Virtual='') ";
            }

            StringBuilder strBuil = new StringBuilder();
            bool isSuccess = false;
            string sqlZai = " select count(*) num from Belrator_ImieInfo   where RegisterUniqueID='" + SqlText(uniqueid) + "' and IsStop='0' " + strvirtual;

            DataTable dtZai = DBManager.SQLDBManger.getDbHelper(DbName).Query(sqlZai).Tables[0];
            if (dtZai.Rows.Count > 0)
            {
                if (int.Parse(dtZai.Rows[0][0].ToString()) > 0)
                {
                    isSuccess = true;
                }
                else
                {
                    strBuil.Append("  insert into Belrator_ImieInfo(RegisterType,RegisterUniqueID,PCHardWareInfo,Cusercode,"
                       + "Company,Sheng,Shi,Person,Tel,Usercount,Payfor,banben,IsStop,virtual) values('"
                       + SqlText(type) + "','" + SqlText(uniqueid) + "','" + SqlText(pcid) + "','" + SqlText(Cusercode) + "','" + SqlText(Company) + "','" + SqlText(Sheng) + "','"
                       + SqlText(Shi) + "','" + SqlText(Person) + "','" + SqlText(Tel) + "','" + SqlText(Usercount) + "','" + SqlText(PayFor) + "','" + SqlText(banben) + "','0','" + SqlText(virualname) + "')");
                    if (DBManager.SQLDBManger.getDbHelper(DbName).ExecuteSql(strBuil.ToString()) <= 0)
                    {
                        isSuccess = false;
                    }
                    else
                    {
                        isSuccess = true;
                    }
                }
            }
            return isSuccess;
        }

        /// <summary>
        ///     客户查询
        /// </summary>
        /// <param name="name">客户名称/电话/地址</param>
        public override DataTable GetCustomer(string name, int pagesize, int page, string parid, string DBName)
        {
            // With no parid, the list is limited to customers whose parid is "00000".
            string sqlstra = "";
            if (!string.IsNullOrEmpty(parid))
            {
                sqlstra = string.Format(" and btype.parid='{0}'", SqlText(parid));
            }
            else
            {
                sqlstra = string.Format(" and btype.parid='{0}'", "00000");
            }
            if (!string.IsNullOrEmpty(name))
            {
                // This assigns rather than appends, so a name search replaces the parent filter
                // and searches every customer by name.
                sqlstra = string.Format(" and btype.FullName like '%{0}%'", SqlText(name));
            }
            // Paging uses NOT IN over the first {2} typeids, so page is the number of rows to
            // skip. With pagesize 10 and page 20, the query returns rows 21–30 in typeid order.
            string sqlstr = string.Format(" select TOP {1}  btype.typeid,Address TelAndAddress, \r\n\t\t" +
                "                                         btype.parid,btype.sonnum,\r\n\t\t                                         btype.usercode," +
                "btype.fullname,\r\n\t\t                                         btype.comment ,Area.FullName as afullname  \r\n          " +
                "                           from btype  left join  Area on  btype.Area=Area.typeId \r\n                       " +
                "                   where  btype.deleted='0' {0}\r\n                                          AND btype.typeid " +
                "NOT IN (select TOP {2} btype.typeid  \r\n                                     from btype  left join  Area on " +
                " btype.Area=Area.typeId \r\n                                          where  btype.deleted='0' {0} order by" +
                " btype.typeid)\r\n                                          order by btype.typeid", sqlstra, pagesize, page);
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(sqlstr).Tables[0];
        }

        public override DataTable GetCustomerAdds(string parid, string DBName)
        {
            string strw = "";

            // A parid of "00000" adds no filter, and neither does a null or empty parid. Any other
            // value keeps only customers whose typeid starts with it. sonnum='0' limits the result
            // to entries without children.
            if (!string.IsNullOrEmpty(parid))
            {
                if (parid == "00000")//包含
                {
                    strw += string.Format(" ");
                }
                else//不包含
                {
                    strw += string.Format(" and btype.typeid like '{0}%'", SqlText(parid));
                }
            }

            string sqlstr = string.Format("select Address TelAndAddress,FullName as afullname,Belrator_Latitude.Latitude,Belrator_Latitude.Longitude  \r\n " +
                 "                        from btype left join Belrator_Latitude on " +
                 " btype.typeId=Belrator_Latitude.Btypeid\r\n                   " +
                 "         where  btype.deleted='0' and btype.sonnum='0' {0}", strw);

            return DBManager.SQLDBManger.getDbHelper(DBName).Query(sqlstr).Tables[0];
        }

        /// <summary>
        ///     客户查询
        /// </summary>
        /// <param name="name">客户名称/电话/地址</param>
        public override int GetCustomerCount(string name, string parid, string DBName)
        {
            // The parid and name filters are built the same way as in GetCustomer, so the total
            // matches that list.
            string sqlstra = "";
            if (!string.IsNullOrEmpty(parid))
            {
                sqlstra = string.Format(" and btype.parid='{0}'", SqlText(parid));
            }
            else
            {
                sqlstra = string.Format(" and btype.parid='{0}'", "00000");
            }
            if (!string.IsNullOrEmpty(name))
            {
                sqlstra = string.Format(" and btype.FullName like '%{0}%'", SqlText(name));
            }

            // This count joins Area on area.rec, while the list query joins on Area.typeId.
            string sqlstr = string.Format("select COUNT(*)   from btype  left join  Area on  area.rec=btype.Area where  btype.deleted='0' {0}", sqlstra);
            return Convert.ToInt32(DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlstr));
        }

        public override DataTable GetCustomerBack(int pagesize, int page, string parid, string DBName)
        {
            // Lists the entries that share a parent with the entry whose typeId is parid, which
            // gives the level containing that entry. The TOP and NOT IN paging works as in
            // GetCustomer.
            string sqlstr = string.Format("select  TOP {1}\r\n\t\t                                         btype.typeid,Address TelAndAddress, \r\n\t\t   " +
                "                                      btype.parid,btype.sonnum,\r\n\t\t                                         btype.usercode," +
                "btype.fullname,\r\n\t\t                                         btype.comment ,Area.FullName as afullname   \r\n      " +
                "                  from btype  left join  Area on  btype.Area=Area.typeId \r\n  " +
                "                           where btype.deleted='0'  and btype.parid in \r\n                                                (select parid" +
                " from btype where typeId='{0}') AND \r\n                                               btype.typeid NOT IN  (select  TOP {2}" +
                " btype.typeid \r\n                                        from btype  left join  Area on  btype.Area=Area.typeId \r\n" +
                "                                             where btype.deleted='0'  and btype.parid in \r\n                   " +
                "                             (select parid from btype where typeId='{0}')  order by btype.typeid)\r\n                " +
                "                                order by btype.typeid", SqlText(parid), pagesize, page);
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(sqlstr).Tables[0];
        }

        public override int GetCustomerCountBack(string parid, string DBName)
        {
            // Counts the same sibling set that GetCustomerBack pages through.
            string sqlstr = string.Format(@"
                                        select COUNT(*)
                                        from btype  left join  Area on  area.rec=btype.Area
                                        where btype.deleted='0'  and 
                                        btype.parid in (select parid from btype where typeId='{0}')
                                    ", SqlText(parid));
            return Convert.ToInt32(DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlstr));
        }

        public override DataTable GetIndustryType(string DBName)
        {
            // Only industry types that are neither deleted nor stopped are returned.
            string sqlstr = "select Nub,TypeName,deleted,isstop from Belrator_IndustryType where deleted='0' and isstop='0'";
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(sqlstr).Tables[0];
        }

        public override bool DelTrade(int Nub, string DBName)
        {
            // Nub is an int and goes into the SQL unquoted. The row is flagged deleted, not
            // removed.
            string sqlstr = string.Format("update Belrator_IndustryType set deleted=1 where Nub={0}", Nub);
            if (DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlstr) <= 0)
                return false;
            return true;

        }

        public override bool AddTrade(string tradeName, string DBName)
        {
            // The name is looked up in any state, and only the first match is checked. A deleted
            // match is restored, an active match returns false as a duplicate, and a new name is
            // inserted.
            string sqlstr = string.Format("select Nub,TypeName,deleted,isstop from Belrator_IndustryType where TypeName='{0}'", SqlText(tradeName));
            DataTable dt = DBManager.SQLDBManger.getDbHelper(DBName).Query(sqlstr).Tables[0];
            if (dt != null && dt.Rows.Count > 0)
            {
                if (dt.Rows[0]["deleted"].ToString() == "1")
                {
                    string sqlUpdate = string.Format("update Belrator_IndustryType set deleted=0 where Nub='{0}'", dt.Rows[0]["Nub"]);
                    if (DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlUpdate) <= 0)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                    return false;
            }
            else
            {
                // The values are positional, giving the name with deleted 0 and isstop 0. This
                // relies on the table's column order.
                string sqlIns = string.Format("insert into Belrator_IndustryType values('{0}',0,0)", SqlText(tradeName));
                if (DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlIns) > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public override DataTable GetData(string loginId, string cusname, string nub, int pageSize, int page, ref int count, string DBName)
        {
            string sqlwhere = "";
            if (!string.IsNullOrEmpty(loginId))
            {
                sqlwhere += string.Format(" and  m.LoginID='{0}'", SqlText(loginId));
            }
            if (!string.IsNullOrEmpty(cusname))
            {
                sqlwhere += string.Format(" and m.CustomName = '{0}' ", SqlText(cusname));
            }
            if (!string.IsNullOrEmpty(nub))
            {
                sqlwhere += string.Format("  and  t.nub='{0}' ", SqlText(nub));
            }
            // ROW_NUMBER numbers the filtered rows by m.nub starting at 1, and page is the number
            // of rows to skip. With page 0 and pageSize 10, rows 1–10 come back; with page 10,
            // rows 11–20.
            string sqlstr = string.Format(@"select * from (
                                            select  ROW_NUMBER() over(order by m.nub) nid,m.BillNumberID,m.LoginID,
		                                            m.LoginName,m.CustomID,m.CustomName,
		                                            m.tel,m.address,m.Person,t.nub,
		                                            t.typename,m.longitude,m.latitude  
                                            from Belrator_MyCustomerNetwork m   left join   Belrator_IndustryType t on m.typeid=t.nub 
                                                     where 1=1   {2}
                                       ) n 
                                            where n.nid between {0} and {1} order by n.nid  asc ",
                                           page + 1, page + pageSize, sqlwhere);
            // The count uses the same joins and filter as the page query, so count is the total
            // across all pages.
            string sqlstrCount = " select count(*) from Belrator_MyCustomerNetwork m left join   Belrator_IndustryType t on m.typeid=t.nub where 1=1 " + sqlwhere;
            DataTable dtCount = DBManager.SQLDBManger.getDbHelper(DBName).Query(sqlstrCount).Tables[0];
            count = int.Parse(dtCount.Rows[0][0].ToString());

            return DBManager.SQLDBManger.getDbHelper(DBName).Query(sqlstr).Tables[0];
        }
    }
}
