/*
 * Builds T-SQL text for the registration, workbench, holiday, image, product-alarm and
 * attendance-person members of FZNetII64, runs it through SQLDBManger helpers, and returns
 * DataTables, affected-row counts or booleans. Belrator_Data and Belrator_ImieInfo are reached
 * through the fixed "RalmevelSystemData" connection, while the other tables use the connection
 * named by the DBName or DbName argument. Most registration members share one scoping rule: a
 * non-empty virtual name limits rows to that Virtual value, and a null or empty name selects rows
 * whose Virtual is null or empty. Caller-supplied strings pass through SqlValue, which doubles
 * single quotes, before they are spliced into SQL. GetCusPtypeAlarmSet creates header and
 * placeholder list rows that UpdatePtypeAlarmSetValue later fills, and CheckCusPtypeAlarmSet and
 * DelPtypeAlarmSetNull find or remove the rows that are still incomplete.
 */
using System;
using System.Data;
using System.Text;

using DBUtility;
using DBUtility.DBManager;

namespace DBUtility.WEBEditionName
{
    public partial class FZNetII64 : BaseWEBEditionName
    {
        /// <summary>
        /// 考勤统计列表
        /// </summary>
        public override DataTable GetAttendanceStatisticsList(
            string starttime, 
            string endtime,
            string employee, 
            int pagesize, 
            int page, 
            ref int count,
            string DBName)  
        {
            DataTable dtt = new DataTable();

            return dtt;
        }

        /// <summary>
        /// 考勤统计列表 图表
        /// </summary>
        public override DataTable GetAttendanceStatLat(
            string employeeid,
            string starttime,
            string DBName)
        {
            DataTable dt = new DataTable();

            return dt;

        }

        /// <summary>
        /// 通过datatable生成CrossTable数据
        /// </summary>
        /// <param name="Dt">获取CrossTable的DataTable</param>
        /// <param name="OnlyColumn">按照哪些分组,不同组合用逗号隔开,只写数据库查询的名称，不写for</param>
        /// <param name="CvrtColumn">将什么字段的多行作为一行展示,有几个字段用逗号隔开</param>
        /// <param name="ValueColumn">数据的统计指标</param>
        /// <returns>CrossTable数据</returns>
        public override DataTable GetCrossTable(DataTable Dt, String OnlyColumn, String CvrtColumn, String ValueColumn)
        {
            DataTable dtcro = new DataTable();

            return dtcro;
        }

        /// <summary>
        /// 用于判断，考勤统计 下面显示的日期是否是假期
        /// </summary>
        public override string ifdatecount(string weeks, string DBName)
        {
            return "";
        }

        public override bool ifdatejiaban(string weeks, string DBName)
        {
            return true;
        }

        /// <summary>
        /// 获取图片链接
        /// </summary>        
        public override DataTable GetPhotoQueryUrl(
            string bdate, 
            string edate, 
            string etypeid, 
            string btypeid, 
            string imagetype, 
            string chk1,
            string DBName)
        {
            DataTable dt = new DataTable();
            return dt;
        }


        /// <summary>
        /// 图片查询列表
        /// </summary>
        public override DataTable GetPhotoQueryList(
            string bdate,
            string edate,
            string etypeid,
            string btypeid,
            string imagetype,
            string chk1,
            int pagesize,
            int page,
            ref int count,
            string DBName)
        {
            
             DataTable dtols = new DataTable();
             return dtols;
         }

        /// <summary>
        /// 获取图片种类
        /// </summary>
        public override DataTable ImageType(string DBName)
        {
            DataTable dt = new DataTable();

            return dt;
        }

        /// <summary>
        /// 修改图片种类是否停用
        /// </summary>
        public override Boolean UpdateImgType(string isstop, string typeusercode, string DBName)
        {
            return true;
        }

        /// <summary>
        /// 新增时修改图片种类，将控制项设置成非必须项
        /// </summary>
        public override Boolean AddImgType(string typename, string DBName)
        {
            return true;
        }

        /// <summary>
        /// 判断图片名称是否已存在，匹配修改
        /// </summary>
        public override Boolean IsImgType(string typename, string DBName)
        {
            return true;
        }

        /// <summary>
        /// 修改图片种类名称  匹配录入、审批
        /// </summary>
        public override Boolean UpdataTypeName(string typename, string num, string DBName)
        {
            return true;
        }

        /// <summary>
        /// 删除当前图片类型的所有数据
        /// </summary>
        public override Boolean deleteImgData(string BillId, string typeid, string DBName)
        {
            return true;
        }

        /// <summary>
        /// 获取当前保存的图片列表
        /// </summary>
        public override DataTable GetPhotosById(string BillId, string typename, string DBName)
        {
            DataTable dt = new DataTable();

            return dt;
        }


        /// <summary>
        /// 获取测速管理信息
        /// </summary>
        public override DataTable GetRALMEVELUserRegisterInfo(string DbName)
        {
            // Returns at most one Belrator_Data row and, unlike GetRegisteList, applies no Virtual
            // condition, so it does not tell virtual names apart.
            string strsql = "select top 1 PCHardWareInfo,FirstStartTime,RegisterTime,RegisterEndTime,RegisterUsercount,Type,IsStop from Belrator_Data; ";
            // This query uses the fixed RalmevelSystemData connection; DbName is not used.
            return SQLDBManger.getDbHelper("RalmevelSystemData").Query(strsql).Tables[0];
        }



