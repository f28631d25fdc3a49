/*
 * Implements a set of data-access overrides that build SQL text, run it through
 * SQLDBManger.getDbHelper(DBName) and return DataTables, counts or success flags, plus one
 * in-memory pivot helper. The groups cover attendance-calendar lookups, uploaded-photo queries
 * with image-type upkeep, registration rows in Belrator_Data and Belrator_ImieInfo, registered
 * users, a paged customer tree and industry types. The methods share no fields; each call gets its
 * own helper from the database name it is given. String arguments go through SqlSafe before they
 * are placed between quotes. Most registration methods scope their rows by the Virtual column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Collections;
using DBUtility.DBManager;
using System.Text;
using Model;

namespace DBUtility.WEBEditionName
{
    public partial class QPTopV40 : BaseWEBEditionName
    {

        //获得交叉表格
        public override DataTable GetCrossTable(DataTable Dt, string OnlyColumn, string CvrtColumn, string ValueColumn)
        {
            // Returns the input unchanged, null included, when there is nothing to pivot. A pivot
            // needs at least a key column, a header column and a value column, and at least one
            // row.
            if (Dt == null || Dt.Columns.Count < 3 || Dt.Rows.Count == 0)
            {
                return Dt;
            }
            #region 变量定义
            // al holds the names of every column kept as-is, which is every column except
            // CvrtColumn and ValueColumn. OnlyColumn must be one of them, because it is later read
            // back from newRow.
            ArrayList al = new ArrayList();      //Dt中所有唯一的对象列名虚拟表
            DataTable DtTempAllColumn;         //执行表格计算中间表
            DataTable DtTempCvrtColumn;        //Dt中行转列的唯一对象列虚拟表
            DataRow newRow;                   //新交叉表行对象
            string strTempHeadValue;          //表头索引列唯一值
            #endregion

            #region 初始化变量
            // al follows Dt's column order. The output therefore starts with the kept columns in
            // their original order, followed by one column per distinct header value.
            for (int iCol = 0; iCol <= Dt.Columns.Count - 1; iCol++)
            {
                if (Dt.Columns[iCol].ColumnName.ToString() != CvrtColumn && Dt.Columns[iCol].ColumnName.ToString() != ValueColumn)
                {
                    al.Add(Dt.Columns[iCol].ColumnName.ToString());

                }
            } //取出Dt表中所有唯一的对象列虚拟表


            DtTempAllColumn = new DataTable();    //生成Dt中唯一对象列+待列转行唯一对象列的表
            for (int ii = 0; ii <= al.Count - 1; ii++)
            {
                DtTempAllColumn.Columns.Add(al[ii].ToString());
            } //创建Dt中唯一对象列的测算表


            // Takes the distinct values of CvrtColumn. Each distinct value becomes one output
            // column.
            DtTempCvrtColumn = Dt.DefaultView.ToTable("dtColumns", true, new string[] { CvrtColumn }); //克隆Dt中待列转行唯一对象列

            for (int iCol = 0; iCol <= DtTempCvrtColumn.Rows.Count - 1; iCol++)
            {

                string strColumnName = null;
                // A DateTime value is named with Convert.ToDateTime(...).ToString(). That gives
                // the same culture-dependent text as the plain ToString used for each row in the
                // loop below, so the row lookup finds its column.
                if (DtTempCvrtColumn.Rows[iCol][0] is DateTime)
                {
                    strColumnName = Convert.ToDateTime(DtTempCvrtColumn.Rows[iCol][0]).ToString().Trim();
                }
                else
                {
                    strColumnName = DtTempCvrtColumn.Rows[iCol][0].ToString().Trim();
                }
                // Columns.Add(string) creates a string column. Two header values that differ only
                // in surrounding spaces give the same trimmed name, and adding the second one
                // throws a duplicate-name exception.
                DtTempAllColumn.Columns.Add(strColumnName);

                // The default "0" fills the cell when a key group never supplies a given header
                // value. For example, a key with only a Jan row shows "0" under Feb.
                DtTempAllColumn.Columns[DtTempAllColumn.Columns.Count - 1].DefaultValue = "0";
            }//创建包含列转行的测算表



            #endregion



            #region 创建交叉表数据


            #region 创建交叉表的新行
            // The first output row is seeded from the kept columns of the first input row, so the
            // loop can start filling it at once.
            newRow = DtTempAllColumn.NewRow();
            for (int i = 0; i <= al.Count - 1; i++)
            {
                newRow[al[i].ToString()] = Dt.Rows[0][al[i].ToString()];
            }
            #endregion

            #region 生成交叉表条件索引列的内容
            // strTempHeadValue holds the key of the group currently being filled. A different key
            // in a later row closes that group.
            strTempHeadValue = newRow[OnlyColumn].ToString();


            #endregion

            #region 逻辑
            // The walk assumes that rows sharing an OnlyColumn value are adjacent. If a key
            // appears again after a different key, it starts a second output row instead of
            // merging. Keys are compared case-insensitively in the current culture.
            foreach (DataRow dr in Dt.Rows)
            {


                string strNewColumn = dr[CvrtColumn].ToString().Trim(); //取得值对应的新列
                string strValueColumn = dr[ValueColumn].ToString();  //记录的值
                // 换行
                if (dr[OnlyColumn].ToString().Equals(strTempHeadValue, StringComparison.CurrentCultureIgnoreCase))
                {
                    // Within one group the value goes into its header column. If two rows of a
                    // group share a header value, the later one overwrites the earlier.
                    newRow[strNewColumn] = strValueColumn.ToString();
                }
                else
                {
                    //记录交叉行

                    DtTempAllColumn.Rows.Add(newRow);

                    //创建交叉行表头链接
                    newRow = DtTempAllColumn.NewRow();
                    // When the key changes, the finished row is stored first. A fresh row is then
                    // seeded from the current row's kept columns, so those columns reflect the
                    // first row of each group.
                    for (int i = 0; i <= al.Count - 1; i++)
                    {
                        newRow[al[i].ToString()] = dr[al[i].ToString()];
                    }

                    //取得新的唯一对象索引列值
                    strTempHeadValue = newRow[OnlyColumn].ToString();

                    //保存当前值
                    newRow[strNewColumn] = strValueColumn.ToString();
                }
            }
            #endregion


            // The loop only stores a row when the key changes, so the last group is added here.
            // Without this line the final group would be lost.
            DtTempAllColumn.Rows.Add(newRow);

            #endregion

            // Example with OnlyColumn=name, CvrtColumn=month, ValueColumn=qty and rows (A,Jan,5),
            // (A,Feb,3), (B,Jan,7). The columns are name, Jan, Feb, and the rows are A with 5 and
            // 3, and B with 7 and "0".
            return DtTempAllColumn;
        }

        /// <summary>
        /// 出车版
        /// </summary>
        public override string ifdatecount(string weeks, string DBName)
        {
            string zhou = "";
            // SQL SUBSTRING is 1-based, so shu holds characters 9 through 11 of KaoqinDate. Only
            // type '2' rows with exactly this KaoqinDate match.
            string sqlweek = "   select substring( KaoqinDate,9,3) shu from belrator_userkaoqindate where KaoqinDate='" + SqlSafe(weeks) + "' and type='2'  ";
            DataTable dtweek = SQLDBManger.getDbHelper(DBName).Query(sqlweek).Tables[0];
            if (dtweek.Rows.Count > 0)
            {

                for (int s = 0; s < dtweek.Rows.Count; s++)
                {


                    // Each pass replaces zhou rather than appending to it. The result is a comma
                    // followed by the last row's shu, or "" when no row matched.
                    zhou = "," + dtweek.Rows[s]["shu"].ToString();
                }
                zhou = zhou.Substring(0);
            }

            return zhou;
        }


        public override bool ifdatejiaban(string weeks, string DBName)
        {
            bool isjiaban = false;
            // Counts the type '1' rows for the given date.
            string sqljiaban = "   select COUNT(*) shu from belrator_userkaoqindate where KaoqinDate='" + SqlSafe(weeks) + "' and type='1'  ";
            DataTable dtjiabane = SQLDBManger.getDbHelper(DBName).Query(sqljiaban).Tables[0];
            if (dtjiabane.Rows.Count > 0)
            {

                // Returns true when the count is anything other than "0". It stays false if no row
                // comes back at all.
                if (dtjiabane.Rows[0][0].ToString() == "0")
                {


                    isjiaban = false;
                }
                else
                {

                    isjiaban = true;
                }
            }
            return isjiaban;

        }

        /// <summary>
        /// 获取人员信息
        /// </summary>
        public override DataTable GetUserDataTable(string DBName)
        {
            // Returns only users that have a non-empty LoginID and deleted=0.
            string sql = "select LoginID,LoginName  from Belrator_User where LoginID<>'' and deleted=0";

            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];

        }

        public override DataTable GetPhotoQueryUrl(string bdate, string edate, string etypeid, string btypeid, string imagetype, string chk1, string DBName)
        {
            string strWhere = string.Empty;

            if (!string.IsNullOrEmpty(bdate))
            {
                // SQL Server SUBSTRING starting at 0 with length 11 returns the first ten
                // characters. The date bounds are therefore text comparisons on the leading ten
                // characters of billdate, inclusive at both ends. bdate and edate must use the
                // same textual layout for the range to order correctly.
                strWhere += string.Format(" and substring(u.billdate,0,11) >='{0}'", SqlSafe(bdate));
            }

            if (!string.IsNullOrEmpty(edate))
            {
                strWhere += string.Format(" and substring(u.billdate,0,11) <= '{0}'", SqlSafe(edate));
            }

            if (!string.IsNullOrEmpty(btypeid))
            {
                strWhere += string.Format(" and u.Btypeid='{0}' ", SqlSafe(btypeid));
            }

            if (!string.IsNullOrEmpty(etypeid))
            {
                strWhere += string.Format(" and e.ETypeID_ ='{0}' ", SqlSafe(etypeid));
            }

            if (!string.IsNullOrEmpty(imagetype))
            {
                strWhere += string.Format(" and l.ImageTypeID='{0}' ", SqlSafe(imagetype));
            }


            // "where 1=1" lets every optional clause in strWhere begin with " and". The left join
            // on the image list means a bill with no images yields a null ImgIn.
            string sql = string.Format("SELECT l.ImgIn FROM Belrator_UpLoadImage u " +
                                       " LEFT JOIN Belrator_UpLoadImage_list l  on l.BillId=u.BillId  " +
                                       "left join belrator_user e on e.loginid =u.etypeid and e.deleted!='1' and u.deleted!='1'  and e.isstop!='1' where 1=1  {0}  and u.deleted!='1' " +
                                       "", strWhere);
            DataSet ds = SQLDBManger.getDbHelper(DBName).Query(sql);
            return ds.Tables[0];
        }

        public override DataTable GetPhotoQueryList(string bdate, string edate, string etypeid, string btypeid, string imagetype, string chk1, int pagesize, int page, ref int count, string DBName)
        {
            string strWhere = string.Empty;

            if (!string.IsNullOrEmpty(bdate))
            {
                strWhere += string.Format(" and substring(u.billdate,0,11) >='{0}'", SqlSafe(bdate));
            }

            if (!string.IsNullOrEmpty(edate))
            {
                strWhere += string.Format(" and substring(u.billdate,0,11) <= '{0}'", SqlSafe(edate));
            }

            if (!string.IsNullOrEmpty(btypeid))
            {
                strWhere += string.Format(" and u.Btypeid='{0}' ", SqlSafe(btypeid));
            }

            if (!string.IsNullOrEmpty(etypeid))
            {
                // Here the employee filter applies to LOGINID of the joined user row.
                strWhere += string.Format(" and LOGINID ='{0}' ", SqlSafe(etypeid));
            }

            if (!string.IsNullOrEmpty(imagetype))
            {
                strWhere += string.Format(" and l.ImageTypeID='{0}' ", SqlSafe(imagetype));
            }


            string WhereDele = string.Empty;
            // 回收站
            if (chk1 == "a")
            {
                WhereDele = " l.deleted='1' ";
            }
            else
            {
                WhereDele = " l.deleted!='1' ";

            }

            // The subquery groups list rows by BillId, ImageTypeID and deleted, so each result row
            // is one bill and image type, with Num holding its image count. Rows are numbered by
            // billdate and kept where nId is between page+1 and page+pagesize, so page is the
            // number of rows skipped. For example, page 20 with pagesize 10 returns rows 21 to 30.
            string sqlList = "  select *  from (" +
                       "select ROW_NUMBER()over(order by u.billdate) nId, u.BillId,u.GPS,l.ImageTypeID,U.Address,Belrator_ImageType.Typename, " +
                       " u.Btypeid,u.billdate BillDate,u.DeviceID,u.Etypeid ,u.COMMENT," +
                       " btype .fullname CusName,e.LoginName FullName,l.Num " +
                       " from Belrator_UpLoadImage u  " +
                       " left join (  select BillId,count(*) num,ImageTypeID,deleted from Belrator_UpLoadImage_list l where " + WhereDele + " group by BillId,ImageTypeID,deleted)l on l.BillId=u.BillId " +
                       " left join btype on btype.typeid=u.Btypeid " +
                       " left join Belrator_ImageType on Belrator_ImageType.TypelId=l.ImageTypeID " +
                       " left join belrator_user e on e.loginid =u.etypeid and e.deleted!='1' and u.deleted!='1'  and e.isstop!='1' where 1=1 " + strWhere + " and u.deleted!='1' " +
                       " and" + WhereDele +
                       " )  t  " +
                       "  where t.nId between " + (page + 1) + " and " + (page + pagesize);


            // This is the same query without numbering or paging. It is used only to find the
            // total row count.
            string sqlCont = "  select  u.BillId,u.GPS,l.ImageTypeID,U.Address,Belrator_ImageType.Typename, " +
                          " u.Btypeid,u.billdate BillDate,u.DeviceID,u.Etypeid ,u.COMMENT," +
                          " btype .fullname CusName,e.LoginName FullName,l.Num " +
                            " from Belrator_UpLoadImage u" +
                            " left join (  select BillId,count(*) num,ImageTypeID,deleted from Belrator_UpLoadImage_list l where " + WhereDele + " group by BillId,ImageTypeID,deleted)l on l.BillId=u.BillId " +
                            " left join btype on btype.typeid=u.Btypeid " +
                            " left join Belrator_ImageType on Belrator_ImageType.TypelId=l.ImageTypeID " +
                            " left join belrator_user e on e.loginid =u.etypeid and e.deleted!='1' and u.deleted!='1'  and e.isstop!='1' where 1=1 " + strWhere + " and u.deleted!='1' " +
                            "  and  " + WhereDele;

            DataSet ds = SQLDBManger.getDbHelper(DBName).Query(sqlCont);
            // count receives the full row count so the caller can work out the number of pages.
            // The page itself comes from a second query.
            count = ds.Tables[0].Rows.Count;
            return SQLDBManger.getDbHelper(DBName).Query(sqlList).Tables[0];

        }



        /// <summary>
        /// 图片类别
        /// </summary>
        public override DataTable ImageType(string DBName)
        {
            // Returns every image type, deleted and stopped ones included, ordered by isstop and
            // then Num.
            string sql = string.Format("select Num,TypelId,Typename,Typeusercode,COMMENT,deleted,isstop,obgate1,obgate2 from Belrator_ImageType order by isstop,num");
            DataSet ds = SQLDBManger.getDbHelper(DBName).Query(sql);
            return ds.Tables[0];
        }

        public override bool UpdateImgType(string isstop, string typeusercode, string DBName)
        {
            string sql = string.Format("update Belrator_ImageType set isstop='{0}' where typeusercode='{1}'", SqlSafe(isstop), SqlSafe(typeusercode));
            // Returns false when no row matched typeusercode.
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) <= 0)
            {
                return false;
            }
            return true;
        }

        public override bool AddImgType(string typename, string DBName)
        {
            // Picks the highest existing id among types with deleted=0. Sorting by length first
            // and then by text makes text order agree with numeric order for same-length ids of
            // digits.
            string SQL = "select top 1 typelid  from Belrator_ImageType where deleted=0 order by len(typelid) desc, typelid desc ";
            string typelid = SQLDBManger.getDbHelper(DBName).GetFirstCell(SQL).ToString();
            string newTypelId = string.Empty;
            // For example, "00005" gives Substring(3) "05", which parses to 5, plus 1 is 6, so
            // newTypelId is "00006". int.Parse throws if the characters after the third are not
            // digits.
            int maxint = int.Parse(typelid.Substring(3)) + 1;
            newTypelId = "0000" + maxint;
            // This insert is positional, so it depends on the table's column order. The new id
            // fills the first two columns, typename the third, and the rest get '' or 0.
            string sql = string.Format("insert into Belrator_ImageType values('{0}','{0}','{1}','',0,0,'','')", newTypelId, SqlSafe(typename));
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) <= 0)
            {
                return false;
            }
            return true;
        }

        public override bool IsImgType(string typename, string DBName)
        {
            string sql = string.Format("select  COUNT(*) typelid  from Belrator_ImageType where Typename='{0}' and deleted=0 ", SqlSafe(typename));
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
            // The cast to int works because SQL Server's COUNT(*) returns int. Returns true when a
            // non-deleted type with this name exists.
            if ((int)dt.Rows[0][0] <= 0)
            {
                return false;
            }
            return true;
        }



        public override bool UpdataTypeName(string typename, string num, string DBName)
        {
            // The rename is refused whenever any non-deleted type already uses the new name,
            // including the same row. Renaming a type to its current name therefore returns false.
            if (IsImgType(typename, DBName) == true)
            {
                return false;
            }
            string sql = string.Format("update Belrator_ImageType set Typename='{0}' where Num='{1}'", SqlSafe(typename), SqlSafe(num));
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) <= 0)
            {
                return false;
            }
            return true;
        }


        public override bool deleteImgData(string BillId, string typeid, string DBName)
        {
            // Soft-deletes every image of one type within one bill. Afterwards those images appear
            // only in the recycle-bin view of GetPhotoQueryList.
            string sql = string.Format(" update Belrator_UpLoadImage_list set deleted='1' where BillId='{0}' and ImageTypeID='{1}'; ", SqlSafe(BillId), SqlSafe(typeid));
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) <= 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 根据ID获取图片
        /// </summary>
        public override DataTable GetPhotosById(string BillId, string typename, string DBName)
        {
            string strwhere = string.Empty;

            if (!string.IsNullOrEmpty(typename))
            {
                // Filters on the type's display name, not its id.
                strwhere += " and t.typename='" + SqlSafe(typename) + "' ";
            }

            // Because the C# string is verbatim, the SQL literal '\\' is two backslash characters,
            // and REPLACE turns each such pair into '/'. distinct collapses identical rows. Only
            // undeleted images are returned, ordered by l.num.
            string sql = string.Format(@"select distinct REPLACE(imgin,'\\','/') ImgIn,t.Typename,s.LoginName,times,u.address,l.num 
                                         FROM Belrator_UpLoadImage_list l
                                         left join Belrator_UpLoadImage u on  u.BillId=l.BillId  left join Belrator_ImageType t on t.TypelId=l.imagetypeid 
                                         left join Belrator_user s on s.LoginID=u.etypeid 
                                         where l.deleted!='1' and l.BillId = '{0}' {1} order by l.num ", SqlSafe(BillId), strwhere);
            DataSet ds = SQLDBManger.getDbHelper(DBName).Query(sql);
            return ds.Tables[0];
        }

        #region 用户注册信息

        /// <summary>
        /// 获取用户注册信息//
        /// </summary>
        public override DataTable GetRALMEVELUserRegisterInfo(string DbName)
        {
            // Returns a single row with no Virtual filter, unlike GetRegisteList.
            string strSql = @"select top 1 PCHardWareInfo,FirstStartTime,RegisterTime,RegisterEndTime,RegisterUsercount,Type,IsStop from Belrator_Data ; ";
            DataSet ds = SQLDBManger.getDbHelper(DbName).Query(strSql);
            return ds.Tables[0];
        }

        public override DataTable GetRegisteList(string VirualName, string DbName)
        {
            // This sets the scoping pattern used throughout the region. A non-empty name matches
            // Virtual exactly, and an empty or null name matches rows whose Virtual is null or
            // empty.
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " Virtual='" + SqlSafe(VirualName) + "' ";
            }
            else
            {
                VirualName = " (Virtual is null or Virtual='') ";

            }
            string strSql = "select top 1 PCHardWareInfo,FirstStartTime,RegisterTime,RegisterEndTime,RegisterUsercount,Type,IsStop from Belrator_Data where " + VirualName + ";";

            DataSet ds = SQLDBManger.getDbHelper(DbName).Query(strSql);

            return ds.Tables[0];

        }

        public override string GetIfRegister(string DbName)
        {

            string zhu = "";
            string sqlB = "Select Count(*) From sysobjects where name='Belrator_Data'";
            // Continues only when sqltoname's first value equals "1", meaning sysobjects lists the
            // Belrator_Data table.
            if (SQLDBManger.getDbHelper(DbName).sqltoname(sqlB, 0) == "1")
            {
                string sql = "select RegisterEndTime from Belrator_Data where (Virtual is null or Virtual='');  ";
                DataTable Dt = SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
                if (Dt.Rows.Count > 0)
                {
                    // A blank RegisterEndTime returns "试用期" and any other value returns "已注册". The
                    // result stays "" when the table is missing or no unscoped row exists.
                    if (Dt.Rows[0][0].ToString().Trim() == "")
                    {
                        zhu = "试用期";
                    }
                    else
                    {
                        zhu = "已注册";
                    }

                }
            }


            return zhu;
        }

        public override string GetTijiao(string DbName)
        {

            string tj = "";
            // Reads the unscoped ImieInfo row with the highest Num. It returns that row's IsStop
            // as "1" or "0", and "" for any other value or when there is no row.
            string sql = " select top 1 IsStop from Belrator_ImieInfo where (Virtual is null or Virtual='')  ORDER by Num DESC "; ;
            if (SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0].Rows.Count > 0)
            {
                if (SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0].Rows[0][0].ToString() == "1")
                {

                    tj = "1";


                }
                else if (SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0].Rows[0][0].ToString() == "0")
                {

                    tj = "0";
                }
                else
                {
                    tj = "";
                }
            }
            return tj;
        }

        /// <summary> 判断是否有注册文件//
        /// 
        /// </summary>
        public override bool GetRegister(string DbName)
        {


            // Returns true as soon as sysobjects lists a table with this name. The table's
            // contents are not checked.
            string sqlB = "Select Name From sysobjects where name='Belrator_data'";
            if (SQLDBManger.getDbHelper(DbName).Query(sqlB).Tables[0].Rows.Count > 0)
            {

                return true;
            }
            return false;


        }

        public override DataTable GetAllRegisterInfo(string virtualname, string DbName)
        {
            string where = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                where = " Virtual='" + SqlSafe(virtualname) + "'";
            }
            else
            {
                where = " Virtual is null or Virtual='' ";
            }
            // The where clause is wrapped in parentheses because the empty-name case holds an OR.
            // The row with the highest Num wins.
            string sql = " select top 1 RegisterUniqueID,PCHardWareInfo, cusercode,company,sheng,shi,person,tel,usercount,payfor,banben,registertype,IsStop from   Belrator_ImieInfo where (" + where + ")   ORDER by Num DESC   ";
            DataSet ds = SQLDBManger.getDbHelper(DbName).Query(sql);
            return ds.Tables[0];
        }

        public override bool UpdateGetRegisterID(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount, string Payfor, string banben, string id, string virtualname, string DbName)
        {
            string where = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                where = " and Virtual='" + SqlSafe(virtualname) + "'";
            }
            else
            {


                where = " and (Virtual is null or Virtual='') ";
            }
            string update = " update Belrator_ImieInfo set Cusercode='" + SqlSafe(Cusercode) + "',Company='" + SqlSafe(Company) + "',Sheng='" + SqlSafe(Sheng) + "',Shi='" + SqlSafe(Shi) + "',RegisterType='" + SqlSafe(RegisterType) + "',Person='" + SqlSafe(Person) + "', Tel='" + SqlSafe(Tel) + "',Usercount='" + SqlSafe(Usercount) + "',Payfor='" + SqlSafe(Payfor) + "',banben='" + SqlSafe(banben) + "' where RegisterUniqueID='" + SqlSafe(id) + "' " + where;


            // Only a negative result from ExcueNoQuery gives false. An update that matches zero
            // rows still returns true, and SaveRegSoftware behaves the same way.
            if (SQLDBManger.getDbHelper(DbName).ExcueNoQuery(update) < 0)
            {
                return false;
            }
            return true;
        }

        public override bool SaveRegSoftware(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount, string Payfor, string banben, string id, string virtualname, string DbName)
        {

            string where = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                where = " Virtual='" + SqlSafe(virtualname) + "'";
            }
            else
            {

                where = " Virtual is null or Virtual=''";
            }

            // Sets the same columns as UpdateGetRegisterID and differs only in how the Virtual
            // clause is built and wrapped.
            string update = " update Belrator_ImieInfo set Cusercode='" + SqlSafe(Cusercode) + "',Company='" + SqlSafe(Company) + "',Sheng='" + SqlSafe(Sheng) + "',Shi='" + SqlSafe(Shi) + "',RegisterType='" + SqlSafe(RegisterType) + "',Person='" + SqlSafe(Person) + "', Tel='" + SqlSafe(Tel) + "',Usercount='" + SqlSafe(Usercount) + "',Payfor='" + SqlSafe(Payfor) + "',banben='" + SqlSafe(banben) + "' where RegisterUniqueID='" + SqlSafe(id) + "' and (" + where + ") ";


            if (SQLDBManger.getDbHelper(DbName).ExcueNoQuery(update) < 0)
            {
                return false;
            }
            return true;
        }

        public override DataTable GetRegisterIDIstop(string virtualname, string DbName)
        {
            string where = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                where = " Virtual='" + SqlSafe(virtualname) + "'";
            }
            else
            {
                where = " Virtual is null or Virtual=''";
            }

            // Returns the newest active registration id (IsStop '0') within the scope, or an empty
            // table when there is none.
            string sql = " select top 1 RegisterUniqueID from Belrator_ImieInfo WHERE IsStop='0' and (" + where + ") ORDER by Num DESC "; ;
            DataSet ds = SQLDBManger.getDbHelper(DbName).Query(sql);
            return ds.Tables[0];
        }

        public override bool UpdateRegisterData(string type, string uniqueid, string pcid, string Cusercode, string Company, string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor, string banben, string virualname, string DbName)
        {
            string where = "";
            if (!string.IsNullOrEmpty(virualname))
            {
                where = " and  Virtual='" + SqlSafe(virualname) + "'";
            }
            else
            {

                where = " and  (Virtual is null or Virtual='') ";
            }


            StringBuilder sqlinsert = new StringBuilder();
            bool a = false;

            // Checks whether an active row with this uniqueid already exists within the scope.
            string sqlistartstop = " select count(*) num from Belrator_ImieInfo   where RegisterUniqueID='" + SqlSafe(uniqueid) + "' and IsStop='0' " + where;
            DataTable DtsqlistartstopNow = SQLDBManger.getDbHelper(DbName).Query(sqlistartstop).Tables[0];

            if (DtsqlistartstopNow.Rows.Count > 0)
            {
                // If an active row exists, the method returns true and writes nothing. Otherwise
                // it inserts a new active row.
                if (int.Parse(DtsqlistartstopNow.Rows[0][0].ToString()) > 0)
                {

                    a = true;
                }
                else
                {
                    // When virualname is null, SqlSafe returns null and string concatenation
                    // treats it as empty. Virtual is then stored as '', which the empty-name scope
                    // matches.
                    sqlinsert.Append("  insert into Belrator_ImieInfo(RegisterType,RegisterUniqueID,PCHardWareInfo,Cusercode,Company,Sheng,Shi,Person,Tel,Usercount,Payfor,banben,IsStop,virtual) values('" + SqlSafe(type) + "','" + SqlSafe(uniqueid) + "','" + SqlSafe(pcid) + "','" + SqlSafe(Cusercode) + "','" + SqlSafe(Company) + "','" + SqlSafe(Sheng) + "','" + SqlSafe(Shi) + "','" + SqlSafe(Person) + "','" + SqlSafe(Tel) + "','" + SqlSafe(Usercount) + "','" + SqlSafe(PayFor) + "','" + SqlSafe(banben) + "','0','" + SqlSafe(virualname) + "')");

                    // Only a negative result from ExcueNoQuery counts as failure here.
                    if (SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sqlinsert.ToString()) < 0)
                    {
                        a = false;
                    }
                    else
                    {
                        a = true;
                    }
                }
            }

            return a;
        }


        /// <summary>
        /// 获取使用寿命//
        /// </summary>
        public override DataTable GetUserLife(string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " Virtual='" + SqlSafe(VirualName) + "' ";
            }
            else
            {
                VirualName = " (Virtual is null or Virtual='') ";

            }

            // Returns every matching row, not just the first.
            string strSql = @"select RegisterEndTime,IsStop from Belrator_Data where  " + VirualName;

            DataSet ds = SQLDBManger.getDbHelper(DbName).Query(strSql);

            return ds.Tables[0];

        }

        /// <summary>
        /// 获取注册码根据id

        /// </summary>
        public override DataTable GetDataBy(string virualname, string DbName)
        {
            if (!string.IsNullOrEmpty(virualname))
            {
                virualname = " Virtual='" + SqlSafe(virualname) + "' ";
            }
            else
            {
                virualname = " (Virtual='' or Virtual is null) ";

            }

            // Takes the first row by ascending Num, whereas the ImieInfo queries take the highest
            // Num.
            string sql = "  select top 1 PCHardWareInfo from Belrator_Data where " + virualname + " ORDER by Num;";
            DataSet ds = SQLDBManger.getDbHelper(DbName).Query(sql);
            return ds.Tables[0];
        }

        /// <summary>
        /// 更新客户信息注册码//
        /// </summary>
        public override bool UpdateWltdata(Belrator_Register model, string virualname, string DbName)
        {

            string strWhere = "";
            if (!string.IsNullOrEmpty(virualname))
            {
                strWhere = " and Virtual='" + SqlSafe(virualname) + "' ";
            }
            else
            {

                strWhere = " and (Virtual='' or Virtual is null) ";
            }

            StringBuilder strb = new StringBuilder();
            strb.Append("update Belrator_Data set ");
            // Each field is written either as a quoted value or as an explicit null. A missing
            // model value therefore clears that column instead of leaving it unchanged.
            if (model.RegisterTime != null)
            {
                strb.Append("RegisterTime='" + SqlSafe(Convert.ToString(model.RegisterTime)) + "',");
            }
            else
            {
                strb.Append("RegisterTime= null ,");
            }
            if (model.RegisterEndTime != null)
            {
                strb.Append("RegisterEndTime='" + SqlSafe(Convert.ToString(model.RegisterEndTime)) + "',");
            }
            else
            {
                strb.Append("RegisterEndTime= null ,");
            }
            if (model.RegisterUsercount != null)
            {
                strb.Append("RegisterUsercount='" + SqlSafe(Convert.ToString(model.RegisterUsercount)) + "',");
            }
            else
            {
                strb.Append("RegisterUsercount= null ,");
            }
            if (model.RegisterHardWareInfo != null)
            {
                strb.Append("RegisterHardWareInfo='" + SqlSafe(Convert.ToString(model.RegisterHardWareInfo)) + "',");
            }
            else
            {
                strb.Append("RegisterHardWareInfo= null ,");
            }
            if (model.Type != null)
            {
                strb.Append("Type='" + SqlSafe(Convert.ToString(model.Type)) + "',");
            }
            else
            {
                strb.Append("Type= null ,");
            }
            if (model.IsStop != null)
            {
                strb.Append("IsStop='" + SqlSafe(Convert.ToString(model.IsStop)) + "',");
            }
            else
            {
                strb.Append("IsStop= null ,");
            }
            // Every branch above ends with a comma, so the last comma always follows the IsStop
            // clause. It is removed before the WHERE clause is appended.
            int n = strb.ToString().LastIndexOf(",");
            strb.Remove(n, 1);
            // Rows are matched by hardware info plus the Virtual scope. The method returns true
            // only if at least one row changed.
            strb.Append(" where pchardwareinfo='" + SqlSafe(Convert.ToString(model.Pchardware)) + "'  " + strWhere);//安装硬件信息变化，根据企业码更换注册码

            if (SQLDBManger.getDbHelper(DbName).ExcueNoQuery(strb.ToString()) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获取注册用户数量//
        /// </summary>
        public override int GetUserRegisterCount(string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " and  Virtual='" + SqlSafe(VirualName) + "'";
            }
            else
            {
                VirualName = " and (Virtual is null or Virtual='')";

            }



            // Counts rows not marked deleted '1', and a null deleted counts as present.
            // LeavingorRestong toggles this flag.
            string strSql = "select count(*) from Belrator_RegisterUser where (deleted!='1' or deleted is null) " + VirualName + " ;";

            return int.Parse(SQLDBManger.getDbHelper(DbName).Query(strSql).Tables[0].Rows[0][0].ToString());

        }

        /// <summary>
        /// 删除Imie码
        /// </summary>
        public override bool DelImieInfo(string pcid, string uniqueid, string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " and  Virtual='" + SqlSafe(VirualName) + "'";
            }
            else
            {
                VirualName = " and (Virtual is null or Virtual='')";

            }
            // Marks the row stopped with IsStop '1' rather than deleting it. GetRegisterIDIstop
            // then skips the row, and UpdateRegisterData will insert a new active row for the same
            // uniqueid.
            string sql = " UPDATE    Belrator_ImieInfo SET IsStop='1' where RegisterUniqueID='" + SqlSafe(uniqueid) + "' "+VirualName+"  ";
            if (SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sql.ToString()) <= 0)
            {
                return false;
            }
            return true;

        }

        /// <summary>
        /// 删除所有注册信息//
        /// </summary>
        public override bool DelAllRegisterUser(string VirualName, string DbName)
        {

            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = "   Virtual='" + SqlSafe(VirualName) + "' ";
            }
            else
            {
                VirualName = "  (Virtual is null or Virtual='') ";

            }

            // This is a physical delete. It returns false when the scope had no rows.
            string strSql = "delete from Belrator_RegisterUser where " + VirualName + " ;  ";

            if (SQLDBManger.getDbHelper(DbName).ExcueNoQuery(strSql) <= 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 在职或者离职
        /// </summary>
        public override bool LeavingorRestong(string Guid, string deleted, string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = "  Virtual='" + SqlSafe(VirualName) + "' ";
            }
            else
            {
                VirualName = "  (Virtual is null or Virtual='') ";

            }

            // Deleted is written exactly as given. A value of '1' removes the user from
            // GetUserRegisterCount.
            string sql = " update Belrator_RegisterUser set Deleted='" + SqlSafe(deleted) + "' WHERE Guid='" + SqlSafe(Guid) + "' and (" + VirualName + ") ";
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(sql) > 0)
            {
                return true;
            }
            return false;

        }
        /// <summary>
        /// 单用户加密
        /// </summary>
        public override bool Updatep(string type, string uniqueid, string pcid, string Cusercode, string Company, string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor, string banben, string virualname, string DbName)
        {
            string where = "";
            if (!string.IsNullOrEmpty(virualname))
            {
                where = " and  Virtual='" + SqlSafe(virualname) + "'";
            }
            else
            {

                where = " and  (Virtual is null or Virtual='') ";
            }


            StringBuilder sqlinsert = new StringBuilder();
            bool a = false;

            // Uses the same check-then-insert as UpdateRegisterData. Here success is judged by
            // ExecuteSql reporting more than zero affected rows.
            string sqlistartstop = " select count(*) num from Belrator_ImieInfo   where RegisterUniqueID='" + SqlSafe(uniqueid) + "' and IsStop='0' " + where;
            DataTable DtsqlistartstopNow = SQLDBManger.getDbHelper(DbName).Query(sqlistartstop).Tables[0];

            if (DtsqlistartstopNow.Rows.Count > 0)
            {
                if (int.Parse(DtsqlistartstopNow.Rows[0][0].ToString()) > 0)
                {
                    a = true;
                }
                else
                {
                    sqlinsert.Append("  insert into Belrator_ImieInfo(RegisterType,RegisterUniqueID,PCHardWareInfo,Cusercode,Company,Sheng,Shi,Person,Tel,Usercount,Payfor,banben,IsStop,virtual) values('" + SqlSafe(type) + "','" + SqlSafe(uniqueid) + "','" + SqlSafe(pcid) + "','" + SqlSafe(Cusercode) + "','" + SqlSafe(Company) + "','" + SqlSafe(Sheng) + "','" + SqlSafe(Shi) + "','" + SqlSafe(Person) + "','" + SqlSafe(Tel) + "','" + SqlSafe(Usercount) + "','" + SqlSafe(PayFor) + "','" + SqlSafe(banben) + "','0','" + SqlSafe(virualname) + "')");

                    if (SQLDBManger.getDbHelper(DbName).ExecuteSql(sqlinsert.ToString()) > 0)
                    {
                        a = true;
                    }
                    else
                    {
                        a = false;
                    }
                }
            }

            return a;
        }

        #endregion



        #region 客户管理界面

        public override System.Data.DataTable GetCustomer(string name, int pagesize, int page, string parid, string DBName)
        {
            string strWhere = "";
            // Without a parent id, the list shows the top level, whose parid is "root".
            if (!string.IsNullOrEmpty(parid))
            {
                strWhere = string.Format(@" and btype.parid='{0}'", SqlSafe(parid));
            }
            else
            {
                strWhere = string.Format(@" and btype.parid='{0}'", "root");
            }

            // This is an assignment, so it replaces the parent filter. A name search therefore
            // spans non-deleted customers at every level.
            if (!string.IsNullOrEmpty(name))
            {
                strWhere = string.Format(@" and btype.FullName like '%{0}%'", SqlSafe(name));
            }

            // Paging works as in the photo list: page is an offset, and rows page+1 through
            // page+pagesize are returned in typeid order.
            DataSet ds = SQLDBManger.getDbHelper(DBName).Query(string.Format(@"select *  from (
	                                        select 
		                                         ROW_NUMBER()over(order by btype.typeid) nId,
		                                         btype.typeid,TelAndAddress, 
		                                         btype.parid,btype.sonnum,
		                                         btype.usercode,btype.fullname,
		                                         btype.comment ,AreaType.FullName as afullname  
	                                         from btype  left join  AreaType on  btype.AreaTypeID=AreaType.typeId 
                                                  where  btype.deleted='0'  {0}
                                        )  t 
                                             where t.nId between {1} and  {2}", strWhere, page + 1, page + pagesize));
            return ds.Tables[0];
        }

        public override System.Data.DataTable GetCustomerAdds(string parid, string DBName)
        {
            string strWhere = "";

            if (!string.IsNullOrEmpty(parid))
            {
                // "00000" and an empty parid both mean no filter. Any other value keeps rows whose
                // typeid starts with parid.
                if (parid == "00000")
                {
                    strWhere += string.Format(" ");
                }
                else
                {
                    strWhere += string.Format(" and btype.typeid like '{0}%'", SqlSafe(parid));
                }

            }

            // Only rows with sonnum '0'; coordinates are NULL where no Belrator_Latitude row
            // exists.
            DataSet ds = SQLDBManger.getDbHelper(DBName).Query(string.Format(@"select TelAndAddress,FullName as afullname,Belrator_Latitude.Latitude,Belrator_Latitude.Longitude  
                                          from btype left join Belrator_Latitude on  btype.typeId=Belrator_Latitude.Btypeid
                                            where  btype.deleted='0' and btype.sonnum='0' {0}", strWhere));
            return ds.Tables[0];
        }

        public override int GetCustomerCount(string name, string parid, string DBName)
        {
            string strWhere = "";

            if (!string.IsNullOrEmpty(parid))
            {
                strWhere = string.Format(@" and btype.parid='{0}'", SqlSafe(parid));
            }
            else
            {
                strWhere = string.Format(@" and btype.parid='{0}'", "root");
            }

            // The filters are built exactly as in GetCustomer, so this count matches the rows it
            // pages through.
            if (!string.IsNullOrEmpty(name))
            {
                strWhere = string.Format(@" and btype.FullName like '%{0}%'", SqlSafe(name));
            }

            return Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(string.Format(@"select COUNT(*)   from btype  left join  AreaType on  btype.AreaTypeID=AreaType.typeId where  btype.deleted='0' {0}", strWhere)));
        }

        /// <summary>
        /// 退后一节菜单
        /// </summary>
        public override DataTable GetCustomerBack(int pagesize, int page, string parid, string DBName)
        {
            // Returns the rows whose parent equals the parent of node parid, which is the level
            // containing that node. This lets the menu step back up one level.
            DataSet ds = SQLDBManger.getDbHelper(DBName).Query(string.Format(@"select *from (
                                        select  ROW_NUMBER()over(order by btype.typeid) nId,
	                                         btype.typeid,TelAndAddress, 
	                                         btype.parid,btype.sonnum,
	                                         btype.usercode,btype.fullname,
	                                         btype.comment ,AreaType.FullName as afullname  
                                        from btype  left join  AreaType on  btype.AreaTypeID=AreaType.typeId 
                                             where btype.deleted='0'  and btype.parid in 
                                                (select parid from btype where typeId='{0}')
                                        ) t where    t.nId between {1} and  {2}", SqlSafe(parid), page + 1, page + pagesize));
            return ds.Tables[0];
        }

        public override int GetCustomerCountBack(string parid, string DBName)
        {
            // Counts the same sibling set, but the looked-up node must also have deleted=0.
            return Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(string.Format(@"
                                        select COUNT(*)
                                        from btype  left join  AreaType on  btype.AreaTypeID=AreaType.typeId 
                                        where btype.deleted='0'  and 
                                        btype.parid in (select parid from btype where typeId='{0}' and deleted=0  )
                                    ", SqlSafe(parid))));
        }

        #endregion
        #region 行业类型表

        /// <summary>
        /// 获取行业类别
        /// </summary>
        public override DataTable GetIndustryType(string DBName)
        {
            // Returns only industry types that are neither deleted nor stopped.
            string sql = string.Format(@"select Nub,TypeName,deleted,isstop from Belrator_IndustryType where deleted='0' and isstop='0'");
            DataSet ds = SQLDBManger.getDbHelper(DBName).Query(sql);
            return ds.Tables[0];
        }

        /// <summary>
        /// 删除行业类型
        /// </summary>
        public override bool DelTrade(int Nub, string DBName)
        {
            // This is a soft delete. Nub is an int, so it is formatted without quotes.
            string sql = string.Format("update Belrator_IndustryType set deleted=1 where Nub={0}",Nub);
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) <= 0)
            {
                return false;
            }
            return true;
        }


        #endregion

        private static string SqlSafe(string value)
        {
            // Doubles each single quote so the value stays inside a '...' SQL literal. Null stays
            // null, and both string.Format and concatenation then insert nothing.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
