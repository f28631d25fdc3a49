/*
 * Stores and checks device registrations and license data for this program. The data sits in SQL
 * Server tables: Belrator_RegisterUser, Belrator_Register, Belrator_Data and Belrator_ImieInfo. A
 * per-user Windows registry area serves as a fallback and as a second list of known devices. Most
 * queries are limited by the Virtual column: a non-empty name matches exactly, and an empty or
 * null name matches rows whose Virtual is null or empty. Register is the central flow. It reads
 * the license end time, trial start, hardware text and user-count text from the database or the
 * registry, and decodes them with MD5Decrypt. It then compares dates and counts and inserts or
 * updates the device row through ifbang, ifbangding, InsertUser and GetZhuceCount, returning a
 * code string. The other methods serve list screens, the registration panel and hardware
 * identification.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// The class has no fields, so calls share nothing in memory. Database methods either take a
    /// DbHelperSQL from the caller or get one from DBManager.SQLDBManger.getDbHelper, mostly for
    /// the RalmevelSystemData database. Results pass only through return values and the database or
    /// registry.
    /// </summary>
    public class NewBelrator_Register
    {
        #region
        /// <summary>
        /// 当用强制删除用户时
        /// </summary>
        /// <param name="Guid"></param>
        /// <param name="deleted"></param>
        /// <returns></returns>
        public bool deleted(string DbName, string Guid, string deleted, string VirualName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = "  Virtual='" + SqlText(VirualName) + "' ";

            }
            else
            {
                VirualName = "  (Virtual is null or Virtual='') ";
            }
            string sqll = " update Belrator_RegisterUser set Deleted='" + SqlText(deleted) + "' WHERE Guid='" + SqlText(Guid) + "' and (" + VirualName + ") ";
            // Only a negative result from ExecuteSql counts as failure. A result of zero, as when
            // no row has the given Guid, still returns true.
            if (DBManager.SQLDBManger.getDbHelper(DbName).ExecuteSql(sqll) < 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// 得到window界面需要使用的删除用户的数据，能查出所有数据
        /// </summary>
        /// <param name="imie"></param>
        /// <param name="name"></param>
        /// <param name="type"></param>
        /// <param name="tel"></param>
        /// <returns></returns>
        public DataTable GetisstopUserRegister(string DbName, string imie, string name, string type, string tel, int pageSize, int pIndex, ref int recordCount, string order, string virual)
        {
            // sqll collects the optional LIKE filters, each starting with " and". They follow
            // "where 1=1", so any subset of filters, including none, gives valid SQL.
            string sqll = "";
            string SqlWhere1 = "";

            // Each filter is skipped when its argument is null or empty. Otherwise the trimmed
            // text is matched as a substring anywhere in the column.
            if (!string.IsNullOrEmpty(name))
            {
                sqll += " and  UserName like '%" + SqlText(name.Trim()) + "%'";
            }
            if (!string.IsNullOrEmpty(type))
            {
                sqll += " and  PhoneType like '%" + SqlText(type.Trim()) + "%'";
            }
            if (!string.IsNullOrEmpty(tel))
            {
                sqll += " and  PhoneTel like '%" + SqlText(tel.Trim()) + "%'";
            }
            if (!string.IsNullOrEmpty(imie))
            {
                sqll += " and  Imie like '%" + SqlText(imie.Trim()) + "%'";
            }
            // SqlWhere1 has no parentheses of its own. The queries below wrap it in parentheses
            // before joining it with the other AND terms.
            if (!string.IsNullOrEmpty(virual))
            {
                SqlWhere1 = " Virtual='" + SqlText(virual) + "' ";

            }
            else
            {
                SqlWhere1 = " Virtual is null or Virtual='' ";
            }
            // The count uses the same filters and Virtual scope as the page query, so recordCount
            // is the total the pager divides into pages.
            string sql = " select count(*) from Belrator_RegisterUser where 1=1    " + sqll + "  and (" + SqlWhere1 + ");";
            DataTable dtno = DBManager.SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
            // recordCount is returned through the ref parameter. The DataTable holds only the rows
            // of the requested page.
            recordCount = int.Parse(dtno.Rows[0][0].ToString());
            // Pages come by exclusion. The inner query takes the first pageSize*(pIndex-1) num
            // values in num order under the same filters, and the outer query takes the next
            // pageSize rows not among them. For example, pageSize 20 and pIndex 3 give "top 40"
            // inside, so rows 41 to 60 come back. pIndex 1 gives "top 0" and excludes nothing.
            sql = " select top " + pageSize + "  * from Belrator_RegisterUser where 1=1   and num  not in( select top " + pageSize * (pIndex - 1) + " num from  Belrator_RegisterUser  where 1=1  and (" + SqlWhere1 + ") " + sqll + " order by num ) and (" + SqlWhere1 + ") " + sqll + "  order by num";
            return DBManager.SQLDBManger.getDbHelper(DbName).Query(sql.ToString()).Tables[0];

        }
        /// <summary>
        /// Loginplatfrom界面中查询某个登录的所有用户
        /// </summary>
        /// <returns></returns>
        public DataTable GetRegister(DbHelperSQL stock, string where)
        {
            // The where argument is placed into the SQL as written, so it must be a fragment that
            // starts with " and". The result has only non-deleted rows with empty Virtual, ordered
            // by num.
            string sql = "select * from Belrator_RegisterUser where 1=1    " + where + "  and deleted!='1' and (Virtual is null or Virtual='')  order by num ";
            return stock.Query(sql).Tables[0];
        }
        /// <summary>
        ///  //根据不同的Virtual值，等到当前Virtual下最新的那条RegisterUniqueID值
        /// </summary>
        /// <returns></returns>
        public DataTable GetRegisterID(string VirualName)
        {
            string SqlWhere = "";
            // Picks the newest active (IsStop='0') Belrator_ImieInfo row in the Virtual scope.
            // "top 1" with "ORDER by Num DESC" gives the row with the highest Num.
            if (!string.IsNullOrEmpty(VirualName))
            {
                SqlWhere = " and Virtual='" + SqlText(VirualName) + "' ";

            }
            else
            {
                SqlWhere = " and (Virtual is null or Virtual='') ";
            }
            string sqlstr = " select top 1 RegisterUniqueID,RegisterType from Belrator_ImieInfo WHERE IsStop='0' " + SqlWhere + "  ORDER by Num DESC ";
            return DBManager.SQLDBManger.getDbHelper("RalmevelSystemData").Query(sqlstr).Tables[0];
        }
        /// <summary>
        /// 修改用户信息
        /// </summary>
        /// <returns></returns>
        public bool UpdateUser(DbHelperSQL stock, string GUID, string USEPEOPLE, string PHONETYPE, string PHONETEL)
        {
            // Besides the three user fields, logindate is set to today's date in yyyy-MM-dd form.
            // Only rows that are not deleted and have empty Virtual are changed.
            string upsql = " UPDATE  Belrator_RegisterUser  SET USEPEOPLE='" + SqlText(USEPEOPLE) + "',PHONETYPE='" + SqlText(PHONETYPE) + "',PHONETEL='" + SqlText(PHONETEL) + "',logindate='" + DateTime.Now.ToString("yyyy-MM-dd") + "' WHERE GUID='" + SqlText(GUID) + "' and (deleted!='1' or deleted is null) and (Virtual is null or Virtual='')  ";
            // Returns false when ExecuteSql gives zero or less, so a GUID that matches no row
            // counts as failure. deleted and UpdateUserUpID accept zero instead.
            if (stock.ExecuteSql(upsql) <= 0)
            {
                return false;
            }
            return true;
        }
        #endregion
        /// <summary>
        /// 获取adminnn相关信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetData()
        {
            DataTable dt = new DataTable();
            // Reads the first license row with empty Virtual from Belrator_Register. Register uses
            // its RegisterHardWareInfo and RegisterUsercount columns when this table has a row.
            string sql = " select top 1 PCHardWareInfo,FirstStartTime,RegisterTime,RegisterEndTime,RegisterUsercount,RegisterHardWareInfo,Type,IsStop from Belrator_Register where (Virtual is null or Virtual='') ";
            dt = DBManager.SQLDBManger.getDbHelper("RalmevelSystemData").Query(sql).Tables[0];
            return dt;
        }
        /// <summary>
        /// 操作注册表获取信息
        /// </summary>
        /// <returns></returns>
        public bool GetRegisterr()//用于屏蔽首次注册时红字警告。
        {
            // Looks up sysobjects to see whether a table named Belrator_Register exists. The count
            // comes back as text through sqltoname, so "0" means the table is absent.
            string sql = "Select Count(*) From sysobjects where name='Belrator_Register'";
            if (DBManager.SQLDBManger.getDbHelper("RalmevelSystemData").sqltoname(sql, 0) == "0")
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// sqlserver后台获取是否强制用户的方法
        /// </summary>
        /// <returns></returns>
        public DataTable GetisstopUserRegister(DbHelperSQL stock, string imie, string name, string type, string tel, string virualname)
        {
            string sqll = "";
            // The four filter arguments must not be null, since Trim is called on them directly.
            // An empty or whitespace-only value skips that filter.
            if (name.Trim() != "")
            {
                sqll += " and  UserName like '%" + SqlText(name.Trim()) + "%'";
            }
            if (type.Trim() != "")
            {
                sqll += " and  PhoneType like '%" + SqlText(type.Trim()) + "%'";
            }
            if (tel.Trim() != "")
            {
                sqll += " and  PhoneTel like '%" + SqlText(tel.Trim()) + "%'";
            }
            if (imie.Trim() != "")
            {
                sqll += " and  Imie like '%" + SqlText(imie.Trim()) + "%'";
            }
            // virualname is always compared exactly here. An empty name matches only rows whose
            // Virtual is the empty string, not rows where it is null.
            string sql = "select * from Belrator_RegisterUser where 1=1    " + sqll + "  and deleted!='1' and (  Virtual='" + SqlText(virualname) + "')  order by num ";
            return stock.Query(sql).Tables[0];
        }
        /// <summary>
        /// sqlserver后台将一个用户信息删除掉
        /// </summary>
        /// <param name="imie"></param>
        /// <returns></returns>
        public bool UpdateOne(DbHelperSQL stock, string imie, string VirualName)
        {
            // Turns VirualName into a scope fragment, which the delete statement wraps in
            // parentheses.
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = "  Virtual='" + SqlText(VirualName) + "' ";

            }
            else
            {
                VirualName = "  (Virtual is null or Virtual='') ";
            }
            bool flag = false;

            // Removes the rows for this Imie in scope whose Deleted is not '1' or is null. Rows
            // already marked deleted are kept.
            string sqll = "delete from  Belrator_RegisterUser where imie='" + SqlText(imie) + "' and (deleted!='1' or deleted is null) and (" + VirualName + ")   ";
            // Any result of zero or more counts as success, so deleting nothing still returns
            // true.
            if (stock.ExecuteSql(sqll) >= 0)
            {
                flag = true;
            }
            else
            {
                flag = false;
            }
            return flag;
        }
        /// <summary>
        /// sqlserver后台将一个用户信息强制停用掉
        /// </summary>
        /// <returns></returns>
        public bool UpdateUserUpID(DbHelperSQL stock, string Guid, string upid, string VirualName)
        {
            // Same Virtual scope rule as deleted; the fragment is wrapped in parentheses in the
            // update.
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = "  Virtual='" + SqlText(VirualName) + "' ";

            }
            else
            {
                VirualName = "  (Virtual is null or Virtual='') ";
            }
            // Writes the given UpID to the row with this Guid, as long as the row is not marked
            // deleted. As with deleted, only a negative ExecuteSql result gives false.
            string sql = " update Belrator_RegisterUser set UpID='" + SqlText(upid) + "' WHERE Guid='" + SqlText(Guid) + "' and (deleted!='1' or deleted is null)  and ( " + VirualName + ")  ";
            if (stock.ExecuteSql(sql) < 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 获取adminnn相关信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetDataa()
        {
            DataTable dt = new DataTable();
            // Returns the same first license row with empty Virtual from Belrator_Register as
            // GetData.
            string sql = " select top 1 PCHardWareInfo,FirstStartTime,RegisterTime,RegisterEndTime,RegisterUsercount,RegisterHardWareInfo,Type,IsStop from Belrator_Register where (Virtual is null or Virtual='') ";
            dt = DBManager.SQLDBManger.getDbHelper("RalmevelSystemData").Query(sql).Tables[0];
            return dt;

        }
        /// <summary>
        /// 获取注册卡最大交易数
        /// </summary>
        /// <param name="stock"></param>
        /// <returns></returns>
        public string GetZhuceCount(DbHelperSQL stock)
        {
            // Counts the non-deleted rows with empty Virtual. Register parses this string and
            // compares it with the licensed maximum decoded from RegisterUsercount.
            string sql = " select count(*) num  from Belrator_RegisterUser where (deleted!='1' or deleted is null) and (Virtual is null or Virtual='')  ";
            return stock.Query(sql).Tables[0].Rows[0][0].ToString();
        }

        /// <summary>
        /// Builds an id from a new Guid. It multiplies (byte + 1) over the 16 Guid bytes in a long,
        /// subtracts the current tick count and formats the result as lowercase hex. In the default
        /// unchecked context the product wraps on overflow, and a negative difference prints as 16
        /// hex digits of its two's-complement form.
        /// </summary>
        private string GenerateId()
        {
            long i = 1;
            foreach (byte b in Guid.NewGuid().ToByteArray())
                i *= ((int)b + 1);
            // {0:x} gives lowercase hex with no prefix or padding. For example, a difference of
            // 255 prints "ff", and a difference of -1 prints "ffffffffffffffff".
            return string.Format("{0:x}", i - DateTime.Now.Ticks);
        }//addDate by 20121121 自动生成guid(如果重复时使用)

        /// <summary>
        /// Returns FirstStartTime from the first Belrator_Register row with empty Virtual, or ""
        /// when there is none. Register decodes this value as the trial start date.
        /// </summary>
        public string GetShiyong()//取出用户信息表中的信息
        {
            string shiyogn = "";
            string sql = "select FirstStartTime from Belrator_Register where (Virtual is null or Virtual='');  ";
            DataTable dt = DBManager.SQLDBManger.getDbHelper("RalmevelSystemData").Query(sql).Tables[0];
            if (dt.Rows.Count > 0)
            {

                shiyogn = dt.Rows[0][0].ToString();
            }
            return shiyogn;
        }
        /// <summary>
        /// 用于登录窗体中，获取注册的截至时间和是否停用
        /// </summary>
        /// <returns></returns>
        public DataTable GetUserLife()
        {
            // Gives the RegisterEndTime column of every Belrator_Register row with empty Virtual.
            // The value is in encoded form, as stored.
            string sql = "select RegisterEndTime from Belrator_Register where (Virtual is null or Virtual='');  ";
            return DBManager.SQLDBManger.getDbHelper("RalmevelSystemData").Query(sql).Tables[0];
        }
        #region
        /// <summary>
        /// 判断一个用户是不是已经别强制停用
        /// </summary>
        /// <param name="stock"></param>
        /// <param name="Phonenum"></param>
        /// <returns></returns>
        public bool iflizhi(DbHelperSQL stock, string Phonenum)
        {
            // Returns true only when the first row found for this Imie with empty Virtual has
            // Deleted equal to "1". No row, or any other value, gives false.
            bool flag = false;

            string sql = " select deleted from Belrator_RegisterUser where Imie='" + SqlText(Phonenum) + "'  and (Virtual is null or Virtual='')  ";
            DataTable dt = stock.Query(sql).Tables[0];
            if (dt.Rows.Count > 0 && dt.Rows[0][0].ToString() == "1")
            {
                flag = true;
            }
            return flag;
        }
        /// <summary>
        /// 注册方法。
        /// </summary>
        /// <returns></returns>
        public string Register(DbHelperSQL stock, string IfUpdate, string Phonenum, string PhoneType, string PhoneTel, string logihnid, string loginname, string UsePeople)
        {
            // This first id is replaced by a new GenerateId call before each place Guid is used
            // below.
            string Guid = GenerateId();//addDate by 20121121 自动生成guid(如果重复时使用)
            string str = "";
            string shiyongtype = "";
            string RegisterEndTime = "";
            string RegisterHardWareInfo = "";
            string RegisterUsercount = "";
            // ifbangg counts rows for the Imie whatever their Deleted value. Together with
            // iflizhi, the check refuses a device whose row exists and is marked deleted,
            // returning code 006 before any license data is read.
            if (ifbangg(stock, IfUpdate, Phonenum, logihnid, loginname, UsePeople, PhoneType, PhoneTel)
                && iflizhi(stock, Phonenum)) //如果用户已经被删除，则禁止用户登录
            {
                str = "错误代码006";
                return str;
            }
            // GetRegister checks whether the Belrator_data table exists. If it does, the license
            // values are read from Belrator_Register. If it does not, they come only from the
            // registry key below.
            if (GetRegister())
            {
                GetIfISSTOP();
                RegisterEndTime = GetIfRegister();
                shiyongtype = GetShiyong();
                DataTable dtwindow = GetData();//获取adminnn相关信息
                // With a database row, hardware text and user-count text come from it, while the
                // end time and trial start have already been read by the helpers above. Without a
                // row, all four values are taken from the registry.
                if (dtwindow.Rows.Count > 0)//如果sqlserver后台2012已存在，则直接取出里面的信息
                {
                    RegisterHardWareInfo = dtwindow.Rows[0]["RegisterHardWareInfo"].ToString();
                    RegisterUsercount = dtwindow.Rows[0]["RegisterUsercount"].ToString();//则注册信息再没意义了，2013-01-21
                }
                else
                {
                    // The registry fallback reads four named values under HKCU
                    // Software\Belrator_Register\TestInfo. Each value must exist, since ToString
                    // is called directly on what GetValue returns.
                    RegistryKey key2 = Registry.CurrentUser.OpenSubKey(@"Software\Belrator_Register\TestInfo");//当sqlserver2012没数据，则从注册表里取数据
                    if (key2 != null)
                    {
                        object valuedatetimeofuserstop = key2.GetValue("RegisterEndTime");
                        if (valuedatetimeofuserstop.ToString() == "")
                            RegisterEndTime = "";
                        else
                            RegisterEndTime = valuedatetimeofuserstop.ToString();
                        object user = key2.GetValue("Isstop").ToString();
                        object valuedatetimeofusershiyong = key2.GetValue("FirstStartTime");
                        if (valuedatetimeofusershiyong.ToString() == "")
                            shiyongtype = "";
                        else
                            shiyongtype = valuedatetimeofusershiyong.ToString();
                        object valuehardwar = key2.GetValue("RegisterHardWareInfo");
                        if (valuehardwar.ToString() == "")
                            RegisterHardWareInfo = "";
                        else
                            RegisterHardWareInfo = valuehardwar.ToString();
                        object valueRegisterUsercount = key2.GetValue("RegisterUsercount");
                        if (valueRegisterUsercount.ToString() == "")
                            RegisterUsercount = "";
                        else
                            RegisterUsercount = valueRegisterUsercount.ToString();
                    }
                    key2.Close();
                }
            }
            else
            {
                // Same registry read as the inner fallback, used when the Belrator_data table is
                // absent.
                RegistryKey key2 = Registry.CurrentUser.OpenSubKey(@"Software\Belrator_Register\TestInfo");//当sqlserver2012没数据，则从注册表里取数据
                if (key2 != null)
                {
                    object valuedatetimeofuserstop = key2.GetValue("RegisterEndTime");
                    if (valuedatetimeofuserstop.ToString() == "")
                        RegisterEndTime = "";
                    else
                        RegisterEndTime = valuedatetimeofuserstop.ToString();
                    object user = key2.GetValue("Isstop").ToString();
                    object valuedatetimeofusershiyong = key2.GetValue("FirstStartTime");
                    if (valuedatetimeofusershiyong.ToString() == "")
                        shiyongtype = "";
                    else
                        shiyongtype = valuedatetimeofusershiyong.ToString();
                    object valuehardwar = key2.GetValue("RegisterHardWareInfo");
                    if (valuehardwar.ToString() == "")
                        RegisterHardWareInfo = "";
                    else
                        RegisterHardWareInfo = valuehardwar.ToString();
                    object valueRegisterUsercount = key2.GetValue("RegisterUsercount");
                    if (valueRegisterUsercount.ToString() == "")
                        RegisterUsercount = "";
                    else
                        RegisterUsercount = valueRegisterUsercount.ToString();
                }
                key2.Close();
            }
            TimeSpan s;
            // An empty end time is treated as trial use. The trial start is decoded with the
            // "loginnnn" key and parsed as a DateTime, and a bad value throws out of Register
            // because this step is not inside a try.
            if (RegisterEndTime == "")//如果时间没存注册表里面，就认为首次运行，
            {
                s = DateTime.Now - DateTime.Parse(MD5Decrypt(shiyongtype.ToString(), "loginnnn"));//loginnn的时间需要根据匿名卡的时间给予限制
                // The cast truncates, so 15.9 days is still 15 and allowed. For example, a start
                // 10 days ago continues, while one 16.2 days ago gives 16 and returns code 001.
                if ((int)(s.TotalDays) > 15) //试用期限制为15天，时间自动加密。
                {
                    str = "错误代码001";
                    return str;//表明超期使用，
                }
                else
                {
                    Guid = GenerateId();
                    // ifbang returns true only when a non-deleted row with empty Virtual exists
                    // for this Imie and its update succeeds. That case returns 002. Otherwise
                    // InsertUser below adds the device with a newly encoded Guid.
                    if (ifbang(stock, MD5Encrypt(Guid, "guiddddd"), IfUpdate, Phonenum, logihnid, loginname, UsePeople, PhoneType, PhoneTel))
                    {
                        str = "错误代码002";
                        return str;//表明账户还在
                    }
                    else
                    {
                        Guid = GenerateId();
                        // The empty isstop argument makes InsertUser leave out the IsStop column.
                        // A successful insert also reports 002, and a failed one reports 003.
                        if (InsertUser(stock, MD5Encrypt(Guid, "guiddddd"), logihnid, loginname, Phonenum, PhoneType, PhoneTel, "", UsePeople))
                        {
                            str = "错误代码002";
                            return str;//表明账户还在。成功插入
                        }
                        else
                        {
                            str = "错误代码003";
                            return str;//插入失败
                        }
                    }
                }
            }
            else//表明已经注册，开始解密，判断时候合法
            {
                DateTime nowtime;
                DateTime now = System.DateTime.Now;
                // Formatting the current time to whole seconds and parsing it back drops fractions
                // of a second before the compare with the decoded end time.
                DateTime dt0 = DateTime.Parse(now.ToString("yyyy-MM-dd HH:mm:ss"));
                // The end time is decoded with the "REndTime" key. This step is outside the try
                // blocks, so a value that fails to decode or parse throws to the caller.
                nowtime = DateTime.Parse(MD5Decrypt(RegisterEndTime, "REndTime"));//解密得到的时注册表中每个信息
                // A current time later than the license end time returns code 001.
                if (DateTime.Compare(dt0, nowtime) > 0)
                {
                    str = "错误代码001";
                    return str;
                }
                else//注册卡没有超过日期,继续判断
                {
                    try
                    {
                        string decryptUsercountcontral; string decryptUsercountnum;

                        decryptUsercountnum = "";//解密得到的最大启用账户数量
                        decryptUsercountcontral = "";
                        try
                        {
                            // The decoded text is split on '_'. Element 1 is the licensed maximum
                            // and element 0 is hardware text. A decode failure or a missing '_'
                            // jumps to the catch, which tries the registry copy instead.
                            string[] results = MD5Decrypt(RegisterUsercount, "RUsercou").Split(new char[] { '_' });//一个形如11_2的string 表示用户可用的数量只有2个。
                            decryptUsercountcontral = GetZhuceCount(stock);//有注册用户数控制的不需要判断硬件信息，只需要判断注册人数是否合法
                            decryptUsercountnum = results[1];
                            string decryptHardWareINfo = results[0];
                        }
                        catch
                        {
                            RegistryKey key2 = Registry.CurrentUser.OpenSubKey(@"Software\Belrator_Register\TestInfo");//当sqlserver2012没数据，则从注册表里取数据
                            if (key2 != null)
                            {
                                object valueRegisterUsercount = key2.GetValue("RegisterUsercount");
                                if (valueRegisterUsercount.ToString() != "")
                                {
                                    string[] results = MD5Decrypt(valueRegisterUsercount.ToString(), "RUsercou").Split(new char[] { '_' });
                                    decryptUsercountnum = results[1];//这就是用户名账户的最大数量。
                                    decryptUsercountcontral = GetZhuceCount(stock);
                                    string decryptHardWareINfo = results[0];//这就当初注册的硬件信息
                                }
                            }
                        }
                        string decryptSIM = MD5Decrypt(RegisterHardWareInfo, "RHardWar");//这就是用户名账户的SIM卡号
                        // Compares the licensed maximum with the current number of active users.
                        // For example, maximum 5 and current 3 take this branch (room left); 5 and
                        // 5 take the equality branch; 5 and 6 return code 005.
                        if (int.Parse(decryptUsercountnum) > int.Parse(decryptUsercountcontral))//sqlserver里面的账户数量少于授权账户数量，继续判断
                        {
                            // Any exception in this branch is swallowed, and Register then returns
                            // whatever str holds, normally "".
                            try
                            {
                                // The device already has an active row. Its fields are refreshed
                                // through ifbang, then the registry list under HKCU
                                // Software\WRUser\WRUserInfo is checked. Both outcomes return 002,
                                // and a device missing from that list is added to it.
                                if (ifbangding(stock, Phonenum))//如果SQLserver中已经存在，则将InsertUser(新增账户)转化成UpdateUser(在原有账户基础上修改)
                                {
                                    Guid = GenerateId();
                                    ifbang(stock, MD5Encrypt(Guid, "guiddddd"), IfUpdate, Phonenum, logihnid, loginname, UsePeople, PhoneType, PhoneTel);
                                    bool ifzhuce = false;
                                    // OpenRemoteBaseKey with an empty machine name opens the local
                                    // CurrentUser hive, and the subkey is opened writable. If the
                                    // subkey is missing, it is created empty, and ifzhuce stays
                                    // false.
                                    RegistryKey retkeyphonenum = RegistryKey.OpenRemoteBaseKey(RegistryHive.CurrentUser, "").OpenSubKey(@"Software\WRUser\WRUserInfo", true);
                                    if (retkeyphonenum != null)
                                    {
                                        // A device counts as listed only when a value named after
                                        // Phonenum exists and is not blank after Trim.
                                        object valuephonenum = retkeyphonenum.GetValue(Phonenum);
                                        if (valuephonenum == null)
                                        {
                                            ifzhuce = false;
                                        }
                                        else
                                        {
                                            if (valuephonenum.ToString().Trim() == "")
                                            {
                                                ifzhuce = false;
                                            }
                                            else
                                            {
                                                ifzhuce = true;
                                            }
                                        }
                                        retkeyphonenum.Close();
                                    }
                                    else
                                    {
                                        Registry.CurrentUser.CreateSubKey(@"Software\WRUser\WRUserInfo").Close();
                                    }

                                    if (ifzhuce)
                                    {
                                        str = "错误代码002";
                                        return str;
                                    }
                                    else//如果注册表没有，则添加到注册表
                                    {
                                        RegistryKey retkeyzhuce = Registry.CurrentUser.OpenSubKey(@"Software\WRUser\WRUserInfo", true);
                                        if (retkeyzhuce != null)
                                        {
                                            // The value name is the plain Phonenum, and the data
                                            // is Phonenum encoded with the "Phonenum" key. Only
                                            // whether the value exists and is non-blank is checked
                                            // later.
                                            retkeyzhuce.SetValue(Phonenum, MD5Encrypt(Phonenum, "Phonenum"));
                                            retkeyzhuce.Close();
                                        }
                                        str = "错误代码002";
                                        return str;
                                    }
                                }
                                else
                                {
                                    // The device has no active row. If the registry lists it, a
                                    // row is inserted. If not, the device is only added to the
                                    // registry and the method ends with "". A later call then
                                    // finds the entry and does the insert.
                                    bool ifzhuce = false;
                                    RegistryKey retkeyphonenum = RegistryKey.OpenRemoteBaseKey(RegistryHive.CurrentUser, "").OpenSubKey(@"Software\WRUser\WRUserInfo", true);
                                    if (retkeyphonenum != null)
                                    {
                                        object valuephonenum = retkeyphonenum.GetValue(Phonenum);
                                        if (valuephonenum == null)
                                        {
                                            ifzhuce = false;
                                        }
                                        else
                                        {
                                            if (valuephonenum.ToString().Trim() == "")
                                            {
                                                ifzhuce = false;
                                            }
                                            else
                                            {
                                                ifzhuce = true;
                                            }
                                        }
                                        retkeyphonenum.Close();
                                    }
                                    else
                                    {
                                        Registry.CurrentUser.CreateSubKey(@"Software\WRUser\WRUserInfo").Close();
                                    }
                                    if (ifzhuce) //如果注册表中存在，则添加到sqlserver后台
                                    {

                                        Guid = GenerateId();
                                        // ifbangding has just found no active row, so ifbang
                                        // normally returns false here and the insert goes ahead.
                                        if (ifbang(stock, MD5Encrypt(Guid, "guiddddd"), IfUpdate, Phonenum, logihnid, loginname, UsePeople, PhoneType, PhoneTel))
                                        {
                                            str = "错误代码002";
                                            return str;
                                        }
                                        Guid = GenerateId();
                                        // IsStop is stored as the encoded text of the Guid plus
                                        // "_1". For example, an id of "1a2b" becomes "1a2b_1"
                                        // before it is encoded with the "isstoppp" key.
                                        string isstoptype = Guid + "_1";
                                        if (InsertUser(stock, MD5Encrypt(Guid, "guiddddd"), logihnid, loginname, Phonenum, PhoneType, PhoneTel, MD5Encrypt(isstoptype, "isstoppp"), UsePeople))
                                        {
                                            str = "错误代码002";
                                            return str;//表明账户还在。成功插入
                                        }
                                        else
                                        {
                                            str = "错误代码003";
                                            return str;//插入失败
                                        }
                                    }
                                    else//如果注册表没有，则添加到注册表
                                    {
                                        RegistryKey retkeyzhuce = Registry.CurrentUser.OpenSubKey(@"Software\WRUser\WRUserInfo", true);
                                        if (retkeyzhuce != null)
                                        {
                                            retkeyzhuce.SetValue(Phonenum, MD5Encrypt(Phonenum, "Phonenum"));
                                            retkeyzhuce.Close();
                                        }
                                    }
                                }
                            }
                            catch (Exception)
                            {

                            }
                        }
                        else if (int.Parse(decryptUsercountnum) == int.Parse(decryptUsercountcontral))
                        {
                            // The license is full. A device that already has an active row still
                            // gets 002 after the registry bookkeeping, but no new row is added for
                            // another device.
                            if (ifbangding(stock, Phonenum))//如果SQLserver中已经存在，则将InsertUser(新增账户)转化成UpdateUser(在原有账户基础上修改)
                            {
                                bool ifzhuce = false;
                                // Same registry lookup as above, giving ifzhuce true only for a
                                // non-blank value named Phonenum.
                                RegistryKey retkeyphonenum = RegistryKey.OpenRemoteBaseKey(RegistryHive.CurrentUser, "").OpenSubKey(@"Software\WRUser\WRUserInfo", true);
                                if (retkeyphonenum != null)
                                {
                                    object valuephonenum = retkeyphonenum.GetValue(Phonenum);
                                    if (valuephonenum == null)
                                    {
                                        ifzhuce = false;
                                    }
                                    else
                                    {
                                        if (valuephonenum.ToString().Trim() == "")
                                        {
                                            ifzhuce = false;
                                        }
                                        else
                                        {
                                            ifzhuce = true;
                                        }
                                    }
                                }
                                else
                                {
                                    Registry.CurrentUser.CreateSubKey(@"Software\WRUser\WRUserInfo").Close();
                                }
                                if (ifzhuce)
                                {
                                    str = "错误代码002";
                                    return str;
                                }
                                else//如果注册表没有，则添加到注册表
                                {
                                    RegistryKey retkeyzhuce = Registry.CurrentUser.OpenSubKey(@"Software\WRUser\WRUserInfo", true);
                                    if (retkeyzhuce != null)
                                    {
                                        retkeyzhuce.SetValue(Phonenum, MD5Encrypt(Phonenum, "Phonenum"));
                                        retkeyzhuce.Close();
                                    }
                                    str = "错误代码002";
                                    return str;
                                }
                            }
                            else
                            {
                                // A new device when the license is full: if it is listed in the
                                // registry, the result is 005 unless a row now exists; if it is
                                // not listed, it is only added to the registry and the method
                                // returns "".
                                bool ifzhuce = false;
                                RegistryKey retkeyphonenum = RegistryKey.OpenRemoteBaseKey(RegistryHive.CurrentUser, "").OpenSubKey(@"Software\WRUser\WRUserInfo", true);
                                if (retkeyphonenum != null)
                                {
                                    object valuephonenum = retkeyphonenum.GetValue(Phonenum);
                                    if (valuephonenum == null)
                                    {
                                        ifzhuce = false;
                                    }
                                    else
                                    {
                                        if (valuephonenum.ToString().Trim() == "")
                                        {
                                            ifzhuce = false;
                                        }
                                        else
                                        {
                                            ifzhuce = true;
                                        }
                                    }
                                }
                                else
                                {
                                    Registry.CurrentUser.CreateSubKey(@"Software\WRUser\WRUserInfo").Close();
                                }
                                if (ifzhuce)//如果注册表中存在，则添加到sqlserver后台
                                {
                                    Guid = GenerateId();
                                    // ifbang returns true only if an active row for this Imie
                                    // exists and its update succeeds, in which case the device is
                                    // reported as 002 instead of refused.
                                    if (ifbang(stock, MD5Encrypt(Guid, "guiddddd"), IfUpdate, Phonenum, logihnid, loginname, UsePeople, PhoneType, PhoneTel))
                                    {
                                        str = "错误代码002";
                                        return str;
                                    }
                                    str = "错误代码005";
                                    return str;
                                }
                                else//如果注册表没有，则添加到注册表
                                {
                                    RegistryKey retkeyzhuce = Registry.CurrentUser.OpenSubKey(@"Software\WRUser\WRUserInfo", true);
                                    if (retkeyzhuce != null)
                                    {
                                        retkeyzhuce.SetValue(Phonenum, MD5Encrypt(Phonenum, "Phonenum"));
                                        retkeyzhuce.Close();
                                    }
                                }

                            }
                        }
                        else
                        {
                            // More active users than licensed gives code 005.
                            str = "错误代码005";
                            return str;
                        }
                    }
                    catch (Exception)
                    {

                    }

                }

            }
            // Reaching here means a path only wrote the registry or an exception was swallowed, so
            // str is usually "".
            return str;
        }
        /// <summary>
        /// 登录账户用户注册。是Register方法的子集。
        /// </summary>
        /// <param name="stock"></param>
        /// <param name="Loginid"></param>
        /// <param name="UserName"></param>
        /// <param name="PhoneType"></param>
        /// <param name="PhoneTel"></param>
        /// <param name="isstop"></param>
        /// <returns></returns>
        public bool InsertUser(DbHelperSQL stock, string Guid, string Loginid, string UserName, string Imie, string PhoneType, string PhoneTel, string isstop, string UsePeople)
        {
            // logindate is stored as today's date text in yyyy-MM-dd form.
            string ai = DateTime.Now.ToString("yyyy-MM-dd");
            string sql2 = "";
            // isstop must not be null because of Trim. Blank text leaves out the IsStop column so
            // the database fills it, and other text is stored as given.
            if (isstop.Trim() == "")
            {
                sql2 = " insert into Belrator_RegisterUser(Guid,Loginid,UserName,Imie,PhoneType,PhoneTel,UsePeople,logindate) values('" + SqlText(Guid) + "','" + SqlText(Loginid) + "','" + SqlText(UserName) + "','" + SqlText(Imie) + "','" + SqlText(PhoneType) + "','" + SqlText(PhoneTel) + "','" + SqlText(UsePeople) + "','" + ai + "') ";
            }
            else
            {
                sql2 = " insert into Belrator_RegisterUser(Guid,Loginid,UserName,Imie,PhoneType,PhoneTel,IsStop,UsePeople,logindate) values('" + SqlText(Guid) + "','" + SqlText(Loginid) + "','" + SqlText(UserName) + "','" + SqlText(Imie) + "','" + SqlText(PhoneType) + "','" + SqlText(PhoneTel) + "','" + SqlText(isstop) + "','" + SqlText(UsePeople) + "','" + ai + "') ";
            }

            // Zero affected rows, or a failure, gives false.
            if (stock.ExecuteSql(sql2) <= 0)
            {
                return false;
            }
            return true;

        }


        /// <summary>
        /// Returns Guid, Loginid and IsStop of one active row with empty Virtual for the Imie, or
        /// an empty table when none exists.
        /// </summary>
        public DataTable Getifbang(DbHelperSQL stock, string imie)
        {

            string sql = "select top 1 Guid,Loginid,IsStop from Belrator_RegisterUser where Imie='" + SqlText(imie) + "' and (deleted!='1' or deleted is null) and (Virtual is null or Virtual='')  ";
            return stock.Query(sql).Tables[0];
        }


        /// <summary>
        /// Moves the Imie to the active row with the given guid and loginid. Returns true only when
        /// at least one row changed.
        /// </summary>
        public bool update(DbHelperSQL stock, string imie, string guid, string loginid)
        {
            bool flag = false;

            string sql = "update Belrator_RegisterUser set Imie='" + SqlText(imie) + "' where Guid='" + SqlText(guid) + "' and loginid='" + SqlText(loginid) + "' and (deleted!='1' or deleted is null)  and (Virtual is null or Virtual='')   ";
            if (stock.ExecuteSql(sql) > 0)
            {
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// True when at least one active row with empty Virtual has this Imie. Rows marked deleted
        /// are not counted.
        /// </summary>
        public bool ifbangding(DbHelperSQL stock, string imie)
        {
            bool flag = false;

            string sql = "select count(*) num from Belrator_RegisterUser where Imie='" + SqlText(imie) + "' and (deleted!='1' or deleted is null) and (Virtual is null or Virtual='')    ";
            DataTable dt = stock.Query(sql).Tables[0];
            if (dt.Rows.Count > 0 && int.Parse(dt.Rows[0][0].ToString()) > 0)
            {
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// 用于强制停用ZHUCE 
        /// </summary>
        /// <param name="stock"></param>
        /// <param name="imie"></param>
        /// <returns></returns>
        public bool ifbangg(DbHelperSQL stock, string IfUpdate, string imie, string Loginid, string UserName, string UsePeople, string PhoneType, string PhoneTel)
        {
            // Only imie is used in the query. The count includes rows marked deleted, which lets
            // Register then check the deleted flag through iflizhi.
            bool flag = false;

            string sql = "select count(*) from Belrator_RegisterUser where Imie='" + SqlText(imie) + "'  and (Virtual is null or Virtual='')  ";
            DataTable dt = stock.Query(sql).Tables[0];
            if (dt.Rows.Count > 0 && int.Parse(dt.Rows[0][0].ToString()) > 0)
            {
                flag = true;//用户存在 
            }
            return flag;
        }

        public bool ifbang(DbHelperSQL stock, string guid, string IfUpdate, string imie, string Loginid, string UserName, string UsePeople, string PhoneType, string PhoneTel)//判断是否已经有账户，如果已有，则修改。
        {
            // Refreshes the login fields of the active rows for this Imie. Returns true when such
            // a row exists and ExecuteSql gives zero or more. With no active row it returns false,
            // and callers then insert through InsertUser.
            bool flag = false;

            string sql = "select count(*) from Belrator_RegisterUser where Imie='" + SqlText(imie) + "' and (deleted!='1' or deleted is null) and (Virtual is null or Virtual='')  ";
            DataTable dt = stock.Query(sql).Tables[0];
            if (dt.Rows.Count > 0)
            {
                if (int.Parse(dt.Rows[0][0].ToString()) > 0)
                {
                    string sql2 = " update Belrator_RegisterUser set Loginid='" + SqlText(Loginid) + "',UserName='" + SqlText(UserName) + "',UsePeople='" + SqlText(UsePeople) + "',PhoneType='" + SqlText(PhoneType) + "',PhoneTel='" + SqlText(PhoneTel) + "',logindate='" + DateTime.Now.ToString("yyyy-MM-dd") + "' where Imie='" + SqlText(imie) + "' and (deleted!='1' or deleted is null) and (Virtual is null or Virtual='')    ";
                    // The ternary turns any result of zero or more into true, so an update that
                    // changed nothing still counts as success.
                    if ((stock.ExecuteSql(sql2) >= 0 ? 1 : 0) != 0)
                    {
                        flag = true;
                    }
                }
                else
                {
                    sql = " insert into Belrator_RegisterUser(Guid,Loginid,UserName,Imie,PhoneType,PhoneTel,UsePeople,logindate) values('" + SqlText(guid) + "','" + SqlText(Loginid) + "','" + SqlText(UserName) + "','" + SqlText(imie) + "','" + SqlText(PhoneType) + "','" + SqlText(PhoneTel) + "','" + SqlText(UsePeople) + "','" + DateTime.Now.ToString("yyyy-MM-dd") + "') ";

                    //新注册的用户也可以是已经注册过的用户。要考虑这移动情况
                    //需要注意的是方法InsertUser同样也是对inaffect(开始我写的时候有语法错误)进行判断，需要注意的是，
                    //在LOGINPLATFORM界面中，当用户判断imie不在注册表中，而是首次加密信息，然后判断是否存在数据库中，则不存在，则考虑两个功能
                    //第一是真的首次运行,所以执行insert的方法，而不是update方法,第二是不是在另一个用户注册过，而重新到另一台手机上运行，这中情况可以重新注册一下，重新生成注册表rigisterdata
                }
            }
            return flag;
        }
        #endregion
        #region 核心功能
        /// <summary>
        /// 以下代码是用来加密硬件信息和注册信息
        /// </summary>
        /// CDKEY
        public string MD5Encrypt(string CDKEY, string sKey)
        {
            // Despite the name, this uses DES with the Key and IV both set to the ASCII bytes of
            // sKey, so sKey must be exactly 8 ASCII characters. The input is read with
            // Encoding.Default, and MD5Decrypt uses the same encoding for its output.
            DESCryptoServiceProvider _Instance = new DESCryptoServiceProvider();
            byte[] inputByteArray = Encoding.Default.GetBytes(CDKEY);
            _Instance.Key = Encoding.ASCII.GetBytes(sKey);
            _Instance.IV = Encoding.ASCII.GetBytes(sKey);
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            CryptoStream cs = new CryptoStream(ms, _Instance.CreateEncryptor(), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            cs.FlushFinalBlock();
            StringBuilder ret = new StringBuilder();
            foreach (byte b in ms.ToArray())
            {
                // Each cipher byte becomes two uppercase hex digits. With the default padding, a
                // 5-byte input gives 8 cipher bytes (16 hex characters), and an 8-byte input gives
                // 16 bytes (32 characters).
                ret.AppendFormat("{0:X2}", b);
            }
            ret.ToString();
            return ret.ToString();
        }
        /// <summary>
        /// 升级功能时，代码修改。
        /// </summary>
        /// <returns></returns>
        public string GetPCMACaddress()//查看注册表上GUIDWID是否存在，如果存在则存储为system，否只存储PC的信息
        {
            // Builds a machine id. It takes the GUID value under HKCU Software\WGUID\WID, creating
            // the key when missing, then adds the MAC addresses of the adapters kept by the filter
            // below. For example, GUID "abc" and one card 001122334455 give "abc001122334455".
            string val = "";
            try
            {
                RegistryKey retkeyzhuce = Registry.CurrentUser.CreateSubKey(@"Software\WGUID\WID");
                if (retkeyzhuce != null)
                {
                    object valueAccountRemenber = retkeyzhuce.GetValue("GUID");
                    if (valueAccountRemenber == null)
                    {
                        val = val ?? "";
                    }
                    else
                    {
                        if (valueAccountRemenber.ToString() != "")
                        {
                            val += valueAccountRemenber.ToString();
                        }
                    }
                }

                // This is the network adapter class key under HKLM. Each adapter's Connection
                // subkey is found by its interface Id.
                const string productName = "SYSTEM\\CurrentControlSet\\Control\\Network\\{4D36E972-E325-11CE-BFC1-08002BE10318}\\";
                string cardId = string.Empty;
                // An error while reading adapters is swallowed, so cardId keeps whatever addresses
                // were gathered before it.
                try
                {
                    foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
                    {
                        // Only Ethernet and Wi-Fi adapters with a non-empty physical address are
                        // looked up.
                        if (ni.NetworkInterfaceType == NetworkInterfaceType.Ethernet || ni.NetworkInterfaceType == NetworkInterfaceType.Wireless80211)
                        {
                            if (ni.GetPhysicalAddress().ToString().Length != 0)
                            {
                                string subKeyName = productName + ni.Id + @"\Connection";
                                RegistryKey rk = Registry.LocalMachine.OpenSubKey(subKeyName, false);
                                if (rk != null)
                                {
                                    string deviceName = rk.GetValue("PnpInstanceID", "").ToString();
                                    int mediaSubType = Convert.ToInt32(rk.GetValue("MediaSubType", 0));
                                    // Only adapters whose PnpInstanceID is longer than 3
                                    // characters and contains "PCI" add their address. Addresses
                                    // are joined with no separator, in the order the interfaces
                                    // are listed.
                                    if (deviceName.Length > 3 && deviceName.IndexOf("PCI") >= 0)
                                    {
                                        cardId += ni.GetPhysicalAddress().ToString();
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {

                }

                val += cardId.Replace(":", "");
            }
            catch
            {

            }
            return val;

        }

        /// <summary>
        /// 以下代码是用来解密硬件信息
        /// </summary>
        /// CDKEY
        public string MD5Decrypt(string CDKEY, string sKey)
        {
            // Reverses MD5Encrypt. Each pair of hex digits becomes one byte, and a trailing odd
            // character is ignored. Non-hex text throws FormatException, and a wrong key or bad
            // padding throws at FlushFinalBlock. For example, "A1B2" becomes the bytes 0xA1 and
            // 0xB2, and lowercase digits parse the same way.
            DESCryptoServiceProvider _Instance = new DESCryptoServiceProvider();
            byte[] inputByteArray = new byte[CDKEY.Length / 2];
            for (int x = 0; x < CDKEY.Length / 2; x++)
            {
                int i = (Convert.ToInt32(CDKEY.Substring(x * 2, 2), 16));
                inputByteArray[x] = (byte)i;
            }
            // The key and IV must be the same 8-character text used to encode, or the padding
            // check fails.
            _Instance.Key = Encoding.ASCII.GetBytes(sKey);
            _Instance.IV = Encoding.ASCII.GetBytes(sKey);
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            CryptoStream cs = new CryptoStream(ms, _Instance.CreateDecryptor(), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            cs.FlushFinalBlock();
            StringBuilder ret = new StringBuilder();
            return System.Text.Encoding.Default.GetString(ms.ToArray());
        }

        /// <summary>
        /// 判断注册卡时预判是否已停用，需要后台sqlserver的支持，否则
        /// </summary>
        /// <returns></returns>
        public string GetIfISSTOP()
        {
            // Returns the trimmed IsStop of the first Belrator_Register row with empty Virtual, or
            // "" when there is none.
            string isstop = "";
            string sql = "select IsStop from Belrator_Register where (Virtual is null or Virtual='');  ";
            DataTable dt = DBManager.SQLDBManger.getDbHelper("RalmevelSystemData").Query(sql).Tables[0];
            if (dt.Rows.Count > 0)
            {
                isstop = dt.Rows[0][0].ToString().Trim();
            }
            return isstop;
        }
        /// <summary>
        /// Returns the trimmed, still-encoded RegisterEndTime from Belrator_Register, or "".
        /// Register treats "" as trial use.
        /// </summary>
        public string GetIfRegister()////用于登录窗体中，获取注册的截至时间。
        {
            string strreg = "";
            string sql = "select RegisterEndTime from Belrator_Register where (Virtual is null or Virtual='');  ";
            DataTable dt = DBManager.SQLDBManger.getDbHelper("RalmevelSystemData").Query(sql).Tables[0];
            if (dt.Rows.Count > 0)
            {
                strreg = dt.Rows[0][0].ToString().Trim();
            }
            return strreg;
        }
        /// <summary>
        /// Checks sysobjects for a table named Belrator_data. Register uses the answer to choose
        /// between reading license values from the database and reading them from the registry.
        /// </summary>
        public bool GetRegister()
        {
            string sql = "Select Count(*) From sysobjects where name='Belrator_data' ";
            if (DBManager.SQLDBManger.getDbHelper("RalmevelSystemData").sqltoname(sql, 0) == "0")
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Unlike the overload without parameters, this reads Belrator_Data and returns both
        /// RegisterEndTime and IsStop for the given Virtual scope.
        /// </summary>
        public DataTable GetUserLife(string VirualName)//用于登录窗体中，当虚拟账户的时候，获取注册的截至时间和是否停用
        {
            string SqlWhere = "";
            if (!string.IsNullOrEmpty(VirualName))
            {
                SqlWhere = " Virtual='" + SqlText(VirualName) + "' ";

            }
            else
            {
                SqlWhere = " (Virtual is null or Virtual='') ";
            }
            string sql = "select RegisterEndTime,IsStop from Belrator_Data where  " + SqlWhere;
            return DBManager.SQLDBManger.getDbHelper("RalmevelSystemData").Query(sql).Tables[0];
        }
        /// <summary>
        /// 注册面版上的输入信息
        /// </summary>
        /// <returns></returns>
        public bool Updatep(string type, string uniqueid, string pcid, string Cusercode, string Company, string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor, string banben, string virualname)
        {
            // Adds a Belrator_ImieInfo row only when no active row has this RegisterUniqueID in
            // the scope. An existing row returns true without writing, and otherwise the result is
            // whether the insert changed a row.
            string SqlWhere = "";
            if (!string.IsNullOrEmpty(virualname))
            {
                SqlWhere = " and  Virtual='" + SqlText(virualname) + "'";

            }
            else
            {
                SqlWhere = " and  (Virtual is null or Virtual='') ";
            }
            StringBuilder sqlstr = new StringBuilder();
            bool flag = false;
            string sql = " select count(*) num from Belrator_ImieInfo   where RegisterUniqueID='" + SqlText(uniqueid) + "' and IsStop='0' " + SqlWhere;
            DataTable dt = DBManager.SQLDBManger.getDbHelper("RalmevelSystemData").Query(sql).Tables[0];
            if (dt.Rows.Count > 0)
            {
                if (int.Parse(dt.Rows[0][0].ToString()) > 0)
                {
                    flag = true;//只所以这样，是因为还有重新注册的功能，只有不存在，
                }
                else
                {
                    // The new row gets IsStop '0'. Virtual is stored through SqlText, so a null
                    // name is stored as "" and later matches the null-or-empty scope.
                    sqlstr.Append("  insert into Belrator_ImieInfo(RegisterType,RegisterUniqueID,PCHardWareInfo,Cusercode,Company,Sheng,Shi,Person,Tel,Usercount,Payfor,banben,IsStop,virtual) values('" + SqlText(type) + "','" + SqlText(uniqueid) + "','" + SqlText(pcid) + "','" + SqlText(Cusercode) + "','" + SqlText(Company) + "','" + SqlText(Sheng) + "','" + SqlText(Shi) + "','" + SqlText(Person) + "','" + SqlText(Tel) + "','" + SqlText(Usercount) + "','" + SqlText(PayFor) + "','" + SqlText(banben) + "','0','" + SqlText(virualname) + "')");
                    flag = (DBManager.SQLDBManger.getDbHelper("RalmevelSystemData").ExecuteSql(sqlstr.ToString()) > 0 ? true : false);
                }
            }
            return flag;
        }
        public bool UpdateGetRegisterID(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount, string Payfor, string banben, string id, string virtualname)
        {
            // Updates every Belrator_ImieInfo row in scope with this RegisterUniqueID, whatever
            // its IsStop value. Only a negative result returns false.
            string SqlWhere = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                SqlWhere = " Virtual='" + SqlText(virtualname) + "'";

            }
            else
            {
                // This fragment has no parentheses of its own. The update wraps it so its OR stays
                // inside the WHERE clause.
                SqlWhere = " Virtual is null or Virtual=''";
            }
            string sqlstr = " update Belrator_ImieInfo set Cusercode='" + SqlText(Cusercode) + "',Company='" + SqlText(Company) + "',Sheng='" + SqlText(Sheng) + "',Shi='" + SqlText(Shi) + "',RegisterType='" + SqlText(RegisterType) + "',Person='" + SqlText(Person) + "', Tel='" + SqlText(Tel) + "',Usercount='" + SqlText(Usercount) + "',Payfor='" + SqlText(Payfor) + "',banben='" + SqlText(banben) + "' where RegisterUniqueID='" + SqlText(id) + "' and (" + SqlWhere + ") ";
            if (DBManager.SQLDBManger.getDbHelper("RalmevelSystemData").ExecuteSql(sqlstr) < 0)
            {
                return false;
            }
            return true;
        }
        public DataTable GetRegisterIDIstop(string virtualname)
        {
            // Returns the RegisterUniqueID of the newest stopped row (IsStop='1') in the scope, by
            // highest Num.
            string SqlWhere = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                SqlWhere = " Virtual='" + SqlText(virtualname) + "'";
            }
            else
            {
                SqlWhere = " Virtual is null or Virtual=''";
            }
            string sqlstr = " select top 1 RegisterUniqueID from Belrator_ImieInfo WHERE IsStop='1' and (" + SqlWhere + ") ORDER by Num DESC ";
            return DBManager.SQLDBManger.getDbHelper("RalmevelSystemData").Query(sqlstr).Tables[0];
        }

        public string GetPCMACaddress(string virtualname)//此方法主要用于version2的注册功能。启动时候自动读取HardWareINfo的方法
        {
            // With a Virtual name, the id comes from the output of "getmac /v" plus a comma and
            // that name. Without one, it comes from the overload that takes no arguments.
            string val = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                Process p = new Process();
                p.StartInfo = new ProcessStartInfo("getmac", "/v");
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                p.StartInfo.RedirectStandardOutput = true;
                p.Start();
                // The output is read to the end, lowercased and split on CRLF. The label check and
                // the MAC pattern then work on lowercase text.
                var lines = System.Text.RegularExpressions.Regex.Split(p.StandardOutput.ReadToEnd().ToLower(), "\r\n");
                for (int i = 0; i < lines.Length; i++)
                {
                    // Only lines that carry this connection label are searched for an address.
                    if (lines[i].Contains("本地连接"))
                    {
                        try
                        {
                            // The pattern matches six dash-separated groups, and the dashes are
                            // removed. For example, "00-1a-2b-3c-4d-5e" adds "001a2b3c4d5e", and
                            // the final result becomes "001a2b3c4d5e,name".
                            val += System.Text.RegularExpressions.Regex.Match(lines[i], @"\w+\-\w+\-\w+\-\w+\-\w+\-\w\w").Value.Replace("-", "");

                        }
                        catch { }
                    }
                }
                return val + "," + virtualname;
            }
            else
            {
                return GetPCMACaddress();
            }

        }
        public DataTable GetAll()//得到注册表中指定的信息
        {
            // Returns the first Belrator_Data row with empty Virtual, without the
            // RegisterHardWareInfo column that GetData includes.
            DataTable dt = new DataTable();
            string sql2 = "select top 1 PCHardWareInfo,FirstStartTime,RegisterTime,RegisterEndTime,RegisterUsercount,Type,IsStop from Belrator_Data where (Virtual is null or Virtual='');  ";
            dt = DBManager.SQLDBManger.getDbHelper("RalmevelSystemData").Query(sql2).Tables[0];
            return dt;
        }
        public DataTable GetAllRegisterInfo(string virtualname)
        {
            // Returns the newest Belrator_ImieInfo row in scope by highest Num, whether stopped or
            // active.
            string SqlWhere = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                SqlWhere = " Virtual='" + SqlText(virtualname) + "'";
            }
            else
            {
                SqlWhere = " Virtual is null or Virtual='' ";
            }
            string sql = " select top 1 RegisterUniqueID,PCHardWareInfo, cusercode,company,sheng,shi,person,tel,usercount,payfor,banben,registertype from   Belrator_ImieInfo where (" + SqlWhere + ")   ORDER by Num DESC   ";
            return DBManager.SQLDBManger.getDbHelper("RalmevelSystemData").Query(sql).Tables[0];
        }
        /// <summary>
        /// 升级功能中，根据Virtual这需要有注册的PC机的PCID。
        /// </summary>
        /// <returns></returns>
        public DataTable GetDataBy(string virualname)
        {
            // Returns PCHardWareInfo of the Belrator_Data row in scope with the lowest Num,
            // because this query sorts in ascending order.
            if (!string.IsNullOrEmpty(virualname))
            {
                virualname = " Virtual='" + SqlText(virualname) + "' ";
            }
            else
            {
                virualname = " (Virtual='' or Virtual is null) ";
            }
            string sql = "  select top 1 PCHardWareInfo from Belrator_Data where " + virualname + " ORDER by Num;";
            return DBManager.SQLDBManger.getDbHelper("RalmevelSystemData").Query(sql).Tables[0];
        }
        public bool Update(Model.Belrator_Register model, string virualname)
        {
            // The six license columns are set from the model, and a null property writes SQL null.
            // The row is found by pchardwareinfo and the Virtual scope, and the result is true
            // only when at least one row changed.
            string SqlWhere = "";
            if (!string.IsNullOrEmpty(virualname))
            {
                SqlWhere = " and Virtual='" + SqlText(virualname) + "' ";

            }
            else
            {
                SqlWhere = " and (Virtual='' or Virtual is null) ";
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Belrator_Data set ");
            if (model.RegisterTime != null)
            {
                strSql.Append("RegisterTime='" + SqlText(Convert.ToString(model.RegisterTime)) + "',");
            }
            else
            {
                strSql.Append("RegisterTime= null ,");
            }
            if (model.RegisterEndTime != null)
            {
                strSql.Append("RegisterEndTime='" + SqlText(Convert.ToString(model.RegisterEndTime)) + "',");
            }
            else
            {
                strSql.Append("RegisterEndTime= null ,");
            }
            if (model.RegisterUsercount != null)
            {
                strSql.Append("RegisterUsercount='" + SqlText(Convert.ToString(model.RegisterUsercount)) + "',");
            }
            else
            {
                strSql.Append("RegisterUsercount= null ,");
            }
            if (model.RegisterHardWareInfo != null)
            {
                strSql.Append("RegisterHardWareInfo='" + SqlText(Convert.ToString(model.RegisterHardWareInfo)) + "',");
            }
            else
            {
                strSql.Append("RegisterHardWareInfo= null ,");
            }
            if (model.Type != null)
            {
                strSql.Append("Type='" + SqlText(Convert.ToString(model.Type)) + "',");
            }
            else
            {
                strSql.Append("Type= null ,");
            }
            if (model.IsStop != null)
            {
                strSql.Append("IsStop='" + SqlText(Convert.ToString(model.IsStop)) + "',");
            }
            else
            {
                strSql.Append("IsStop= null ,");
            }
            // Every branch above ends with a comma, so the last comma is the trailing one from the
            // IsStop step, and removing it leaves a valid SET list.
            int n = strSql.ToString().LastIndexOf(",");
            strSql.Remove(n, 1);
            strSql.Append(" where pchardwareinfo='" + SqlText(Convert.ToString(model.Pchardware)) + "'  " + SqlWhere);
            if (DBManager.SQLDBManger.getDbHelper("RalmevelSystemData").ExecuteSql(strSql.ToString()) > 0)//代表存在注册信息，只是修改
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取现在用户注册数，移动数据库的时候，需要用到数据移动功能
        /// </summary>
        /// <returns></returns>
        public int GetUserRegisterCount(DbHelperSQL stock, string VirualName)
        {
            // Counts the rows in scope that are not marked deleted, and parses the count as an
            // int.
            string SqlWhere = "";
            if (!string.IsNullOrEmpty(VirualName))
            {
                SqlWhere = " and  Virtual='" + SqlText(VirualName) + "'";
            }
            else
            {
                SqlWhere = " and (Virtual is null or Virtual='')";
            }
            string strsql = "select count(*) from Belrator_RegisterUser where (deleted!='1' or deleted is null) " + SqlWhere + " ;";
            return int.Parse(stock.Query(strsql).Tables[0].Rows[0][0].ToString());
        }
        /// <summary>
        /// 先将以该PC注册过的程序，全部删除，然后再重新注册
        /// </summary>
        /// <param name="stock"></param>
        /// <returns></returns>
        public bool deleteinfo(DbHelperSQL stock, string pcid, string uniqueid, string VirualName)
        {
            // Stops the registration instead of deleting it, by setting IsStop to '1' on the
            // Belrator_ImieInfo rows with this RegisterUniqueID in scope. This runs on the
            // RalmevelSystemData database, not on stock. Returns false when no row changed.
            string SqlWhere = "";
            if (!string.IsNullOrEmpty(VirualName))
            {
                SqlWhere = " and  Virtual='" + SqlText(VirualName) + "'";
            }
            else
            {
                SqlWhere = " and (Virtual is null or Virtual='')";
            }
            string strsql = " UPDATE    Belrator_ImieInfo SET IsStop='1' where RegisterUniqueID='" + SqlText(uniqueid) + "' " + SqlWhere + "  ";
            if (DBManager.SQLDBManger.getDbHelper("RalmevelSystemData").ExecuteSql(strsql.ToString()) <= 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 全部删除
        /// </summary>
        /// <returns></returns>
        public bool DelAllUser(DbHelperSQL stock, string VirualName)
        {
            // Deletes every Belrator_RegisterUser row in scope, including rows already marked
            // deleted. An empty scope gives zero rows and returns false.
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = "   Virtual='" + SqlText(VirualName) + "' ";
            }
            else
            {
                VirualName = "  (Virtual is null or Virtual='') ";
            }
            string sqlstr = "delete from Belrator_RegisterUser where " + VirualName + " ;  ";

            if (stock.ExecuteSql(sqlstr) <= 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Null becomes "", and each single quote is doubled so that the value stays inside its SQL
        /// string literal. For example, "it's" becomes "it''s".
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
        #endregion
    }
}