        /// <summary>
        /// 获得注册信息
        /// </summary>
        public override DataTable GetRegisteList(string VirualName, string DbName)
        {
            // The parameter is overwritten with the WHERE fragment itself. For "shopA" it becomes
            // " Virtual='shopA' ", and null or "" selects the default rows whose Virtual is null
            // or empty. GetUserLife, GetDataBy, GetUserRegisterCount and the user-deletion methods
            // use the same pattern.
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " Virtual='" + SqlValue(VirualName) + "' ";

            }
            else
            {
                VirualName = " (Virtual is null or Virtual='') ";
            }
            // TOP 1 limits the result to a single row, so an empty table means no registration row
            // exists for that scope.
            string strsql = "select top 1 PCHardWareInfo,FirstStartTime,RegisterTime,RegisterEndTime,RegisterUsercount,Type,IsStop from Belrator_Data where " + VirualName + ";";
            return SQLDBManger.getDbHelper("RalmevelSystemData").Query(strsql).Tables[0];
        }


        /// <summary>
        /// 判断是否已经注册
        /// </summary>
        public override string GetIfRegister(string DbName)
        {
            // Stays empty unless both the table check and the row lookup succeed. Apart from that,
            // the method returns only one of its two status texts, trial period or registered.
            string strsql3 = "";
            string strsqlS = "Select Count(*) From sysobjects where name='Belrator_Data'";

            // The count comes back as a string, and only "1" means Belrator_Data exists. An empty
            // string is returned when the table or the default row is missing.
            string count = SQLDBManger.getDbHelper("RalmevelSystemData").sqltoname(strsqlS, 0);
            if (count == "1")
            {
                // Only the default-scope row is read. The query has no TOP, but only its first
                // returned row is examined.
                string strsql = "select RegisterEndTime from Belrator_Data where (Virtual is null or Virtual='');  ";
                DataTable dt2 = SQLDBManger.getDbHelper("RalmevelSystemData").Query(strsql).Tables[0];
                if (dt2.Rows.Count > 0)
                {
                    // The DataRow indexer gives DBNull for a NULL column, and DBNull.ToString() is
                    // empty. A NULL RegisterEndTime is therefore treated like a blank one and
                    // yields the trial-period text, while any non-blank end time counts as
                    // registered.
                    if (dt2.Rows[0][0].ToString().Trim() == "")
                    {
                        strsql3 = "试用期";
                    }
                    else
                    {
                        strsql3 = "已注册";

                    }
                }
            }
            return strsql3;
        }


        /// <summary>
        /// 判断是否已经提交过
        /// </summary>
        public override String GetTijiao(string DbName)
        {
            string strsql3 = "";
            // Ordering by Num DESC makes the row with the highest Num the current one for the
            // default scope.
            string strsql2 = " select top 1 IsStop from Belrator_ImieInfo where (Virtual is null or Virtual='')  ORDER by Num DESC ";
            // The same query is run again for each check. An IsStop of "1" or "0" is passed
            // through as text, and an empty table or any other value yields "". A NULL also yields
            // "", because it reads as "".
            if (SQLDBManger.getDbHelper("RalmevelSystemData").Query(strsql2).Tables[0].Rows.Count > 0)
            {
                if (SQLDBManger.getDbHelper("RalmevelSystemData").Query(strsql2).Tables[0].Rows[0][0].ToString() == "1")
                {
                    strsql3 = "1";
                }
                else if (SQLDBManger.getDbHelper("RalmevelSystemData").Query(strsql2).Tables[0].Rows[0][0].ToString() == "0")
                {
                    strsql3 = "0";
                }
                else
                {
                    strsql3 = "";
                }
            }
            return strsql3;
        }


        /// <summary>
        /// 判断是否已经注册过客户端
        /// </summary>
        public override bool GetRegister(string DbName)
        {

            // Only the existence of a sysobjects entry with that name is tested, so no data row is
            // needed. GetIfRegister, by contrast, also reads the default row.
            string strsql = "Select Name From sysobjects where name='Belrator_data'";
            if (SQLDBManger.getDbHelper("RalmevelSystemData").Query(strsql).Tables[0].Rows.Count > 0)
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// 显示用户信息
        /// </summary>
        public override DataTable GetAllRegisterInfo(string virtualname, string DbName)
        {
            string strsqlmei = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                strsqlmei = " Virtual='" + SqlValue(virtualname) + "'";
            }
            else
            {
                // This branch contains an OR without parentheses. The query below wraps the
                // fragment in parentheses so the OR cannot escape the surrounding condition.
                strsqlmei = " Virtual is null or Virtual='' ";

            }
            // Returns the newest customer-detail row, the one with the highest Num, for the scope,
            // or an empty table.
            string strsqls = " select top 1 RegisterUniqueID,PCHardWareInfo, cusercode,company,sheng,shi,person,tel,usercount,payfor,banben,registertype from   Belrator_ImieInfo where (" + strsqlmei + ")   ORDER by Num DESC   ";
            return SQLDBManger.getDbHelper("RalmevelSystemData").Query(strsqls).Tables[0];
        }


        /// <summary>
        /// 更新跟RegisterID
        /// </summary>
        public override bool UpdateGetRegisterID(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount, string Payfor, string banben, string id, string virtualname, string DbName)
        {
            bool flag = false;
            string sql_anduniqueid = "";
            // This fragment begins with " and " so it can be appended directly after the
            // RegisterUniqueID condition.
            if (!string.IsNullOrEmpty(virtualname))
            {
                sql_anduniqueid = " and Virtual='" + SqlValue(virtualname) + "'";
            }
            else
            {
                sql_anduniqueid = " and (Virtual is null or Virtual='') ";
            }
            string registersql = " update Belrator_ImieInfo set Cusercode='" + SqlValue(Cusercode) + "',Company='" + SqlValue(Company) + "',Sheng='" + SqlValue(Sheng) + "',Shi='" + SqlValue(Shi) + "',RegisterType='" + SqlValue(RegisterType) + "',Person='" + SqlValue(Person) + "', Tel='" + SqlValue(Tel) + "',Usercount='" + SqlValue(Usercount) + "',Payfor='" + SqlValue(Payfor) + "',banben='" + SqlValue(banben) + "' where RegisterUniqueID='" + SqlValue(id) + "' " + sql_anduniqueid + "";
            // Success depends only on the result not being negative, so an update that matches no
            // RegisterUniqueID still returns true. SaveRegSoftware applies the same rule to the
            // same SET list.
            if (SQLDBManger.getDbHelper("RalmevelSystemData").ExcueNoQuery(registersql) < 0)
            {
                flag = false;
            }
            else
            {
                flag = true;
            }
            return flag;
        }


