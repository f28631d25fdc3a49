/*
 * Handles phone registration against a licence record: the Belrator_Data row in the WltSystemData
 * database holds the first start time, the licence end time and the seat count, and
 * Belrator_RegisterUser rows bind a phone's Imie to a login. Register chains the helpers in order.
 * It rejects phones flagged Deleted='1' with code 006, then loads the licence, then applies a
 * 15-day trial rule or an end-time rule, and finally checks seats before updating or inserting the
 * binding through ifbang or InsertUser. DealersRegister applies the same rules with parameterised
 * SQL against the master database's dealer tables. The registration-table queries skip rows whose
 * Virtual column is non-empty, and most of them also skip rows with Deleted='1'. GetPCMACaddress
 * builds a machine identifier from a registry value plus PCI network adapter addresses.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Net.NetworkInformation;
using Microsoft.Win32;
using DBUtility.DBManager;

namespace DBUtility.PhoneInterface
{

    public class NEWBelrator_Data
    {
        /// <summary>
        /// Doubles every single quote so the value can sit between quotes in the concatenated SQL
        /// below. A null input returns null, and string concatenation then leaves nothing between
        /// the quotes.
        /// </summary>
        private static string SqlSafe(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

         #region  关联管理
        /// <summary>
        /// Sets the Deleted flag of one binding, found by Guid. The value "1" is what iflizhi and
        /// the "(deleted!='1' or deleted is null)" filters treat as removed. The method returns
        /// false only when ExecuteSql returns a negative number, so a Guid that matches no row
        /// still yields true.
        /// </summary>
        public bool deleted(string DbName, string Guid, string deleted)
        {
            string sql = " update Belrator_RegisterUser set Deleted='" + SqlSafe(deleted) + "' WHERE Guid='" + SqlSafe(Guid) + "' and (Virtual is null or Virtual='') ";

            int n = SQLDBManger.getDbHelper(DbName).ExecuteSql(sql);
            if (n < 0)
            {
                return false;
            }
            return true;

        }	
        #endregion	  成功  
        /// <summary>
        /// Paged search over bindings in two queries: first the total count into recordCount, then
        /// one page. Each non-empty filter adds a substring LIKE condition; name filters on the
        /// UserName column.
        /// </summary>
        public DataTable GetisstopUserRegister(string DbName, string imie, string name, string type, string tel, int pageSize, int pIndex, ref int recordCount, string order)
        {
            string strWhere = "";
            if (!string.IsNullOrEmpty(name))
            {
                strWhere += " and  UserName like '%" + SqlSafe(name) + "%'";
            }
            if (!string.IsNullOrEmpty(type))
            {
                strWhere += " and  PhoneType like '%" + SqlSafe(type) + "%'";
            }
            if (!string.IsNullOrEmpty(tel))
            {
                strWhere += " and  PhoneTel like '%" + SqlSafe(tel) + "%'";
            }
            if (!string.IsNullOrEmpty(imie))
            {
                strWhere += " and  Imie like '%" + SqlSafe(imie) + "%'";
            }

            // The count uses the same filters as the page query, so recordCount matches what
            // paging can reach. Neither query filters on Deleted, so removed bindings are listed
            // as well.
            string strSql = " select count(*) from Belrator_RegisterUser where 1=1    " + strWhere + "  and (Virtual is null or Virtual='');";
            DataSet dss1 = SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());
            DataTable dss;
            dss = dss1.Tables[0];
            recordCount = int.Parse(dss.Rows[0][0].ToString());

            // Pages by excluding the first pageSize*(pIndex-1) num values in num order. For
            // example, pageSize 20 and pIndex 3 exclude the first 40 matches and return matches 41
            // to 60, while pIndex 1 gives "top 0" and excludes nothing. pIndex below 1 makes the
            // inner TOP count negative.
            strSql = " select top " + pageSize + "  * from Belrator_RegisterUser where 1=1   and num  not in( select top " + (pageSize * (pIndex - 1)) + " num from  Belrator_RegisterUser  where 1=1  and (Virtual is null or Virtual='') " + strWhere + " order by num ) and (Virtual is null or Virtual='') " + strWhere + "  order by num";

            DataSet ds = SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());

            return ds.Tables[0];

        }
        /// <summary>
        /// Appends the raw where fragment, so the caller must begin it with " and " and quote any
        /// values itself. Under SQL comparison rules, "deleted!='1'" also drops rows whose Deleted
        /// is NULL, which the other active-row filters in this class keep.
        /// </summary>
        public DataTable GetRegister(string DbName, string where)
        {
            string sql = "select * from Belrator_RegisterUser where 1=1    " + where + "  and deleted!='1' and (Virtual is null or Virtual='')  order by num ";

            DataSet ds = SQLDBManger.getDbHelper(DbName).Query(sql.ToString());
            return ds.Tables[0];
        }
        /// <summary>
        /// Rewrites the user and phone details of an active binding and stamps today's date as
        /// logindate. It returns false when no row is changed, which is stricter than deleted and
        /// UpdateUserUpID.
        /// </summary>
        public bool UpdateUser(string DbName, string GUID, String USEPEOPLE, String PHONETYPE, String PHONETEL)
        {
            string sql = " UPDATE  Belrator_RegisterUser  SET USEPEOPLE='" + SqlSafe(USEPEOPLE) + "',PHONETYPE='" + SqlSafe(PHONETYPE) + "',PHONETEL='" + SqlSafe(PHONETEL) + "',logindate='" + System.DateTime.Now.ToString("yyyy-MM-dd") + "' WHERE GUID='" + SqlSafe(GUID) + "' and (deleted!='1' or deleted is null) and (Virtual is null or Virtual='')  ";
            int n = SQLDBManger.getDbHelper(DbName).ExecuteSql(sql);
            if (n <= 0)
            {
                return false;
            }
            return true;

        }
        /// <summary>
        /// Reads the single licence row from the WltSystemData database. Register uses it for the
        /// RegisterHardWareInfo and RegisterUsercount columns. A missing licence row yields an
        /// empty table.
        /// </summary>
        public DataTable GetData(string DbName)
        {
            DataTable ds = new DataTable();
            string sql = " select top 1 PCHardWareInfo,FirstStartTime,RegisterTime,RegisterEndTime,RegisterUsercount,RegisterHardWareInfo,Type,IsStop from Belrator_Data where (Virtual is null or Virtual='') ";
            ds = SQLDBManger.getDbHelper("WltSystemData").Query(sql.ToString()).Tables[0];
            return ds;
        }
        /// <summary>
        /// Returns true when a table named Belrator_Data exists in WltSystemData. It runs the same
        /// check as GetRegister(string).
        /// </summary>
        public bool GetRegisterr(string DbName)
        {
            string sql = "Select Count(*) From sysobjects where name='Belrator_Data'";

            if (SQLDBManger.getDbHelper("WltSystemData").sqltoname(sql, 0) != "0")
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Unpaged search that keeps active rows only. Each filter is trimmed before use, so a
        /// filter of only spaces means no filter. A null argument throws on Trim, so callers pass
        /// "" to skip a filter.
        /// </summary>
        public DataTable GetisstopUserRegister(string DbName, string imie, string name, string type, string tel)
        {
            string strWhere = "";
            if (name.Trim() != "")
            {
                strWhere += " and  UserName like '%" + SqlSafe(name.Trim()) + "%'";
            }
            if (type.Trim() != "")
            {
                strWhere += " and  PhoneType like '%" + SqlSafe(type.Trim()) + "%'";
            }
            if (tel.Trim() != "")
            {
                strWhere += " and  PhoneTel like '%" + SqlSafe(tel.Trim()) + "%'";
            }
            if (imie.Trim() != "")
            {
                strWhere += " and  Imie like '%" + SqlSafe(imie.Trim()) + "%'";
            }
            string strSql = "select * from Belrator_RegisterUser where 1=1    " + strWhere + "  and (deleted!='1' or deleted is null) and (Virtual is null or Virtual='')  order by num ";

            DataSet ds = SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());
            return ds.Tables[0];

        }

        /// <summary>
        /// Deletes active bindings for the Imie outright instead of flagging them. The method
        /// returns true for any non-negative result, including when no row matched.
        /// </summary>
        public bool UpdateOne(string DbName, string imie)
        {
            bool exitis = false;
            string sql = "delete from  Belrator_RegisterUser where imie='" + SqlSafe(imie) + "' and (deleted!='1' or deleted is null) and (Virtual is null or Virtual='')   ";
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(sql) >= 0)
            {
                exitis = true;
            }
            else
            {
                exitis = false;
            }
            return exitis;
        }

        /// <summary>
        /// Sets UpID on an active binding found by Guid. As in deleted, only a negative ExecuteSql
        /// result gives false.
        /// </summary>
        public bool UpdateUserUpID(string DbName, string Guid, string upid)
        {
            string sql = " update Belrator_RegisterUser set UpID='" + SqlSafe(upid) + "' WHERE Guid='" + SqlSafe(Guid) + "' and (deleted!='1' or deleted is null)  and (Virtual is null or Virtual='')  ";

            int n = SQLDBManger.getDbHelper(DbName).ExecuteSql(sql);
            if (n < 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Runs the same query against the same database as GetData and returns the licence row.
        /// </summary>
        public DataTable GetDataa(string DbName)
        {
            DataTable ds = new DataTable();
            string sql = " select top 1 PCHardWareInfo,FirstStartTime,RegisterTime,RegisterEndTime,RegisterUsercount,RegisterHardWareInfo,Type,IsStop from Belrator_Data where (Virtual is null or Virtual='') ";
            ds = SQLDBManger.getDbHelper("WltSystemData").Query(sql.ToString()).Tables[0];
            return ds;
        }
        /// <summary>
        /// Counts active bindings and returns the count as a string. Register compares it with
        /// RegisterUsercount to decide whether a seat is free.
        /// </summary>
        public string GetZhuceCount(string DbName)
        {
            string sql = " select count(*) num  from Belrator_RegisterUser where (deleted!='1' or deleted is null) and (Virtual is null or Virtual='')  ";
            DataSet ds = SQLDBManger.getDbHelper(DbName).Query(sql.ToString());
            return ds.Tables[0].Rows[0][0].ToString();
        }
        /// <summary>
        /// Builds an id as the product of (byte+1) over the 16 bytes of a new Guid. In C#'s default
        /// unchecked context the product wraps on long overflow. The current tick count is then
        /// subtracted.
        /// </summary>
        private string GenerateId()
        {
            long i = 1;
            foreach (byte b in System.Guid.NewGuid().ToByteArray())
                i *= ((int)b + 1);
            // The "x" format writes the long as hexadecimal; a negative difference prints as 16
            // two's-complement hex digits.
            return string.Format("{0:x}", i - System.DateTime.Now.Ticks);
        }

        /// <summary>
        /// 获取使用的开始时间
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public string GetShiyong(string DbName)
        {
            string Shiyong = "";
            string sqlstr = "select FirstStartTime from Belrator_Data where (Virtual is null or Virtual='');  ";
            DataTable ds = SQLDBManger.getDbHelper("WltSystemData").Query(sqlstr).Tables[0];
            // An empty licence table leaves Shiyong as "". Register later parses this value as a
            // date, so an empty value makes that parse throw.
            if (ds.Rows.Count > 0)
            {
                Shiyong = ds.Rows[0][0].ToString();
            }

            return Shiyong;

        }
        /// <summary>
        /// 获取使用的结束时间
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public DataTable GetUserLife(string DbName)
        {

            // Returns the whole result table of end times. GetIfRegister instead returns only the
            // first row, trimmed.
            string sqlstr = "select RegisterEndTime from Belrator_Data where (Virtual is null or Virtual='');  ";
            DataTable ds = SQLDBManger.getDbHelper("WltSystemData").Query(sqlstr).Tables[0];
            return ds;

        }

        /// <summary>
        /// 是否离职
        /// </summary>
        /// <param name="Phonenum"></param>
        /// <returns></returns>
        public bool iflizhi(string DbName, string Phonenum)
        {
            bool exitis = false;
            // Reads only the first matching row's Deleted value, and that row may be active or
            // removed. The method returns true only when that value is exactly "1"; no row at all
            // gives false.
            string sql = " select deleted from Belrator_RegisterUser where Imie='" + SqlSafe(Phonenum) + "'  and (Virtual is null or Virtual='')  ";
            DataTable ds = SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
            if (ds.Rows.Count > 0)
            {
                if (ds.Rows[0][0].ToString() == "1")
                {
                    exitis = true;
                }
            }
            return exitis;
        }
        /// <summary>
        /// 全程医返回错误码，用来提示 错误  手机端的
        /// </summary>
        /// <param name="Phonenum"></param>
        /// <returns></returns>
        public string Register(string DbName, string IfUpdate, string Phonenum, string PhoneType, string PhoneTel, string logihnid, string loginname, string UsePeople)
        {

            string msg = "";
            string Shiyong = "";
            string HardWareInfo = "";
            string UsercountStr = "";
            string RegisterEndTime = "";

            // ifbangg counts bindings for the Imie including removed ones, and iflizhi then checks
            // the first row's flag. Together they reject a phone whose binding was flagged
            // Deleted='1' with code 006.
            if (ifbangg(DbName, IfUpdate, Phonenum, logihnid, loginname, UsePeople, PhoneType, PhoneTel) && iflizhi(DbName, Phonenum))
            {
                msg = "错误代码006";
                return msg;
            }
            DataTable ds;
            // Loads the licence values only when Belrator_Data exists. Otherwise RegisterEndTime
            // and Shiyong stay "" and the trial branch below is taken.
            if (GetRegister(DbName))
            {
                string isstop = GetIfISSTOP(DbName);
                RegisterEndTime = GetIfRegister(DbName);
                Shiyong = GetShiyong(DbName);
                ds = GetData(DbName);
                if (ds.Rows.Count > 0)
                {
                    HardWareInfo = ds.Rows[0]["RegisterHardWareInfo"].ToString();
                    UsercountStr = ds.Rows[0]["RegisterUsercount"].ToString();
                }
            }
            // An empty end time means trial mode: the trial runs from FirstStartTime, and no seat
            // limit is checked on this branch.
            if (RegisterEndTime == "")
            {
                // Whole days since first start, truncated. For example, 15.9 days counts as 15 and
                // still passes, while 16.1 days gives 16 and returns code 001.
                TimeSpan s = DateTime.Now - DateTime.Parse(Shiyong.ToString());
                if ((int)s.TotalDays > 15)
                {
                    msg = "错误代码001";
                    return msg;

                }
                string id = GenerateId();
                // ifbang updates the active binding or inserts a new one and returns true when
                // ExecuteSql is non-negative, so this branch usually ends with 002. InsertUser
                // below runs only if ifbang reports false.
                if (ifbang(DbName, id, IfUpdate, Phonenum, logihnid, loginname, UsePeople, PhoneType, PhoneTel))
                {
                    msg = "错误代码002";
                    return msg;
                }
                id = GenerateId();
                // A second id is generated because the one passed to ifbang may already have been
                // written as that row's Guid. A true result means success (002); false gives 003.
                if (InsertUser(DbName, id, logihnid, loginname, Phonenum, PhoneType, PhoneTel, "", UsePeople))
                {

                    msg = "错误代码002";
                    return msg;

                }
                else
                {
                    msg = "错误代码003";
                    return msg;
                }
            }
            else
            {
                //检查时间是否过期（是否到期）
                DateTime t1;//临时
                DateTime t2 = DateTime.Now;
                // Round-trips the current time through a seconds-precision string. This drops
                // sub-second ticks before comparing with the stored end time.
                DateTime serverTime = DateTime.Parse(t2.ToString("yyyy-MM-dd HH:mm:ss"));
                t1 = DateTime.Parse(RegisterEndTime);
                // A positive Compare means now is after RegisterEndTime. For example, an end of
                // 2020-01-01 00:00:00 compared at 00:00:01 on that day returns code 001.
                if (DateTime.Compare(serverTime, t1) > 0)
                {

                    msg = "错误代码001";  //前端返回提示


                    return msg;

                }
                else
                {
                    try
                    {
                        string iflx = "";//连续


                        string REGISTERUSERCOUNT = "";
                        // A failure while reading the count is swallowed and leaves iflx as "".
                        // int.Parse below then throws and is caught by the outer catch.
                        try
                        {
                            REGISTERUSERCOUNT = UsercountStr;


                            iflx = GetZhuceCount(DbName); //原来的通过判断数量(判断该条记录是否重复,重复就更新)
                        }
                        catch
                        { }
                        // A seat is free when the licensed count exceeds the active bindings; for
                        // example, 10 seats and 9 used takes this branch. Both inner branches run
                        // ifbang, which updates or inserts, and they return 002 whatever ifbang
                        // reports.
                        if (int.Parse(REGISTERUSERCOUNT) > int.Parse(iflx)) //满足条件向库中写数据
                        {
                            if (ifbangding(DbName, Phonenum))
                            {
                                string id = GenerateId();
                                ifbang(DbName, id, IfUpdate, Phonenum, logihnid, loginname, UsePeople, PhoneType, PhoneTel);
                                msg = "错误代码002";
                                return msg;

                            }
                            else
                            {
                                string id = GenerateId();
                                ifbang(DbName, id, IfUpdate, Phonenum, logihnid, loginname, UsePeople, PhoneType, PhoneTel);
                                msg = "错误代码002";
                                return msg;
                            }
                        }
                        else //超过了可注册数  查看该机器是否注册 重新登录  重新注册
                        {

                            // With every seat taken, for example 10 of 10, an already-bound phone
                            // only logs in again (002) and a new phone gets 005. Fewer seats than
                            // bindings, for example 10 seats and 12 used, also gives 005.
                            if (int.Parse(REGISTERUSERCOUNT) == int.Parse(iflx))
                            {
                                if (ifbangding(DbName, Phonenum))
                                {

                                    msg = "错误代码002";
                                    return msg;
                                }

                                msg = "错误代码005";

                                return msg;
                            }

                            msg = "错误代码005";

                            return msg;


                        }
                    }
                    catch (Exception)
                    {
                        // msg is still "" at this point, so any parse or database exception here
                        // reaches the caller as an empty string rather than an error code.
                        return msg;

                    }


                }



            }



        }
        /// <summary>
        /// 经销商手机注册：规则与错误码同 Register，许可取 master 的 Belrator_DealersData，手机登记在 Belrator_DealersRegisterUser
        /// </summary>
        public string DealersRegister(string DbName, string Phonenum, string PhoneType, string PhoneTel, string loginname, string UsePeople)
        {
            DbHelperSQL db = SQLDBManger.getDbHelper(DbName);
            string from = " from Belrator_DealersRegisterUser where (Virtual is null or Virtual='') and ";
            // The same rules as Register, but values are bound as parameters. A phone with a
            // Deleted='1' row gets 006 before the licence is read.
            if (db.Query("select Imie" + from + "Imie=@Imie and Deleted='1'", new SqlParameter("@Imie", Phonenum)).Tables[0].Rows.Count > 0)
            {
                return "错误代码006";
            }
            // Takes the first dealer licence row from the master database; Rows[0] throws if that
            // table has no usable row.
            DataRow data = SQLDBManger.getDbHelper("master").Query("select top 1 FirstStartTime,RegisterEndTime,RegisterUsercount from Belrator_DealersData where (Virtual is null or Virtual='')").Tables[0].Rows[0];
            string RegisterEndTime = data["RegisterEndTime"].ToString().Trim();
            // With no end time, trial mode rejects once more than 15 whole days have passed since
            // FirstStartTime. Otherwise the check rejects when now is past RegisterEndTime; unlike
            // Register, the current time is not truncated to seconds.
            if (RegisterEndTime == "" ? (int)(DateTime.Now - DateTime.Parse(data["FirstStartTime"].ToString())).TotalDays > 15 : DateTime.Now > DateTime.Parse(RegisterEndTime))
            {
                return "错误代码001";
            }
            // bound means the phone already has an active row. It decides both the seat check and
            // whether to update or insert.
            bool bound = db.Query("select Imie" + from + "Imie=@Imie and (Deleted!='1' or Deleted is null)", new SqlParameter("@Imie", Phonenum)).Tables[0].Rows.Count > 0;
            if (RegisterEndTime != "")
            {
                int seats = int.Parse(data["RegisterUsercount"].ToString());
                int used = int.Parse(db.Query("select count(*)" + from + "(Deleted!='1' or Deleted is null)").Tables[0].Rows[0][0].ToString());
                // Seats are only enforced for a licence with an end time. For example, 5 seats
                // with 5 used lets a bound phone through but stops a new one, and 5 seats with 6
                // used stops everyone.
                if (seats < used || (seats == used && !bound))
                {
                    return "错误代码005";
                }
            }
            // A bound phone has its details refreshed; a new phone is inserted with Deleted '0'
            // and an empty UpID and Virtual. The @Guid parameter is used only by the insert.
            string sql = bound ? "update Belrator_DealersRegisterUser set UserName=@UserName,UsePeople=@UsePeople,PhoneType=@PhoneType,PhoneTel=@PhoneTel,LoginDate=@LoginDate where Imie=@Imie and (Deleted!='1' or Deleted is null) and (Virtual is null or Virtual='')"
                : "insert into Belrator_DealersRegisterUser(Guid,UpID,UserName,PhoneType,PhoneTel,Imie,UsePeople,LoginDate,Deleted,Virtual) values(@Guid,'',@UserName,@PhoneType,@PhoneTel,@Imie,@UsePeople,@LoginDate,'0','')";
            // One or more affected rows means success (002); zero rows means 003.
            return db.ExecuteSql(sql, new SqlParameter("@Guid", GenerateId()), new SqlParameter("@UserName", loginname), new SqlParameter("@UsePeople", UsePeople), new SqlParameter("@PhoneType", PhoneType),
                new SqlParameter("@PhoneTel", PhoneTel), new SqlParameter("@Imie", Phonenum), new SqlParameter("@LoginDate", DateTime.Now.ToString("yyyy-MM-dd"))) > 0 ? "错误代码002" : "错误代码003";
        }
        public bool InsertUser(string DbName, string Guid, string Loginid, string UserName, string Imie, string PhoneType, string PhoneTel, string isstop, string UsePeople)
        {
            //取得调用此函数时间是今天  防止更换使用的人 需要修正使用人
            string DAY = System.DateTime.Now.ToString("yyyy-MM-dd");
            //更改imie 字段和数据库名称会吧同一台机器上使用的手机注册报002
            bool exitis = false;
            string sql = "";
            // The existence check includes removed rows, but the update only touches active ones.
            // An Imie whose only row has Deleted='1' therefore updates nothing and still reports
            // true.
            if (SQLDBManger.getDbHelper(DbName).Query("select * from Belrator_RegisterUser where Imie='" + SqlSafe(Imie) + "' and (Virtual is null or Virtual='')  ").Tables[0].Rows.Count > 0)
            {
                sql = " update Belrator_RegisterUser set Loginid='" + SqlSafe(Loginid) + "',UserName='" + SqlSafe(UserName) + "',UsePeople='" + SqlSafe(UsePeople) + "',PhoneType='" + SqlSafe(PhoneType) + "',PhoneTel='" + SqlSafe(PhoneTel) + "',logindate='" + System.DateTime.Now.ToString("yyyy-MM-dd") + "' where Imie='" + SqlSafe(Imie) + "' and (deleted!='1' or deleted is null) and (Virtual is null or Virtual='')    ";
                int n = SQLDBManger.getDbHelper(DbName).ExecuteSql(sql);
                // Any non-negative ExecuteSql result, zero included, becomes success.
                if (n < 0)
                {
                    n = 0;
                }
                else
                {
                    n = 1;
                }
                if (n != 0)
                {
                    exitis = true;
                }

            }
            else
            {

                // The IsStop column is written only when the caller passes a non-blank isstop;
                // otherwise the insert leaves it out.
                if (isstop.Trim() == "")
                {
                    sql = " insert into Belrator_RegisterUser(Guid,Loginid,UserName,Imie,PhoneType,PhoneTel,UsePeople,logindate) values('" + SqlSafe(Guid) + "','" + SqlSafe(Loginid) + "','" + SqlSafe(UserName) + "','" + SqlSafe(Imie) + "','" + SqlSafe(PhoneType) + "','" + SqlSafe(PhoneTel) + "','" + SqlSafe(UsePeople) + "','" + DAY + "') ";

                }
                else
                {
                    sql = " insert into Belrator_RegisterUser(Guid,Loginid,UserName,Imie,PhoneType,PhoneTel,IsStop,UsePeople,logindate) values('" + SqlSafe(Guid) + "','" + SqlSafe(Loginid) + "','" + SqlSafe(UserName) + "','" + SqlSafe(Imie) + "','" + SqlSafe(PhoneType) + "','" + SqlSafe(PhoneTel) + "','" + SqlSafe(isstop) + "','" + SqlSafe(UsePeople) + "','" + DAY + "') ";
                }
                // An insert counts as success only when at least one row was written.
                exitis = SQLDBManger.getDbHelper(DbName).ExecuteSql(sql) > 0 ? true : false;
            }
            return exitis;
        }


        /// <summary>
        /// Returns the Guid, Loginid and IsStop of one active binding for the Imie, or an empty
        /// table when there is none.
        /// </summary>
        public DataTable Getifbang(string DbName, string imie)
        {
            string sql = "select top 1 Guid,Loginid,IsStop from Belrator_RegisterUser where Imie='" + SqlSafe(imie) + "' and (deleted!='1' or deleted is null) and (Virtual is null or Virtual='')  ";
            DataSet ds = SQLDBManger.getDbHelper(DbName).Query(sql.ToString());
            return ds.Tables[0];

        }
        public bool update(string DbName, string imie, string guid, string loginid)
        {
            bool exitis = false;
            // Moves an active binding to a new Imie, matched on both Guid and loginid. It returns
            // true only when a row changed.
            string sql = "update Belrator_RegisterUser set Imie='" + SqlSafe(imie) + "' where Guid='" + SqlSafe(guid) + "' and loginid='" + SqlSafe(loginid) + "' and (deleted!='1' or deleted is null)  and (Virtual is null or Virtual='')   ";
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(sql) > 0)
            {
                exitis = true;
            }
            return exitis;
        }
        public bool ifbangding(string DbName, string imie)
        {
            bool exitis = false;
            // True when the Imie has at least one active binding. Register and ifbang use the same
            // active filter.
            string sql = "select count(*) num from Belrator_RegisterUser where Imie='" + SqlSafe(imie) + "' and (deleted!='1' or deleted is null) and (Virtual is null or Virtual='')    ";
            DataSet ds = SQLDBManger.getDbHelper(DbName).Query(sql.ToString());
            if (ds.Tables[0].Rows.Count > 0)
            {
                if (int.Parse(ds.Tables[0].Rows[0][0].ToString()) > 0)
                {
                    exitis = true;
                }
            }

            return exitis;
        }
        public bool ifbangg(string DbName, string IfUpdate, string imie, string Loginid, string UserName, string UsePeople, string PhoneType, string PhoneTel)
        {
            //更改imie 字段和数据库名称会吧同一台机器上使用的手机注册报002

            bool exitis = false;
            // Counts bindings for the Imie, including rows with Deleted='1'. This is what lets
            // Register's first check reach iflizhi for removed phones. The other parameters are
            // not read.
            string sql = "select count(*) from Belrator_RegisterUser where Imie='" + SqlSafe(imie) + "'  and (Virtual is null or Virtual='')  ";
            DataSet ds = SQLDBManger.getDbHelper(DbName).Query(sql.ToString());
            if (ds.Tables[0].Rows.Count > 0)
            {
                if (int.Parse(ds.Tables[0].Rows[0][0].ToString()) > 0)
                {
                    exitis = true;
                }
            }
            return exitis;
        }
        public bool ifbang(string DbName, string guid, string IfUpdate, string imie, string Loginid, string UserName, string UsePeople, string PhoneType, string PhoneTel)
        {
            //取得调用此函数时间是今天  防止更换使用的人 需要修正使用人
            string DAY = System.DateTime.Now.ToString("yyyy-MM-dd");
            //更改imie 字段和数据库名称会吧同一台机器上使用的手机注册报002

            bool exitis = false;
            // Decides between update and insert by counting active bindings only. A phone whose
            // only row is removed therefore gets a fresh inserted row with the given guid.
            string sql = "select count(*) from Belrator_RegisterUser where Imie='" + SqlSafe(imie) + "' and (deleted!='1' or deleted is null) and (Virtual is null or Virtual='')  ";
            DataSet ds = SQLDBManger.getDbHelper(DbName).Query(sql.ToString());
            if (ds.Tables[0].Rows.Count > 0)
            {
                if (int.Parse(ds.Tables[0].Rows[0][0].ToString()) > 0)
                {
                    // Refreshes the login, user and phone details and sets logindate to today, on
                    // the active rows for this Imie.
                    sql = " update Belrator_RegisterUser set Loginid='" + SqlSafe(Loginid) + "',UserName='" + SqlSafe(UserName) + "',UsePeople='" + SqlSafe(UsePeople) + "',PhoneType='" + SqlSafe(PhoneType) + "',PhoneTel='" + SqlSafe(PhoneTel) + "',logindate='" + System.DateTime.Now.ToString("yyyy-MM-dd") + "' where Imie='" + SqlSafe(imie) + "' and (deleted!='1' or deleted is null) and (Virtual is null or Virtual='')    ";
                    int n = SQLDBManger.getDbHelper(DbName).ExecuteSql(sql);
                    if (n < 0)
                    {
                        n = 0;
                    }
                    else
                    {
                        n = 1;
                    }
                    if (n != 0)
                    {
                        exitis = true;
                    }
                }
                else
                {
                    //count <1  
                    sql = " insert into Belrator_RegisterUser(Guid,Loginid,UserName,Imie,PhoneType,PhoneTel,UsePeople,logindate) values('" + SqlSafe(guid) + "','" + SqlSafe(Loginid) + "','" + SqlSafe(UserName) + "','" + SqlSafe(imie) + "','" + SqlSafe(PhoneType) + "','" + SqlSafe(PhoneTel) + "','" + SqlSafe(UsePeople) + "','" + DAY + "') ";
                    // Any non-negative ExecuteSql result, zero included, counts as success for the
                    // insert, as it does for the update above.
                    int n = SQLDBManger.getDbHelper(DbName).ExecuteSql(sql);
                    if (n < 0)
                    {
                        n = 0;
                    }
                    else
                    {
                        n = 1;
                    }
                    if (n != 0)
                    {
                        exitis = true;
                    }
                }
            }




            return exitis;
        }
        /// <summary>
        /// 查询cpu串号
        /// </summary>
        /// <returns></returns>
        public string GetPCMACaddress()
        {
            string MACaddress = "";
            try
            {
                #region  获取保存的串号
                // CreateSubKey opens the key and creates it when it is missing. A stored GUID
                // value, when present and non-empty, becomes the prefix of the result.
                Microsoft.Win32.RegistryKey hklm = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\WGUID\WID");
                if (hklm != null)
                {
                    object myGUID = hklm.GetValue("GUID");
                    if (myGUID == null)
                    {
                        MACaddress = MACaddress + "";
                        //逻辑填补空
                    }
                    else
                    {

                        if (myGUID.ToString() != "")
                        {
                            MACaddress += myGUID.ToString();
                        }



                    }
                }
                #endregion




                //修改2016-05-23 传哪个Mac地址 获取获得的是空串 在此处加上Wifi网卡
                string GuidCardId = @"SYSTEM\CurrentControlSet\Control\Network\{4D36E972-E325-11CE-BFC1-08002BE10318}";
                string physicalAddress = string.Empty;
                try
                {
                    //NetworkInterfaceType.Ethernet  本地连接
                    //NetworkInterfaceType.Wireless80211  无线连接

                    NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();
                    foreach (NetworkInterface adapter in adapters)
                    {
                        // Only Ethernet and 802.11 adapters that report a physical address are
                        // considered.
                        if (adapter.NetworkInterfaceType == NetworkInterfaceType.Ethernet || adapter.NetworkInterfaceType == NetworkInterfaceType.Wireless80211)
                        {
                            #region  读取mac地址  ---
                            //是本地物理连接  指网卡
                            if (adapter.GetPhysicalAddress().ToString().Length != 0)
                            {

                                #region  不选取虚拟网卡 只统计实际网卡

                                // Looks up each adapter's Connection key under the network class
                                // path in HKLM, keyed by the adapter Id. An adapter without this
                                // key is skipped.
                                string strSubKey = GuidCardId + "\\" + adapter.Id + "\\Connection";
                                RegistryKey hklm1 = Registry.LocalMachine.OpenSubKey(strSubKey, false);
                                if (hklm1 != null)
                                {
                                    string PnpInstanceID = hklm1.GetValue("PnpInstanceID", "").ToString();
                                    int MediaSubType = Convert.ToInt32(hklm1.GetValue("MediaSubType", 0));
                                    // Keeps adapters whose PnpInstanceID mentions PCI, so non-PCI
                                    // adapters add nothing. Every qualifying address is appended
                                    // in enumeration order.
                                    if (PnpInstanceID.Length > 3 && PnpInstanceID.IndexOf("PCI") >= 0)
                                    {
                                        #region mac 串号有效 记录mac串号起止位置

                                        physicalAddress = physicalAddress + adapter.GetPhysicalAddress().ToString();

                                        #endregion
                                    }

                                }
                                #endregion
                            }

                            #endregion
                        }
                    }

                }
                catch (System.Exception)
                {
                }
                // The result is the stored GUID followed by the adapter addresses. For example,
                // "abc" plus adapters 001122334455 and 66778899AABB gives
                // "abc00112233445566778899AABB". An exception while reading adapters only drops
                // the adapter part.
                MACaddress = MACaddress + physicalAddress.Replace(":", "");
            }
            catch
            {
            }
            return MACaddress;
        }
        /// <summary>
        /// 判断服务器是否停服
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public string GetIfISSTOP(string DbName)
        {

            string IsStop = "";
            string sqlstr = "select IsStop from Belrator_Data where (Virtual is null or Virtual='');  ";
            DataTable ds = SQLDBManger.getDbHelper("WltSystemData").Query(sqlstr).Tables[0];
            if (ds.Rows.Count > 0)
            {
                // Returns the first licence row's IsStop trimmed, or "" when the licence table is
                // empty.
                IsStop = ds.Rows[0][0].ToString().Trim();
            }
            return IsStop;
        }
        /// <summary>
        /// 判断服务器是否注册
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public string GetIfRegister(string DbName)
        {
            string RegisterEndTime = "";
            string sqlstr = "select RegisterEndTime from Belrator_Data where (Virtual is null or Virtual='');  ";
            DataTable ds = SQLDBManger.getDbHelper("WltSystemData").Query(sqlstr).Tables[0];
            if (ds.Rows.Count > 0)
            {
                // Trimmed end time of the first licence row. An empty result is what Register
                // treats as trial mode.
                RegisterEndTime = ds.Rows[0][0].ToString().Trim();
            }

            return RegisterEndTime;
        }
        /// <summary>
        /// 判断服务器是否注册
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public bool GetRegister(string DbName)
        {
            //如果该数据库不存在 或者查不到数据 就返回false 
            string sqlexit = "Select Count(*) From sysobjects where name='Belrator_Data' ";
            // sqltoname returns the count as text, so any value other than "0" means the
            // Belrator_Data table exists in WltSystemData.
            if (SQLDBManger.getDbHelper("WltSystemData").sqltoname(sqlexit, 0) != "0")
            {
                return true;
            }
            return false;
        }
    }
}
