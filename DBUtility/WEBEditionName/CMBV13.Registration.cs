/*
 * Data-access methods for a SQL Server database chosen per call by name. Each method builds its
 * SQL as text, escapes values with EscapeSqlValue, and runs the SQL through the helper that
 * DBManager.SQLDBManger.getDbHelper returns for that name. The methods cover several areas:
 * registration and licence rows, registered users, attendance-date checks, uploaded photos and
 * their image types, customer (btype) lookup with paging, and industry types. There is also an
 * in-memory pivot of a DataTable. No state is shared between calls. Most registration queries take
 * a virtual name, and an empty one selects the rows whose Virtual column is null or ''.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DBUtility;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using DBUtility.DBManager;
using Newtonsoft.Json.Linq;


namespace DBUtility.WEBEditionName
{
    public partial class CMBV13 : BaseWEBEditionName
    {
        /// <summary>
        /// Doubles every single quote, so that a value placed between quotes in the SQL stays one
        /// literal. Null comes back as null, and string concatenation turns it into an empty
        /// literal. For example, O'Neil becomes O''Neil. Other characters pass unchanged, including
        /// the % and _ wildcards used inside LIKE patterns.
        /// </summary>
        private static string EscapeSqlValue(object value)
        {
            return value == null ? null : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Pivots Dt in memory. Each distinct value of CvrtColumn becomes a column, filled from
        /// ValueColumn, and every other column is carried into the result as a row key. Rows are
        /// read in their current order, and a new output row starts whenever OnlyColumn changes.
        /// Rows that share a key must therefore be adjacent, or they give separate output rows.
        /// Example with columns Name, Month, Amount and rows (A,Jan,5), (A,Feb,7), (B,Jan,3): the
        /// result has columns Name, Jan, Feb and rows A,5,7 and B,3,0.
        /// </summary>
        public override System.Data.DataTable GetCrossTable(System.Data.DataTable Dt, string OnlyColumn, string CvrtColumn, string ValueColumn)
        {
            // A table with fewer than three columns, or no rows, can't be pivoted, so the input
            // table itself is returned unchanged, and a null input gives null.
            if (Dt == null || Dt.Columns.Count < 3 || Dt.Rows.Count == 0)
            {
                return Dt;
            }
            // Collects the key columns, which are all columns except CvrtColumn and ValueColumn,
            // in their original order. OnlyColumn has to be one of them, because it is read from
            // the result row later.
            ArrayList arrayListNot = new ArrayList();
            for (int i = 0; i <= Dt.Columns.Count - 1; i++)
            {
                if (Dt.Columns[i].ColumnName.ToString() != CvrtColumn & Dt.Columns[i].ColumnName.ToString() != ValueColumn)
                {
                    arrayListNot.Add(Dt.Columns[i].ColumnName.ToString());
                }
            }
            DataTable dtResult = new DataTable();
            for (int i = 0; i <= arrayListNot.Count - 1; i++)
            {
                dtResult.Columns.Add(arrayListNot[i].ToString());
            }
            DataTable dtCvrtColumn = Dt.DefaultView.ToTable("dtColumns", true, new string[] { CvrtColumn });
            //dtResult列名赋值，为CvrtColumn中不同的值。
            for (int i = 0; i <= dtCvrtColumn.Rows.Count - 1; i++)
            {
                string sColumnName = null;
                if (dtCvrtColumn.Rows[i][0] is System.DateTime)
                {
                    sColumnName = (Convert.ToDateTime(dtCvrtColumn.Rows[i][0]).ToString()).Trim();
                }
                else
                {
                    sColumnName = (dtCvrtColumn.Rows[i][0].ToString()).Trim();
                }
                dtResult.Columns.Add(sColumnName);
                // A pivot cell that no source row fills keeps "0". That is how B gets 0 under Feb
                // in the example above.
                dtResult.Columns[dtResult.Columns.Count - 1].DefaultValue = "0";
            }
            // The first output row is seeded from the first input row's key columns before the
            // loop. That is why the loop can compare every row, including the first, against
            // OnlyColumnValue.
            DataRow drResult = dtResult.NewRow();
            for (int i = 0; i <= arrayListNot.Count - 1; i++)
            {
                drResult[arrayListNot[i].ToString()] = Dt.Rows[0][arrayListNot[i].ToString()];
            }
            string OnlyColumnValue = drResult[OnlyColumn].ToString();
            foreach (DataRow dr in Dt.Rows)
            {
                string CvrtColumnValue = (dr[CvrtColumn]).ToString().Trim();
                string ColumnValue = dr[ValueColumn].ToString();
                // The key comparison ignores case under the current culture, so "a" and "A" in
                // OnlyColumn fall into the same output row. When two rows of one group share a
                // CvrtColumn value, the later value overwrites the earlier one.
                if ((dr[OnlyColumn].ToString()).Equals(OnlyColumnValue, StringComparison.CurrentCultureIgnoreCase))
                {
                    drResult[CvrtColumnValue] = ColumnValue.ToString();
                }
                else
                {
                    // The key changed, so the finished row is added and a fresh row is seeded from
                    // the current input row. The current row's own value is written into the new
                    // row straight away, so it is not lost.
                    dtResult.Rows.Add(drResult);
                    drResult = dtResult.NewRow();
                    for (int i = 0; i <= arrayListNot.Count - 1; i++)
                    {
                        drResult[arrayListNot[i].ToString()] = dr[arrayListNot[i].ToString()];
                    }
                    OnlyColumnValue = drResult[OnlyColumn].ToString();
                    drResult[CvrtColumnValue] = ColumnValue.ToString();
                }
            }
            // The last group is added only after the loop, because the loop adds a row only when
            // the next key appears.
            dtResult.Rows.Add(drResult);
            return dtResult;
        }
        /// <summary>
        /// Looks up attendance dates of type '2' equal to weeks. Each value is taken by SUBSTRING
        /// from the ninth character, at most three characters long. An empty string comes back when
        /// no row matches.
        /// </summary>
        public override string ifdatecount(string weeks, string DBName)
        {
            string mmdd = "";
            string sql = "   select substring( KaoqinDate,9,3) shu from belrator_userkaoqindate where KaoqinDate='" + EscapeSqlValue(weeks) + "' and type='2'  ";
            System.Data.DataTable mtb = DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
            if (mtb.Rows.Count > 0)
            {
                for (int tt = 0; tt < mtb.Rows.Count; tt++)
                {
                    mmdd = "," + mtb.Rows[tt]["shu"].ToString();
                }
                mmdd = mmdd.Substring(0);
            }

            return mmdd;
        }
        /// <summary>
        /// Returns true when at least one attendance date of type '1' equals weeks. Otherwise it
        /// returns false, and false is also the result when the query gives no row.
        /// </summary>
        public override bool ifdatejiaban(string weeks, string DBName)
        {
            bool mmbcc = false;
            string sql = "   select COUNT(*) shu from belrator_userkaoqindate where KaoqinDate='" + EscapeSqlValue(weeks) + "' and type='1'  ";
            System.Data.DataTable mtb2 = DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
            if (mtb2.Rows.Count > 0)
            {
                // COUNT(*) always yields one row, and its text is "0" when nothing matched, which
                // maps to false.
                if (mtb2.Rows[0][0].ToString() == "0")
                {
                    mmbcc = false;
                }
                else
                {
                    mmbcc = true;
                }
            }
            return mmbcc;
        }


        /// <summary>
        /// 加载照片下拉用户
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetUserDataTable(string DBName)
        {
            // Lists users whose LoginID is non-empty and whose deleted flag is 0, for use in a
            // drop-down.
            string sql = "select LoginID,LoginName  from Belrator_User where LoginID<>'' and deleted=0";
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }
        /// <summary>
        /// 照片查询统计
        /// </summary>
        /// <param name="bdate"></param>
        /// <param name="edate"></param>
        /// <param name="etypeid"></param>
        /// <param name="btypeid"></param>
        /// <param name="imagetype"></param>
        /// <param name="chk1"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetPhotoQueryUrl(string bdate, string edate, string etypeid, string btypeid, string imagetype,
            string chk1,
            string DBName)
        {
            // Each optional filter is added only when its argument is non-empty, so empty
            // arguments widen the query instead of matching empty columns. The chk1 argument plays
            // no part in this query.
            string mywhere = "";
            if (!string.IsNullOrEmpty(bdate))
            {
                // SUBSTRING with start 0 and length 11 returns the first ten characters of
                // billdate. Both bounds are inclusive comparisons on that text.
                mywhere = string.Format(" and substring(u.billdate,0,11) >='{0}'", EscapeSqlValue(bdate));
            }
            if (!string.IsNullOrEmpty(edate))
            {
                mywhere += string.Format(" and substring(u.billdate,0,11) <= '{0}'", EscapeSqlValue(edate));
            }
            if (!string.IsNullOrEmpty(btypeid))
            {
                mywhere += string.Format(" and u.Btypeid='{0}' ", EscapeSqlValue(btypeid));
            }
            if (!string.IsNullOrEmpty(etypeid))
            {
                // A filter on e.ETypeID_ drops the rows where the left join to belrator_user found
                // nothing. In practice the join then acts as an inner join.
                mywhere += string.Format(" and e.ETypeID_ ='{0}' ", EscapeSqlValue(etypeid));
            }
            if (!string.IsNullOrEmpty(imagetype))
            {
                mywhere += string.Format(" and l.ImageTypeID='{0}' ", EscapeSqlValue(imagetype));
            }
            // Returns one ImgIn per upload joined to a list row. Uploads with no list rows still
            // come back, with a null ImgIn, because of the left join, unless imagetype is given,
            // since that filter drops them. Uploads with deleted='1' are excluded.
            string countSql = string.Format(@"SELECT l.ImgIn FROM Belrator_UpLoadImage u 
                      LEFT JOIN Belrator_UpLoadImage_list l  on l.BillId=u.BillId  
                      left join belrator_user e on e.loginid =u.etypeid and e.deleted!='1' and u.deleted!='1'  
                      and e.isstop!='1' where 1=1  {0}  and u.deleted!='1' ", mywhere);
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(countSql).Tables[0];
        }
        /// <summary>
        /// 照片查询列表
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
        public override System.Data.DataTable GetPhotoQueryList(string bdate, string edate, string etypeid, string btypeid, string imagetype,
            string chk1, int pagesize, int page, ref int count, string DBName)
        {
            // Builds the same kind of filters as GetPhotoQueryUrl, and then runs two queries with
            // identical joins and conditions. The first sets count and the second returns one
            // page.
            string mywhere = "";
            if (!string.IsNullOrEmpty(bdate))
            {
                // Style 120 formats billdate as yyyy-mm-dd, so bdate and edate must use that form.
                // The bounds are compared as text and include both ends.
                mywhere = string.Format(" and CONVERT(VARCHAR(10), u.billdate, 120 )  >='{0}'", EscapeSqlValue(bdate));
            }
            if (!string.IsNullOrEmpty(edate))
            {
                mywhere += string.Format(" and CONVERT(VARCHAR(10), u.billdate, 120 )  <= '{0}'", EscapeSqlValue(edate));
            }
            if (!string.IsNullOrEmpty(btypeid))
            {
                mywhere += string.Format(" and u.Btypeid='{0}' ", EscapeSqlValue(btypeid));
            }
            if (!string.IsNullOrEmpty(etypeid))
            {
                mywhere += string.Format(" and LOGINID ='{0}' ", EscapeSqlValue(etypeid));
            }
            if (!string.IsNullOrEmpty(imagetype))
            {
                mywhere += string.Format(" and l.ImageTypeID='{0}' ", EscapeSqlValue(imagetype));
            }
            string mystring = string.Empty;
            // chk1 equal to "a" selects image rows marked deleted='1'; any other value selects the
            // rows that are not deleted. The same condition is applied inside the grouped subquery
            // and again in the outer WHERE, so an upload with no matching list rows is left out.
            if (chk1 == "a")
            {
                mystring = " l.deleted='1' ";
            }
            else
            {
                mystring = " l.deleted!='1' ";
            }
            // The subquery groups list rows by BillId, ImageTypeID and deleted. One upload with
            // images of two types therefore yields two rows here, and two rows in the page query.
            string countSql = @"  select   u.BillId from Belrator_UpLoadImage u left join (  select BillId,count(*) num,ImageTypeID,deleted from Belrator_UpLoadImage_list l where " + mystring + @" group by BillId,ImageTypeID,deleted)l on l.BillId=u.BillId  left join btype on btype.typeid=u.Btypeid left join Belrator_ImageType on Belrator_ImageType.TypelId=l.ImageTypeID  left join belrator_user e on e.loginid =u.etypeid and e.deleted!='1' and u.deleted!='1'  and e.isstop!='1' where 1=1 " + mywhere + " and u.deleted!='1' and " + mystring + " ; ";
            System.Data.DataTable DtCount = DBManager.SQLDBManger.getDbHelper(DBName).Query(countSql).Tables[0];
            // count is the number of grouped rows, not of distinct bills, so it agrees with the
            // row numbering that the page query uses.
            count = DtCount.Rows.Count;
            // page is a row offset, not a page number: rows page+1 to page+pagesize are returned,
            // numbered by billdate. For example, page=20 and pagesize=10 return rows 21 to 30.
            string mySql = "  select *  from (select ROW_NUMBER()over(order by u.billdate) nId,  u.BillId,u.GPS,l.ImageTypeID,U.Address,Belrator_ImageType.Typename, u.Btypeid,u.billdate BillDate,u.DeviceID,u.Etypeid ,u.COMMENT, btype .fullname CusName,e.LoginName FullName,l.Num from Belrator_UpLoadImage u left join (  select BillId,count(*) num,ImageTypeID,deleted from Belrator_UpLoadImage_list l where " + mystring + @" group by BillId,ImageTypeID,deleted)l on l.BillId=u.BillId  left join btype on btype.typeid=u.Btypeid left join Belrator_ImageType on Belrator_ImageType.TypelId=l.ImageTypeID  left join belrator_user e on e.loginid =u.etypeid and e.deleted!='1' and u.deleted!='1'  and e.isstop!='1' where 1=1 " + mywhere + " and u.deleted!='1'  and " + mystring + " )  t   where t.nId between " + (page + 1) + " and " + (page + pagesize);
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(mySql).Tables[0];
        }
        /// <summary>
        /// 图片管理类型加载
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override System.Data.DataTable ImageType(string DBName)
        {
            // All image types, deleted ones included, ordered first by isstop and then by Num.
            string sql = string.Format(@"select Num,TypelId,Typename,Typeusercode,COMMENT,deleted,isstop,obgate1,obgate2 from Belrator_ImageType order by isstop,num");
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }
        /// <summary>
        /// 照片管理类型启用
        /// </summary>
        /// <param name="isstop"></param>
        /// <param name="typeusercode"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool UpdateImgType(string isstop, string typeusercode, string DBName)
        {
            // Sets isstop on every type with that user code. The result is true only when at least
            // one row changed.
            string sql = string.Format(@"update Belrator_ImageType set isstop='{0}' where typeusercode='{1}'", EscapeSqlValue(isstop), EscapeSqlValue(typeusercode));
            if (DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) <= 0)
                return false;
            else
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
            // Types marked deleted keep their id, so they count too when finding the highest id.
            string sql = @"select top 1 typelid  from Belrator_ImageType order by len(typelid) desc, typelid desc ";
            // The type id is the greatest one, found first by length and then by text. Comparing
            // the length first stops "00010" from sorting below "0009".
            string typelid = DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(sql).ToString();
            string nowid = string.Empty;
            // The part after the first three characters is read as a number and increased by one.
            // With "00005", Substring(3) is "05", which gives 5 and then 6. int.Parse throws when
            // that part is not numeric.
            int nu = (int.Parse(typelid.Substring(3))) + 1;
            // The new id is "0000" followed by the number, so 6 becomes "00006".
            nowid = "0000" + nu;
            // The new id goes into both of the first two columns. The insert gives no column list,
            // so its values follow the table's column order; that makes the new type not deleted
            // and enabled (both zeros).
            string sql2 = string.Format("insert into Belrator_ImageType values('{0}','{0}','{1}','',0,0,'','')", nowid, EscapeSqlValue(typename));
            if (DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql2) <= 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// 添加照片类型是否已有
        /// </summary>
        /// <param name="typename"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool IsImgType(string typename, string DBName)
        {
            // Counts the non-deleted types that carry this exact name. Deleted types don't block a
            // name from being reused.
            string sql = string.Format(@"select  COUNT(*) typelid  from Belrator_ImageType where Typename='{0}' and deleted=0 ", EscapeSqlValue(typename));
            // COUNT returns an int, so the unboxing cast matches the cell's type.
            if ((int)(DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0].Rows[0][0]) <= 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// 图片类型修改类型名称
        /// </summary>
        /// <param name="typename"></param>
        /// <param name="num"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool UpdataTypeName(string typename, string num, string DBName)
        {
            // Any non-deleted type already using the name blocks the rename. This includes the row
            // being edited, so renaming a type to its current name returns false.
            if (IsImgType(typename, DBName))
                return false;
            string sql = string.Format("update Belrator_ImageType set Typename='{0}' where Num='{1}'", EscapeSqlValue(typename), EscapeSqlValue(num));
            if (DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) <= 0)
                return false;
            else
                return true;
        }


        /// <summary>
        /// 图片管理遍历里删除
        /// </summary>
        /// <param name="BillId"></param>
        /// <param name="typeid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool deleteImgData(string BillId, string typeid, string DBName)
        {
            // A soft delete: all list rows for this bill and image type get deleted='1'. Queries
            // that use l.deleted!='1' stop showing them, while chk1="a" in GetPhotoQueryList still
            // lists them.
            string sql = string.Format(" update Belrator_UpLoadImage_list set deleted='1' where BillId='{0}' and ImageTypeID='{1}'; ", EscapeSqlValue(BillId), EscapeSqlValue(typeid));
            if (DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) <= 0)
                return false;
            else
                return true;
        }
        /// <summary>
        /// 根据单据号,类型名称加载照片
        /// </summary>
        /// <param name="BillId"></param>
        /// <param name="typename"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetPhotosById(string BillId, string typename, string DBName)
        {
            string str = string.Empty;
            // The type filter applies only when typename is non-empty. Otherwise every non-deleted
            // image of the bill is returned.
            if (!string.IsNullOrEmpty(typename)) { str = " and t.typename='" + EscapeSqlValue(typename) + "' "; }
            // DISTINCT collapses duplicate rows that the joins produce, and the rows come back in
            // list Num order.
            string sql = string.Format(@"select distinct REPLACE(imgin,'\\','/') ImgIn,t.Typename,s.LoginName,times,u.address,l.num 
                                         FROM Belrator_UpLoadImage_list l
                                         left join Belrator_UpLoadImage u on  u.BillId=l.BillId  left join Belrator_ImageType t on t.TypelId=l.imagetypeid 
                                         left join Belrator_user s on s.LoginID=u.etypeid 
                                         where l.deleted!='1' and l.BillId = '{0}' {1} order by l.num ", EscapeSqlValue(BillId), str);
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 获取注册的全部信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetWLTUserRegisterInfo(string DbName)
        {
            // There is no ORDER BY, so when Belrator_Data holds several rows, which one comes back
            // is not defined.
            string sql = "select top 1 PCHardWareInfo,FirstStartTime,RegisterTime,RegisterEndTime,RegisterUsercount,Type,IsStop from Belrator_Data ; ";
            return DBManager.SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
        }
        /// <summary>
        /// 获取注册信息
        /// </summary>
        /// <param name="VirualName"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetRegisteList(string VirualName, string DbName)
        {
            // A non-empty name selects its own Virtual rows, and an empty name selects rows whose
            // Virtual is null or ''. The same rule is applied in the other registration queries
            // below.
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " Virtual='" + EscapeSqlValue(VirualName) + "' ";
            }
            else
            {
                VirualName = " (Virtual is null or Virtual='') ";
            }
            string sql = "select top 1 PCHardWareInfo,FirstStartTime,RegisterTime,RegisterEndTime,RegisterUsercount,Type,IsStop from Belrator_Data where " + VirualName + ";";
            return DBManager.SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
        }
        /// <summary>
        /// 获取注册状态
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override string GetIfRegister(string DbName)
        {
            string srnid = "";
            string tablename = "Select Count(*) From sysobjects where name='Belrator_Data'";
            // Both the rest of this check and its result depend on the Belrator_Data table
            // existing.
            if (DBManager.SQLDBManger.getDbHelper(DbName).sqltoname(tablename, 0) == "1")
            {
                // Only the default registration row, with an empty or null Virtual, is read here.
                string sql = "select RegisterEndTime from Belrator_Data where (Virtual is null or Virtual='');  ";
                System.Data.DataTable mtb = DBManager.SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
                if (mtb.Rows.Count > 0)
                {
                    // An empty or null end time, since DBNull gives "", yields the trial-period
                    // label. Any other value yields the registered label. When there is no row,
                    // the result stays "".
                    if (mtb.Rows[0][0].ToString().Trim() == "")
                    {
                        srnid = "试用期";
                    }
                    else
                    {
                        srnid = "已注册";
                    }
                }
            }
            return srnid;
        }
        /// <summary>
        ///获取注册提交状态
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override string GetTijiao(string DbName)
        {
            string tijiao = "";
            // Takes the highest-Num info row for the default Virtual and maps its IsStop to "1" or
            // "0". Any other value, or no row at all, gives "".
            string sql2 = " select top 1 IsStop from Belrator_ImieInfo where (Virtual is null or Virtual='')  ORDER by Num DESC ";
            // The same query runs again for each check, so every branch reads a fresh result
            // rather than one kept result.
            if (DBManager.SQLDBManger.getDbHelper(DbName).Query(sql2).Tables[0].Rows.Count > 0)
            {
                if (DBManager.SQLDBManger.getDbHelper(DbName).Query(sql2).Tables[0].Rows[0][0].ToString() == "1")
                {
                    tijiao = "1";
                }
                else if (DBManager.SQLDBManger.getDbHelper(DbName).Query(sql2).Tables[0].Rows[0][0].ToString() == "0")
                {
                    tijiao = "0";
                }
                else
                {
                    tijiao = "";
                }
            }
            return tijiao;
        }
        /// <summary>
        /// 获取注册表
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override bool GetRegister(string DbName)
        {
            string sql = "Select Name From sysobjects where name='Belrator_data'";
            // A row comes back only when the Belrator_data table exists in this database.
            if (DBManager.SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 获取注册信息
        /// </summary>
        /// <param name="virtualname"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetAllRegisterInfo(string virtualname, string DbName)
        {
            string str = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                str = " Virtual='" + EscapeSqlValue(virtualname) + "'";
            }
            else
            {
                str = " Virtual is null or Virtual='' ";
            }
            // The Virtual condition is wrapped in parentheses, so its OR stays inside the filter.
            // TOP 1 with Num DESC returns the newest info row.
            string sql = " select top 1 RegisterUniqueID,PCHardWareInfo, cusercode,company,sheng,shi,person,tel,usercount,payfor,banben,registertype,IsStop from   Belrator_ImieInfo where (" + str + ")   ORDER by Num DESC   ";
            return DBManager.SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
        }
        /// <summary>
        /// 修改从服务器返回的uniqueid
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override bool UpdateGetRegisterID(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount, string Payfor, string banben, string id, string virtualname, string DbName)
        {
            string str = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                str = " and Virtual='" + EscapeSqlValue(virtualname) + "'";
            }
            else
            {
                str = " and (Virtual is null or Virtual='') ";
            }
            // Updates the customer fields of the info row with this RegisterUniqueID and Virtual.
            // The result is false only when the helper returns a negative count, so matching no
            // row still returns true.
            string sql = " update Belrator_ImieInfo set Cusercode='" + EscapeSqlValue(Cusercode) + "',Company='" + EscapeSqlValue(Company) + "',Sheng='" + EscapeSqlValue(Sheng) + "',Shi='" + EscapeSqlValue(Shi) + "',RegisterType='" + EscapeSqlValue(RegisterType) + "',Person='" + EscapeSqlValue(Person) + "', Tel='" + EscapeSqlValue(Tel) + "',Usercount='" + EscapeSqlValue(Usercount) + "',Payfor='" + EscapeSqlValue(Payfor) + "',banben='" + EscapeSqlValue(banben) + "' where RegisterUniqueID='" + EscapeSqlValue(id) + "' " + str;
            if (DBManager.SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sql) < 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 对接系统保存注册信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override bool SaveRegSoftware(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount, string Payfor, string banben, string id, string virtualname, string DbName)
        {
            string str = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                str = " Virtual='" + EscapeSqlValue(virtualname) + "'";
            }
            else
            {
                str = " Virtual is null or Virtual=''";
            }

            // The same update as UpdateGetRegisterID. Here the Virtual condition is joined inside
            // parentheses instead of being appended as its own AND, and the row-count rule for the
            // result is also the same.
            string sql = " update Belrator_ImieInfo set Cusercode='" + EscapeSqlValue(Cusercode) + "',Company='" + EscapeSqlValue(Company) + "',Sheng='" + EscapeSqlValue(Sheng) + "',Shi='" + EscapeSqlValue(Shi) + "',RegisterType='" + EscapeSqlValue(RegisterType) + "',Person='" + EscapeSqlValue(Person) + "', Tel='" + EscapeSqlValue(Tel) + "',Usercount='" + EscapeSqlValue(Usercount) + "',Payfor='" + EscapeSqlValue(Payfor) + "',banben='" + EscapeSqlValue(banben) + "' where RegisterUniqueID='" + EscapeSqlValue(id) + "' and (" + str + ") ";
            if (DBManager.SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sql) < 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 获取启用的序列号
        /// </summary>
        /// <param name="virtualname"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetRegisterIDIstop(string virtualname, string DbName)
        {
            string str = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                str = " Virtual='" + EscapeSqlValue(virtualname) + "'";
            }
            else
            {
                str = " Virtual is null or Virtual=''";
            }
            // Returns the id of the newest info row still active (IsStop='0') for the virtual
            // name, or no row.
            string sql = " select top 1 RegisterUniqueID from Belrator_ImieInfo WHERE IsStop='0' and (" + str + ") ORDER by Num DESC ";
            return DBManager.SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
        }
        /// <summary>
        /// 添加线下注册启用的序列号
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override bool UpdateRegisterData(string type, string uniqueid, string pcid, string Cusercode, string Company, string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor, string banben, string virualname, string DbName)
        {
            string str = "";
            if (!string.IsNullOrEmpty(virualname))
            {
                str = " and  Virtual='" + EscapeSqlValue(virualname) + "'";
            }
            else
            {
                str = " and  (Virtual is null or Virtual='') ";
            }
            StringBuilder myBuilder = new StringBuilder();
            bool IsRegister = false;
            // Counts the active rows that already hold this unique id under the virtual name.
            string mysql = " select count(*) num from Belrator_ImieInfo   where RegisterUniqueID='" + EscapeSqlValue(uniqueid) + "' and IsStop='0' " + str;
            System.Data.DataTable myDt = DBManager.SQLDBManger.getDbHelper(DbName).Query(mysql).Tables[0];
            if (myDt.Rows.Count > 0)
            {
                // An active row already exists, so nothing is inserted and the method reports
                // success.
                if (int.Parse(myDt.Rows[0][0].ToString()) > 0)
                {
                    IsRegister = true;
                }
                else
                {
                    // Inserts a new active row. A null virtual name is escaped to null and
                    // concatenated as '', so the row is stored with Virtual='', which the
                    // empty-name filters match.
                    myBuilder.Append("  insert into Belrator_ImieInfo(RegisterType,RegisterUniqueID,PCHardWareInfo,Cusercode,Company,Sheng,Shi,Person,Tel,Usercount,Payfor,banben,IsStop,virtual) values('" + EscapeSqlValue(type) + "','" + EscapeSqlValue(uniqueid) + "','" + EscapeSqlValue(pcid) + "','" + EscapeSqlValue(Cusercode) + "','" + EscapeSqlValue(Company) + "','" + EscapeSqlValue(Sheng) + "','" + EscapeSqlValue(Shi) + "','" + EscapeSqlValue(Person) + "','" + EscapeSqlValue(Tel) + "','" + EscapeSqlValue(Usercount) + "','" + EscapeSqlValue(PayFor) + "','" + EscapeSqlValue(banben) + "','0','" + EscapeSqlValue(virualname) + "')");
                    // Success here means any non-negative count from the helper.
                    if (DBManager.SQLDBManger.getDbHelper(DbName).ExcueNoQuery(myBuilder.ToString()) < 0)
                    {
                        IsRegister = false;
                    }
                    else
                    {
                        IsRegister = true;
                    }
                }
            }
            return IsRegister;
        }
        /// <summary>
        /// 获取注册到期时间和状态
        /// </summary>
        /// <param name="VirualName"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetUserLife(string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " Virtual='" + EscapeSqlValue(VirualName) + "' ";
            }
            else
            {
                VirualName = " (Virtual is null or Virtual='') ";
            }
            // Unlike GetRegisteList, this has no TOP, so every matching Belrator_Data row comes
            // back.
            string sql = "select RegisterEndTime,IsStop from Belrator_Data where  " + VirualName;
            return DBManager.SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
        }
        /// <summary>
        /// 获取pc机器码
        /// </summary>
        /// <param name="virualname"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetDataBy(string virualname, string DbName)
        {
            if (!string.IsNullOrEmpty(virualname))
            {
                virualname = " Virtual='" + EscapeSqlValue(virualname) + "' ";
            }
            else
            {
                virualname = " (Virtual='' or Virtual is null) ";
            }
            // Ordering by Num ascending returns the earliest matching row's hardware info.
            string sql = "  select top 1 PCHardWareInfo from Belrator_Data where " + virualname + " ORDER by Num;";
            return DBManager.SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
        }
        /// <summary>
        /// 注册到本地
        /// </summary>
        /// <param name="model"></param>
        /// <param name="virualname"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override bool UpdateWltdata(Model.Belrator_Register model, string virualname, string DbName)
        {
            string str = "";
            if (!string.IsNullOrEmpty(virualname))
            {
                str = " and Virtual='" + EscapeSqlValue(virualname) + "' ";
            }
            else
            {
                str = " and (Virtual='' or Virtual is null) ";
            }
            StringBuilder builder = new StringBuilder();
            builder.Append("update Belrator_Data set ");
            // Each field either sets its column to the escaped value or, when the model value is
            // null, writes SQL null. Every column listed here is always written.
            if (model.RegisterTime != null)
            {
                builder.Append("RegisterTime='" + EscapeSqlValue(model.RegisterTime) + "',");
            }
            else
            {
                builder.Append("RegisterTime= null ,");
            }
            if (model.RegisterEndTime != null)
            {
                builder.Append("RegisterEndTime='" + EscapeSqlValue(model.RegisterEndTime) + "',");
            }
            else
            {
                builder.Append("RegisterEndTime= null ,");
            }
            if (model.RegisterUsercount != null)
            {
                builder.Append("RegisterUsercount='" + EscapeSqlValue(model.RegisterUsercount) + "',");
            }
            else
            {
                builder.Append("RegisterUsercount= null ,");
            }
            if (model.RegisterHardWareInfo != null)
            {
                builder.Append("RegisterHardWareInfo='" + EscapeSqlValue(model.RegisterHardWareInfo) + "',");
            }
            else
            {
                builder.Append("RegisterHardWareInfo= null ,");
            }
            if (model.Type != null)
            {
                builder.Append("Type='" + EscapeSqlValue(model.Type) + "',");
            }
            else
            {
                builder.Append("Type= null ,");
            }
            if (model.IsStop != null)
            {
                builder.Append("IsStop='" + EscapeSqlValue(model.IsStop) + "',");
            }
            else
            {
                builder.Append("IsStop= null ,");
            }
            // Every branch above ends with a comma, so the last comma is always the trailing one,
            // and removing it leaves a valid SET list.
            int n = builder.ToString().LastIndexOf(",");
            builder.Remove(n, 1);
            // The row is found by its stored hardware info and its virtual name, and the model's
            // Pchardware property is the key.
            builder.Append(" where pchardwareinfo='" + EscapeSqlValue(model.Pchardware) + "'  " + str);
            // Returns true only when at least one row was updated, so a hardware id that doesn't
            // match gives false.
            if (DBManager.SQLDBManger.getDbHelper(DbName).ExcueNoQuery(builder.ToString()) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 获取注册用户数
        /// </summary>
        /// <param name="VirualName"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override int GetUserRegisterCount(string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " and  Virtual='" + EscapeSqlValue(VirualName) + "'";
            }
            else
            {
                VirualName = " and (Virtual is null or Virtual='')";
            }
            // A user counts when deleted is anything other than '1', null included.
            string sql = "select count(*) from Belrator_RegisterUser where (deleted!='1' or deleted is null) " + VirualName + " ;";
            return int.Parse(DBManager.SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0].Rows[0][0].ToString());
        }
        /// <summary>
        /// 删除历史序列号
        /// </summary>
        /// <param name="pcid"></param>
        /// <param name="uniqueid"></param>
        /// <param name="VirualName"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override bool DelImieInfo(string pcid, string uniqueid, string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " and  Virtual='" + EscapeSqlValue(VirualName) + "'";
            }
            else
            {
                VirualName = " and (Virtual is null or Virtual='')";
            }

            // Does not remove the row: IsStop='1' marks it stopped, which drops it from the active
            // lookups above. Matching is by unique id and virtual name only.
            string sql = " UPDATE    Belrator_ImieInfo SET IsStop='1' where RegisterUniqueID='" + EscapeSqlValue(uniqueid) + "' " + VirualName + "  ";
            if (DBManager.SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sql.ToString()) <= 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// 注册时清除所有注册的人员
        /// </summary>
        /// <param name="VirualName"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override bool DelAllRegisterUser(string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = "   Virtual='" + EscapeSqlValue(VirualName) + "' ";
            }
            else
            {
                VirualName = "  (Virtual is null or Virtual='') ";
            }
            // A hard delete of every registered user under this virtual name.
            string sql = "delete from Belrator_RegisterUser where " + VirualName + " ;  ";
            // An empty table also gives false, because zero deleted rows is treated the same as a
            // failure.
            if (DBManager.SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sql) <= 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// 离职和复职
        /// </summary>
        /// <param name="Guid"></param>
        /// <param name="deleted"></param>
        /// <param name="VirualName"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override bool LeavingorRestong(string Guid, string deleted, string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = "  Virtual='" + EscapeSqlValue(VirualName) + "' ";
            }
            else
            {
                VirualName = "  (Virtual is null or Virtual='') ";
            }
            // Writes the given value into Deleted, so the same method both marks a user as having
            // left and restores one, depending on the value passed.
            string sql = " update Belrator_RegisterUser set Deleted='" + EscapeSqlValue(deleted) + "' WHERE Guid='" + EscapeSqlValue(Guid) + "' and (" + VirualName + ") ";
            if (DBManager.SQLDBManger.getDbHelper(DbName).ExecuteSql(sql) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 添加可以线下注册的序列号
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override bool Updatep(string type, string uniqueid, string pcid, string Cusercode, string Company, string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor, string banben, string virualname, string DbName)
        {
            string str = "";
            if (!string.IsNullOrEmpty(virualname))
            {
                str = " and  Virtual='" + EscapeSqlValue(virualname) + "'"; ;
            }
            else
            {
                str = " and  (Virtual is null or Virtual='') ";
            }
            StringBuilder myBuilder = new StringBuilder();
            bool IsRegister = false;
            // Makes the same existence check as UpdateRegisterData; an active row with this id
            // means true with no insert.
            string mysql = " select count(*) num from Belrator_ImieInfo   where RegisterUniqueID='" + EscapeSqlValue(uniqueid) + "' and IsStop='0' " + str;
            System.Data.DataTable myDt = DBManager.SQLDBManger.getDbHelper(DbName).Query(mysql).Tables[0];
            if (myDt.Rows.Count > 0)
            {
                if (int.Parse(myDt.Rows[0][0].ToString()) > 0)
                {
                    IsRegister = true;
                }
                else
                {
                    myBuilder.Append("  insert into Belrator_ImieInfo(RegisterType,RegisterUniqueID,PCHardWareInfo,Cusercode,Company,Sheng,Shi,Person,Tel,Usercount,Payfor,banben,IsStop,virtual) values('" + EscapeSqlValue(type) + "','" + EscapeSqlValue(uniqueid) + "','" + EscapeSqlValue(pcid) + "','" + EscapeSqlValue(Cusercode) + "','" + EscapeSqlValue(Company) + "','" + EscapeSqlValue(Sheng) + "','" + EscapeSqlValue(Shi) + "','" + EscapeSqlValue(Person) + "','" + EscapeSqlValue(Tel) + "','" + EscapeSqlValue(Usercount) + "','" + EscapeSqlValue(PayFor) + "','" + EscapeSqlValue(banben) + "','0','" + EscapeSqlValue(virualname) + "')");
                    // The same insert as UpdateRegisterData, except that success here needs a
                    // positive result from ExecuteSql.
                    if (DBManager.SQLDBManger.getDbHelper(DbName).ExecuteSql(myBuilder.ToString()) > 0)
                    {
                        IsRegister = true;
                    }
                    else
                    {
                        IsRegister = false;
                    }
                }
            }
            return IsRegister;

        }

        /// <summary>
        /// 拜访公司选择公司信息
        /// </summary>
        /// <param name="name"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="parid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetCustomer(string name, int pagesize, int page, string parid, string DBName)
        {
            string mywhere = "";
            if (!string.IsNullOrEmpty(parid))
            {
                // With no parid, the query lists the top level, the entries whose parid is '0'.
                mywhere = string.Format(" and btype.parid='{0}'", EscapeSqlValue(parid));
            }
            else
            {
                mywhere = string.Format(" and btype.parid='{0}'", "0");
            }
            if (!string.IsNullOrEmpty(name))
            {
                mywhere = string.Format(" and btype.FullName like '%{0}%'", EscapeSqlValue(name));
            }
            // Numbers the non-deleted btype rows by typeid and returns rows page+1 to
            // page+pagesize. page is a row offset, as in GetPhotoQueryList.
            string mySql = string.Format(@"select *  from (
	                                        select 
		                                         ROW_NUMBER()over(order by btype.typeid) nId,
		                                         btype.typeid,TelAndAddress, 
		                                         btype.parid,btype.sonnum,
		                                         btype.usercode,btype.fullname,
		                                         btype.comment ,AreaType.FullName as afullname  
	                                         from btype  left join  AreaType on  btype.AreaTypeID=AreaType.typeId 
                                                  where  btype.deleted='0'  {0}
                                        )  t 
                                             where t.nId between {1} and  {2}", mywhere, page + 1, page + pagesize);
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(mySql).Tables[0];
        }

        /// <summary>
        /// 拜访公司选择公司地址信息
        /// </summary>
        /// <param name="parid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetCustomerAdds(string parid, string DBName)
        {
            string mywhere = "";

            if (!string.IsNullOrEmpty(parid))
            {
                // "00000" and an empty parid both leave out the prefix filter, so every
                // non-deleted leaf entry comes back.
                if (parid == "00000")
                {
                    mywhere += string.Format(" ");
                }
                else
                {
                    // Any other parid keeps the entries whose typeid begins with it, so the match
                    // is by id prefix.
                    mywhere += string.Format(" and btype.typeid like '{0}%'", EscapeSqlValue(parid)); ;
                }
            }
            // Only entries with sonnum '0' are returned, and their coordinates are null when no
            // Belrator_Latitude row matches.
            string mySql = string.Format(@"select TelAndAddress,FullName as afullname,Belrator_Latitude.Latitude,Belrator_Latitude.Longitude  
                                         from btype left join Belrator_Latitude on  btype.typeId=Belrator_Latitude.Btypeid
                                         where  btype.deleted='0' and btype.sonnum='0' {0}", mywhere);
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(mySql).Tables[0];
        }
        /// <summary>
        /// 拜访公司选择公司条数
        /// </summary>
        /// <param name="name"></param>
        /// <param name="parid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int GetCustomerCount(string name, string parid, string DBName)
        {
            string mywhere = "";
            if (!string.IsNullOrEmpty(parid))
            {
                mywhere = string.Format(" and btype.parid='{0}'", EscapeSqlValue(parid));
            }
            else
            {
                mywhere = string.Format(" and btype.parid='{0}'", "0");
            }
            if (!string.IsNullOrEmpty(name))
            {
                mywhere = string.Format(" and btype.FullName like '%{0}%'", EscapeSqlValue(name));
            }

            string countSql = string.Format("select COUNT(*)   from btype  left join  AreaType on  btype.AreaTypeID=AreaType.typeId where  btype.deleted='0' {0}", mywhere);
            // Builds the same filter as GetCustomer, so the total matches the rows that
            // GetCustomer pages through.
            return Convert.ToInt32(DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(countSql));


        }

        public override System.Data.DataTable GetCustomerBack(int pagesize, int page, string parid, string DBName)
        {
            // Pages through the entries that share a parent with the given typeid, the entry
            // itself included, using the same offset rule as GetCustomer.
            string mySql = string.Format(@"select *from (
                                        select  ROW_NUMBER()over(order by btype.typeid) nId,
		                                         btype.typeid,TelAndAddress, 
		                                         btype.parid,btype.sonnum,
		                                         btype.usercode,btype.fullname,
		                                         btype.comment ,AreaType.FullName as afullname  
                                        from btype  left join  AreaType on  btype.AreaTypeID=AreaType.typeId 
                                             where btype.deleted='0'  and btype.parid in 
                                                (select parid from btype where typeId='{0}')
                                        ) t where    t.nId between {1} and  {2}", EscapeSqlValue(parid), page + 1, page + pagesize);
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(mySql).Tables[0];
        }
        /// <param name="parid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int GetCustomerCountBack(string parid, string DBName)
        {
            // Counts the same sibling set that GetCustomerBack pages through.
            string sql = string.Format(@"
                                        select COUNT(*)
                                        from btype  left join  AreaType on  btype.AreaTypeID=AreaType.typeId 
                                        where btype.deleted='0'  and 
                                        btype.parid in (select parid from btype where typeId='{0}')
                                    ", EscapeSqlValue(parid));
            return Convert.ToInt32(DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(sql));
        }

        /// <summary>
        /// 加载客户行业
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetIndustryType(string DBName)
        {
            // Only industry types that are neither deleted nor stopped.
            string sql = @"select Nub,TypeName,deleted,isstop from Belrator_IndustryType where deleted='0' and isstop='0'";
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }
        /// <summary>
        /// 删除行业类型
        /// </summary>
        /// <param name="Nub"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool DelTrade(int Nub, string DBName)
        {
            // A soft delete by the integer key. Nub is an int, so it is formatted straight in
            // without quotes, and the result is true only when a row changed.
            string sql = string.Format(@"update Belrator_IndustryType set deleted=1 where Nub={0}", Nub);
            if (DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) <= 0)
                return false;
            else
                return true;
        }


    }


}