        /// <summary>
        /// 保存注册信息
        /// </summary>
        public override bool SaveRegSoftware(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount, string Payfor, string banben, string id, string virtualname, string DbName)
        {
            bool flag = false;
            string sql_Virtual = "";
            if (!string.IsNullOrEmpty(virtualname))
            {

                sql_Virtual = " Virtual='" + SqlValue(virtualname) + "' ";

            }
            else
            {
                sql_Virtual = " Virtual is null or Virtual=''";
            }
            // Writes the same SET list as UpdateGetRegisterID. Here the virtual fragment is
            // wrapped in parentheses after "and", which the OR in the empty-name branch requires.
            string registersql = " update Belrator_ImieInfo set Cusercode='" + SqlValue(Cusercode) + "',Company='" + SqlValue(Company) + "',Sheng='" + SqlValue(Sheng) + "',Shi='" + SqlValue(Shi) + "',RegisterType='" + SqlValue(RegisterType) + "',Person='" + SqlValue(Person) + "', Tel='" + SqlValue(Tel) + "',Usercount='" + SqlValue(Usercount) + "',Payfor='" + SqlValue(Payfor) + "',banben='" + SqlValue(banben) + "' where RegisterUniqueID='" + SqlValue(id) + "' and (" + sql_Virtual + ") ";


            if (SQLDBManger.getDbHelper("RalmevelSystemData").ExcueNoQuery(registersql) < 0)
            {
                flag = false;
            }
            else
            {
                flag = true;
            }
            return flag;
        }


