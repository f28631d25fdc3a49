/*
 * Registers phones against a licence kept per virtual name. Licence fields come from Belrator_Data
 * in the "WltSystemData" database, and bound phones are rows in Belrator_RegisterUser in the
 * database named by DbName. Register is the entry point: it runs the deleted-phone check, loads
 * the licence row, then follows either a trial branch (empty RegisterEndTime) or a licensed branch
 * (end date and seat count) before binding the phone through ifbang or InsertUser. Outcomes,
 * including caught exceptions, come back as result strings. String parameters spliced into SQL
 * pass through SqlText first, and the DES helpers convert between text and uppercase hex with one
 * ASCII string serving as both key and IV.
 */
using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Data;
using System.Security.Cryptography;
using System.IO;
using Microsoft.Win32;
using System.Net.NetworkInformation;
using DBUtility.DBManager;
using Newtonsoft.Json;
using DBUtility.PhoneInterface;

/// <summary>
///登陆认证 
/// </summary>
namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Holds no fields, so each call stands alone and fetches a fresh helper from
    /// SQLDBManger.getDbHelper for the database it touches.
    /// </summary>
    public class NEWBelrator_VirtualData
    {
        /// <summary>
        /// 修改推送手机信息
        /// </summary>
        public bool UpdateUser(string DbName, string GUID, string USEPEOPLE, string PHONETYPE, string PHONETEL, string name)
        {
            // The row must match both GUID and Virtual, so the same GUID under a different virtual
            // name is left untouched.
            string strSql = " UPDATE  Belrator_RegisterUser  SET USEPEOPLE='" + SqlText(USEPEOPLE) + "',PHONETYPE='" + SqlText(PHONETYPE) + "',PHONETEL='" + SqlText(PHONETEL) + "' WHERE GUID='" + SqlText(GUID) + "' and  Virtual='" + SqlText(name) + "'  ";
            // The value from ExecuteSql is treated as a row count, and zero or less gives false,
            // so an update that matched no row reports failure.
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql) <= 0)
            {
                return false;
            }
            return true;
        }
        public DataTable GetData(string DbName, string name)
        {
            DataTable dt = new DataTable();
            // The licence row is read from the "WltSystemData" helper, not from the DbName
            // database; "top 1" keeps only one row when several share the virtual name.
            string strSql = " select top 1 PCHardWareInfo,FirstStartTime,RegisterTime,RegisterEndTime,RegisterUsercount,RegisterHardWareInfo,Type,IsStop from Belrator_Data where Virtual='" + SqlText(name) + "'  ";
            return SQLDBManger.getDbHelper("WltSystemData").Query(strSql).Tables[0];
        }

        public Boolean GetRegisterr(string DbName)
        {
            // Counts sysobjects entries named Belrator_Data, which tells whether the licence table
            // exists in "WltSystemData".
            string chasql = "Select Count(*) From sysobjects where name='Belrator_Data'";
            string qq = SQLDBManger.getDbHelper("WltSystemData").sqltoname(chasql, 0);
            // Only the exact string "0" gives false, so an empty or other unexpected result from
            // sqltoname counts as present.
            if (qq == "0") { return false; } else { return true; }
        }
        /// <summary>
        /// 获取注册用户名单
        /// </summary>
        public DataTable GetisstopUserRegister(string DbName, string imie, string name, string type, string tel,string virtualname)
        {
            string strWhere = "";
            // Trim is called on every filter, so none of them may be null; a blank filter adds no
            // clause.
            if (name.Trim() != "")
            {
                // Each non-blank filter becomes a substring match wrapped in '%' on both sides.
                strWhere = strWhere + " and  UserName like '%" + SqlText(name.Trim()) + "%'";
            }
            if (type.Trim() != "")
            {
                strWhere = strWhere + " and  PhoneType like '%" + SqlText(type.Trim()) + "%'";
            }
            if (tel.Trim() != "")
            {
                strWhere = strWhere + " and  PhoneTel like '%" + SqlText(tel.Trim()) + "%'";
            }
            if (imie.Trim() != "")
            {
                strWhere = strWhere + " and  Imie like '%" + SqlText(imie.Trim()) + "%'";
            }
            // "where 1=1" lets every optional clause begin with " and"; for example name "li" with
            // other filters blank gives "where 1=1 and UserName like '%li%' and Virtual='...'
            // order by num".
            string strSql = "select * from Belrator_RegisterUser where 1=1    " + strWhere + "  and Virtual='" + SqlText(virtualname) + "'  order by num ";
            return SQLDBManger.getDbHelper(DbName).Query(strSql).Tables[0];

        }
        public bool UpdateOne(string DbName, string imie, string name)
        {
            bool isResult = false;
            // Deletes every row for this IMEI under the virtual name.
            string strSql = "delete from  Belrator_RegisterUser where imie='" + SqlText(imie) + "' and Virtual='" + SqlText(name) + "'  ";
            // The test is ">= 0", so a delete that matched no row still returns true; only a
            // negative count gives false.
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql) >= 0)
            {
                isResult = true;
            }
            else
            {
                isResult = false;
            }
            return isResult;
        }
        /// <summary>
        /// 保存当前更新的数据库名称
        /// </summary>
        public bool UpdateUserUpID(string DbName, string Guid, string upid, string name)
        {
            // The UpID value is written to every row matching both Guid and Virtual.
            string strSql = " update Belrator_RegisterUser set UpID='" + SqlText(upid) + "' WHERE Guid='" + SqlText(Guid) + "' and Virtual='" + SqlText(name) + "'  ";
            // Only a negative count means failure here, so matching zero rows still returns true.
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql) < 0)
            {
                return false;
            }
            return true;
        }
        public DataTable GetDataa(string DbName, string name)
        {
            DataTable dt = new DataTable();
            // Runs the same query as GetData against "WltSystemData".
            string strSql = " select top 1 PCHardWareInfo,FirstStartTime,RegisterTime,RegisterEndTime,RegisterUsercount,RegisterHardWareInfo,Type,IsStop from Belrator_Data where Virtual='" + SqlText(name) + "'  ";
            return SQLDBManger.getDbHelper("WltSystemData").Query(strSql).Tables[0];
        }
        /// <summary>
        /// 获取当前用户注册数量
        /// </summary>
        public string GetZhuceCount(string DbName, string name)
        {
            // Counts every registered row for the virtual name, deleted-flag rows included;
            // Register compares this with the seat limit.
            string strSql = " select count(*) num  from Belrator_RegisterUser where Virtual='" + SqlText(name) + "'  ";
            // A count(*) query always returns one row, so Rows[0][0] exists; the number comes back
            // as text and callers int.Parse it.
            return SQLDBManger.getDbHelper(DbName).Query(strSql).Tables[0].Rows[0][0].ToString();
        }

        private string GenerateId()
        {
            // Multiplies (byte + 1) over the 16 GUID bytes; in the default unchecked context the
            // product wraps around the long range instead of throwing.
            long i = 1;
            foreach (byte b in Guid.NewGuid().ToByteArray())
                i *= ((int)b + 1);
            // Subtracts the current tick count and formats the result as lowercase hex; a negative
            // long prints as its 16-digit two's-complement form, and if all bytes were 1 the
            // product would be 2^16 = 65536 before the subtraction.
            return string.Format("{0:x}", i - DateTime.Now.Ticks);
        }



        public string GetShiyong(string DbName, string name)
        {
            string valueupdate = "";
            // Only the first returned row is read.
            string strSql = "select FirstStartTime from Belrator_Data where Virtual='" + SqlText(name) + "'  ;  ";
            DataTable ss = SQLDBManger.getDbHelper("WltSystemData").Query(strSql).Tables[0];
            // With no row, or a NULL FirstStartTime (DBNull prints as ""), the result is an empty
            // string, which makes the DateTime.Parse in Register fail.
            if (ss.Rows.Count > 0)
            {
                valueupdate = ss.Rows[0][0].ToString();
            }
            return valueupdate;

        }
        public DataTable GetUserLife(string DbName, string name)
        {
            // Returns the RegisterEndTime column as a table, so the caller picks the row.
            string strSql = "select RegisterEndTime from Belrator_Data where Virtual='" + SqlText(name) + "' ;  ";
            return SQLDBManger.getDbHelper("WltSystemData").Query(strSql).Tables[0];

        }
        /// <summary>
        /// 手机注册认证
        /// </summary>

        public string Register(string DbName, string IfUpdate, string Phonenum, string PhoneType, string PhoneTel, string logihnid, string loginname, string UsePeople, string virtualname)
        {


            // Holds the returned code; each branch below sets it and returns at once.
            string resultinfo = "";
            string valueupdate = "";
            string MACdeCode = "";
            string count = "";
            try
            {

                // Rejects with "006" only when this IMEI already has a row under the virtual name
                // and the first such row has deleted = "1".
                if (ifbangg(DbName, IfUpdate, Phonenum, logihnid, loginname, UsePeople, PhoneType, PhoneTel, virtualname) && iflizhi(DbName, Phonenum, virtualname))
                {
                    resultinfo = "错误代码006";
                    return resultinfo;
                }

                #region (1)此部分有关于判断验证码是否存在，判断是否过期动作
                // When the licence table is missing, MACdeCode and valueupdate stay empty, which
                // sends control into the trial branch, where parsing "" fails and an empty string
                // is returned.
                if (GetRegister(DbName))
                {
                    //判断是否验证过。

                    GetIfISSTOP(DbName, virtualname);
                    // Receives the trimmed RegisterEndTime; empty selects the trial branch below,
                    // non-empty the licensed branch where it is parsed as the end date.
                    MACdeCode = GetIfRegister(DbName, virtualname);
                    valueupdate = GetShiyong(DbName, virtualname);
                    DataTable dtUpdate = GetData(DbName, virtualname);
                    if (dtUpdate.Rows.Count > 0)
                    {
                        string MAC = dtUpdate.Rows[0]["RegisterHardWareInfo"].ToString();
                        // RegisterUsercount is the seat limit; if no licence row exists it stays
                        // "", and the int.Parse in the licensed branch throws into the outer
                        // catch.
                        count = dtUpdate.Rows[0]["RegisterUsercount"].ToString();

                    }

                }
                #endregion

                #region (2)此部分专门用于对注册过次数和时间的限制。

                // Trial branch: no licensed end date is recorded.
                if (MACdeCode == "")
                {

                    TimeSpan ts;
                    TimeSpan tsStamp;
                    #region 判断当前数据库是否过期
                    /***************
                     * 判断是否过期
                     * *************/
                    try
                    {
                        // When FirstStartTime is not a parsable date, its raw text (often "")
                        // becomes the result instead of an error code.
                        ts = DateTime.Now - DateTime.Parse(valueupdate.ToString());
                    }
                    catch
                    {
                        resultinfo = valueupdate.ToString();
                        return resultinfo;
                    }
                    ts = DateTime.Now - DateTime.Parse(valueupdate.ToString());


                    // The cast truncates toward zero, so 15.9 days since first start still passes
                    // and 16.0 days returns "001".
                    if ((int)ts.TotalDays > 15)
                    {
                        resultinfo = "错误代码001";
                        return resultinfo;
                    }
                    #endregion

                    #region 去集团判断当前数据是否更新，不存在更新就存储最初的时间，如果存在读取集团的时间和数据库比较
                    string strSqlTime = "   select TypeValues from  Belrator_Sysdata where TypeName='BelratorTimesTamp' ";
                    // The timestamp lives in Belrator_Sysdata of the DbName database, unlike the
                    // licence row, which comes from "WltSystemData".
                    DataTable dtTime = SQLDBManger.getDbHelper(DbName).Query(strSqlTime).Tables[0];



                    /***************
                     * 判断是否过期
                     * *************/
                    try
                    {
                        // The stored value is hex DES ciphertext, decrypted with MD5Decrypt and
                        // then parsed as a date; a missing row, bad hex, wrong padding or an
                        // unparsable date all end in "009".
                        tsStamp = DateTime.Now - DateTime.Parse(MD5Decrypt(dtTime.Rows[0][0].ToString(), "KEY_0001"));
                    }
                    catch
                    {
                        resultinfo = "错误代码009";
                        return resultinfo;
                    }



                    #endregion

                    if (((int)ts.TotalDays > 15 && (int)tsStamp.TotalDays > 15))
                    {
                        resultinfo = "错误代码001";
                        return resultinfo;

                    }




                    /***************
                     * 判断手机是不是绑定了的
                     * *************/

                    if (ifbang(DbName, IfUpdate, Phonenum, logihnid, loginname, UsePeople, PhoneType, PhoneTel, virtualname))
                    {
                        // ifbang updates the existing row or inserts a new one and returns true
                        // when that write succeeds, so a successful bind is reported as "002".
                        resultinfo = "错误代码002";
                        return resultinfo;
                    }
                    // Reached only when ifbang returned false; the generated id is DES-encrypted
                    // with "KEY_0002" before being stored as the Guid.
                    string Guid = GenerateId();
                    // InsertUser returning true also yields "002", and its failure yields "003".
                    if (InsertUser(DbName, MD5Encrypt(Guid, "KEY_0002"), logihnid, loginname, Phonenum, PhoneType, PhoneTel, "", UsePeople, virtualname))
                    {
                        resultinfo = "错误代码002";
                        return resultinfo;
                    }

                    else
                    {
                        resultinfo = "错误代码003";
                        return resultinfo;
                    }


                }
                else
                {
                    /***************
                    * 服务器MACdeCode有值
                    * *************/
                    DateTime EnddateTime;
                    string LocalMac = MACdeCode;
                    DateTime dtnow = DateTime.Now;
                    // Formatting and reparsing drops the fractional seconds of now, so the
                    // comparison works to the whole second.
                    DateTime enddate = DateTime.Parse(dtnow.ToString("yyyy-MM-dd HH:mm:ss"));
                    // An end date that cannot be parsed throws here and is returned as the
                    // exception message by the outer catch.
                    EnddateTime = DateTime.Parse(LocalMac);
                    // Once the current time is past the licensed end date, every phone gets "001".
                    if (DateTime.Compare(enddate, EnddateTime) > 0)
                    {
                        resultinfo = "错误代码001";
                        return resultinfo;

                    }
                    else
                    {


                        /***************
                        *  机器有权限了，要判断此登录是网络操作人员的登录吗
                        * *************/
                        string COUNTINFO = count;//有权限的数量
                        // COUNT is the number of rows already registered for the virtual name;
                        // with limit 5 and 3 registered, the first branch below is taken.
                        string COUNT = GetZhuceCount(DbName, virtualname);
                        // Both strings go through int.Parse, so an empty or non-numeric seat limit
                        // throws into the outer catch.
                        if (int.Parse(COUNTINFO) > int.Parse(COUNT))
                        {
                            /***************
                            *  是否在数据库中存储了 
                            * *************/

                            if (ifbangding(DbName, Phonenum, virtualname))
                            {
                                //看绑定的数据和本地数据是否一致
                                try
                                {
                                    // Refreshes the already-bound phone's details; any exception
                                    // from this refresh is swallowed and the phone is still
                                    // reported as "002".
                                    if (ifbang(DbName, IfUpdate, Phonenum, logihnid, loginname, UsePeople, PhoneType, PhoneTel, virtualname))
                                    {
                                        resultinfo = "错误代码002";
                                        return resultinfo;

                                    }

                                }
                                catch { }
                                resultinfo = "错误代码002";
                                return resultinfo;

                            }
                            else
                            {
                                // For a new phone ifbang inserts a row; if it returns false,
                                // control falls through to the final return with an empty result.
                                if (ifbang(DbName, IfUpdate, Phonenum, logihnid, loginname, UsePeople, PhoneType, PhoneTel, virtualname))
                                {
                                    resultinfo = "错误代码002";
                                    return resultinfo;

                                }

                            }
                        }

                        /***************
                        *  有权限了，我们来判断数量 
                        * *************/
                        else if (int.Parse(COUNTINFO) == int.Parse(COUNT))
                        {


                            #region 添加或者修改绑定网络登录
                            /***************
                             * 修改或者添加绑定网络登录名称
                             * *************/
                            if (ifbangding(DbName, Phonenum, virtualname))
                            {
                                // Seat limit equals the registered count, e.g. 5 of 5: a phone
                                // already bound is accepted with "002" without touching its row.
                                resultinfo = "错误代码002";
                                return resultinfo;

                            }
                            else
                            {
                                // With every seat taken, a new phone is refused with "005".
                                resultinfo = "错误代码005";
                                return resultinfo;

                            }
                            #endregion

                        }
                        else
                        {
                            //有权限了，但是数量超了
                            resultinfo = "错误代码005";
                            // More rows than seats, e.g. 6 registered against a limit of 5,
                            // refuses every phone with "005".
                            return resultinfo;

                        }

                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Any exception, such as a database error or int.Parse on an empty count, is
                // turned into its message text, so callers see it in place of a code.
                resultinfo = ex.Message;
                return resultinfo;
            }
            // Reached only through the seat-available branch when ifbang returned false, giving an
            // empty result.
            return resultinfo;
        }



        /// <summary>
        /// 添加推送注册信息
        /// </summary>
        public bool InsertUser(string DbName, string Guid, string Loginid, string UserName, string Imie, string PhoneType, string PhoneTel, string isstop, string UsePeople, string virtualname)
        {
            bool isResult = false;
            string strSql = "";
            // Looks for an existing row for this IMEI under the virtual name, whatever its deleted
            // flag.
            DataTable dt0 = SQLDBManger.getDbHelper(DbName).Query("select * from Belrator_RegisterUser where Imie='" + SqlText(Imie) + "' and (  Virtual='" + SqlText(virtualname) + "')  ").Tables[0];
            if (dt0.Rows.Count > 0)
            {

                // Updates only rows whose deleted is not '1' or is NULL, and stamps logindate with
                // today's date as yyyy-MM-dd.
                strSql = " update Belrator_RegisterUser set Loginid='" + SqlText(Loginid) + "',UserName='" + SqlText(UserName) + "',UsePeople='" + SqlText(UsePeople) + "',PhoneType='" + SqlText(PhoneType) + "',PhoneTel='" + SqlText(PhoneTel) + "',logindate='" + DateTime.Now.ToString("yyyy-MM-dd") + "' where Imie='" + SqlText(Imie) + "' and (deleted!='1' or deleted is null) and ( Virtual='" + SqlText(virtualname) + "')    ";
                int resql = 0;
                // Any non-negative count counts as success, so true comes back even when every
                // matching row was marked deleted and nothing changed.
                if (SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql) < 0)
                {
                    resql = 0;
                }
                else
                {
                    resql = 1;
                }
                if (resql != 0)
                {
                    isResult = true;
                }
            }
            else
            {
                // isstop is trimmed, so it must not be null; blank leaves the IsStop column out of
                // the insert.
                if (isstop.Trim() == "")
                {
                    strSql = " insert into Belrator_RegisterUser(Virtual,logindate, Guid,Loginid,UserName,Imie,PhoneType,PhoneTel,UsePeople) values('" + SqlText(virtualname) + "','" + DateTime.Now.ToString("yyyy-MM-dd") + "','" + SqlText(Guid) + "','" + SqlText(Loginid) + "','" + SqlText(UserName) + "','" + SqlText(Imie) + "','" + SqlText(PhoneType) + "','" + SqlText(PhoneTel) + "','" + SqlText(UsePeople) + "') ";
                }
                else
                {
                    strSql = " insert into Belrator_RegisterUser(Virtual,logindate,Guid,Loginid,UserName,Imie,PhoneType,PhoneTel,IsStop,UsePeople) values('" + SqlText(virtualname) + "','" + DateTime.Now.ToString("yyyy-MM-dd") + "','" + SqlText(Guid) + "','" + SqlText(Loginid) + "','" + SqlText(UserName) + "','" + SqlText(Imie) + "','" + SqlText(PhoneType) + "','" + SqlText(PhoneTel) + "','" + SqlText(isstop) + "','" + SqlText(UsePeople) + "') ";
                }
                // A new row counts as success only when at least one row is inserted.
                isResult = SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql) > 0 ? true : false;
            }
            return isResult;
        }

        /// <summary>
        /// 获取imie
        /// </summary>
        public DataTable Getifbang(string DbName, string imie, string name)
        {
            // Returns at most one row with Guid, Loginid and IsStop for the IMEI and virtual name.
            string strSql = "select top 1 Guid,Loginid,IsStop from Belrator_RegisterUser where Imie='" + SqlText(imie) + "' and Virtual='" + SqlText(name) + "' ";
            return SQLDBManger.getDbHelper(DbName).Query(strSql).Tables[0];
        }
        public bool update(string DbName, string imie, string guid, string loginid, string name)
        {
            bool isResult = false;
            // Rewrites the IMEI of the row identified by Guid, loginid and Virtual together.
            string strSql = "update Belrator_RegisterUser set Imie='" + SqlText(imie) + "' where Guid='" + SqlText(guid) + "' and loginid='" + SqlText(loginid) + "' and Virtual='" + SqlText(name) + "' ";
            // Returns true only when at least one row changed.
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql) > 0)
            {
                isResult = true;
            }
            return isResult;
        }

        /// <summary>
        /// 看看这个手机是不是绑定了
        /// </summary>
        public bool ifbangding(string DbName, string imie, string name)
        {
            bool isResult = false;
            string strSql = "select count(*) num from Belrator_RegisterUser where Imie='" + SqlText(imie) + "' and Virtual='" + SqlText(name) + "' ";
            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(strSql).Tables[0];
            // True when at least one row exists for this IMEI and virtual name; the deleted flag
            // is not considered.
            if (dt.Rows.Count > 0 && int.Parse(dt.Rows[0][0].ToString()) > 0)
            {
                isResult = true;
            }
            return isResult;
        }
        /// <summary>
        /// 看手机是不是存在登录，不存在注册
        /// </summary>
        public bool ifbang(string DbName, string IfUpdate, string imie, string Loginid, string UserName, string UsePeople, string PhoneType, string PhoneTel, string name)
        {
            bool isResult = false;
            // The count decides between updating the phone's rows and inserting a new one, so the
            // method both checks and writes.
            string strSql = "select count(*) from Belrator_RegisterUser where Imie='" + SqlText(imie) + "' and Virtual='" + SqlText(name) + "'  ";
            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(strSql).Tables[0];
            if (dt.Rows.Count > 0)
            {
                if (int.Parse(dt.Rows[0][0].ToString()) > 0)
                {
                    // Updates every row for this IMEI and virtual name, deleted ones included, and
                    // leaves logindate unchanged, unlike InsertUser.
                    strSql = " update Belrator_RegisterUser set Loginid='" + SqlText(Loginid) + "',UserName='" + SqlText(UserName) + "',UsePeople='" + SqlText(UsePeople) + "',PhoneType='" + SqlText(PhoneType) + "',PhoneTel='" + SqlText(PhoneTel) + "' where Imie='" + SqlText(imie) + "' and Virtual='" + SqlText(name) + "'  ";
                    int resql = 0;
                    // Only a negative count means failure, so an update that changed no row still
                    // returns true.
                    if (SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql) < 0)
                    {
                        resql = 0;
                    }
                    else
                    {
                        resql = 1;
                    }
                    if (resql != 0)
                    {
                        isResult = true;
                    }
                }
                else
                {
                    string Guid = GenerateId();
                    // Inserts with a fresh GenerateId value stored as plain hex, not DES-encrypted
                    // as on Register's InsertUser path, and stamps logindate with today's date.
                    strSql = " insert into Belrator_RegisterUser(Guid,Loginid,UserName,Imie,PhoneType,PhoneTel,UsePeople,logindate,Virtual) values('" + SqlText(Guid) + "','" + SqlText(Loginid) + "','" + SqlText(UserName) + "','" + SqlText(imie) + "','" + SqlText(PhoneType) + "','" + SqlText(PhoneTel) + "','" + SqlText(UsePeople) + "','" + DateTime.Now.ToString("yyyy-MM-dd") + "','" + SqlText(name) + "') ";
                    int resql = 0;
                    if (SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql) < 0)
                    {
                        resql = 0;
                    }
                    else
                    {
                        resql = 1;
                    }
                    if (resql != 0)
                    {
                        isResult = true;
                    }
                }
            }
            return isResult;
        }



        /// <summary>
        /// DES加密
        /// </summary>
        public string MD5Encrypt(string CDKEY, string sKey)
        {
            // Uses DES in CBC mode with PKCS7 padding, the provider defaults; sKey must be exactly
            // 8 ASCII characters, because the same bytes become the 8-byte key and IV and other
            // lengths throw.
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            // Encoding.Default follows the machine's code page, so text encrypted here decrypts to
            // the same string only where MD5Decrypt runs with the same encoding.
            byte[] inputByteArray = System.Text.Encoding.Default.GetBytes(CDKEY);

            des.Key = System.Text.ASCIIEncoding.ASCII.GetBytes(sKey);
            des.IV = System.Text.ASCIIEncoding.ASCII.GetBytes(sKey);
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            // Pads to whole 8-byte blocks: a 5-byte input gives 8 bytes (16 hex characters), while
            // an 8-byte input gets a full extra block and gives 16 bytes (32 hex characters).
            cs.FlushFinalBlock();

            System.Text.StringBuilder ret = new System.Text.StringBuilder();
            foreach (byte b in ms.ToArray())
            {
                // Each byte becomes two uppercase hex digits, the form MD5Decrypt reads back.
                ret.AppendFormat("{0:X2}", b);
            }
            ret.ToString();
            return ret.ToString();
        }

        /// <summary>
        ///获取计算机硬件物理地址按,就是UUID
        /// </summary>
        public string GetPCMACaddress(string name)
        {

            // Builds the identifier from a GUID value under HKCU\Software\WGUID\<name>, followed
            // by the MAC addresses of qualifying adapters.
            string macAddress = "";
            try
            {
                //从注册表读取GUID
                RegistryKey reg = Registry.CurrentUser.CreateSubKey(@"Software\WGUID\" + name + "");



                // CreateSubKey on the line above creates the key when it is absent, so on a first
                // run no GUID value exists and this part adds nothing.
                if (reg != null)
                {
                    Object o = reg.GetValue(@"GUID");
                    if (o == null)
                    {
                        macAddress = macAddress ?? "";

                    }
                    else
                    {
                        if (o.ToString() != "")
                        {
                            // An existing non-empty GUID value starts the identifier.
                            macAddress += o.ToString();

                        }

                    }

                }


                // Each adapter's Id and "\Connection" are appended to this path to open its
                // registry entry read-only.
                string path = @"SYSTEM\CurrentControlSet\Control\Network\{4D36E972-E325-11CE-BFC1-08002BE10318}\";

                string strMac = string.Empty;
                try
                {
                    foreach (NetworkInterface adaper in NetworkInterface.GetAllNetworkInterfaces())
                    {
                        // Only Ethernet and Wi-Fi adapters are considered.
                        if ((adaper.NetworkInterfaceType == NetworkInterfaceType.Ethernet || adaper.NetworkInterfaceType == NetworkInterfaceType.Wireless80211))
                        {

                            // Adapters reporting an empty physical address are skipped.
                            if (adaper.GetPhysicalAddress().ToString().Length != 0)
                            {
                                string fullPath = path + adaper.Id + @"\Connection";

                                RegistryKey rk = Registry.LocalMachine.OpenSubKey(fullPath, false);
                                if (rk != null)
                                {

                                    string pnpinstanceid = rk.GetValue("PnpInstanceID", "").ToString();
                                    int mediaSubType = Convert.ToInt32(rk.GetValue("MediaSubType", 0));



                                    // Only adapters whose PnpInstanceID is longer than 3
                                    // characters and contains "PCI" contribute their address.
                                    if (pnpinstanceid.Length > 3 &&
                                        pnpinstanceid.IndexOf("PCI") >= 0)
                                    {

                                        // PhysicalAddress.ToString gives 12 hex digits without
                                        // separators; addresses are concatenated in enumeration
                                        // order with no delimiter.
                                        strMac += adaper.GetPhysicalAddress().ToString();
                                    }
                                }






                            }
                        }
                    }
                }
                catch (Exception)
                {

                }

                macAddress += strMac.Replace(":", "");

            }
            catch
            {

            }
            // Returns an empty string when nothing was found or an exception occurred before
            // anything was added.
            return macAddress;
        }
        /// <summary>
        /// DES解密
        /// </summary>
        public string MD5Decrypt(string CDKEY, string sKey)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            // Expects even-length hex: "0A1B" becomes bytes 0x0A, 0x1B, an odd final character is
            // ignored, and a non-hex pair throws FormatException.
            byte[] inputByteArray = new byte[CDKEY.Length / 2];

            for (int x = 0; x < CDKEY.Length / 2; x++)
            {
                int i = (Convert.ToInt32(CDKEY.Substring(x * 2, 2), 16));
                inputByteArray[x] = (byte)i;
            }
            // As in MD5Encrypt, sKey must be exactly 8 ASCII characters and serves as both key and
            // IV.
            des.Key = System.Text.ASCIIEncoding.ASCII.GetBytes(sKey);
            des.IV = System.Text.ASCIIEncoding.ASCII.GetBytes(sKey);
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            // Removes the PKCS7 padding; a wrong key or damaged ciphertext usually throws here,
            // which Register turns into "009".
            cs.FlushFinalBlock();
            System.Text.StringBuilder ret = new StringBuilder();
            // Decodes with Encoding.Default, mirroring MD5Encrypt.
            return System.Text.Encoding.Default.GetString(ms.ToArray());
        }
        #region "查看当前注册数据库是否过期，如果过期就不能用"
        public string GetIfISSTOP(string DbName, string name)
        {
            string resultinfo = "";
            string strSql = "select IsStop from Belrator_Data where Virtual='" + SqlText(name) + "' ;  ";
            // Reads from "WltSystemData" and takes only the first row.
            DataTable ss = SQLDBManger.getDbHelper("WltSystemData").Query(strSql).Tables[0];
            if (ss.Rows.Count > 0)
            {
                // The value is trimmed; no row, or a NULL IsStop, gives "".
                resultinfo = ss.Rows[0][0].ToString().Trim();
            }
            return resultinfo;
        }

        #region "数据验证"

        public string GetIfRegister(string DbName, string name)
        {
            string valueupdate = "";
            // Reads the licensed end date; the trimmed value is what Register parses as a date.
            string strSql = "select RegisterEndTime from Belrator_Data where Virtual='" + SqlText(name) + "' ;  ";
            DataTable ss = SQLDBManger.getDbHelper("WltSystemData").Query(strSql).Tables[0];
            if (ss.Rows.Count > 0)
            {
                // A NULL RegisterEndTime prints as "" through DBNull, so it also sends Register
                // into the trial branch.
                valueupdate = ss.Rows[0][0].ToString().Trim();
            }
            return valueupdate;

        }

        /// <summary>
        /// 是否使用过移动登录
        /// </summary>
        public Boolean GetRegister(string DbName)
        {
            // Same table-existence check as GetRegisterr; Register calls this one to decide
            // whether to load licence values.
            string chasql = "Select Count(*) From sysobjects where name='Belrator_Data'";
            string qq = SQLDBManger.getDbHelper("WltSystemData").sqltoname(chasql, 0);
            if (qq == "0") { return false; } else { return true; }
        }
        #endregion

        #endregion


        #region "主要为了判断当前机器已经前期验证码总数"
        //一机多人

        /// <summary>
        /// 判断当前手机是否已经存入机器码
        /// </summary>
        public bool ifbangg(string DbName, string IfUpdate, string imie, string Loginid, string UserName, string UsePeople, string PhoneType, string PhoneTel, string name)
        {
            bool isResult = false;
            // Only checks that a row exists for the IMEI and virtual name; unlike ifbang it writes
            // nothing.
            string strSql = "select count(*) from Belrator_RegisterUser where Imie='" + SqlText(imie) + "'  and  Virtual  ='" + SqlText(name) + "'  ";
            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(strSql).Tables[0];
            if (dt.Rows.Count > 0 && int.Parse(dt.Rows[0][0].ToString()) > 0)
            {
                isResult = true;
            }
            return isResult;
        }


        /// <summary>
        /// 历史机器是否有过
        /// </summary>
        public bool iflizhi(string DbName, string Phonenum, string name)
        {
            bool isResult = false;
            // Selects the deleted flag for this IMEI under the virtual name.
            string strSql = " select deleted from Belrator_RegisterUser where Imie='" + SqlText(Phonenum) + "'  and (  Virtual='" + SqlText(name) + "')  ";
            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(strSql).Tables[0];
            // Only the first returned row is checked, and only the exact string "1" counts as
            // deleted; NULL reads as "".
            if (dt.Rows.Count > 0 && dt.Rows[0][0].ToString() == "1")
            {
                isResult = true;
            }
            return isResult;
        }

        #endregion

        private static string SqlText(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal, e.g.
            // it's becomes it''s; null becomes an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }
    }
}
