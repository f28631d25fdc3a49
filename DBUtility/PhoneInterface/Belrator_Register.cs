/*
 * Registers phone devices, keyed by Imie, against a license held in SQL Server tables and in the
 * current user's registry. Belrator_RegisterUser holds the device bindings, and Belrator_ImieInfo,
 * Belrator_Data and Belrator_Register hold license records. Most queries are limited by a Virtual
 * column that is either a given name or null/blank. Register is the central path: it reads the
 * encrypted trial start, end time and user limit from the master database or the TestInfo registry
 * key, decrypts them with MD5Decrypt, and then binds, refreshes or refuses the device through
 * ifbang, ifbangding, InsertUser and per-Imie markers under the WRUserInfo registry key. Every
 * statement is built by string concatenation, with SqlText quoting the values; device methods take
 * a DbHelperSQL, while license methods fetch the "master" helper from SQLDBManger.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using DBUtility;
using DBUtility.DBManager;
using Microsoft.Win32;//需要引用Microsoft.Win32命名空间才能使用注册表访问类
using System.Security.Cryptography;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// The class has no fields, so calls are independent of each other; the only state they share
    /// lives in the database tables and the registry keys.
    /// </summary>
    public class Belrator_Register
    {
        /// <summary>
        /// 将值转换为SQL字符串字面量中的文本（单引号加倍）
        /// </summary>
        private static string SqlText(object value)
        {
            // Convert.ToString turns null into an empty string, and doubling each quote keeps the
            // value inside its '...' literal, so O'Neil becomes O''Neil. Only quotes are escaped,
            // so callers must still wrap the result in quotes themselves.
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Writes the given text into Deleted for the row with this Guid, which marks the row
        /// without removing it. It returns false only when ExecuteSql reports a negative count, so
        /// a Guid that matches nothing still yields true.
        /// </summary>
        public bool deleted(string DbName, string Guid, string deleted, string VirualName)
        {
            // This scoping idiom recurs throughout: a non-empty name limits rows to that Virtual
            // value, while null or empty selects rows whose Virtual is null or blank.
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = "  Virtual='" + SqlText(VirualName) + "' ";
            }
            else
            {
                VirualName = "  (Virtual is null or Virtual='') ";
            }
            // The scope text is wrapped in parentheses because the blank variant contains OR.
            // Without them, "Guid='x' and Virtual is null or Virtual=''" would also update every
            // blank-scoped row.
            string strSql = " update Belrator_RegisterUser set Deleted='" + SqlText(deleted) + "' WHERE Guid='" + SqlText(Guid) + "' and (" + VirualName + ") ";
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql) < 0)
            {
                return false;
            }
            return true;

        }



        /// <summary>
        /// Returns one page of device rows that match the optional like-filters, whatever their
        /// Deleted value. It sets recordCount to the total number of matches through the ref
        /// parameter. pIndex counts from 1.
        /// </summary>
        public DataTable GetisstopUserRegister(String DbName, string imie, string name, string type, string tel, int pageSize, int pIndex, ref int recordCount, string order, string virual)
        {
            string where = "";
            string viewname = "";
            // Each non-empty filter adds an " and ... like '%value%'" clause on the trimmed text.
            // Filters combine with AND and match substrings, and with no filters only the 1=1 base
            // condition remains.
            if (!string.IsNullOrEmpty(name))
            {
                where = where + " and  UserName like '%" + SqlText(name.Trim()) + "%'";
            }
            if (!string.IsNullOrEmpty(type))
            {
                where = where + " and  PhoneType like '%" + SqlText(type.Trim()) + "%'";
            }
            if (!string.IsNullOrEmpty(tel))
            {
                where = where + " and  PhoneTel like '%" + SqlText(tel.Trim()) + "%'";
            }
            if (!string.IsNullOrEmpty(imie))
            {
                where = where + " and  Imie like '%" + SqlText(imie.Trim()) + "%'";
            }
            if (!string.IsNullOrEmpty(virual))
            {
                // Here the scope text carries no outer parentheses; they are added around viewname
                // wherever it is used below.
                viewname = " Virtual='" + SqlText(virual) + "' ";
            }
            else
            {
                viewname = " Virtual is null or Virtual='' ";
            }
            // The count runs first, so recordCount reflects all matches and not just the page
            // returned below.
            string strSql = " select count(*) from Belrator_RegisterUser where 1=1    " + where + "  and (" + viewname + ");";
            DataTable da = SQLDBManger.getDbHelper(DbName).Query(strSql).Tables[0];
            // count(*) always yields one row, so Rows[0] exists even when nothing matches.
            recordCount = int.Parse(da.Rows[0][0].ToString());
            // Paging skips the first pageSize*(pIndex-1) rows by num through a NOT IN subquery,
            // then takes the next pageSize. For pageSize 20 and pIndex 3, the subquery takes the
            // first 40 num values and the outer query returns rows 41 to 60. For pIndex 1 the
            // subquery is "top 0", so nothing is skipped. The subquery repeats both filters, so
            // the skipped rows come from the same filtered set.
            strSql = " select top " + pageSize + "  * from Belrator_RegisterUser where 1=1   " +
            "and num  not in( select top " + (pageSize * (pIndex - 1)) + " num from  Belrator_RegisterUser  where 1=1  and (" + viewname + ") " + where + " order by num ) and (" + viewname + ") " + where + "  " +
            "order by num";
            return SQLDBManger.getDbHelper(DbName).Query(strSql.ToString()).Tables[0];

        }

        /// <summary>
        /// where is appended directly after "1=1", so it must be empty or begin with " and ". Rows
        /// are limited to the blank Virtual scope. Because deleted!='1' is unknown for a NULL
        /// Deleted in SQL, rows with a NULL Deleted are left out here, unlike the methods that add
        /// "or deleted is null".
        /// </summary>
        public DataTable GetRegister(DbHelperSQL stock, string where)
        {
            string strSql = "select * from Belrator_RegisterUser where 1=1    " + where + "  and deleted!='1' and (Virtual is null or Virtual='')  order by num ";
            return stock.Query(strSql.ToString()).Tables[0];
        }


        /// <summary>
        /// 获取最新GUID编码
        /// </summary>
        /// <returns></returns>
        public DataTable GetRegisterID(string VirualName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " and Virtual='" + SqlText(VirualName) + "' ";
            }
            else
            {
                VirualName = " and (Virtual is null or Virtual='') ";
            }
            // Picks the active (IsStop='0') license record with the highest Num in the scope, so
            // the newest one wins when several exist. The result has zero or one row.
            string strSql = " select top 1 RegisterUniqueID,RegisterType from Belrator_ImieInfo WHERE IsStop='0' " + VirualName + "  ORDER by Num DESC ";
            return SQLDBManger.getDbHelper("master").Query(strSql).Tables[0];
        }
        /// <summary>
        /// 使用软件后，更改用户
        /// </summary>
        /// <param name="stock"></param>
        /// <returns></returns>
        public bool UpdateUser(DbHelperSQL stock, string GUID, string USEPEOPLE, string PHONETYPE, string PHONETEL)
        {
            // Records who uses the device and stamps logindate with today's date as yyyy-MM-dd.
            // Rows whose Deleted is '1' and rows that carry a Virtual name are not touched.
            string strSql = " UPDATE  Belrator_RegisterUser  SET USEPEOPLE='" + SqlText(USEPEOPLE) + "',PHONETYPE='" + SqlText(PHONETYPE) + "',PHONETEL='" + SqlText(PHONETEL) + "',logindate='" + System.DateTime.Now.ToString("yyyy-MM-dd") + "' WHERE GUID='" + SqlText(GUID) + "' and (deleted!='1' or deleted is null) and (Virtual is null or Virtual='')  ";
            // Unlike deleted and UpdateOne, zero affected rows counts as failure here, so an
            // unknown or deleted GUID returns false.
            if (stock.ExecuteSql(strSql) <= 0)
            {
                return false;
            }
            return true;
        }




        #region 获取软件注册时间 用户注册信息，用户硬件信息
        /// <summary>
        /// 获取软件注册时间 用户注册信息，用户硬件信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetData()
        {
            DataTable da = new DataTable();
            // Returns at most one row from the blank-scoped Belrator_Register table, with the
            // encrypted license fields that Register decrypts.
            string strSql = " select top 1 PCHardWareInfo,FirstStartTime,RegisterTime,RegisterEndTime,RegisterUsercount,RegisterHardWareInfo,Type,IsStop from Belrator_Register where (Virtual is null or Virtual='') ";
            return SQLDBManger.getDbHelper("master").Query(strSql).Tables[0];
        }
        #endregion

        #region 获取Belrator_Register表数据时是否存在时间
        /// <summary>
        /// 获取Belrator_Register表数据时是否存在时间
        /// </summary>
        /// <returns></returns>
        public bool GetRegisterr()
        {
            // Tests whether a table named Belrator_Register exists by counting the sysobjects
            // entries with that name.
            string strSql = "Select Count(*) From sysobjects where name='Belrator_Register'";
            // Any text from sqltoname other than "0" is taken to mean the table exists.
            if (SQLDBManger.getDbHelper("master").sqltoname(strSql, 0) != "0")
            {
                return true;
            }
            return false;
        }
        #endregion

        #region 获取当前用户绑定的Imie
        /// <summary>
        /// 获取当前用户绑定的Imie
        /// </summary>
        /// <returns></returns>
        public DataTable GetisstopUserRegister(DbHelperSQL stock, string imie, string name, string type, string tel, string virualname)
        {
            string where = "";
            // Trim is called directly on each filter, so all four filters must be non-null. Empty
            // or whitespace-only filters add no clause.
            if (name.Trim() != "")
            {
                where = where + " and  UserName like '%" + SqlText(name.Trim()) + "%'";
            }
            if (type.Trim() != "")
            {
                where = where + " and  PhoneType like '%" + SqlText(type.Trim()) + "%'";
            }
            if (tel.Trim() != "")
            {
                where = where + " and  PhoneTel like '%" + SqlText(tel.Trim()) + "%'";
            }
            if (imie.Trim() != "")
            {
                where = where + " and  Imie like '%" + SqlText(imie.Trim()) + "%'";
            }
            // Unlike the other scoped queries, this one matches Virtual exactly. An empty
            // virualname therefore selects rows whose Virtual is '' but not rows where it is NULL.
            // Rows with a NULL Deleted are also excluded by deleted!='1'.
            string strSql = "select * from Belrator_RegisterUser where 1=1    " + where + "  and deleted!='1' and (  Virtual='" + SqlText(virualname) + "')  order by num ";
            return stock.Query(strSql.ToString()).Tables[0];
        }
        #endregion

        #region 删除绑定的当前IMIE
        /// <summary>
        /// 删除绑定的当前IMIE
        /// </summary>
        /// <param name="stock"></param>
        /// <returns></returns>
        public bool UpdateOne(DbHelperSQL stock, string imie, string VirualName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = "  Virtual='" + SqlText(VirualName) + "' ";
            }
            else
            {
                VirualName = "  (Virtual is null or Virtual='') ";
            }
            bool flag = false;

            // Removes the active row bound to this Imie within the scope; rows already marked
            // Deleted='1' stay.
            string strSql = "delete from  Belrator_RegisterUser where imie='" + SqlText(imie) + "' and (deleted!='1' or deleted is null) and (" + VirualName + ")   ";
            // Any non-negative count is reported as success, including zero rows removed.
            if (stock.ExecuteSql(strSql) >= 0)
            {
                flag = true;
            }
            else
            {
                flag = false;
            }

            return flag;
        }
        #endregion

        #region
        /// <summary>
        /// 修改上级手机号码UPID
        /// </summary>
        /// <param name="stock"></param>
        /// <param name="guid"></param>
        /// <param name="upid"></param>
        /// <returns></returns>
        public bool UpdateUserUpID(DbHelperSQL stock, string Guid, string upid, string VirualName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = "  Virtual='" + SqlText(VirualName) + "' ";
            }
            else
            {
                VirualName = "  (Virtual is null or Virtual='') ";
            }
            // Changes UpID only on an active row with this Guid in the scope. As in deleted, zero
            // matched rows still returns true.
            string strSql = " update Belrator_RegisterUser set UpID='" + SqlText(upid) + "' WHERE Guid='" + SqlText(Guid) + "' and (deleted!='1' or deleted is null)  and ( " + VirualName + ")  ";
            if (stock.ExecuteSql(strSql) < 0)
            {
                return false;
            }
            return true;
        }
        #endregion
        #region 获取数据
        /// <summary>
        /// 获取数据
        /// </summary>
        /// <returns></returns>
        public DataTable GetDataa()
        {
            DataTable da = new DataTable();
            // Runs the same query as GetData.
            string strSql = " select top 1 PCHardWareInfo,FirstStartTime,RegisterTime,RegisterEndTime,RegisterUsercount,RegisterHardWareInfo,Type,IsStop from Belrator_Register where (Virtual is null or Virtual='') ";
            return SQLDBManger.getDbHelper("master").Query(strSql).Tables[0];
        }
        #endregion

        #region 注册个数
        /// <summary>
        /// 注册个数
        /// </summary>
        /// <returns></returns>
        public string GetZhuceCount(DbHelperSQL stock)
        {
            // Returns the count of active blank-scoped devices as text. Register parses it with
            // int.Parse to compare it with the licensed limit.
            string strSql = " select count(*) num  from Belrator_RegisterUser where (deleted!='1' or deleted is null) and (Virtual is null or Virtual='')  ";
            return stock.Query(strSql).Tables[0].Rows[0][0].ToString();

        }
        #endregion

        #region 生成注册码用的GUID
        /// <summary>
        /// 生成注册码用的GUID
        /// </summary>
        /// <returns></returns>
        private string GenerateId()
        {
            // Builds a hex identifier from a fresh GUID and the clock. Register encrypts it before
            // storing it as a row Guid.
            long i = 1;
            foreach (byte b in Guid.NewGuid().ToByteArray())
            {
                // Multiplies (byte+1) over all 16 GUID bytes into a long. In C#'s default
                // unchecked context the product wraps on overflow instead of throwing. Adding 1
                // keeps a zero byte from collapsing the whole product to zero.
                i *= ((int)b + 1);
            }
            // Subtracts the current tick count and formats the result with {0:x}, giving lowercase
            // hex. A negative result prints as its 64-bit two's complement, so -1 becomes
            // ffffffffffffffff.
            return string.Format("{0:x}", i - DateTime.Now.Ticks);
        }
        #endregion

        #region 已试用
        /// <summary>
        /// 已试用
        /// </summary>
        /// <returns></returns>
        public string GetShiyong()
        {
            string time = "";
            // Returns FirstStartTime from the first blank-scoped row as stored, which is encrypted
            // text in Register's use. It returns an empty string when there is no such row.
            string strSql = "select FirstStartTime from Belrator_Register where (Virtual is null or Virtual='');  ";
            DataTable da = SQLDBManger.getDbHelper("master").Query(strSql).Tables[0];
            if (da.Rows.Count > 0)
            {
                time = da.Rows[0][0].ToString();
            }
            return time;
        }
        #endregion

        #region 使用时间
        /// <summary>
        /// 使用时间
        /// </summary>
        /// <returns></returns>
        public DataTable GetUserLife()
        {
            string strSql = "select RegisterEndTime from Belrator_Register where (Virtual is null or Virtual='');  ";
            return SQLDBManger.getDbHelper("master").Query(strSql).Tables[0];
        }
        #endregion

        #region 绑定手机
        /// <summary>
        /// 绑定手机
        /// </summary>
        /// <param name="Phonenum"></param>
        /// <returns></returns>
        public bool iflizhi(DbHelperSQL stock, string Phonenum)
        {
            bool flag = false;
            // Reads Deleted for the blank-scoped rows with this Imie, without the deleted filter,
            // so removed bindings are seen too.
            string strSql = " select deleted from Belrator_RegisterUser where Imie='" + SqlText(Phonenum) + "'  and (Virtual is null or Virtual='')  ";
            DataTable da = stock.Query(strSql).Tables[0];

            // Only the first returned row is checked. True means that row is marked Deleted='1';
            // no row yields false.
            if (da.Rows.Count > 0 && da.Rows[0][0].ToString() == "1")
            {
                flag = true;
            }
            return flag;
        }
        #endregion
        /// <summary>
        /// 注册手机
        /// </summary>
        /// <returns></returns>
        public string Register(DbHelperSQL stock, string IfUpdate, string Phonenum, string PhoneType, string PhoneTel, string logihnid, string loginname, string UsePeople)
        {
            // Returns a status string. "...006" means the device was removed earlier, and "...001"
            // means the trial or license has expired. "...002" means the binding was refreshed,
            // inserted or already present, "...003" means an insert wrote no row, and "...005"
            // means the user limit is reached. An empty string means an exception was swallowed or
            // only a local marker was written. The checks run in order: removal, trial, expiry
            // date, then user count.
            string flag = "";
            string shiyong = "";
            string timeend = "";
            string usepeople = "";
            string RHardWar = "";
            string Ruserecount = "";
            // The device is rejected first when any row for this Imie exists and the first such
            // row is marked Deleted='1'. ifbangg counts rows regardless of Deleted, and iflizhi
            // reads the flag.
            if (ifbangg(stock, IfUpdate, Phonenum, logihnid, loginname, UsePeople, PhoneType, PhoneTel) && iflizhi(stock, Phonenum))
            {
                flag = "错误代码006";
                return flag;
            }
            #region 判断是否属于服务器的注册信息，还是客户端数据库的注册信息（服务器为：Belrator_Register  客户端为：Belrator_data）
            // When the Belrator_data table exists, the license values come from the
            // Belrator_Register queries below. Otherwise, or when GetData finds no row, they come
            // from the HKCU TestInfo key. At this point timeend, shiyong, RHardWar and Ruserecount
            // all hold encrypted text.
            if (GetRegister())
            {
                //判断是否停用
                GetIfISSTOP();
                //截至注册时间
                timeend = GetIfRegister();
                //判断是否进入试用期
                shiyong = GetShiyong();

                // GetData supplies the hardware and user-count values. timeend and shiyong were
                // already read from the same table by GetIfRegister and GetShiyong.
                DataTable datat = GetData();

                if (datat.Rows.Count > 0)
                {
                    RHardWar = datat.Rows[0]["RegisterHardWareInfo"].ToString();
                    Ruserecount = datat.Rows[0]["RegisterUsercount"].ToString();
                }
                else
                {
                    // This registry read expects the key to hold RegisterEndTime, Isstop,
                    // FirstStartTime, RegisterHardWareInfo and RegisterUsercount. Each value is
                    // copied as text, and an empty value leaves its variable empty.
                    RegistryKey myregedit = Registry.CurrentUser.OpenSubKey(@"Software\Belrator_Register\TestInfo");
                    if (myregedit != null)
                    {
                        object onregedit = myregedit.GetValue("RegisterEndTime");
                        if (onregedit.ToString() == "")
                        {
                            timeend = "";
                        }
                        else
                        {
                            timeend = onregedit.ToString();
                        }
                        object onregedit1 = myregedit.GetValue("Isstop");
                        string isstop = onregedit1.ToString();
                        object onregedit2 = myregedit.GetValue("FirstStartTime");
                        if (onregedit2.ToString() == "")
                        {
                            shiyong = "";
                        }
                        else
                        {
                            shiyong = onregedit2.ToString();
                        }

                        object onregedit3 = myregedit.GetValue("RegisterHardWareInfo");
                        if (onregedit3.ToString() == "")
                        {
                            RHardWar = "";
                        }
                        else
                        {
                            RHardWar = onregedit3.ToString();
                        }
                        object onregedit4 = myregedit.GetValue("RegisterUsercount");
                        if (onregedit4.ToString() == "")
                        {
                            Ruserecount = "";

                        }
                        else
                        {
                            Ruserecount = onregedit4.ToString();
                        }
                    }
                    myregedit.Close();
                }
            }//如果客户端没有
            else
            {
                // Same registry read as above, used when Belrator_data does not exist.
                RegistryKey myregedit = Registry.CurrentUser.OpenSubKey(@"Software\Belrator_Register\TestInfo");
                if (myregedit != null)
                {
                    object onregedit = myregedit.GetValue("RegisterEndTime");
                    if (onregedit.ToString() == "")
                    {
                        timeend = "";
                    }
                    else
                    {
                        timeend = onregedit.ToString();
                    }
                    object onregedit1 = myregedit.GetValue("Isstop");
                    string isstop = onregedit1.ToString();
                    object onregedit2 = myregedit.GetValue("FirstStartTime");
                    if (onregedit2.ToString() == "")
                    {
                        shiyong = "";
                    }
                    else
                    {
                        shiyong = onregedit2.ToString();
                    }

                    object onregedit3 = myregedit.GetValue("RegisterHardWareInfo");
                    if (onregedit3.ToString() == "")
                    {
                        RHardWar = "";
                    }
                    else
                    {
                        RHardWar = onregedit3.ToString();
                    }
                    object onregedit4 = myregedit.GetValue("RegisterUsercount");
                    if (onregedit4.ToString() == "")
                    {
                        Ruserecount = "";

                    }
                    else
                    {
                        Ruserecount = onregedit4.ToString();
                    }
                }
                myregedit.Close();
            }
            #endregion
            #region 判断是否试用过期
            // An empty end time means no license end date is recorded. The device is then handled
            // under the trial rules, and every path inside this block returns.
            if (timeend == "")
            {
                //判断试用是否过期15天
                TimeSpan timeSpan1 = DateTime.Now - DateTime.Parse(MD5Decrypt(shiyong.ToString(), "loginnnn"));
                // Casting TotalDays to int truncates, so the trial lasts through day 15. At 15.9
                // days the value is 15 and the call continues; at 16.2 days it is 16 and the call
                // returns "...001". shiyong must decrypt to text that DateTime.Parse accepts.
                if ((int)timeSpan1.TotalDays > 15)
                {
                    flag = "错误代码001";
                    return flag;
                }
                // ifbang refreshes an existing active row for this Imie and returns true, which
                // ends the call with "...002". Only when no active row exists does the code go on
                // to insert one under a second generated id.
                string ID = GenerateId();
                if (ifbang(stock, MD5Encrypt(ID, "guiddddd"), IfUpdate, Phonenum, logihnid, loginname, UsePeople, PhoneType, PhoneTel))
                {
                    flag = "错误代码002";
                    return flag;
                }
                ID = GenerateId();
                if (InsertUser(stock, MD5Encrypt(ID, "guiddddd"), logihnid, loginname, Phonenum, PhoneType, PhoneTel, "", UsePeople))
                {
                    flag = "错误代码002";
                    return flag;
                }
                // Reached when InsertUser reports that no row was written.
                flag = "错误代码003";
                return flag;
            }
            #endregion
            #region 判断是否截至
            DateTime endtime;

            DateTime dt = DateTime.Now;
            // Formatting now as yyyy-MM-dd HH:mm:ss and parsing it back drops the fractional
            // seconds, so the comparison works at whole-second precision.
            DateTime dtt = DateTime.Parse(dt.ToString("yyyy-MM-dd HH:mm:ss"));
            // timeend holds the license end date encrypted under its own key; decrypting and
            // parsing it gives the expiry.
            endtime = DateTime.Parse(MD5Decrypt(timeend.ToString(), "REndTime"));

            // A positive Compare means the current second is later than the end time. A time equal
            // to the end time still passes.
            if (DateTime.Compare(dtt, endtime) > 0)
            {
                flag = "错误代码001";
                return flag;
            }
            #endregion
            // Exceptions raised from here on, such as failed decryption or int.Parse of an empty
            // limit, are caught below and leave flag as it was, usually the empty string.
            try
            {
                string Usercou = "";
                string Guaidd = "";
                #region  验证
                try
                {
                    // The decrypted user-count text is split on '_', and its second part is used
                    // as the device limit, so text "abc_10" gives Guaidd "10". Text without '_'
                    // throws on the index and moves to the catch.
                    string[] Ruserecounttt = MD5Decrypt(Ruserecount.ToString(), "RUsercou").Split('_');
                    Usercou = GetZhuceCount(stock);
                    Guaidd = Ruserecounttt[1];
                }
                catch
                {
                    // When the stored value cannot be decrypted or split, the limit is read again
                    // from the TestInfo registry value. If that value is empty, Guaidd stays empty
                    // and the int.Parse below throws into the outer catch.
                    RegistryKey myregeditt = Registry.CurrentUser.OpenSubKey(@"Software\Belrator_Register\TestInfo");
                    if (myregeditt != null)
                    {
                        object onregeditc = myregeditt.GetValue("RegisterUsercount");

                        if (onregeditc.ToString() != "")
                        {


                            string[] Ruserecounttt = MD5Decrypt(onregeditc.ToString(), "RUsercou").Split('_');
                            Guaidd = Ruserecounttt[1];
                            Usercou = GetZhuceCount(stock);

                        }
                    }
                }
                string RHardWarr = MD5Decrypt(RHardWar.ToString(), "RHardWar");
                {
                    // The licensed limit is compared with the active device count, giving three
                    // cases. A limit of 10 with 7 devices takes this branch, 10 with 10 takes the
                    // equality branch, and 10 with 11 returns "...005".
                    if (int.Parse(Guaidd) > int.Parse(Usercou))//如果小于了最大可注册量
                    {
                        try
                        {
                            // A device that already has an active row is refreshed by ifbang, and
                            // the result is "...002" whether or not a local marker existed. The
                            // marker is written if it was absent.
                            if (ifbangding(stock, Phonenum))//已经绑定
                            {

                                string GUID = GenerateId();
                                // The refresh result does not change the outcome; the marker check
                                // below only decides whether a marker is written.
                                ifbang(stock, MD5Encrypt(GUID, "guiddddd"), IfUpdate, Phonenum, logihnid, loginname, UsePeople, PhoneType, PhoneTel);

                                #region  记录在本地是否绑定过
                                bool flag1 = false;
                                // The marker is a value under HKCU\Software\WRUser\WRUserInfo
                                // named by the Imie, and a missing or blank value counts as
                                // unmarked. OpenRemoteBaseKey with an empty machine name opens the
                                // local hive.
                                RegistryKey reg1 = RegistryKey.OpenRemoteBaseKey(RegistryHive.CurrentUser, "").OpenSubKey(@"Software\WRUser\WRUserInfo", true);
                                if (reg1 != null)
                                {
                                    object oninfo = reg1.GetValue(Phonenum);
                                    if (oninfo == null)
                                    {
                                        flag1 = false;
                                    }
                                    else if (oninfo.ToString().Trim() == "")
                                    {
                                        flag1 = false;
                                    }
                                    else
                                    {
                                        flag1 = true;
                                    }
                                    reg1.Close();
                                }
                                else//没有HKEY_CURRENT_USER\Software\WRUser下的WRUSerINFO目录
                                {
                                    // When the key is absent it is created empty, so the later
                                    // OpenSubKey with write access can find it and store the
                                    // marker.
                                    Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\WRUser\WRUserInfo").Close();
                                }
                                #region
                                if (flag1)
                                {
                                    flag = "错误代码002";
                                    return flag;

                                }
                                else
                                {
                                    RegistryKey reg11 = Registry.CurrentUser.OpenSubKey(@"Software\WRUser\WRUserInfo", true);
                                    if (reg11 != null)
                                    {
                                        // The marker value is the Imie encrypted by MD5Encrypt.
                                        // Only its presence is checked later, never its content.
                                        reg11.SetValue(Phonenum, MD5Encrypt(Phonenum, "Phonenum"));
                                        reg11.Close();
                                    }
                                    flag = "错误代码002";
                                    return flag;
                                }
                                #endregion
                                #endregion
                            }
                            else//未绑定
                            {


                                bool flagg = false;
                                // A device with no active row is bound only once a marker already
                                // exists for it. On the first call the marker is written and the
                                // method falls through to return an empty string; a later call
                                // then inserts the row.
                                RegistryKey reg11 = RegistryKey.OpenRemoteBaseKey(RegistryHive.CurrentUser, "").OpenSubKey(@"Software\WRUser\WRUserInfo", true);
                                if (reg11 != null)
                                {
                                    object oninfo = reg11.GetValue(Phonenum);
                                    if (oninfo == null)
                                    {
                                        flagg = false;
                                    }
                                    else if (oninfo.ToString().Trim() == "")
                                    {
                                        flagg = false;
                                    }
                                    else
                                    {
                                        flagg = true;
                                    }
                                    reg11.Close();
                                }
                                else//没有HKEY_CURRENT_USER\Software\WRUser下的WRUSerINFO目录
                                {
                                    Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\WRUser\WRUserInfo").Close();
                                }
                                #region
                                // With a marker present, ifbang runs first. Since ifbangding just
                                // found no active row, ifbang normally returns false, and
                                // InsertUser then creates the row.
                                if (flagg)
                                {
                                    string GUID = GenerateId();
                                    if (ifbang(stock, MD5Encrypt(GUID, "guiddddd"), IfUpdate, Phonenum, logihnid, loginname, UsePeople, PhoneType, PhoneTel))
                                    {
                                        flag = "错误代码002";
                                        return flag;
                                    }

                                    GUID = GenerateId();
                                    // The IsStop text stored for this device is the new id
                                    // followed by "_1", encrypted under its own key, so rows
                                    // inserted here hold text in IsStop rather than a plain flag.
                                    string isstop = GUID + "_1";
                                    if (InsertUser(stock, MD5Encrypt(GUID, "guiddddd"), logihnid, loginname, Phonenum, PhoneType, PhoneTel, MD5Encrypt(isstop, "isstoppp"), UsePeople))
                                    {
                                        flag = "错误代码002";
                                        return flag;
                                    }

                                    // Reached when the insert reports no affected row.
                                    flag = "错误代码003";
                                    return flag;
                                }
                                else
                                {
                                    // No marker yet, so it is recorded here and flag stays empty,
                                    // which is what the method returns.
                                    RegistryKey reg1 = Registry.CurrentUser.OpenSubKey(@"Software\WRUser\WRUserInfo", true);
                                    if (reg1 != null)
                                    {
                                        reg1.SetValue(Phonenum, MD5Encrypt(Phonenum, "Phonenum"));
                                        reg1.Close();
                                    }
                                }
                                #endregion

                            }
                        }
                        catch (Exception ex)
                        {

                        }
                    }
                    else if (int.Parse(Guaidd) == int.Parse(Usercou))//如果等于最大可注册量
                    {
                        #region
                        // At the limit, an already-bound device is still answered with "...002"
                        // and gets a marker if it lacked one. Existing devices keep working
                        // without adding a row.
                        if (ifbangding(stock, Phonenum))//已经绑定
                        {

                            bool xyz = false;
                            //判断是否绑定过
                            RegistryKey regxyz = RegistryKey.OpenRemoteBaseKey(RegistryHive.CurrentUser, "").OpenSubKey(@"Software\WRUser\WRUserInfo", true);
                            if (regxyz != null)
                            {
                                object oninfo = regxyz.GetValue(Phonenum);
                                if (oninfo == null)
                                {
                                    xyz = false;
                                }
                                else if (oninfo.ToString().Trim() == "")
                                {
                                    xyz = false;
                                }
                                else
                                {
                                    xyz = true;
                                }
                            }
                            else
                            {
                                Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\WRUser\WRUserInfo").Close();
                            }
                            #region
                            if (xyz)
                            {
                                flag = "错误代码002";
                                return flag;
                            }
                            else
                            {
                                RegistryKey reg1 = Registry.CurrentUser.OpenSubKey(@"Software\WRUser\WRUserInfo", true);
                                if (reg1 != null)
                                {
                                    reg1.SetValue(Phonenum, MD5Encrypt(Phonenum, "Phonenum"));
                                    reg1.Close();
                                }
                                flag = "错误代码002";
                                return flag;
                            }
                            #endregion
                        }
                        else
                        {
                            // At the limit a new device is not inserted. With a marker it gets
                            // "...005", or "...002" if ifbang finds an active row after all.
                            // Without a marker, the marker is written and the method returns an
                            // empty string.
                            bool yyy = false;
                            //判断是否绑定过
                            RegistryKey regyyy = RegistryKey.OpenRemoteBaseKey(RegistryHive.CurrentUser, "").OpenSubKey(@"Software\WRUser\WRUserInfo", true);
                            if (regyyy != null)
                            {
                                object oninfo = regyyy.GetValue(Phonenum);
                                if (oninfo == null)
                                {
                                    yyy = false;
                                }
                                else if (oninfo.ToString().Trim() == "")
                                {
                                    yyy = false;
                                }
                                else
                                {
                                    yyy = true;
                                }
                            }
                            else
                            {
                                Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\WRUser\WRUserInfo").Close();
                            }
                            #region
                            if (yyy)
                            {
                                string GUID = GenerateId();
                                if (ifbang(stock, MD5Encrypt(GUID, "guiddddd"), IfUpdate, Phonenum, logihnid, loginname, UsePeople, PhoneType, PhoneTel))
                                {
                                    flag = "错误代码002";
                                    return flag;
                                }
                                flag = "错误代码005";
                                return flag;
                            }
                            else
                            {
                                RegistryKey reg1 = Registry.CurrentUser.OpenSubKey(@"Software\WRUser\WRUserInfo", true);
                                if (reg1 != null)
                                {
                                    reg1.SetValue(Phonenum, MD5Encrypt(Phonenum, "Phonenum"));
                                    reg1.Close();
                                }
                            }
                            #endregion
                        }
                        #endregion
                    }
                    else//如果大于最大可注册量
                    {
                        // More active devices than the limit: the device is refused without
                        // touching the database or the registry.
                        flag = "错误代码005";
                        return flag;

                    }

                }
                #endregion
            }
            catch (Exception ex)
            {

            }

            // Reached with flag still empty when an exception was swallowed or a branch only wrote
            // a marker.
            return flag;
        }
        /// <summary>
        /// 插入用户
        /// </summary>
        /// <param name="stock"></param>
        /// <param name="Guid"></param>
        /// <param name="Loginid"></param>
        /// <param name="UserName"></param>
        /// <param name="Imie"></param>
        /// <param name="PhoneType"></param>
        /// <param name="PhoneTel"></param>
        /// <returns></returns>
        public bool InsertUser(DbHelperSQL stock, string Guid, string Loginid, string UserName, string Imie, string PhoneType, string PhoneTel, string isstop, string UsePeople)
        {
            // logindate gets today's date as yyyy-MM-dd text, the same format used by UpdateUser
            // and ifbang.
            string time = DateTime.Now.ToString("yyyy-MM-dd");
            string strSql = "";
            // A blank isstop leaves IsStop out of the column list, so that column takes whatever
            // the table supplies for omitted columns. Otherwise the given text is stored.
            if (isstop.Trim() == "")
            {
                strSql = " insert into Belrator_RegisterUser(Guid,Loginid,UserName,Imie,PhoneType,PhoneTel,UsePeople,logindate) values('" + SqlText(Guid) + "','" + SqlText(Loginid) + "','" + SqlText(UserName) + "','" + SqlText(Imie) + "','" + SqlText(PhoneType) + "','" + SqlText(PhoneTel) + "','" + SqlText(UsePeople) + "','" + time + "') ";
            }
            else
            {
                strSql = " insert into Belrator_RegisterUser(Guid,Loginid,UserName,Imie,PhoneType,PhoneTel,IsStop,UsePeople,logindate) values('" + SqlText(Guid) + "','" + SqlText(Loginid) + "','" + SqlText(UserName) + "','" + SqlText(Imie) + "','" + SqlText(PhoneType) + "','" + SqlText(PhoneTel) + "','" + SqlText(isstop) + "','" + SqlText(UsePeople) + "','" + time + "') ";
            }
            // Returns true only when the insert reports at least one affected row.
            if (stock.ExecuteSql(strSql) <= 0)
            {
                return false;
            }
            return true;
        }
        public DataTable Getifbang(DbHelperSQL stock, string imie)
        {
            // Returns at most one active blank-scoped row for the Imie, with its Guid, Loginid and
            // IsStop.
            string strSql = "select top 1 Guid,Loginid,IsStop from Belrator_RegisterUser where Imie='" + SqlText(imie) + "' and (deleted!='1' or deleted is null) and (Virtual is null or Virtual='')  ";
            return stock.Query(strSql).Tables[0];
        }
        /// <summary>
        /// 更改手机
        /// </summary>
        /// <param name="imie"></param>
        /// <param name="guid"></param>
        /// <param name="loginid"></param>
        /// <returns></returns>
        public bool update(DbHelperSQL stock, string imie, string guid, string loginid)
        {
            bool flag = false;

            // Moves a binding to a new Imie. The row must match both guid and loginid and be
            // active, and true is returned only when a row changed.
            string strSql = "update Belrator_RegisterUser set Imie='" + SqlText(imie) + "' where Guid='" + SqlText(guid) + "' and loginid='" + SqlText(loginid) + "' and (deleted!='1' or deleted is null)  and (Virtual is null or Virtual='')   ";
            if (stock.ExecuteSql(strSql) > 0)
            {
                flag = true;
            }
            return flag;
        }
        /// <summary>
        /// 判断绑定
        /// </summary>
        /// <param name="imie"></param>
        /// <returns></returns>
        public bool ifbangding(DbHelperSQL stock, string imie)
        {
            bool flag = false;
            // True when at least one active blank-scoped row has this Imie. Register uses it to
            // tell bound devices from new ones.
            string strSql = "select count(*) num from Belrator_RegisterUser where Imie='" + SqlText(imie) + "' and (deleted!='1' or deleted is null) and (Virtual is null or Virtual='')    ";
            DataTable da = stock.Query(strSql).Tables[0];
            if (da.Rows.Count > 0 && int.Parse(da.Rows[0][0].ToString()) > 0)
            {
                flag = true;
            }

            return flag;
        }
        #region
        /// <summary>
        /// 判断绑定
        /// </summary>
        /// <param name="imie"></param>
        /// <returns></returns>
        public bool ifbangg(DbHelperSQL stock, string IfUpdate, string imie, string Loginid, string UserName, string UsePeople, string PhoneType, string PhoneTel)
        {
            bool flag = false;
            // Counts rows for the Imie in the blank scope whatever their Deleted value, so a
            // removed device still counts as present. Register pairs this with iflizhi.
            string strSql = "select count(*) from Belrator_RegisterUser where Imie='" + SqlText(imie) + "'  and (Virtual is null or Virtual='')  ";
            DataTable da = stock.Query(strSql).Tables[0];
            if (da.Rows.Count > 0 && int.Parse(da.Rows[0][0].ToString()) > 0)
            {
                flag = true;
            }

            return flag;
        }
        #endregion
        /// <summary>
        /// 插入的手机号码是否已经绑定了
        /// </summary>
        /// <param name="imie"></param>
        /// <param name="Loginid"></param>
        /// <param name="UserName"></param>
        /// <returns></returns>
        public bool ifbang(DbHelperSQL stock, string guid, string IfUpdate, string imie, string Loginid, string UserName, string UsePeople, string PhoneType, string PhoneTel)
        {
            bool flag = false;
            // Only active blank-scoped rows are counted here, so a removed device counts as
            // absent.
            string strSql = "select count(*) from Belrator_RegisterUser where Imie='" + SqlText(imie) + "' and (deleted!='1' or deleted is null) and (Virtual is null or Virtual='')  ";
            DataTable da = stock.Query(strSql).Tables[0];
            if (da.Rows.Count > 0)
            {
                if (int.Parse(da.Rows[0][0].ToString()) > 0)
                {
                    {
                        // Every active row for this Imie gets the new login, user and phone fields
                        // and today's logindate.
                        string strSql1 = " update Belrator_RegisterUser set Loginid='" + SqlText(Loginid) + "',UserName='" + SqlText(UserName) + "',UsePeople='" + SqlText(UsePeople) + "',PhoneType='" + SqlText(PhoneType) + "',PhoneTel='" + SqlText(PhoneTel) + "',logindate='" + System.DateTime.Now.ToString("yyyy-MM-dd") + "' where Imie='" + SqlText(imie) + "' and (deleted!='1' or deleted is null) and (Virtual is null or Virtual='')    ";
                        // kk is 1 for any non-negative count. The method therefore returns true
                        // whenever an active row existed and the update did not report a negative
                        // result; with no active row it returns false.
                        int kk = (stock.ExecuteSql(strSql1) < 0 ? 0 : 1);
                        if (kk != 0)
                        {
                            flag = true;
                        }
                    }
                }
                else
                {
                    strSql = " insert into Belrator_RegisterUser(Guid,Loginid,UserName,Imie,PhoneType,PhoneTel,UsePeople,logindate) values('" + SqlText(guid) + "','" + SqlText(Loginid) + "','" + SqlText(UserName) + "','" + SqlText(imie) + "','" + SqlText(PhoneType) + "','" + SqlText(PhoneTel) + "','" + SqlText(UsePeople) + "','" + System.DateTime.Now.ToString("yyyy-MM-dd") + "') ";

                }
            }

            return flag;
        }

        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="CDKEY"></param>
        /// <param name="sKey"></param>
        /// <returns></returns>
        public string MD5Encrypt(string CDKEY, string sKey)
        {

            // Encrypts with DES through DESCryptoServiceProvider, whose defaults are CBC mode and
            // PKCS7 padding. The result is uppercase hex, two characters per byte.
            DESCryptoServiceProvider DES = new DESCryptoServiceProvider();
            // The plain text is converted with Encoding.Default, whose code page depends on the
            // runtime and system. MD5Decrypt uses the same encoding to get the text back.
            byte[] inputByteArray = Encoding.Default.GetBytes(CDKEY);
            //建立加密对象的密钥和偏移量
            //原文使用ASCIIEncoding.ASCII方法的GetBytes方法
            //使得输入密码必须输入英文文本
            DES.Key = ASCIIEncoding.ASCII.GetBytes(sKey);
            // The key text serves as both key and IV, so DES needs sKey to be exactly 8 ASCII
            // characters; every key passed in this class has 8 characters.
            DES.IV = ASCIIEncoding.ASCII.GetBytes(sKey);
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, DES.CreateEncryptor(), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            cs.FlushFinalBlock();
            StringBuilder ret = new StringBuilder();
            // PKCS7 always adds padding, so the output is a whole number of 8-byte blocks. A
            // 5-byte input gives 16 hex characters, and an 8-byte input gives 32.
            foreach (byte b in ms.ToArray())
            {
                ret.AppendFormat("{0:X2}", b);
            }
            ret.ToString();
            return ret.ToString();
        }
        /// <summary>
        /// 获取当前PC的MAC地址
        /// </summary>
        /// <returns></returns>
        public string GetPCMACaddress()
        {
            // Builds an identifier from a GUID kept in the registry, followed by the hardware
            // addresses of PCI network adapters. An exception stops the build and returns whatever
            // was collected so far.
            string mac = "";
            try
            {
                // CreateSubKey opens the WGUID\WID key or creates it empty. A new key has no GUID
                // value, which adds nothing to mac.
                RegistryKey regkko = Registry.CurrentUser.CreateSubKey(@"Software\WGUID\WID");
                if (regkko != null)
                {
                    object GUIDss = regkko.GetValue("GUID");
                    if (GUIDss == null)
                    {
                        mac = mac + "";
                    }
                    else if (GUIDss.ToString() != "")
                    {
                        mac = mac + GUIDss.ToString();
                    }
                }
                //判断是否是是物理网卡
                string _netPath = @"SYSTEM\CurrentControlSet\Control\Network\{4D36E972-E325-11CE-BFC1-08002BE10318}\";
                string HardWareInfo = string.Empty;
                try
                {
                    // Adapters are taken in the order GetAllNetworkInterfaces returns them, and
                    // their addresses are concatenated with no separator.
                    System.Net.NetworkInformation.NetworkInterface[] nics = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();
                    foreach (System.Net.NetworkInformation.NetworkInterface ni in nics)
                    {
                        // Only Ethernet and Wi-Fi adapters with a non-empty hardware address are
                        // considered.
                        if (ni.NetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.Ethernet ||ni.NetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.Wireless80211)
                        {
                            if (ni.GetPhysicalAddress().ToString().Length != 0)
                            {
                                // The adapter's Id locates its Connection key under the network
                                // class key in HKLM, opened read-only; an adapter without that key
                                // is skipped.
                                string _rpath = _netPath + ni.Id + @"\Connection";
                                Microsoft.Win32.RegistryKey _regkey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(_rpath, false);
                                if (_regkey != null)
                                {
                                    string _pnpInstanceID = _regkey.GetValue("PnpInstanceID", "").ToString();
                                    int _mediaSubType = Convert.ToInt32(_regkey.GetValue("MediaSubType", 0));
                                    // Only adapters whose PnpInstanceID is longer than 3
                                    // characters and contains "PCI" contribute their address.
                                    if (_pnpInstanceID.Length > 3 &&
                                  _pnpInstanceID.IndexOf("PCI") >= 0)
                                    {
                                        HardWareInfo += ni.GetPhysicalAddress().ToString();
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                }
                mac = mac + HardWareInfo.Replace(":", "");
            }
            catch
            {
            }
            return mac;
        }
        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="CDKEY"></param>
        /// <param name="sKey"></param>
        /// <returns></returns>
        public string MD5Decrypt(string CDKEY, string sKey)
        {
            DESCryptoServiceProvider DES = new DESCryptoServiceProvider();
            // Every two hex characters become one byte, so the input should have even length; with
            // an odd length the last character is ignored.
            byte[] buffer = new byte[CDKEY.Length / 2];
            for (int i = 0; i < (CDKEY.Length / 2); i++)
            {
                // Convert.ToInt32 with base 0x10 accepts upper or lower case, so "4F" becomes 79.
                int num2 = Convert.ToInt32(CDKEY.Substring(i * 2, 2), 0x10);
                buffer[i] = (byte)num2;
            }
            // The key must be the same 8 characters MD5Encrypt used for this value. A different
            // key or damaged text generally makes FlushFinalBlock throw a CryptographicException
            // on the padding.
            DES.Key = ASCIIEncoding.ASCII.GetBytes(sKey);
            DES.IV = ASCIIEncoding.ASCII.GetBytes(sKey);
            MemoryStream stream = new MemoryStream();
            CryptoStream stream2 = new CryptoStream(stream, DES.CreateDecryptor(), CryptoStreamMode.Write);
            stream2.Write(buffer, 0, buffer.Length);
            stream2.FlushFinalBlock();
            new StringBuilder();
            // The bytes are turned back into text with Encoding.Default, matching the encryption
            // side.
            return Encoding.Default.GetString(stream.ToArray());
        }
        /// <summary>
        /// 判断客户端的软件是否被停用
        /// </summary>
        /// <returns></returns>
        public string GetIfISSTOP()
        {

            string isstop = "";
            // Returns the trimmed IsStop of the first blank-scoped Belrator_Register row, or an
            // empty string when there is none.
            string strSql = "select IsStop from Belrator_Register where (Virtual is null or Virtual='');  ";
            DataTable da = SQLDBManger.getDbHelper("master").Query(strSql).Tables[0];
            if (da.Rows.Count > 0)
            {
                isstop = da.Rows[0][0].ToString().Trim();
            }
            return isstop;
        }

        public string GetIfRegister()
        {
            string isstop = "";
            // Same pattern for RegisterEndTime. Register treats an empty result as no end date and
            // switches to the trial check.
            string strSql = "select RegisterEndTime from Belrator_Register where (Virtual is null or Virtual='');  ";
            DataTable da = SQLDBManger.getDbHelper("master").Query(strSql).Tables[0];
            if (da.Rows.Count > 0)
            {
                isstop = da.Rows[0][0].ToString().Trim();
            }
            return isstop;
        }
        /// <summary>
        /// 判断服务器的注册库
        /// </summary>
        /// <returns></returns>
        public bool GetRegister()
        {
            // Checks whether a table named Belrator_data exists. Register uses the answer to
            // choose between the database and the registry as the license source.
            string strSql = "Select Count(*) From sysobjects where name='Belrator_data' ";

            if (SQLDBManger.getDbHelper("master").sqltoname(strSql, 0) != "0")
            {
                return true;
            }
            return false;

        }


        #region 注册码已过的
        public DataTable GetUserLife(string VirualName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " Virtual='" + SqlText(VirualName) + "' ";
            }
            else
            {
                VirualName = " (Virtual is null or Virtual='') ";
            }
            // Reads RegisterEndTime and IsStop from Belrator_Data in the given scope. There is no
            // top 1 here, so every matching row is returned.
            string strSql = "select RegisterEndTime,IsStop from Belrator_Data where  " + VirualName;
            return SQLDBManger.getDbHelper("master").Query(strSql).Tables[0];
        }
        #endregion

        /// <summary>
        /// 保证个人信息的独特性 cusercode,company,sheng,shi,person,tel,usercount,payfor
        /// </summary>
        /// <param name="cusercode"></param>
        /// <param name="company"></param>
        /// <param name="sheng"></param>
        /// <param name="shi"></param>
        /// <param name="person"></param>
        /// <param name="tel"></param>
        /// <param name="usercount"></param>
        /// <param name="payFor"></param>
        /// <returns></returns>
        public bool Updatep(string type, string uniqueid, string pcid, string Cusercode, string Company, string Sheng, string Shi, string Person, string Tel,
            string Usercount, string PayFor, string banben, string virualname)
        {
            string virname = "";
            if (!string.IsNullOrEmpty(virualname))
            {
                virname = " and  Virtual='" + SqlText(virualname) + "'";
            }
            else
            {
                virname = " and  (Virtual is null or Virtual='') ";
            }
            StringBuilder stb = new StringBuilder();
            bool flag = false;
            // A license record is added only once: if an active Belrator_ImieInfo row with this
            // RegisterUniqueID already exists in the scope, the method returns true without
            // writing.
            string strSql = " select count(*) num from Belrator_ImieInfo   where RegisterUniqueID='" + SqlText(uniqueid) + "' and IsStop='0' " + virname;
            DataTable da = SQLDBManger.getDbHelper("master").Query(strSql).Tables[0];
            if (da.Rows.Count > 0)
            {
                if (int.Parse(da.Rows[0][0].ToString()) > 0)
                {
                    flag = true;
                }
                else
                {
                    // The new row is stored with IsStop '0' and with virualname as Virtual. A null
                    // or empty name is written as '', which the blank-scope filters elsewhere
                    // match.
                    stb.Append("  insert into Belrator_ImieInfo(RegisterType,RegisterUniqueID,PCHardWareInfo,Cusercode,Company,Sheng,Shi,Person,Tel,Usercount,Payfor,banben,IsStop,virtual) values('" + SqlText(type) + "','" + SqlText(uniqueid) + "','" + SqlText(pcid) + "','" + SqlText(Cusercode) + "','" + SqlText(Company) + "','" + SqlText(Sheng) + "','" + SqlText(Shi) + "','" + SqlText(Person) + "','" + SqlText(Tel) + "','" + SqlText(Usercount) + "','" + SqlText(PayFor) + "','" + SqlText(banben) + "','0','" + SqlText(virualname) + "')");
                    // True only when the insert affected a row.
                    flag = (SQLDBManger.getDbHelper("master").ExecuteSql(stb.ToString()) > 0 ? true : false);
                }
            }

            return flag;

        }
        public bool UpdateGetRegisterID(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount, string Payfor, string banben, string id, string virtualname)
        {
            string virname = "";
            if (!string.IsNullOrEmpty(virtualname))
            {

                virname = " Virtual='" + SqlText(virtualname) + "'";
            }
            else
            {
                virname = " Virtual is null or Virtual=''";
            }
            // Overwrites the descriptive columns of every row with this RegisterUniqueID in the
            // scope, whatever its IsStop. The parentheses around the scope matter because the
            // blank variant contains OR. Only a negative count returns false, so an unknown id
            // still gives true.
            string strSql = " update Belrator_ImieInfo set Cusercode='" + SqlText(Cusercode) + "',Company='" + SqlText(Company) + "',Sheng='" + SqlText(Sheng) + "',Shi='" + SqlText(Shi) + "',RegisterType='" + SqlText(RegisterType) + "',Person='" + SqlText(Person) + "', Tel='" + SqlText(Tel) + "',Usercount='" + SqlText(Usercount) + "',Payfor='" + SqlText(Payfor) + "',banben='" + SqlText(banben) + "' where RegisterUniqueID='" + SqlText(id) + "' and (" + virname + ") ";
            if (SQLDBManger.getDbHelper("master").ExecuteSql(strSql) < 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 停用客户端的GUID
        /// </summary>
        /// <returns></returns>
        public DataTable GetRegisterIDIstop(string virtualname)
        {
            string virname = "";
            if (!string.IsNullOrEmpty(virtualname))
            {

                virname = " Virtual='" + SqlText(virtualname) + "'";
            }
            else
            {
                virname = " Virtual is null or Virtual=''";
            }
            // Returns the newest stopped (IsStop='1') license id, the state that deleteinfo sets.
            string strSql = " select top 1 RegisterUniqueID from Belrator_ImieInfo WHERE IsStop='1' and (" + virname + ") ORDER by Num DESC ";
            return SQLDBManger.getDbHelper("master").Query(strSql).Tables[0];
        }
        /// <summary>
        /// 获取当前PC的MAC地址
        /// </summary>
        /// <param name="virtualname"></param>
        /// <returns></returns>
        public string GetPCMACaddress(string virtualname)
        {
            string mac = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                #region  
                // For a named scope, the identifier comes from the getmac /v command instead of
                // the adapter enumeration. The process runs without a window and with its output
                // redirected, so the output can be read here.
                Process P = new Process();
                P.StartInfo = new System.Diagnostics.ProcessStartInfo("getmac", "/v");
                P.StartInfo.CreateNoWindow = true;
                P.StartInfo.UseShellExecute = false;
                P.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                P.StartInfo.RedirectStandardOutput = true;

                P.Start();

                // The whole output is read, lowercased, then split on CRLF into lines.
                string[] con = Regex.Split(P.StandardOutput.ReadToEnd().ToLower(), "\r\n");


                for (int i = 0; i < con.Length; i++)
                {
                    if (con[i].Contains("本地连接"))
                    {
                        try
                        {
                            // Only lines containing 本地连接 are used. The pattern takes six
                            // hyphen-separated word groups, and the hyphens are stripped, so
                            // 00-1a-2b-3c-4d-5e becomes 001a2b3c4d5e. A line with no match adds an
                            // empty string.
                            mac = mac + Regex.Match(con[i], "\\w+\\-\\w+\\-\\w+\\-\\w+\\-\\w+\\-\\w\\w").Value.Replace("-", "");
                        }
                        catch
                        {
                        }
                    }
                }
                // The result is the concatenated addresses, a comma, then the scope name, so the
                // same machine yields a different identifier for each scope.
                return mac + "," + virtualname;
                #endregion

            }
            // Without a scope name, the registry-GUID plus PCI-adapter identifier is returned.
            return GetPCMACaddress();
        }
        #region 注册码已过的
        public DataTable GetAll()
        {
            // Reads the first blank-scoped Belrator_Data row, with the same columns as GetData
            // except RegisterHardWareInfo.
            string strSql = "select top 1 PCHardWareInfo,FirstStartTime,RegisterTime,RegisterEndTime,RegisterUsercount,Type,IsStop from Belrator_Data where (Virtual is null or Virtual='');  ";
            return SQLDBManger.getDbHelper("master").Query(strSql).Tables[0];
        }
        #endregion
        #region 已注册的
        public DataTable GetAllRegisterInfo(string virtualname)
        {
            string virname = "";
            if (!string.IsNullOrEmpty(virtualname))
            {

                virname = " Virtual='" + SqlText(virtualname) + "'";
            }
            else
            {
                virname = " Virtual is null or Virtual='' ";
            }
            // Returns the Belrator_ImieInfo record with the highest Num in the scope, whether
            // stopped or not.
            string strSql = " select top 1 RegisterUniqueID,PCHardWareInfo, cusercode,company,sheng,shi,person,tel,usercount,payfor,banben,registertype from   Belrator_ImieInfo where (" + virname + ")   ORDER by Num DESC   ";
            return SQLDBManger.getDbHelper("master").Query(strSql).Tables[0];
        }
        #endregion
        /// <summary>
        /// 获取本地服务器的硬件信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetDataBy(string virualname)
        {
            if (!string.IsNullOrEmpty(virualname))
            {
                virualname = " Virtual='" + SqlText(virualname) + "' ";
            }
            else
            {
                virualname = " (Virtual='' or Virtual is null) ";
            }
            // Returns PCHardWareInfo from the row with the smallest Num in the scope.
            string strSql = "  select top 1 PCHardWareInfo from Belrator_Data where " + virualname + " ORDER by Num;";
            return SQLDBManger.getDbHelper("master").Query(strSql).Tables[0];

        }

        /// <summary>
        /// 修改注册服務表
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Update(Model.Belrator_Register model, string virualname)
        {
            string allvirual = "";
            if (!string.IsNullOrEmpty(virualname))
            {
                allvirual = " and Virtual='" + SqlText(virualname) + "' ";
            }
            else
            {
                allvirual = " and (Virtual='' or Virtual is null) ";
            }
            StringBuilder stb = new StringBuilder();
            // Each license column is set either to the model's value or to SQL NULL when that
            // property is null, so every call rewrites all six columns.
            stb.Append("update Belrator_Data set ");
            if (model.RegisterTime != null)
            {
                stb.Append("RegisterTime='" + SqlText(model.RegisterTime) + "',");
            }
            else
            {
                stb.Append("RegisterTime= null ,");
            }
            if (model.RegisterEndTime != null)
            {
                stb.Append("RegisterEndTime='" + SqlText(model.RegisterEndTime) + "',");
            }
            else
            {
                stb.Append("RegisterEndTime= null ,");
            }
            if (model.RegisterUsercount != null)
            {
                stb.Append("RegisterUsercount='" + SqlText(model.RegisterUsercount) + "',");
            }
            else
            {
                stb.Append("RegisterUsercount= null ,");
            }
            if (model.RegisterHardWareInfo != null)
            {
                stb.Append("RegisterHardWareInfo='" + SqlText(model.RegisterHardWareInfo) + "',");
            }
            else
            {
                stb.Append("RegisterHardWareInfo= null ,");
            }
            if (model.Type != null)
            {
                stb.Append("Type='" + SqlText(model.Type) + "',");
            }
            else
            {
                stb.Append("Type= null ,");
            }
            if (model.IsStop != null)
            {
                stb.Append("IsStop='" + SqlText(model.IsStop) + "',");
            }
            else
            {
                stb.Append("IsStop= null ,");
            }


            // Every appended part ends in a comma, so the last comma in the text is the trailing
            // one after the IsStop assignment. Removing it leaves a valid SET list.
            int n = stb.ToString().LastIndexOf(",");
            stb.Remove(n, 1);
            // Rows are chosen by pchardwareinfo equal to model.Pchardware within the scope; true
            // is returned only if at least one row changed.
            stb.Append(" where pchardwareinfo='" + SqlText(model.Pchardware) + "'  " + allvirual);
            if (SQLDBManger.getDbHelper("master").ExecuteSql(stb.ToString()) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 获取注册用户数量
        /// </summary>
        /// <param name="stock"></param>
        /// <returns></returns>
        public int GetUserRegisterCount(DbHelperSQL stock, string VirualName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " and  Virtual='" + SqlText(VirualName) + "'";
            }
            else
            {
                VirualName = " and (Virtual is null or Virtual='')";
            }
            // Counts active devices in the given scope and parses the single count cell to an int.
            string strSql = "select count(*) from Belrator_RegisterUser where (deleted!='1' or deleted is null) " + VirualName + " ;";
            return int.Parse(stock.Query(strSql).Tables[0].Rows[0][0].ToString());
        }
        /// <summary>
        /// 使用绑定就停用这个注册码
        /// </summary>
        /// <param name="pcid"></param>
        /// <returns></returns>
        public bool deleteinfo(DbHelperSQL stock, string pcid, string uniqueid, string VirualName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " and  Virtual='" + SqlText(VirualName) + "'";
            }
            else
            {
                VirualName = " and (Virtual is null or Virtual='')";
            }
            StringBuilder sb = new StringBuilder();
            // Marks the license record with this RegisterUniqueID as stopped by setting IsStop to
            // '1' in the master database.
            sb.Append(" UPDATE    Belrator_ImieInfo SET IsStop='1' where RegisterUniqueID='" + SqlText(uniqueid) + "' " + VirualName + "  ");

            string sql = sb.ToString();
            // False when no record in the scope had this id.
            if (SQLDBManger.getDbHelper("master").ExecuteSql(sql.ToString()) <= 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="stock"></param>
        /// <returns></returns>
        public bool DelAllUser(DbHelperSQL stock, string VirualName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = "   Virtual='" + SqlText(VirualName) + "' ";
            }
            else
            {
                VirualName = "  (Virtual is null or Virtual='') ";
            }
            // Deletes every device row in the scope, active or marked deleted.
            string strSql = "delete from Belrator_RegisterUser where " + VirualName + " ;  ";
            // A scope that is already empty deletes nothing and so returns false.
            if (stock.ExecuteSql(strSql) <= 0)
            {
                return false;
            }
            return true;
        }
    }
}