        /// <summary>
        /// 判断是否停用
        /// </summary>
        public override DataTable GetRegisterIDIstop(string virtualname, string DbName)
        {
            string sql_uniqueid = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                sql_uniqueid = " Virtual='" + SqlValue(virtualname) + "'";
            }
            else
            {
                sql_uniqueid = " Virtual is null or Virtual=''";
            }
            // Returns the RegisterUniqueID of the newest row with IsStop='0'. An empty result
            // means the scope has no active registration, which is the state DelImieInfo leaves
            // after setting IsStop to '1'.
            string strsql = " select top 1 RegisterUniqueID from Belrator_ImieInfo WHERE IsStop='0' and (" + sql_uniqueid + ") ORDER by Num DESC ";
            return SQLDBManger.getDbHelper("RalmevelSystemData").Query(strsql).Tables[0];
        }


        /// <summary>
        /// 更新注册信息
        /// </summary>
        public override bool UpdateRegisterData(string type, string uniqueid, string pcid, string Cusercode, string Company, string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor, string banben, string virualname, string DbName)
        {

            string sql_andvirtal = "";
            if (!string.IsNullOrEmpty(virualname))
            {
                sql_andvirtal = " and  Virtual='" + SqlValue(virualname) + "'";
            }
            else
            {
                sql_andvirtal = " and  (Virtual is null or Virtual='') ";
            }
            System.Text.StringBuilder strsqlInsert = new System.Text.StringBuilder();
            bool flag = false;

            // Counts active rows with this unique id in the scope. A count above zero returns true
            // without writing anything, so type, pcid and the other fields are neither compared
            // nor updated.
            string strsql = " select count(*) num from Belrator_ImieInfo   where RegisterUniqueID='" + SqlValue(uniqueid) + "' and IsStop='0' " + sql_andvirtal + "";
            DataTable dt = SQLDBManger.getDbHelper("RalmevelSystemData").Query(strsql).Tables[0];

            if (dt.Rows.Count > 0)
            {
                // COUNT(*) without GROUP BY returns one row, and Int32.Parse reads its text form.
                if (Int32.Parse(dt.Rows[0][0].ToString()) > 0)
                {
                    flag = true;

                }
                else
                {
                    // Inserts a new active row. The virtual column receives SqlValue(virualname),
                    // which is "" for null, so the default scope is stored as an empty string; the
                    // "Virtual is null or Virtual=''" filters still match it.
                    strsqlInsert.Append(@"  insert into Belrator_ImieInfo(RegisterType,RegisterUniqueID,PCHardWareInfo,Cusercode,Company,Sheng,Shi,Person,Tel,Usercount,Payfor,banben,IsStop,virtual) values('" + SqlValue(type) + "','" + SqlValue(uniqueid) + "','" + SqlValue(pcid) + "','" + SqlValue(Cusercode) + "','" + SqlValue(Company) + "','" + SqlValue(Sheng) + "','" + SqlValue(Shi) + "','" + SqlValue(Person) + "','" + SqlValue(Tel) + "','" + SqlValue(Usercount) + "','" + SqlValue(PayFor) + "','" + SqlValue(banben) + "','0','" + SqlValue(virualname) + "')");

                    // Any non-negative result counts as success here. Updatep instead requires
                    // ExecuteSql to report at least one affected row.
                    if (SQLDBManger.getDbHelper("RalmevelSystemData").ExcueNoQuery(strsqlInsert.ToString()) < 0)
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
        /// 显示使用期
        /// </summary>
        public override DataTable GetUserLife(string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " Virtual='" + SqlValue(VirualName) + "' ";

            }
            else
            {
                VirualName = " (Virtual is null or Virtual='') ";
            }
            string strsql = "select RegisterEndTime,IsStop from Belrator_Data where  " + VirualName;
            return SQLDBManger.getDbHelper("RalmevelSystemData").Query(strsql).Tables[0];
        }

        /// <summary>
        /// 用于激活后台的验证
        /// </summary>
        public override DataTable GetDataBy(string virualname, string DbName)
        {
            if (!string.IsNullOrEmpty(virualname))
            {
                virualname = " Virtual='" + SqlValue(virualname) + "' ";
            }
            else
            {
                virualname = " (Virtual='' or Virtual is null) ";
            }
            string strsql = "  select top 1 PCHardWareInfo from Belrator_Data where " + virualname + " ORDER by Num;";
            return SQLDBManger.getDbHelper("RalmevelSystemData").Query(strsql).Tables[0];
        }


        /// <summary>
        /// 数据注册信息
        /// </summary>
        public override bool UpdateWltdata(Model.Belrator_Register model, string virualname, string DbName)
        {
            string sql_virtual = "";
            if (!string.IsNullOrEmpty(virualname))
            {
                sql_virtual = " and Virtual='" + SqlValue(virualname) + "' ";
            }
            else
            {
                sql_virtual = " and (Virtual='' or Virtual is null) ";
            }

            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Belrator_Data set ");
            // Each field is written either as a quoted value or explicitly as NULL. All six
            // columns are therefore overwritten on every call, and a null property clears its
            // column rather than leaving it unchanged.
            if (model.RegisterTime != null)
            {
                strSql.Append("RegisterTime='" + SqlValue(model.RegisterTime) + "',");
            }
            else
            {
                strSql.Append("RegisterTime= null ,");
            }
            if (model.RegisterEndTime != null)
            {
                strSql.Append("RegisterEndTime='" + SqlValue(model.RegisterEndTime) + "',");
            }
            else
            {
                strSql.Append("RegisterEndTime= null ,");
            }
            if (model.RegisterUsercount != null)
            {
                strSql.Append("RegisterUsercount='" + SqlValue(model.RegisterUsercount) + "',");
            }
            else
            {
                strSql.Append("RegisterUsercount= null ,");
            }
            if (model.RegisterHardWareInfo != null)
            {
                strSql.Append("RegisterHardWareInfo='" + SqlValue(model.RegisterHardWareInfo) + "',");
            }
            else
            {
                strSql.Append("RegisterHardWareInfo= null ,");
            }

            if (model.Type != null)
            {
                strSql.Append("Type='" + SqlValue(model.Type) + "',");
            }
            else
            {
                strSql.Append("Type= null ,");
            }
            if (model.IsStop != null)
            {
                strSql.Append("IsStop='" + SqlValue(model.IsStop) + "',");
            }
            else
            {
                strSql.Append("IsStop= null ,");
            }
            // Every branch above ends with a comma, and the IsStop branch always comes last, so
            // LastIndexOf finds that trailing comma even when a value contains commas. For
            // example, "...IsStop='0'," becomes "...IsStop='0'" before the WHERE clause is added.
            int n = strSql.ToString().LastIndexOf(",");
            strSql.Remove(n, 1);
            // Rows are matched by the hardware-info string plus the virtual scope. The method
            // returns true only when at least one row was updated, so an unknown Pchardware
            // returns false.
            strSql.Append(" where pchardwareinfo='" + SqlValue(model.Pchardware) + "'  " + sql_virtual);
            if (SQLDBManger.getDbHelper("RalmevelSystemData").ExcueNoQuery(strSql.ToString()) > 0)
            {
                return true;
            }

            return false;

        }


        /// <summary>
        /// 获取授权注册人数
        /// </summary>
        public override int GetUserRegisterCount(string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " and  Virtual='" + SqlValue(VirualName) + "'";
            }
            else
            {
                VirualName = " and (Virtual is null or Virtual='')";
            }
            // Rows with deleted='1' are excluded, while NULL or any other value is counted; this
            // is the flag that LeavingorRestong sets. This count runs on DbName, not on the
            // registration connection.
            string strsql = "select count(*) from Belrator_RegisterUser where (deleted!='1' or deleted is null) " + VirualName + " ;";
            // COUNT(*) always produces one row, so Rows[0] exists. Int32.Parse reads its text
            // form.
            return Int32.Parse(SQLDBManger.getDbHelper(DbName).Query(strsql).Tables[0].Rows[0][0].ToString());
        }


        /// <summary>
        /// 删除操作
        /// </summary>
        public override bool DelImieInfo(string pcid, string uniqueid, string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " and  Virtual='" + SqlValue(VirualName) + "'";
            }
            else
            {
                VirualName = " and (Virtual is null or Virtual='')";
            }
            // Stops the registration without removing it: every matching row of the unique id gets
            // IsStop='1'. That drops it from GetRegisterIDIstop and lets UpdateRegisterData or
            // Updatep insert a fresh active row for the same id. Returns true only if at least one
            // row changed.
            string strsql = " UPDATE    Belrator_ImieInfo SET IsStop='1' where RegisterUniqueID='" + SqlValue(uniqueid) + "' " + VirualName + "  ";
            if (SQLDBManger.getDbHelper("RalmevelSystemData").ExcueNoQuery(strsql.ToString()) > 0)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// 取消所有注册的操作
        /// </summary>
        public override bool DelAllRegisterUser(string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = "   Virtual='" + SqlValue(VirualName) + "' ";
            }
            else
            {
                VirualName = "  (Virtual is null or Virtual='') ";
            }
            // Physically deletes every registered user in the scope on the DbName database.
            // Returns false when there was nothing to delete.
            string strsql = "delete from Belrator_RegisterUser where " + VirualName + " ;  ";
            if (SQLDBManger.getDbHelper(DbName).ExcueNoQuery(strsql) > 0)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// 离职还是人在
        /// </summary>
        public override bool LeavingorRestong(string Guid, string deleted, string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = "  Virtual='" + SqlValue(VirualName) + "' ";
            }
            else
            {
                VirualName = "  (Virtual is null or Virtual='') ";
            }
            // Stores the given Deleted text. Only '1' excludes the user from GetUserRegisterCount,
            // so any other value, such as '0', brings the user back into the count. This uses
            // ExecuteSql and returns true only when the Guid matched at least one row.
            string strsql = " update Belrator_RegisterUser set Deleted='" + SqlValue(deleted) + "' WHERE Guid='" + SqlValue(Guid) + "' and (" + VirualName + ") ";
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(strsql) > 0)
            {
                return true;
            }
            return false;
        }



        /// <summary>
        /// 更新注册信息
        /// </summary>
        public override bool Updatep(string type, string uniqueid, string pcid, string Cusercode, string Company, string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor, string banben, string virualname, string DbName)
        {
            string sql_andvirtal = "";
            if (!string.IsNullOrEmpty(virualname))
            {
                sql_andvirtal = " and  Virtual='" + SqlValue(virualname) + "'";
            }
            else
            {
                sql_andvirtal = " and  (Virtual is null or Virtual='') ";
            }
            
            System.Text.StringBuilder strsqlInsert = new System.Text.StringBuilder();
            bool flag = false;

            // Same existence check as UpdateRegisterData: an active row with this unique id in the
            // scope returns true without an insert.
            string strsql = " select count(*) num from Belrator_ImieInfo   where RegisterUniqueID='" + SqlValue(uniqueid) + "' and IsStop='0' " + sql_andvirtal + "";
            DataTable dt = SQLDBManger.getDbHelper("RalmevelSystemData").Query(strsql).Tables[0];

            if (dt.Rows.Count > 0)
            {
                if (Int32.Parse(dt.Rows[0][0].ToString()) > 0)
                {
                    flag = true;

                }
                else
                {
                    strsqlInsert.Append(@"  insert into Belrator_ImieInfo(RegisterType,RegisterUniqueID,PCHardWareInfo,Cusercode,Company,Sheng,Shi,Person,Tel,Usercount,Payfor,banben,IsStop,virtual) values('" + SqlValue(type) + "','" + SqlValue(uniqueid) + "','" + SqlValue(pcid) + "','" + SqlValue(Cusercode) + "','" + SqlValue(Company) + "','" + SqlValue(Sheng) + "','" + SqlValue(Shi) + "','" + SqlValue(Person) + "','" + SqlValue(Tel) + "','" + SqlValue(Usercount) + "','" + SqlValue(PayFor) + "','" + SqlValue(banben) + "','0','" + SqlValue(virualname) + "')");

                    // Success here requires ExecuteSql to report at least one affected row. If the
                    // count query returned no rows, flag stays false.
                    if (SQLDBManger.getDbHelper("RalmevelSystemData").ExecuteSql(strsqlInsert.ToString()) > 0)
                    {
                        flag = true;
                    }
                    else
                    {
                        flag = false;

                    }
                }
            }

            return flag;

        }

        /// <summary>
        /// 获取客户表中的信息
        /// </summary>
        public override DataTable GetCustomer(string name, int pagesize, int page,string parid ,string DBName)
        {
            DataTable dt = new DataTable();

            return dt;
        }
        public override DataTable GetCustomerAdds(string parid, string DBName)
        {
            DataTable dt = new DataTable();

            return dt;
        }

        public override int GetCustomerCount(string name,string parid,string DBName)
        {
            return 0;
        }

        public override DataTable GetCustomerBack(int pagesize, int page, string parid, string DBName)
        {
            DataTable dt = new DataTable();

            return dt;
        }

        public override int GetCustomerCountBack(string parid, string DBName)
        {
            return 0;
        }

        public override DataTable GetIndustryType(string DBName)
        {
            DataTable dt = new DataTable();

            return dt;
        }

        public override Boolean DelTrade(int Nub, string DBName)
        {
            return true;
        }

        public override Boolean AddTrade(string tradeName, string DBName)
        {
            return true;
        }

        public override DataTable GetData(string loginId, string cusname, string nub, int pageSize, int page, ref int count,string DBName)
        {
            DataTable dt = new DataTable();

            return dt;
        }
     
        public override DataTable GetExcelData(string loginId, string cusname, string nub,string DBName)
        {
            DataTable dt = new DataTable();

            return dt;
        }

        public override DataTable GetCusName(string DBName)
        {
            DataTable dt = new DataTable();

            return dt;
        }

        public override DataTable GetContent(string loginId, string cusname, string nub, int pageSize, int page, ref int count, string DBName)
        {
            DataTable dt = new DataTable();

            return dt;
        }

        public override DataTable GetCustomerCard(string begindate, string enddate, string btypeid, string loginid, int pageSize, int page,ref int count, string DBName)
        {
            DataTable dt = new DataTable();

            return dt;
        }

        public override DataTable GetCustomerCardStat(string contion, ref DataTable dtTitle,string DBName)
        {
            return dtTitle;
        }


        public override DataTable GetExcelCustomerCard(string begindate, string enddate, string btypeid, string loginid, string DBName)
        {
            DataTable dt = new DataTable();

            return dt;
        }

        public override DataTable GetDetails(string billnumberid, int pageSize, int page, ref int count,string DBName)
        {
            DataTable dt = new DataTable();

            return dt;
        }

        //工作台单据查询列表
        public override System.Data.DataTable GetBillListData(string btypeid, string loginid, int pageSize, int pIndex, ref int recordCount,string DBName)
        {
            DataTable dt = new DataTable();

            return dt;
        }

        /// <summary>
        /// 获得首页表格设置
        /// </summary>
        public override DataTable GetTableSet(string DBName)
        {
            // Returns only rows with isHide=0, ordered by sort. GetTableSetAll returns every row
            // in the same order, and UpdatSetIsHide moves a row between the two sets.
            string sql = "select * from Belrator_WorkBenchBill where isHide=0 order by sort";

            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 获得首页表格设置
        /// </summary>
        public override DataTable GetTableSetAll(string DbName)
        {
            string sql = "select * from Belrator_WorkBenchBill  order by sort";

            return SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 表格显示设置排序
        /// </summary>
        public override bool TabSetMove(string Num, string Sort, string Numon, string Sorton, string DBName)
        {
            // All four values must be present, or nothing is written. Sort and Sorton must parse
            // as integers, otherwise Convert.ToInt32 throws FormatException.
            if (!string.IsNullOrEmpty(Num) && !string.IsNullOrEmpty(Sort) && !string.IsNullOrEmpty(Numon) && !string.IsNullOrEmpty(Sorton))
            {
                // The two rows trade places: the first moves one below its old sort value and the
                // second one above its own. For example, Num A with Sort 5 and Numon B with Sorton
                // 4 end with A at 4 and B at 5. Both updates are sent as one batch.
                string sql = string.Format("update Belrator_WorkBenchBill set Sort={0} where Num='{1}';", Convert.ToInt32(Sort) - 1, SqlValue(Num));
                sql += string.Format("update Belrator_WorkBenchBill set Sort={0} where Num='{1}';", Convert.ToInt32(Sorton) + 1, SqlValue(Numon));

                // Success needs a result above 1, so both updates must report affected rows. If
                // either Num is missing the result is at most 1 and false is returned, but the
                // update that did match is not undone here.
                if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) <= 1)
                { return false; }
                else { return true; }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 修改表格是否显示
        /// </summary>
        /// <param name="isHide">是否显示</param>
        public override bool UpdatSetIsHide(string isHide, string BillName, string DBName)
        {
            // Matches by BillName, so every row with that name changes. Returns true when at least
            // one row was updated.
            string sql = string.Format("update Belrator_WorkBenchBill set isHide='{0}' where BillName='{1}'", SqlValue(isHide), SqlValue(BillName));
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) <= 0)
            { return false; }
            else { return true; }
        }

        /// <summary>
        ///控件的数据显示
        /// </summary>
        public override DataTable ImageViewShow(string Billid, string typeName, string DBName)
        {
            string andsql = string.Empty;
            // Without a type name, images of all types for the bill are returned.
            if (!string.IsNullOrEmpty(typeName))
            {
                andsql = " and t.typename='" + SqlValue(typeName) + "' ";
            }
            // The C# literal '\\\\' holds two backslash characters, and T-SQL does not treat
            // backslash as an escape. REPLACE therefore turns each pair of backslashes in imgin
            // into '/', so a\\b becomes a/b, while a single backslash is left as is. src and thumb
            // carry the same path, alt carries the type name and pid the list row number. Deleted
            // list rows are skipped, and DISTINCT collapses duplicate rows produced by the joins.
            string sql = " select distinct   REPLACE(imgin,'\\\\','/')  as src,   REPLACE(imgin,'\\\\','/')  as thumb,  t.Typename as alt,l.num as pid  \r\n                            FROM Belrator_UpLoadImage_list l \r\n                            left join Belrator_UpLoadImage u on  \r\n                            u.BillId=l.BillId  left join Belrator_ImageType t on t.TypelId=l.imagetypeid \r\n                            left join Belrator_user s on s.LoginID=u.etypeid where l.deleted!='1' and l.BillId = '" + SqlValue(Billid) + "' " + andsql + "  order by l.num ";

            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }



        #region 考勤--节假日】

       
       
        /// <summary>
        /// 保存节假日
        /// </summary>
        public override Int32 SaveHoliday(string KaoqinDate, string type, string DBName)
        {
            //删除已有的  
            string strSql = "  delete from  belrator_userkaoqindate where KaoqinDate='" + SqlValue(KaoqinDate) + "' and type='" + SqlValue(type) + "' ; ";
            // Any row with the same date and type is deleted first, so saving the same holiday
            // twice keeps one row. xiwamaxtime is stamped with the web server's local time. The
            // method returns whatever ExcueNoQuery reports for the two-statement batch.
            strSql = strSql + "  insert into belrator_userkaoqindate(KaoqinDate ,type,xiwamaxtime)    values('" + SqlValue(KaoqinDate) + "','" + SqlValue(type) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "') ";

            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql);
        }

        /// <summary>
        /// 获取节假日列表
        /// </summary>
        public override DataTable GetHolidayList(string aType, string DBName)
        {
            // Type 2 is labelled as a statutory holiday and every other Type as a special working
            // day. Num is returned as the key that DelHolidayData expects.
            string strSql = "  select KaoqinDate, CASE WHEN Type=2 THEN '法定节假日' ELSE '特殊工作日' END Type,Num from  belrator_userkaoqindate ";
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// 删除节假日数据
        /// </summary>
        public override int DelHolidayData(string num, string DBName)
        {
            // Removes one holiday by its Num. The affected count is returned, so 0 means the Num
            // was not found.
            string strSql = " delete from  belrator_userkaoqindate where num ='" + SqlValue(num) + "' ";
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql);
        }

        #endregion
        /// <summary>
        /// 初始化报表数据集
        /// </summary>
        public override DataTable GetPtypeStock(string StartTime, string EndTime, string cusid, string empid, int pageSize, int page, ref int count,string DBName)
        {
            DataTable dt = new DataTable();

            return dt;
        }
        
        /// <summary>
        /// 根据ID查询商品
        /// </summary>
        public override DataTable GetPtypeById(string typeId,string DBName)
        {
            // Returns the product rows whose typeid matches exactly, or an empty table.
            string sql = "SELECT typeId,ParId,UserCode,FullName,Standard,Type FROM ptype WHERE typeid='" + SqlValue(typeId) + "' ";
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 删除不完整的数据
        /// </summary>
        public override bool DelPtypeAlarmSetNull(string DBName)
        {
            // These are the placeholder rows GetCusPtypeAlarmSet inserts with empty unit, Max and
            // Min. Any row still missing one of the three is removed, for every customer. Returns
            // true only if something was deleted.
            string strSql = "DELETE FROM Belrator_CusPtypeAlarmSetting_list  WHERE Max='' OR min ='' OR unitid=''";

            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
        }
        
        /// <summary>
        /// 获取色客户的存货设置信息
        /// </summary>
        public override  DataTable GetCusPtypeAlarmSet(string btypeid,string ptypeid ,string DBName)
        {
            // Looks up the customer's header row. Its billnumberid ties together all of that
            // customer's list rows.
            string strSql="select * from Belrator_CusPtypeAlarmSetting where btypeid='"+SqlValue(btypeid)+"' and deleted!='1'";
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
            string billnumberid = string.Empty;
            if (dt.Rows.Count > 0)
            {
                billnumberid = dt.Rows[0]["billnumberid"].ToString();
            }
            else
            {
                // When no header exists yet, a new one is created with a GenerateId value and both
                // flags set to '0', so later calls find it and reuse the same billnumberid.
                billnumberid = GenerateId();
                strSql = @" insert into Belrator_CusPtypeAlarmSetting(BillNumberID,Btypeid,deleted,isstop) values('" + SqlValue(billnumberid) + "','" + SqlValue(btypeid) + "','0','0') ";
                SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql);
            }
            string condition = "";
            // An empty btypeid adds no customer filter, so the list queries then return rows for
            // every customer.
            if (!string.IsNullOrEmpty(btypeid))
                condition =  " and billindex.btypeid='" + SqlValue(btypeid) + "'  " ;
            string condition2 = string.Empty;
            string sql = string.Empty;
            DataTable dtOne = new DataTable();
            
            // With no product selection, the current list is returned and no rows are added.
            if (string.IsNullOrEmpty(ptypeid))
            {
                sql = string.Format(@"select billindex.billnumberid,list.ptypeid typeId,ptype.UserCode,ptype.Standard,ptype.Type,ptype.FullName,list.unitid,list.unitname,list.max,list.min 
                                        from Belrator_CusPtypeAlarmSetting billindex,Belrator_CusPtypeAlarmSetting_list list left join ptype on ptype.typeId=list.ptypeid 
                                                                      where billindex.billnumberid=list.billnumberid and list.deleted='0' and list.isstop='0' {0} order by list.ptypeid", condition);

                return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
            }
            else
            {
                // ptypeid is a ';'-separated list, and each entry holds a type id before its first
                // comma. An entry without a comma makes Substring(0, -1) throw
                // ArgumentOutOfRangeException; this includes the empty entry left by a trailing
                // ';'.
                string[] idary = ptypeid.Split(';');
                for (int i = 0; i < idary.Length; i++)
                {
                    string typeidpaixu = idary[i].Substring(0,idary[i].IndexOf(','));
                    // "00000" selects every leaf product (soncount 0), and any other id selects
                    // leaf products whose typeId starts with it. For example, "00001,a;00000,b"
                    // gives "p.typeId like '00001%' and p.soncount ='0' or p.soncount =0". AND
                    // binds tighter than OR, so each entry forms its own group.
                    if (typeidpaixu == "00000")
                    {
                        condition2 += string.Format(@"  {1}p.soncount ={0}", 0, i == 0 ? "" : "or  ");
                    }
                    else if (i == 0)
                    {
                        condition2 += string.Format(@"  p.typeId like '{0}%' and p.soncount ='0'", SqlValue(typeidpaixu));
                    }
                    else
                    {
                        condition2 += string.Format(@"  or  p.typeId like '{0}%' and p.soncount ='0'", SqlValue(typeidpaixu));
                    }
                }
                 // Picks matching products that are not yet in any list row under a header for
                 // this customer. DISTINCT removes the repeats that the units join produces for
                 // products with several units.
                 string sqlone = string.Format(@"select DISTINCT p.Comment as comment,p.FullName as funllname,UserCode,ParId,P.typeId as typeid
                                        from  ptype p left join Belrator_PTypeUnits i on i.PTypeID_=p.typeId 
                                        where ({0} ) and  p.typeId  NOT IN (SELECT Ptypeid FROM Belrator_CusPtypeAlarmSetting a, Belrator_CusPtypeAlarmSetting_list b
                                                 WHERE a.BillNumberID=b.BillNumberID AND  Btypeid='{1}' )", condition2, SqlValue(btypeid));
                 dtOne = SQLDBManger.getDbHelper(DBName).Query(sqlone).Tables[0];

                 if (dtOne.Rows.Count > 0)
                 {
                     string strSqlOne = string.Empty;
                     // Each new product gets an active placeholder row with empty unit, Max and
                     // Min, which UpdatePtypeAlarmSetValue fills in later. All inserts go to the
                     // database in a single batch.
                     for (int i = 0; i < dtOne.Rows.Count; i++)
                     {
                         strSqlOne += @" insert into Belrator_CusPtypeAlarmSetting_list(BillNumberID,Ptypeid,unitid,unitname,Max,min,deleted,isstop) values('" + SqlValue(billnumberid) + "','" + SqlValue(dtOne.Rows[i]["typeid"].ToString()) + "','','','','','0','0') ";
                     }
                     SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSqlOne);
                 }
            }

            // The list is read again after the inserts, so the result includes the new placeholder
            // rows, ordered by product id.
            sql = string.Format(@"select billindex.billnumberid,list.ptypeid typeId,ptype.UserCode,ptype.Standard,ptype.Type,ptype.FullName,list.unitid,list.unitname,list.max,list.min 
                                        from Belrator_CusPtypeAlarmSetting billindex,Belrator_CusPtypeAlarmSetting_list list left join ptype on ptype.typeId=list.ptypeid 
                                                                      where billindex.billnumberid=list.billnumberid and list.deleted='0' and list.isstop='0' {0} order by list.ptypeid", condition);


            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }
        
        /// <summary>
        /// 获得存货设置导出excel列表
        /// </summary>
        public override DataTable GetExcelPtypeStock(string StartTime, string EndTime, string cusid, string empid, string DBName)
        {
            DataTable dt = new DataTable();

            return dt;
        }
        
        /// <summary>
        /// 保存设置 包括0单位1上限2下限3存货ID
        /// </summary>
        public override int UpdatePtypeAlarmSetValue(string btypeid, string fieldValue, string fieldValue2, string type, string billnumberid, string DBName)
        {
            string strSql = "";
            // Type "1" writes the unit id and name from the two values, "2" writes max and "3"
            // writes min. Each targets the list row whose ptypeid equals the btypeid argument
            // within the given bill. For any other type the command text stays empty and is still
            // passed to ExcueNoQuery.
            if (type == "1")
            {
                strSql = " update Belrator_CusPtypeAlarmSetting_list set unitid='" + SqlValue(fieldValue) + "',unitname='" + SqlValue(fieldValue2) + "' where ptypeid='" + SqlValue(btypeid) + "' and billnumberid='" + SqlValue(billnumberid) + "'";
            }
            else if (type == "2")
            {
                strSql = " update Belrator_CusPtypeAlarmSetting_list set max='" + SqlValue(fieldValue) + "' where ptypeid='" + SqlValue(btypeid) + "' and billnumberid='" + SqlValue(billnumberid) + "'";
            }
            else if (type == "3")
            {
                strSql = " update Belrator_CusPtypeAlarmSetting_list set min='" + SqlValue(fieldValue) + "' where ptypeid='" + SqlValue(btypeid) + "' and billnumberid='" + SqlValue(billnumberid) + "'";
            }
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql);
        }

        /// <summary>
        /// 删除客户存货 上线 下线设置
        /// </summary>
        public override bool DelCusPtypeAlarmSet(string btypeid,string billnumberid,string DBName)
        {
            // Deletes the list row for one product in the given bill; the btypeid argument is
            // compared with ptypeid. Returns true when at least one row was removed.
            string strSql = "delete from Belrator_CusPtypeAlarmSetting_list where billnumberid ='" + SqlValue(billnumberid) +"' and ptypeid='"+SqlValue(btypeid)+"'";
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) <= 0)
            {
                return false;
            }
            else { return true; }
        }

        
        public override System.Data.DataTable CheckCusPtypeAlarmSet(string btypeid,string DBName)
        {
            // Lists the customer's products whose setting is still incomplete, meaning an empty
            // Max, Min or unit, together with the product name. Rows that are deleted or stopped
            // in the header, list or product table are left out, and the remaining ones are among
            // those DelPtypeAlarmSetNull would delete.
            string sql = string.Format(@"SELECT a.Ptypeid typeid ,p.FullName FROM Belrator_CusPtypeAlarmSetting_list a,Belrator_CusPtypeAlarmSetting b ,ptype p 
                                        WHERE a.BillNumberID=b.BillNumberID  AND  a.Ptypeid=p.typeId AND b.Btypeid='{0}' 
                                         AND (Max='' OR min ='' OR unitid='') AND a.deleted=0 AND a.isstop=0 AND b.deleted=0 AND b.isstop=0 AND p.deleted=0 ", SqlValue(btypeid));

            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        #region

        /// <summary>
        ///  获取人员名单
        /// </summary>
        public override DataTable GetPersonList(string DBName)
        {
            // Because Num is in the GROUP BY, rows that differ in Num stay separate. Grouping
            // therefore merges only rows identical in all three columns, and the result is ordered
            // by login id.
            string strSql = " select Num,Kaoqinloginid Loginid,Kaoqinname LoginName from   belrator_userkaoqindata group by Kaoqinloginid ,Kaoqinname,num order by Kaoqinloginid asc";

            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// 根据编码获取人员信息
        /// </summary>
        public override int IsHavePerson(string LoginID, string DBName)
        {
            string strSql = " select count(*) from belrator_userkaoqindata where Kaoqinloginid='" + SqlValue(LoginID) + "'";

            // Returns how many rows hold this login id, so 0 means the person is not listed. After
            // SavePersonData, a saved id has one row.
            return Convert.ToInt32(SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0].Rows[0][0]);
        }
        /// <summary>
        /// 保存人员
        /// </summary>
        public override int SavePersonData(string[] LoginID, string[] LoginName, string DBName)
        {

            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // LoginName is read at the same position as LoginID, so it needs at least as many
            // entries, or IndexOutOfRangeException is thrown before any SQL runs. Each id's old
            // rows are deleted before its new row is inserted. Saving an id again therefore
            // replaces it, and an id repeated in the array ends with the later name.
            for (int i = 0; i < LoginID.Length; i++)
            {
                strSql.Append(" delete from belrator_userkaoqindata where Kaoqinloginid='" + SqlValue(LoginID[i]) + "'");
              
                strSql.Append(" insert into belrator_userkaoqindata(Kaoqinloginid,Kaoqinname,xiwamaxtime)values('" + SqlValue(LoginID[i]) + "','" + SqlValue(LoginName[i]) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "');");
            }

            // The whole delete-and-insert sequence is sent in one call. Empty arrays produce an
            // empty command.
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());

        }



        /// <summary>
        /// 删除
        /// </summary>
        public override int DelPersonData(string LoginID, string DBName)
        {
            // Deletes every row for the login id and returns the affected count.
            string strSql = " delete from  belrator_userkaoqindata where Kaoqinloginid ='" + SqlValue(LoginID) + "' ";
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql);
        }

        #endregion

        /// <summary>
        /// Converts the value with ToString and doubles each single quote so the text can sit
        /// inside a quoted SQL literal; for example, it's becomes it''s. Null becomes "", which is
        /// why null optional arguments are stored as empty strings.
        /// </summary>
        private static string SqlValue(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }
    }
}
