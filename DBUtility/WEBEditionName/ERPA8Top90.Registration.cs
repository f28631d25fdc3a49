/*
 * Serves attendance, photo and registration data by running SQL Server statements built from
 * strings against the database picked by DBName through SQLDBManger.getDbHelper. Attendance
 * methods read check-ins from Belrator_Signing and the work-week and special-day tables, and
 * GetCrossTable pivots any sorted DataTable into one row per key. Photo methods page and
 * soft-delete uploaded images and maintain Belrator_ImageType. Registration methods read and
 * update Belrator_Data, Belrator_ImieInfo and Belrator_RegisterUser, each scoped by a Virtual
 * value, where an empty or null name means rows whose Virtual is null or empty. The class holds no
 * fields. String arguments pass through Esc before being spliced into quoted literals, and the
 * paging methods report a total through a ref count.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using DBUtility.DBManager;
using Model;
namespace DBUtility.WEBEditionName
{
    public partial class ERPA8Top90 : BaseWEBEditionName
    {
        /// <summary>
        /// Returns whether weeks appears as a substring of the kaoqinweeks text in the first row of
        /// belrator_userkaoqinset. An empty settings table gives true, so with nothing configured
        /// every day is treated as a work day.
        /// </summary>
        public override bool ifweeks(string weeks, string DBName)
        {
            bool a = true;
            string str = "   select kaoqinweeks from belrator_userkaoqinset  ";
            System.Data.DataTable dt2 = SQLDBManger.getDbHelper(DBName).Query(str).Tables[0];
            if (dt2.Rows.Count > 0)
            {
                // This is a plain substring test on the stored text, so the answer depends on how
                // that text separates the day names; only the first row is ever read.
                if (dt2.Rows[0][0].ToString().Contains(weeks))
                {
                    a = true;
                }
                else
                {
                    a = false;
                }
            }
            return a;
        }
        /// <summary>
        /// Maps a date string to its Chinese weekday name. DayOfWeek counts Sunday as 0, which is
        /// why the array starts with 周日; a Wednesday gives 3 and so "周三". DateTime.Parse follows
        /// the current culture and throws FormatException on text it cannot read.
        /// </summary>
        public override string Week(string days)
        {
            string[] WeekDays = { "周日", "周一", "周二", "周三", "周四", "周五", "周六" };
            return WeekDays[Convert.ToInt32(DateTime.Parse(days).DayOfWeek)];
        }

        /// <summary>
        /// Returns the raw kaoqinweeks text from the first settings row, or "0" when the table is
        /// empty. This differs from ifweeks, which treats an empty table as true.
        /// </summary>
        public override string GetZHOUQI(string DBName) 
        {
            string shiBo = "0";
            string st4 = " select KaoqinWeeks from belrator_userkaoqinset  ";
            System.Data.DataTable weekss = SQLDBManger.getDbHelper(DBName).Query(st4.ToString()).Tables[0];
            if (weekss.Rows.Count > 0)
            {
                shiBo = weekss.Rows[0][0].ToString();
            }
            return shiBo;
        }

        /// <summary>
        /// Pages check-in records joined to the customer name from btype. page is a row offset, not
        /// a page number: page=20 with pagesize=10 returns rows 21 to 30 in time-descending order.
        /// </summary>
        public override DataTable GetAttendanceList(string starttime, string endtime,string employee,string zt,int pagesize, int page,ref int count, string DBName)
        {
            string where = string.Empty;
            // The date filter applies only when both bounds are given. It compares the first ten
            // characters of time in style 20 (yyyy-mm-dd), so the bounds must use that format, and
            // BETWEEN includes both ends.
            if (!string.IsNullOrEmpty(starttime) && !string.IsNullOrEmpty(endtime))
            {
                where += " and CONVERT(varchar(10),a.time, 20)  between '" + Esc(starttime) + "' and '" + Esc(endtime) + "' ";
            }
            if (!string.IsNullOrEmpty(employee))
            {
                where += " and a.EmployeeID ='" + Esc(employee) + "'";

            }
            if (!string.IsNullOrEmpty(zt))
            {
                where += " and a.QianType ='" + Esc(zt) + "'"; 
            }
            // The count query repeats every filter of the page query: obligate2 not '1', no 'E' in
            // longitude or latitude, and a non-empty Address. If one query changes without the
            // other, count no longer matches the pages.
            string Stcount = " select b.fullname from Belrator_Signing  a  left join btype b on b.typeID=a .BtypeID where  1=1 " + where + " and a.obligate2!='1' AND (a.longitude NOT LIKE '%E%' AND a.latitude NOT  LIKE '%E%') and a.Address!='' ";
            DataTable temp = SQLDBManger.getDbHelper(DBName).Query(Stcount).Tables[0];
            // Every matching row is loaded just to be counted, so the cost grows with the whole
            // filtered range, not with pagesize.
            count = temp.Rows.Count;
            // ROW_NUMBER orders by time desc and then EmployeeID, and nId numbers the filtered set
            // from 1, which is what the page+1 to page+pagesize window is measured against.
            string str = " select *  from (select ROW_NUMBER()over(order by time desc,EmployeeID) nId, b.TelAndAddress cusAddress, a.*,b.fullname from Belrator_Signing  a  left join btype b on b.typeID=a .BtypeID where  1=1 " + where + " and a.obligate2!='1' AND (a.longitude NOT LIKE '%E%' AND a.latitude NOT  LIKE '%E%') and a.Address!='' )  t   where t.nId between "
              + (page + 1) + " and " + (page + pagesize);
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(str).Tables[0];           
            return dt;
        }

        /// <summary>
        /// Counts check-ins per employee per day and pages the result. The grouped rows go into a
        /// scratch table that is created, filled, read and dropped within this one call.
        /// </summary>
        public override DataTable GetAttendanceStatisticsList(string starttime, string endtime, string employee, int pagesize, int page, ref int count, string DBName)
        {
            string where = string.Empty;
            if (!string.IsNullOrEmpty(starttime) && !string.IsNullOrEmpty(endtime))
            {
                where += " and CONVERT(varchar(10),time, 20)  between '" + Esc(starttime) + "' and '" + Esc(endtime) + "' ";
            }
            if (!string.IsNullOrEmpty(employee))
            {
                where += " and EmployeeID='" + Esc(employee) + "'";
            }

            StringBuilder strSql = new StringBuilder();
            // Format "N" gives 32 hex digits without hyphens, so the name is a valid unquoted
            // identifier and differs on each call.
            string tableName = "recordetale_" + Guid.NewGuid().ToString("N");
            string strsqlb = "Select Count(*) From sysobjects where name='" + tableName + "'";
            // Each call builds its own scratch table and drops it after reading, so it only holds
            // the result of this run.
            if (SQLDBManger.getDbHelper(DBName).sqltoname(strsqlb, 0) == "1")
            {
                strSql = new StringBuilder();
                strSql.Append(" drop table " + tableName + ";");
                SQLDBManger.getDbHelper(DBName).ExecuteSql(strSql.ToString());
            }
            strSql = new StringBuilder();
            // Every column is nvarchar(150), so obligate (the per-day count) and Time come back as
            // text and sort as text.
            strSql.Append(" CREATE TABLE " + tableName + "( ");
            strSql.Append(" [id] [nvarchar](150),");
            strSql.Append(" [EmployeeID] [nvarchar](150),");
            strSql.Append(" [employeename] [nvarchar](150),");
            strSql.Append(" [obligate] [nvarchar](150),");
            strSql.Append(" [Time] [nvarchar](150));");
            SQLDBManger.getDbHelper(DBName).ExecuteSql(strSql.ToString());

            // Groups on the first ten characters of time, giving one row per employee per day.
            // Unlike GetAttendanceList, only the coordinate filter applies here, not the obligate2
            // or Address filters.
            string str1 = "insert into " + tableName + "(id,employeeid,employeename,obligate,Time) select NEWID() as id, EmployeeID,employeename,COUNT(*) obligate, substring(time,1,10) Time from Belrator_Signing where 1=1 " + where + " and (longitude NOT LIKE '%E%' AND latitude NOT  LIKE '%E%') group by substring(time,1,10),employeename,EmployeeID order by Time desc,EmployeeID asc";
            // count takes what ExcueNoQuery returns for the insert, and that value serves as the
            // total number of employee-day groups for paging.
            count = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(str1);
            // page is again a row offset: the outer query takes pagesize rows whose id is not
            // among the first page ids. The random id is the last sort key in both places, so ties
            // on Time and EmployeeID split the same way in the subquery and in the outer query.
            string str2 = " select top " + pagesize + " EmployeeID,employeename,obligate, substring(time,1,10) Time from " + tableName + "  where id  not in(  select top " + page + " id from " + tableName + " order by Time desc,EmployeeID asc,id ) order by Time desc,EmployeeID asc,id;";
            System.Data.DataTable dt = SQLDBManger.getDbHelper(DBName).Query(str2).Tables[0];
            // The drop runs only after the page has been read into dt, since the table is no
            // longer needed then.
            SQLDBManger.getDbHelper(DBName).ExecuteSql(" drop table " + tableName + ";");
            return dt;
        }
        //根据员工id 获取签到信息
        public override DataTable GetAttendanceStatLat(string employeeid,string  starttime,string DBName)
        {
            // Lists all check-in fields for one employee and day, sorted by employee and then
            // newest time.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" select fullname,EmployeeID,EmployeeName,DepartmentID,DepartmentName,Time,longitude,latitude,Address,Accuracy,SignTimeCount,a.Comment,obligate,obligate1,obligate2,obligate3,obligate4,obligate5,obligate6 ");
            strSql.Append(" FROM Belrator_Signing a left join btype b on b.typeid=a.btypeid ");
            strSql.Append(" where 1=1 ");
            // employeeid and starttime must not be null, because .Length is read directly. An
            // empty string skips that filter.
            if (employeeid.Length != 0)
            {
                strSql.Append(" and EmployeeID='" + Esc(employeeid) + "' ");
            }
            if (starttime.Length != 0)
            {
                // A value of ten characters or fewer, such as a yyyy-MM-dd date, matches the whole
                // day through the time prefix. A longer value must equal the stored time exactly.
                if (starttime.Length > 10)
                {
                    strSql.Append(" and time='" + Esc(starttime) + "' ");
                }
                else
                {
                    strSql.Append(" and substring(time,1,10)='" + Esc(starttime) + "' ");
                }
            }
            strSql.Append(" order by EmployeeID,Time desc   ");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// Pivots Dt: each distinct CvrtColumn value becomes a column holding ValueColumn, and the
        /// other columns stay as key columns. Rows (A,Mon,3),(A,Tue,5),(B,Mon,2) become A with
        /// Mon=3 and Tue=5, and B with Mon=2 and Tue="0".
        /// </summary>
        public override DataTable GetCrossTable(DataTable Dt, string OnlyColumn, string CvrtColumn, string ValueColumn)
        {
            // A null table, one with fewer than three columns, or one with no rows is returned as
            // it is, not as a new pivot.
            if (Dt == null || Dt.Columns.Count < 3 || Dt.Rows.Count == 0)
            {
                return Dt;
            }

            int i;
            ArrayList arrColumn = new ArrayList();
            for (i = 0; i <= Dt.Columns.Count - 1; i++)
            {
                // Every column other than CvrtColumn and ValueColumn is copied as a key column, so
                // OnlyColumn must be one of them or the dr[OnlyColumn] lookup fails.
                if (Dt.Columns[i].ColumnName.ToString() != CvrtColumn & Dt.Columns[i].ColumnName.ToString() != ValueColumn)
                {
                    arrColumn.Add(Dt.Columns[i].ColumnName.ToString());
                }
            }

            System.Data.DataTable dt = new System.Data.DataTable();

            for (i = 0; i <= arrColumn.Count - 1; i++)
            {
                dt.Columns.Add(arrColumn[i].ToString());
            }

            // ToTable with distinct=true yields each CvrtColumn value once, in first-seen order,
            // and that order becomes the order of the pivot columns.
            System.Data.DataTable dtColumns = Dt.DefaultView.ToTable("dtColumns", true, new string[] { CvrtColumn });

            for (i = 0; i <= dtColumns.Rows.Count - 1; i++)
            {
                string strColumn;
                // A DateTime is named by its culture-formatted ToString(). That is the same text
                // drRecord[CvrtColumn].ToString() produces later, so the lookup on assignment
                // finds the column.
                if (dtColumns.Rows[i][0] is System.DateTime)
                {
                    strColumn = Convert.ToDateTime(dtColumns.Rows[i][0]).ToString().Trim();
                }
                else
                {
                    strColumn = dtColumns.Rows[i][0].ToString().Trim();
                }
                dt.Columns.Add(strColumn);
                // DefaultValue "0" fills every pivot cell that no source row sets. It takes effect
                // because all output rows are created after this loop.
                dt.Columns[dt.Columns.Count - 1].DefaultValue = "0";
            }

            DataRow dr = dt.NewRow();

            for (i = 0; i <= arrColumn.Count - 1; i++)
            {
                dr[arrColumn[i].ToString()] = Dt.Rows[0][arrColumn[i].ToString()];
            }

            // Output rows follow runs of equal OnlyColumn values, compared case-insensitively. Dt
            // must be sorted by OnlyColumn, or one key appears as several output rows.
            string primaryColumn = dr[OnlyColumn].ToString();

            // Within a run, a repeated CvrtColumn value overwrites the earlier cell, so the last
            // value wins.
            foreach (DataRow drRecord in Dt.Rows)
            {
                string crColValue = drRecord[CvrtColumn].ToString().Trim();
                string vsColValue = drRecord[ValueColumn].ToString();
                if (drRecord[OnlyColumn].ToString().Equals(primaryColumn, StringComparison.CurrentCultureIgnoreCase))
                {
                    dr[crColValue] = vsColValue.ToString();
                }
                else
                {
                    // A key change closes the current row and starts a new one. The key columns of
                    // the new row come from the first record of its run.
                    dt.Rows.Add(dr);
                    dr = dt.NewRow();
                    for (i = 0; i <= arrColumn.Count - 1; i++)
                    {
                        dr[arrColumn[i].ToString()] = drRecord[arrColumn[i].ToString()];
                    }

                    primaryColumn = dr[OnlyColumn].ToString();
                    dr[crColValue] = vsColValue.ToString();
                }
            }
            // The last run is never closed inside the loop, so its row is added here.
            dt.Rows.Add(dr);
            return dt;
        }

        public override string ifdatecount(string weeks, string DBName)
        {
            string date = "";
            // SUBSTRING from position 9 for 3 characters takes the text after the eighth
            // character, which for a yyyy-MM-dd value is the two-digit day. Only rows with type
            // '2' for that exact KaoqinDate are read.
            string str = "   select substring( KaoqinDate,9,3) shu from belrator_userkaoqindate where KaoqinDate='" + Esc(weeks) + "' and type='2'  ";
            System.Data.DataTable dt2 = SQLDBManger.getDbHelper(DBName).Query(str).Tables[0];
            if (dt2.Rows.Count > 0)
            {
                for (int i = 0; i < dt2.Rows.Count; i++)
                {
                    // Each pass replaces date, not appends to it, so the result is a comma
                    // followed by the last row's value. With no rows it is "".
                    date = ("," + dt2.Rows[i]["shu"].ToString());

                }
                date = date.Substring(0);
            }

            return date;
        }
        public override bool ifdatejiaban(string weeks, string DBName)
        {
            bool a = false;
            // Returns true when at least one row of type '1' exists for that exact KaoqinDate.
            // COUNT(*) always returns one row, so the outer check always passes.
            string str = "   select COUNT(*) shu from belrator_userkaoqindate where KaoqinDate='" + Esc(weeks) + "' and type='1'  ";
            System.Data.DataTable dt2 = SQLDBManger.getDbHelper(DBName).Query(str).Tables[0];
            if (dt2.Rows.Count > 0)
            {
                if (dt2.Rows[0][0].ToString() == "0")
                {
                    a = false;
                }
                else
                {
                    a = true;
                }
            }
            return a;
        }

        public override DataTable GetUserDataTable(string DBName)
        {
            // Returns login id and name of users not deleted and with a non-empty LoginID.
            string strSql = "select LoginID,LoginName  from Belrator_User where LoginID<>'' and deleted=0";
            System.Data.DataTable dt = SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
            return dt;
        }

        public override DataTable GetPhotoQueryList(string bdate, string edate, string etypeid, string btypeid, string imagetype, string chk1, int pagesize, int page, ref int count, string DBName)
        {
            string sql = "";
            // SUBSTRING with start 0 and length 11 returns the first ten characters of billdate in
            // SQL Server, so the bounds compare as yyyy-MM-dd text and both ends are included.
            if (!string.IsNullOrEmpty(bdate))
            {
                sql = string.Format(" and substring(u.billdate,0,11) >='{0}'", Esc(bdate));
            }
            if (!string.IsNullOrEmpty(edate))
            {
                sql += string.Format(" and substring(u.billdate,0,11) <= '{0}'", Esc(edate));
            }
            if (!string.IsNullOrEmpty(btypeid))
            {
                sql += string.Format(" and u.Btypeid='{0}' ", Esc(btypeid));
            }
            if (!string.IsNullOrEmpty(etypeid))
            {
                // The employee filter matches LOGINID, which comes from the joined belrator_user
                // row.
                sql += string.Format(" and LOGINID ='{0}' ", Esc(etypeid));
            }
            if (!string.IsNullOrEmpty(imagetype))
            {
                sql += string.Format(" and l.ImageTypeID='{0}' ", Esc(imagetype));
            }

            string where = string.Empty;
            // chk1 equal to "a" lists the image groups marked deleted; any other value lists the
            // live ones.
            if (chk1=="a")
            {
                where = " l.deleted='1' ";
            }
            else {
                where = " l.deleted!='1' ";
            }

            // The image list is grouped by bill, image type and deleted flag, so each result row
            // is one bill and image type, with Num as its image count. where is applied both
            // inside that group and outside the left join, so bills with no matching image rows
            // drop out. Paging uses page as a row offset ordered by billdate.
            string stSql = "  select *  from (select ROW_NUMBER()over(order by u.billdate) nId, u.BillId,u.GPS,l.ImageTypeID,U.Address,Belrator_ImageType.Typename, u.Btypeid,u.billdate BillDate,u.DeviceID,u.Etypeid ,u.COMMENT, btype .fullname CusName,e.LoginName FullName,l.Num from Belrator_UpLoadImage u " +
                           " left join (  select BillId,count(*) num,ImageTypeID,deleted from Belrator_UpLoadImage_list l where "+where +" group by BillId,ImageTypeID,deleted)l on l.BillId=u.BillId " +
                           " left join btype on btype.typeid=u.Btypeid left join Belrator_ImageType on Belrator_ImageType.TypelId=l.ImageTypeID " +
                           " left join belrator_user e on e.loginid =u.etypeid and e.deleted!='1' and u.deleted!='1'  and e.isstop!='1' where 1=1 " + sql + " and u.deleted!='1' and "+where+" )  t   where t.nId between " + (page + 1) + " and " + (page + pagesize);
            // The count query uses the same joins and filters without ROW_NUMBER, and it must stay
            // in step with stSql for the paging total to be right.
            string stcount = "  select  u.BillId,u.GPS,l.ImageTypeID,U.Address,Belrator_ImageType.Typename, u.Btypeid,u.billdate BillDate,u.DeviceID,u.Etypeid ,u.COMMENT, btype .fullname CusName,e.LoginName FullName,l.Num from Belrator_UpLoadImage u " +
                           "left join (  select BillId,count(*) num,ImageTypeID,deleted from Belrator_UpLoadImage_list l where " + where + " group by BillId,ImageTypeID,deleted)l on l.BillId=u.BillId " +
                           " left join btype on btype.typeid=u.Btypeid left join Belrator_ImageType on Belrator_ImageType.TypelId=l.ImageTypeID " +
                           " left join belrator_user e on e.loginid =u.etypeid and e.deleted!='1' and u.deleted!='1'  and e.isstop!='1' where 1=1 " + sql + " and u.deleted!='1'  and "+where;
            DataTable temp = SQLDBManger.getDbHelper(DBName).Query(stcount).Tables[0];
            count = temp.Rows.Count;
            System.Data.DataTable dt = SQLDBManger.getDbHelper(DBName).Query(stSql).Tables[0];
            return dt;
        }

        /// <summary>
        /// Returns the stored image path of each image row of the bills matching the filters,
        /// without paging. Here the employee filter compares e.ETypeID_, and images marked deleted
        /// are not excluded.
        /// </summary>
        public override DataTable GetPhotoQueryUrl(string bdate, string edate, string etypeid, string btypeid, string imagetype, string chk1, string DBName)
        {
            string sql = "";
            if (!string.IsNullOrEmpty(bdate))
            {
                sql = string.Format(" and substring(u.billdate,0,11) >='{0}'", Esc(bdate));
            }
            if (!string.IsNullOrEmpty(edate))
            {
                sql += string.Format(" and substring(u.billdate,0,11) <= '{0}'", Esc(edate));
            }
            if (!string.IsNullOrEmpty(btypeid))
            {
                sql += string.Format(" and u.Btypeid='{0}' ", Esc(btypeid));
            }
            if (!string.IsNullOrEmpty(etypeid))
            {
                sql += string.Format(" and e.ETypeID_ ='{0}' ", Esc(etypeid));
            }
            if (!string.IsNullOrEmpty(imagetype))
            {
                sql += string.Format(" and l.ImageTypeID='{0}' ", Esc(imagetype));
            }

            string stSql = string.Format("SELECT l.ImgIn FROM Belrator_UpLoadImage u " +
                                         "LEFT JOIN Belrator_UpLoadImage_list l  on l.BillId=u.BillId  " +
                                         "left join belrator_user e on e.loginid =u.etypeid and e.deleted!='1' and u.deleted!='1'  " +
                                         "and e.isstop!='1' where 1=1  {0}  and u.deleted!='1' ", sql);
            System.Data.DataTable dt = SQLDBManger.getDbHelper(DBName).Query(stSql).Tables[0];
            return dt;
        }
        public override DataTable ImageType(string DBName)
        {
            // Returns every image type, stopped ones included, sorted by isstop and then num.
            string stSql = string.Format("select Num,TypelId,Typename,Typeusercode,COMMENT,deleted,isstop,obgate1,obgate2 from Belrator_ImageType order by isstop,num");            
            System.Data.DataTable dt = SQLDBManger.getDbHelper(DBName).Query(stSql).Tables[0];
            return dt;
        }
        //启用禁用图片类型
        public override bool UpdateImgType(string isstop, string typeusercode, string DBName)
        {
            // Sets isstop on all types with that typeusercode. The method returns false when
            // ExcueNoQuery returns zero or less.
            string stSql = string.Format("update Belrator_ImageType set isstop='{0}' where typeusercode='{1}'", Esc(isstop), Esc(typeusercode));
            int result = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(stSql);
            if (result <=0)
            {
                return false;
            }
            return true;
        }
        //添加图片类型
        public override bool AddImgType(string typename, string DBName)
        {
            // Sorting by length first and then by value descending picks the numerically largest
            // code, as long as all codes share one format: "00010" outranks "0009".
            string str = "select top 1 typelid  from Belrator_ImageType order by len(typelid) desc, typelid desc ";
            string typelid = SQLDBManger.getDbHelper(DBName).GetFirstCell(str).ToString();
            string num = string.Empty;
            // Next id: drop the first three characters of the highest typelid, deleted or not, add 1,
            // then prefix "0000". "00005" gives "05", then 6, then "00006". A non-numeric
            // remainder throws FormatException.
            int nun = int.Parse(typelid.Substring(3)) + 1;
            num = "0000" + nun;
            // The insert fills the table's columns by position, with num used for both of the
            // first two values and typename for the third, so it depends on the column order of
            // Belrator_ImageType.
            string stSql = string.Format("insert into Belrator_ImageType values('{0}','{0}','{1}','',0,0,'','')", num, Esc(typename));
            int result = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(stSql);
            if (result <= 0)
            {
                return false;
            }
            return true;
        }
        //图片类型存在
        public override bool IsImgType(string typename, string DBName)
        {
            // Counts only types not deleted with exactly this name. SQL Server's COUNT(*) is int,
            // which is what the (int) unboxing below requires.
            string stSql = string.Format("select  COUNT(*) typelid  from Belrator_ImageType where Typename='{0}' and deleted=0 ", Esc(typename));
            System.Data.DataTable dt = SQLDBManger.getDbHelper(DBName).Query(stSql).Tables[0];
            if ((int)dt.Rows[0][0] <= 0)
            {
                return false;
            }
            return true;
            
        }
        //修改图片类型姓名
        public override bool UpdataTypeName(string typename,string num, string DBName)
        {
            // Any live type already using the name blocks the rename, including the row being
            // renamed, so renaming a type to its own name returns false.
            bool isimgtype = IsImgType(typename, DBName);
            if (isimgtype)
            {
                return false;
            }
            // The row is picked by Num, not by TypelId or typeusercode.
            string stSql = string.Format("update Belrator_ImageType set Typename='{0}' where Num='{1}'", Esc(typename), Esc(num));
            int result = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(stSql);
            if (result <= 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 删除图片
        /// </summary>
        /// <param name="BillId"></param>
        /// <param name="typeid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool deleteImgData(string BillId, string typeid, string DBName)
        {
            // This is a soft delete: every image of that bill and type gets deleted='1'.
            // GetPhotosById then hides them, and GetPhotoQueryList shows them only when chk1 is
            // "a".
            string stSql =
                    string.Format(
                        " update Belrator_UpLoadImage_list set deleted='1' where BillId='{0}' and ImageTypeID='{1}'; ", Esc(BillId), Esc(typeid));

            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(stSql)<=0)
            {
                return false;
            }
            return true;
        }
        //获取图片详细
        public override System.Data.DataTable GetPhotosById(string BillId, string typename, string DBName)
        {
            string sql = string.Empty;
            if (!string.IsNullOrEmpty(typename))
            {
                sql = " and t.typename='" + Esc(typename) + "' ";
            }
            // The C# literal "\\\\" is two backslashes in SQL, so each double backslash in imgin
            // becomes '/', and single backslashes stay. DISTINCT drops repeated rows, and results
            // follow the image's num.
            string stsql = string.Format("select distinct REPLACE(imgin,'\\\\','/') ImgIn,t.Typename,s.LoginName,times,u.address,l.num " +
                                         "FROM Belrator_UpLoadImage_list l" +
                                         " left join Belrator_UpLoadImage u on  u.BillId=l.BillId  left join Belrator_ImageType t on t.TypelId=l.imagetypeid " +
                                         " left join Belrator_user s on s.LoginID=u.etypeid " +
                                         " where l.deleted!='1' and l.BillId = '{0}' {1} order by l.num ", Esc(BillId), sql);
            return SQLDBManger.getDbHelper(DBName).Query(stsql).Tables[0];
        }

        //获取注册软件
        public override System.Data.DataTable GetWLTUserRegisterInfo(string DbName)
        {
            // TOP 1 with no ORDER BY or Virtual filter returns whichever Belrator_Data row the
            // server reads first.
            string sql = "select top 1 PCHardWareInfo,FirstStartTime,RegisterTime,RegisterEndTime,RegisterUsercount,Type,IsStop from Belrator_Data ; ";
            return SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
        }

        //获取
        public override System.Data.DataTable GetRegisteList(string VirualName, string DbName)
        {
            // The parameter is reused to hold the WHERE fragment. A name selects that Virtual, and
            // an empty one selects the default row whose Virtual is null or empty.
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " Virtual='" + Esc(VirualName) + "' ";
            }
            else
            {
                VirualName = " (Virtual is null or Virtual='') ";
            }
            string sql = "select top 1 PCHardWareInfo,FirstStartTime,RegisterTime,RegisterEndTime,RegisterUsercount,Type,IsStop from Belrator_Data where " + VirualName + ";";
            return SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 是否已经注册过
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override string GetIfRegister(string DbName)
        {
            // Returns "" when Belrator_Data is missing or has no default row. Otherwise it returns
            // "试用期" for a blank RegisterEndTime, or "已注册".
            string ifgegister = "";
            string str = "Select Count(*) From sysobjects where name='Belrator_Data'";
            // sqltoname with the count query returns "1" only when an object named Belrator_Data
            // exists, so the registration table is read only after that check.
            if (SQLDBManger.getDbHelper(DbName).sqltoname(str, 0) == "1")
            {
                string strsql = "select RegisterEndTime from Belrator_Data where (Virtual is null or Virtual='');  ";
                System.Data.DataTable dt = SQLDBManger.getDbHelper(DbName).Query(strsql).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0][0].ToString().Trim() == "")
                    {
                        ifgegister = "试用期";
                    }
                    else
                    {
                        ifgegister = "已注册";
                    }
                }
            }

            return ifgegister;
        }

        //获取tijiao
        public override string GetTijiao(string DbName)
        {
            string tijiao = "";
            // Reads IsStop of the newest default ImieInfo row by Num. The result is "1", "0", or
            // "" when there is no row or another value.
            string str = " select top 1 IsStop from Belrator_ImieInfo where (Virtual is null or Virtual='')  ORDER by Num DESC ";
            if (SQLDBManger.getDbHelper(DbName).Query(str).Tables[0].Rows.Count > 0)
            {
                // The same query runs again for each comparison; each run is a separate round trip
                // that reads the newest row at that moment.
                if (SQLDBManger.getDbHelper(DbName).Query(str).Tables[0].Rows[0][0].ToString() == "1")
                {
                    tijiao = "1";
                }
                else if (SQLDBManger.getDbHelper(DbName).Query(str).Tables[0].Rows[0][0].ToString() == "0")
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
        /// 是否已经注册过
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override bool GetRegister(string DbName)
        {
            // True as soon as an object named Belrator_data exists, whether or not it holds rows;
            // GetIfRegister also looks at the row.
            string SqlString = "Select Name From sysobjects where name='Belrator_data'";
            if (SQLDBManger.getDbHelper(DbName).Query(SqlString).Tables[0].Rows.Count > 0)
            {
                return true;//存在
            }
            return false;
        }

        /// <summary>
        /// 获取注册用户信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetAllRegisterInfo(string virtualname,string DbName)
        {
            string where = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                where = " Virtual='" + Esc(virtualname) + "'";
            }
            else
            {
                where = " Virtual is null or Virtual='' ";
            }
            // where is wrapped in parentheses so its OR for the default case does not escape the
            // filter. The newest row by Num is returned.
            string str = " select top 1 RegisterUniqueID,PCHardWareInfo, cusercode,company,sheng,shi,person,tel,usercount,payfor,banben,registertype,IsStop from   Belrator_ImieInfo where ("+where+")   ORDER by Num DESC   ";
            return SQLDBManger.getDbHelper(DbName).Query(str).Tables[0];
        }

        /// <summary>
        /// 修改用户注册
        /// </summary>
        /// <param name="Cusercode"></param>
        /// <param name="Company"></param>
        /// <param name="Sheng"></param>
        /// <param name="Shi"></param>
        /// <param name="RegisterType"></param>
        /// <param name="Person"></param>
        /// <param name="Tel"></param>
        /// <param name="Usercount"></param>
        /// <param name="Payfor"></param>
        /// <param name="id"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override bool UpdateGetRegisterID(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount, string Payfor, string banben,string id, string virtualname, string DbName)
        {
            // Both this method and SaveRegSoftware issue the same update, matching
            // RegisterUniqueID and Virtual.
            string vir = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                vir = " and Virtual='" + Esc(virtualname) + "'";
            }
            else
            {
                vir = " and (Virtual is null or Virtual='') ";
            }
            string str = " update Belrator_ImieInfo set Cusercode='" + Esc(Cusercode) + "',Company='" + Esc(Company) + "',Sheng='" + Esc(Sheng) + "',Shi='" + Esc(Shi) + "',RegisterType='" + Esc(RegisterType) + "',Person='" + Esc(Person) + "', Tel='" + Esc(Tel) + "',Usercount='" + Esc(Usercount) + "',Payfor='" + Esc(Payfor) + "',banben='" + Esc(banben) + "' where RegisterUniqueID='" + Esc(id) + "' " + vir; ;
            // Only a negative result counts as failure, so an update that matches no row still
            // returns true.
            if (SQLDBManger.getDbHelper(DbName).ExcueNoQuery(str) < 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 注册软件
        /// </summary>
        /// <param name="Cusercode"></param>
        /// <param name="Company"></param>
        /// <param name="Sheng"></param>
        /// <param name="Shi"></param>
        /// <param name="RegisterType"></param>
        /// <param name="Person"></param>
        /// <param name="Tel"></param>
        /// <param name="Usercount"></param>
        /// <param name="Payfor"></param>
        /// <param name="id"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override bool SaveRegSoftware(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount, string Payfor, string banben, string id,string virtualname, string DbName)
        {
            string where = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                where = " Virtual='" + Esc(virtualname) + "'";
            }
            else
            {
                where = " Virtual is null or Virtual=''";
            }
            // The parentheses around where keep the OR of the default case inside the
            // RegisterUniqueID condition.
            string str = " update Belrator_ImieInfo set Cusercode='" + Esc(Cusercode) + "',Company='" + Esc(Company) + "',Sheng='" + Esc(Sheng) + "',Shi='" + Esc(Shi) + "',RegisterType='" + Esc(RegisterType) + "',Person='" + Esc(Person) + "', Tel='" + Esc(Tel) + "',Usercount='" + Esc(Usercount) + "',Payfor='" + Esc(Payfor) + "',banben='" + Esc(banben) + "' where RegisterUniqueID='" + Esc(id) + "' and ("+where+") ";
            if (SQLDBManger.getDbHelper(DbName).ExcueNoQuery(str) < 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 查询最近一次badeID
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetRegisterIDIstop(string virtualname,string DbName)
        {
            string where = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                where = " Virtual='" + Esc(virtualname) + "'";
            }
            else
            {
                where = " Virtual is null or Virtual=''";
            }
            // Returns the RegisterUniqueID of the newest active row (IsStop '0') for the Virtual,
            // or an empty table when all are stopped.
            string str = " select top 1 RegisterUniqueID from Belrator_ImieInfo WHERE IsStop='0' and (" +where+") ORDER by Num DESC ";
            return SQLDBManger.getDbHelper(DbName).Query(str).Tables[0];
        }

        /// <summary>
        /// 修改/添加用户注册数据
        /// </summary>
        /// <param name="type"></param>
        /// <param name="uniqueid"></param>
        /// <param name="pcid"></param>
        /// <param name="Cusercode"></param>
        /// <param name="Company"></param>
        /// <param name="Sheng"></param>
        /// <param name="Shi"></param>
        /// <param name="Person"></param>
        /// <param name="Tel"></param>
        /// <param name="Usercount"></param>
        /// <param name="PayFor"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override bool UpdateRegisterData(string type, string uniqueid, string pcid, string Cusercode, string Company, string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor, string banben, string virualname, string DbName)
        {
            // Ensures an active ImieInfo row exists for uniqueid and Virtual. An existing active
            // row is left unchanged, and otherwise a new row is inserted with IsStop '0'.
            string where = "";
            if (!string.IsNullOrEmpty(virualname))
            {
                where = " and  Virtual='" + Esc(virualname) + "'";
            }
            else
            {
               where = " and  (Virtual is null or Virtual='') ";
            }
            StringBuilder strSql = new StringBuilder();
            bool ifExcue = false;

            // 先判断是否存在
            string str1 = " select count(*) num from Belrator_ImieInfo   where RegisterUniqueID='" + Esc(uniqueid) + "' and IsStop='0' "+where ;
            // COUNT(*) always yields one row, so the first branch is always taken and the outcome
            // depends only on the count.
            System.Data.DataTable dt = SQLDBManger.getDbHelper(DbName).Query(str1).Tables[0];
            if (dt.Rows.Count > 0)
            {
                if (int.Parse(dt.Rows[0][0].ToString()) > 0)
                {
                    ifExcue = true;
                }
                else
                {
                    // With a null or empty virualname, Esc returns null and the concatenation
                    // writes '', so the new row stores an empty Virtual that the default filters
                    // match.
                    strSql.Append("  insert into Belrator_ImieInfo(RegisterType,RegisterUniqueID,PCHardWareInfo,Cusercode,Company,Sheng,Shi,Person,Tel,Usercount,Payfor,banben,IsStop,virtual) values('" + Esc(type) + "','" + Esc(uniqueid) + "','" + Esc(pcid) + "','" + Esc(Cusercode) + "','" + Esc(Company) + "','" + Esc(Sheng) + "','" + Esc(Shi) + "','" + Esc(Person) + "','" + Esc(Tel) + "','" + Esc(Usercount) + "','" + Esc(PayFor) + "','" + Esc(banben) + "','0','"+Esc(virualname)+"')");

                    // Only a negative result from ExcueNoQuery counts as a failed insert.
                    if (SQLDBManger.getDbHelper(DbName).ExcueNoQuery(strSql.ToString()) < 0)
                    {
                        ifExcue = false;
                    }
                    else
                    {
                        ifExcue = true;
                    }
                }
            }
            return ifExcue;
        }

        /// <summary>
        /// 查询使用年限
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetUserLife(string VirualName, string DbName)
        {
            // Returns RegisterEndTime and IsStop of all Belrator_Data rows for the Virtual, not
            // only the first.
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " Virtual='" + Esc(VirualName) + "' ";
            }
            else
            {
                VirualName = " (Virtual is null or Virtual='') ";
            }
            string str1 = "select RegisterEndTime,IsStop from Belrator_Data where  " + VirualName;
            return SQLDBManger.getDbHelper(DbName).Query(str1).Tables[0];
        }

        //查询软件
        public override DataTable GetDataBy(string virualname, string DbName)
        {
            // Returns the PCHardWareInfo of the lowest-Num Belrator_Data row for the Virtual.
            if (!string.IsNullOrEmpty(virualname))
            {

                virualname = " Virtual='" + Esc(virualname) + "' ";
            }
            else
            {
                virualname = " (Virtual='' or Virtual is null) ";
            }
            string str1 = "  select top 1 PCHardWareInfo from Belrator_Data where " + virualname + " ORDER by Num;";
            return SQLDBManger.getDbHelper(DbName).Query(str1).Tables[0];
        }

        //修改软件开始时间
        public override bool UpdateWltdata(Belrator_Register model, string virualname, string DbName)
        {
            // Overwrites six registration columns of the Belrator_Data row matching the model's
            // hardware id and the Virtual. A property that is null writes SQL NULL, so the caller
            // must fill every field it wants kept.
            string where = "";
            if (!string.IsNullOrEmpty(virualname))
            {

                where = " and Virtual='" + Esc(virualname) + "' ";
            }
            else
            {
                where = " and (Virtual='' or Virtual is null) ";
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Belrator_Data set ");
            if (model.RegisterTime != null)
            {
                strSql.Append("RegisterTime='" + Esc(model.RegisterTime) + "',");
            }
            else
            {
                strSql.Append("RegisterTime= null ,");
            }
            if (model.RegisterEndTime != null)
            {
                strSql.Append("RegisterEndTime='" + Esc(model.RegisterEndTime) + "',");
            }
            else
            {
                strSql.Append("RegisterEndTime= null ,");
            }

            if (model.RegisterUsercount != null)
            {
                strSql.Append("RegisterUsercount='" + Esc(model.RegisterUsercount) + "',");
            }
            else
            {
                strSql.Append("RegisterUsercount= null ,");
            }
            if (model.RegisterHardWareInfo != null)
            {
                strSql.Append("RegisterHardWareInfo='" + Esc(model.RegisterHardWareInfo) + "',");
            }
            else
            {
                strSql.Append("RegisterHardWareInfo= null ,");
            }
            if (model.Type != null)
            {
                strSql.Append("Type='" + Esc(model.Type) + "',");
            }
            else
            {
                strSql.Append("Type= null ,");
            }
            if (model.IsStop != null)
            {
                strSql.Append("IsStop='" + Esc(model.IsStop) + "',");
            }
            else
            {
                strSql.Append("IsStop= null ,");
            }
            // Each branch above ends with a comma and the IsStop clause is always added last, so
            // the last comma is always that trailing one, even when a value contains commas.
            int n = strSql.ToString().LastIndexOf(",");
            strSql.Remove(n, 1);
            strSql.Append(" where pchardwareinfo='" + Esc(model.Pchardware) + "'  "+where);
            // Success needs at least one changed row; an unknown hardware id or Virtual gives
            // false.
            if (SQLDBManger.getDbHelper(DbName).ExcueNoQuery(strSql.ToString()) > 0)
            {
               return true;
            }
            else
            {
                return false;
            }
        }

        //查询已经用户使用软件
        public override int GetUserRegisterCount(string VirualName, string DbName)
        {
            // Counts the registered users of the Virtual whose deleted flag is not '1', including
            // those where it is null. Users marked by LeavingorRestong with deleted '1' are left
            // out.
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " and  Virtual='" + Esc(VirualName) + "'";
            }
            else
            {
                VirualName = " and (Virtual is null or Virtual='')";
            }
            string sql = "select count(*) from Belrator_RegisterUser where (deleted!='1' or deleted is null) " + VirualName + " ;";
            return int.Parse(SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0].Rows[0][0].ToString());
        }

        //扣点
        public override bool DelImieInfo(string pcid, string uniqueid, string VirualName, string DbName)
        {
            // Stops the ImieInfo rows with this RegisterUniqueID and Virtual by setting IsStop
            // '1'. After that GetRegisterIDIstop skips them, and UpdateRegisterData inserts a new
            // row for the same id.
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " and  Virtual='" + Esc(VirualName) + "'";
            }
            else
            {
                VirualName = " and (Virtual is null or Virtual='')";
            }
            string temp = " UPDATE    Belrator_ImieInfo SET IsStop='1' where RegisterUniqueID='" + Esc(uniqueid) + "' " + VirualName + "  ";
            // Returns false when no row changed, for example an unknown id.
            if (SQLDBManger.getDbHelper(DbName).ExcueNoQuery(temp.ToString()) <= 0)
            {
                return false;
            }
            else
            { return true; }
        }

        //删除所有授权
        public override bool DelAllRegisterUser(string VirualName, string DbName)
        {
            // Deletes every registered user of the Virtual outright; with no users it returns
            // false.
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = "   Virtual='" + Esc(VirualName) + "' ";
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

        //离职或者复职
        public override bool LeavingorRestong(string Guid, string deleted, string VirualName, string DbName)
        {
            // Sets the Deleted flag of one registered user by Guid within the Virtual. The value
            // '1' removes the user from GetUserRegisterCount.
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = "  Virtual='" + Esc(VirualName) + "' ";
            }
            else
            {
                VirualName = "  (Virtual is null or Virtual='') ";
            }
            string sql = " update Belrator_RegisterUser set Deleted='" + Esc(deleted) + "' WHERE Guid='" + Esc(Guid) + "' and (" + VirualName + ") ";
            // Unlike the other updates, this one goes through ExecuteSql and succeeds only when
            // the result is above zero.
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(sql) > 0)
            {
                return true;
            }
            return false;
        }

        //转义SQL字符串中的单引号
        private static string Esc(object value)
        {
            // Null passes through as null, and string concatenation then turns it into an empty
            // value inside the quotes.
            if (value == null)
            {
                return null;
            }
            // Doubling each single quote keeps the value inside its SQL literal: it's becomes
            // it''s. Any object is turned into text with ToString first.
            return value.ToString().Replace("'", "''");
        }
    }
}
