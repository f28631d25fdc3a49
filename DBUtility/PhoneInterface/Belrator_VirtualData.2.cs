using DBUtility.DBManager;
using Newtonsoft.Json;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Security.Cryptography;
using System.Net.NetworkInformation;
using Microsoft.Win32;

namespace DBUtility.PhoneInterface
{
    public class Belrator_VirtualData
    {
        public bool UpdateUser(string DbName, string GUID, string USEPEOPLE, string PHONETYPE, string PHONETEL, string name)
        {
            string strsql = " UPDATE  Belrator_RegisterUser  SET USEPEOPLE='" + SqlText(USEPEOPLE) + "',PHONETYPE='" + SqlText(PHONETYPE) + "',PHONETEL='" + SqlText(PHONETEL) + "' WHERE GUID='" + SqlText(GUID) + "' and  Virtual='" + SqlText(name) + "'  ";
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(strsql) <= 0)
            {
                return false;
            }
            return true;
        }
        public DataTable GetData(string DbName, string name)
        {
            DataTable phonedata = new DataTable();
            string strsql = " select top 1 PCHardWareInfo,FirstStartTime,RegisterTime,RegisterEndTime,RegisterUsercount,RegisterHardWareInfo,Type,IsStop from Belrator_Data where Virtual='" + SqlText(name) + "'  ";
            return SQLDBManger.getDbHelper("master").Query(strsql).Tables[0];
        }

        public bool GetRegisterr(string DbName)
        {
            string sql = "Select Count(*) From sysobjects where name='Belrator_Data'";
            string count = SQLDBManger.getDbHelper("master").sqltoname(sql, 0);
            if (count != "0")
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 移动端输入查询条件
        /// </summary>
        public DataTable GetisstopUserRegister(string DbName, string imie, string name, string type, string tel, string virtualname)
        {
            string where = "";
            if (name.Trim() != "")
            {
                where += " and  UserName like '%" + SqlText(name.Trim()) + "%'";
            }
            if (type.Trim() != "")
            {
                where += " and  PhoneType like '%" + SqlText(type.Trim()) + "%'";
            }
            if (tel.Trim() != "")
            {
                where += " and  PhoneTel like '%" + SqlText(tel.Trim()) + "%'";
            }
            if (imie.Trim() != "")
            {
                where += " and  Imie like '%" + SqlText(imie.Trim()) + "%'";
            }
            string sql = "select * from Belrator_RegisterUser where 1=1    " + where + "  and Virtual='" + SqlText(virtualname) + "'  order by num ";
            return SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
        }
        /// <summary>
        /// 取消绑定
        /// </summary>
        public bool UpdateOne(string DbName, string imie, string name)
        {
            bool issb = false;
            string exsql = "delete from  Belrator_RegisterUser where imie='" + SqlText(imie) + "' and Virtual='" + SqlText(name) + "'  ";
            int Result = SQLDBManger.getDbHelper(DbName).ExecuteSql(exsql);
            if (Result >= 0)
            {
                issb = true;
            }
            else
            {
                issb = false;
            }
            return issb;
        }

        public bool UpdateUserUpID(string DbName, string Guid, string upid, string name)
        {
            string strsql = " update Belrator_RegisterUser set UpID='" + SqlText(upid) + "' WHERE Guid='" + SqlText(Guid) + "' and Virtual='" + SqlText(name) + "'  ";
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(strsql) < 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 移动端提交时查询
        /// </summary>
        public DataTable GetDataa(string DbName, string name)
        {
            DataTable phonedata = new DataTable();
            string strsql = " select top 1 PCHardWareInfo,FirstStartTime,RegisterTime,RegisterEndTime,RegisterUsercount,RegisterHardWareInfo,Type,IsStop from Belrator_Data where Virtual='" + SqlText(name) + "'  ";
            return SQLDBManger.getDbHelper("master").Query(strsql).Tables[0];
        }
        /// <summary>
        /// 注册人数
        /// </summary>
        public string GetZhuceCount(string DbName, string name)
        {
            string strsql = " select count(*) num  from Belrator_RegisterUser where Virtual='" + SqlText(name) + "'  ";
            DataTable data = SQLDBManger.getDbHelper(DbName).Query(strsql).Tables[0];
            return data.Rows[0][0].ToString();
        }
        private string GenerateId()
        {
            byte[] buffer = Guid.NewGuid().ToByteArray();
            long iRoot = 1;
            for (int i = 0; i < buffer.Length; i++)
            {
                iRoot *= (buffer[i] + 1);
            }
            return string.Format("{0:x}", iRoot - DateTime.Now.Ticks);
        }
        /// <summary>
        /// 使用时间
        /// </summary>
        public string GetShiyong(string DbName, string name)
        {
            string FirstStartTime = "";
            string sql2 = "select FirstStartTime from Belrator_Data where Virtual='" + SqlText(name) + "'  ;  ";
            DataTable data2 = SQLDBManger.getDbHelper("master").Query(sql2).Tables[0];
            if (data2.Rows.Count > 0)
            {
                FirstStartTime = data2.Rows[0][0].ToString();
            }
            return FirstStartTime;
        }
        /// <summary>
        /// 使用期限
        /// </summary>
        public DataTable GetUserLife(string DbName, string name)
        {
            string sql2 = "select RegisterEndTime from Belrator_Data where Virtual='" + SqlText(name) + "' ;  ";
            DataTable data2 = SQLDBManger.getDbHelper("master").Query(sql2).Tables[0];
            return data2;
        }
        /// <summary>
        /// 上传
        /// </summary>
        public string Register(string DbName, string IfUpdate, string Phonenum, string PhoneType, string PhoneTel, string logihnid, string loginname, string UsePeople, string virtualname)
        {
            string regstr = "";
            try
            {
                string firststartsj = "";
                string registerendtime = "";
                string fromdatabaseguidnum = "";
                if (ifbangg(DbName, IfUpdate, Phonenum, logihnid, loginname, UsePeople, PhoneType, PhoneTel, virtualname) && iflizhi(DbName, Phonenum, virtualname))
                {
                    regstr = "错误代码006";
                    return regstr;
                }
                if (GetRegister(DbName))
                {
                    string ifisstop = GetIfISSTOP(DbName, virtualname);
                    registerendtime = GetIfRegister(DbName, virtualname);
                    firststartsj = GetShiyong(DbName, virtualname);
                    DataTable data = GetData(DbName, virtualname);
                    if (data.Rows.Count > 0)
                    {
                        string PCHardWareInfo = data.Rows[0]["RegisterHardWareInfo"].ToString();
                        fromdatabaseguidnum = data.Rows[0]["RegisterUsercount"].ToString();
                    }
                }
                if (registerendtime == "")
                {
                    TimeSpan ts;
                    try
                    {
                        ts = DateTime.Now - DateTime.Parse(firststartsj.ToString());
                    }
                    catch
                    {
                        regstr = firststartsj.ToString();
                        return regstr;
                    }
                    ts = DateTime.Now - DateTime.Parse(firststartsj.ToString());
                    if (ts.Days > 15)
                    {
                        regstr = "错误代码001";
                        return regstr;
                    }
                    else
                    {
                        string sql2 = "   select TypeValues from  Belrator_Sysdata where TypeName='BelratorTimesTamp' ";
                        DataTable data2 = SQLDBManger.getDbHelper(DbName).Query(sql2).Tables[0];
                        TimeSpan ts2;
                        try
                        {
                            ts2 = DateTime.Now - DateTime.Parse(MD5Decrypt(data2.Rows[0][0].ToString(), "DESKEY01"));
                        }
                        catch
                        {
                            regstr = "错误代码009";
                            return regstr;
                        }
                        if (ts.Days > 15 && ts2.Days > 15)
                        {
                            regstr = "错误代码001";
                            return regstr;
                        }
                        else
                        {

                            if (ifbang(DbName, IfUpdate, Phonenum, logihnid, loginname, UsePeople, PhoneType, PhoneTel, virtualname))
                            {
                                regstr = "错误代码002";
                                return regstr;
                            }
                            string Guid = GenerateId();
                            if (InsertUser(DbName, MD5Encrypt(Guid, "DESKEY02"), logihnid, loginname, Phonenum, PhoneType, PhoneTel, "", UsePeople, virtualname))
                            {
                                regstr = "错误代码002";
                                return regstr;
                            }
                            regstr = "错误代码003";
                            return regstr;
                        }
                    }
                }
                else
                {
                    DateTime nowtime;
                    nowtime = DateTime.Now;
                    DateTime nowtime2 = DateTime.Parse(nowtime.ToString("yyyy-MM-dd HH:mm:ss"));
                    DateTime regti;
                    regti = DateTime.Parse(registerendtime);
                    if (DateTime.Compare(nowtime2, regti) > 0)
                    {
                        regstr = "错误代码001";
                        return regstr;
                    }
                    string fromphoneguidnum = fromdatabaseguidnum;
                    string databaseguidnum = GetZhuceCount(DbName, virtualname);
                    if (int.Parse(fromphoneguidnum) > int.Parse(databaseguidnum))
                    {
                        if (ifbangding(DbName, Phonenum, virtualname))
                        {
                            try
                            {

                                if (ifbang(DbName, IfUpdate, Phonenum, logihnid, loginname, UsePeople, PhoneType, PhoneTel, virtualname))
                                {
                                    regstr = "错误代码002";
                                    return regstr;
                                }
                            }
                            catch
                            {
                            }
                            regstr = "错误代码002";
                            return regstr;
                        }
                        if (ifbang(DbName, IfUpdate, Phonenum, logihnid, loginname, UsePeople, PhoneType, PhoneTel, virtualname))
                        {
                            regstr = "错误代码002";
                            return regstr;
                        }
                    }
                    else if (int.Parse(fromphoneguidnum) == int.Parse(databaseguidnum))
                    {
                        if (ifbangding(DbName, Phonenum, virtualname))
                        {
                            regstr = "错误代码002";
                            return regstr;
                        }
                        regstr = "错误代码005";
                        return regstr;
                    }
                    else
                    {
                        regstr = "错误代码005";
                        return regstr;
                    }
                }
            }
            catch (Exception ex)
            {
                regstr = ex.Message.ToString();
                return regstr;
            }
            return regstr;
        }

        public bool InsertUser(string DbName, string Guid, string Loginid, string UserName, string Imie, string PhoneType, string PhoneTel, string isstop, string UsePeople, string virtualname)
        {
            bool issb = false;
            string sql = "";
            //增加判断@2014-12-17
            string mysql1 = "select * from Belrator_RegisterUser where Imie='" + SqlText(Imie) + "' and (  Virtual='" + SqlText(virtualname) + "')  ";
            DataTable ecb1 = SQLDBManger.getDbHelper(DbName).Query(mysql1).Tables[0];
            if (ecb1.Rows.Count > 0)
            {
                string exsql = " update Belrator_RegisterUser set Loginid='" + SqlText(Loginid) + "',UserName='" + SqlText(UserName) + "',UsePeople='" + SqlText(UsePeople) + "',PhoneType='" + SqlText(PhoneType) + "',PhoneTel='" + SqlText(PhoneTel) + "',logindate='" + DateTime.Now.ToString("yyyy-MM-dd") + "' where Imie='" + SqlText(Imie) + "' and (deleted!='1' or deleted is null) and ( Virtual='" + SqlText(virtualname) + "')    ";
                int Result = SQLDBManger.getDbHelper(DbName).ExecuteSql(exsql);
                if (Result >= 0)
                {
                    issb = true;
                }
            }
            else
            {
                if (isstop.Trim() == "")
                {
                    sql = " insert into Belrator_RegisterUser(Virtual,logindate, Guid,Loginid,UserName,Imie,PhoneType,PhoneTel,UsePeople) values('" + SqlText(virtualname) + "','" + DateTime.Now.ToString("yyyy-MM-dd") + "','" + SqlText(Guid) + "','" + SqlText(Loginid) + "','" + SqlText(UserName) + "','" + SqlText(Imie) + "','" + SqlText(PhoneType) + "','" + SqlText(PhoneTel) + "','" + SqlText(UsePeople) + "') ";
                }
                else
                {
                    sql = " insert into Belrator_RegisterUser(Virtual,logindate,Guid,Loginid,UserName,Imie,PhoneType,PhoneTel,IsStop,UsePeople) values('" + SqlText(virtualname) + "','" + DateTime.Now.ToString("yyyy-MM-dd") + "','" + SqlText(Guid) + "','" + SqlText(Loginid) + "','" + SqlText(UserName) + "','" + SqlText(Imie) + "','" + SqlText(PhoneType) + "','" + SqlText(PhoneTel) + "','" + SqlText(isstop) + "','" + SqlText(UsePeople) + "') ";
                }
                if (SQLDBManger.getDbHelper(DbName).ExecuteSql(sql) > 0)
                {
                    issb = true;
                }
            }

            return issb;
        }
        public DataTable Getifbang(string DbName, string imie, string name)
        {
            string sql = "select top 1 Guid,Loginid,IsStop from Belrator_RegisterUser where Imie='" + SqlText(imie) + "' and Virtual='" + SqlText(name) + "' ";
            DataTable ecb = SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
            return ecb;
        }
        public bool update(string DbName, string imie, string guid, string loginid, string name)
        {
            bool issb = false;
            string exsql = "update Belrator_RegisterUser set Imie='" + SqlText(imie) + "' where Guid='" + SqlText(guid) + "' and loginid='" + SqlText(loginid) + "' and Virtual='" + SqlText(name) + "' ";
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(exsql) > 0)
            {
                issb = true;
            }
            return issb;
        }
        /// <summary>
        /// 是否有设备
        /// </summary>
        public bool ifbangding(string DbName, string imie, string name)
        {
            bool sb = false;
            string imiesql = "select count(*) num from Belrator_RegisterUser where Imie='" + SqlText(imie) + "' and Virtual='" + SqlText(name) + "' ";
            DataTable imiedata = SQLDBManger.getDbHelper(DbName).Query(imiesql).Tables[0];
            if (imiedata.Rows.Count > 0)
            {
                if (int.Parse(imiedata.Rows[0][0].ToString()) > 0)
                {
                    sb = true;
                }
            }
            return sb;
        }
        /// <summary>
        /// 人员是否存在
        /// </summary>
        public bool ifbang(string DbName, string IfUpdate, string imie, string Loginid, string UserName, string UsePeople, string PhoneType, string PhoneTel, string name)
        {
            bool sb = false;
            string sql = "select count(*) from Belrator_RegisterUser where Imie='" + SqlText(imie) + "' and Virtual='" + SqlText(name) + "'  ";
            DataTable data = SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
            if (data.Rows.Count > 0)
            {
                if (int.Parse(data.Rows[0][0].ToString()) > 0)
                {
                    string exsql = " update Belrator_RegisterUser set Loginid='" + SqlText(Loginid) + "',UserName='" + SqlText(UserName) + "',UsePeople='" + SqlText(UsePeople) + "',PhoneType='" + SqlText(PhoneType) + "',PhoneTel='" + SqlText(PhoneTel) + "' where Imie='" + SqlText(imie) + "' and Virtual='" + SqlText(name) + "'  ";
                    int Result = SQLDBManger.getDbHelper(DbName).ExecuteSql(exsql);
                    if (Result >= 0)
                    {
                        sb = true;
                    }
                    return sb;
                }
                else
                {
                    string guid = GenerateId();
                    sql = " insert into Belrator_RegisterUser(Guid,Loginid,UserName,Imie,PhoneType,PhoneTel,UsePeople,logindate,Virtual) values('" + guid + "','" + SqlText(Loginid) + "','" + SqlText(UserName) + "','" + SqlText(imie) + "','" + SqlText(PhoneType) + "','" + SqlText(PhoneTel) + "','" + SqlText(UsePeople) + "','" + DateTime.Now.ToString("yyyy-MM-dd") + "','" + SqlText(name) + "') ";
                    int Result = SQLDBManger.getDbHelper(DbName).ExecuteSql(sql);
                    if (Result >= 0)
                    {
                        sb = true;
                    }
                    return sb;
                }

            }
            return sb;
        }

        public string MD5Encrypt(string CDKEY, string sKey)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();//实例化加/解密类对象 
            byte[] inputByteArray = Encoding.Default.GetBytes(CDKEY);//定义字节数组，用来存储要加密的字符串

            des.Key = ASCIIEncoding.ASCII.GetBytes(sKey);  //设置密钥及密钥向量 
            des.IV = ASCIIEncoding.ASCII.GetBytes(sKey);
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write);
            //实例化流对象，创建加密转换对象，实例化加密流的对象 

            cs.Write(inputByteArray, 0, inputByteArray.Length);
            cs.FlushFinalBlock();

            StringBuilder ret = new StringBuilder();
            foreach (byte b in ms.ToArray())
            {
                ret.AppendFormat("{0:X2}", b);
            }
            ret.ToString();
            return ret.ToString();
        }

        public string GetPCMACaddress(string name)
        {
            string reVal = "";
            try
            {
                RegistryKey reg = Registry.CurrentUser.CreateSubKey(@"Software\WGUID\" + name);
                if (reg != null)
                {
                    object obj = reg.GetValue("GUID");
                    if (obj == null)
                    {
                        reVal = reVal ?? "";
                    }
                    else if (obj.ToString() != "")
                    {
                        reVal = reVal + obj.ToString();
                    }
                }

                string regGuid = @"SYSTEM\CurrentControlSet\Control\Network\{4D36E972-E325-11CE-BFC1-08002BE10318}";

                string resultPnpInstanceID = string.Empty;

                try
                {
                    NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();

                    foreach (NetworkInterface adapter in adapters)
                    {
                        if ((adapter.NetworkInterfaceType == NetworkInterfaceType.Ethernet
                          || adapter.NetworkInterfaceType == NetworkInterfaceType.Wireless80211)
                          && adapter.GetPhysicalAddress().ToString().Length != 0)
                        {
                            string fullRegGuid = regGuid + "\\" + adapter.Id + "\\Connection";

                            RegistryKey rk = Registry.LocalMachine.OpenSubKey(fullRegGuid, false);
                            if (rk != null)
                            {
                                string pnpInstanceID = rk.GetValue("PnpInstanceID", "").ToString();
                                int mediaSubType = Convert.ToInt32(rk.GetValue("MediaSubType", 0));

                                if (pnpInstanceID.Length > 3 && pnpInstanceID.IndexOf("PCI") >= 0) // 区分USB
                                {
                                    resultPnpInstanceID += adapter.GetPhysicalAddress().ToString();
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }

                reVal += resultPnpInstanceID.Replace(":", "");
            }
            catch
            {
            }
            return reVal;
        }

        public string MD5Decrypt(string CDKEY, string sKey)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider(); //实例化加/解密类对象 
            byte[] inputByteArray = new byte[CDKEY.Length / 2];  //定义字节数组，用来存储要加密的字符串

            for (int x = 0; x < CDKEY.Length / 2; x++)
            {
                int i = (Convert.ToInt32(CDKEY.Substring(x * 2, 2), 16));
                inputByteArray[x] = (byte)i;
            }

            des.Key = ASCIIEncoding.ASCII.GetBytes(sKey);  //设置密钥及密钥向量 
            des.IV = ASCIIEncoding.ASCII.GetBytes(sKey);
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(),
            CryptoStreamMode.Write);
            //实例化流对象，创建加密转换对象，实例化加密流的对象 

            cs.Write(inputByteArray, 0, inputByteArray.Length);
            cs.FlushFinalBlock();

            StringBuilder ret = new StringBuilder();

            return System.Text.Encoding.Default.GetString(ms.ToArray());
        }
        public string GetIfISSTOP(string DbName, string name)
        {
            string shifouting = "";
            string sql2 = "select IsStop from Belrator_Data where Virtual='" + SqlText(name) + "' ;  ";
            DataTable data2 = SQLDBManger.getDbHelper("master").Query(sql2).Tables[0];
            if (data2.Rows.Count > 0)
            {
                shifouting = data2.Rows[0][0].ToString().Trim();
            }
            return shifouting;
        }
        public string GetIfRegister(string DbName, string name)
        {
            string registerendtime = "";
            string sql2 = "select RegisterEndTime from Belrator_Data where Virtual='" + SqlText(name) + "' ;  ";
            DataTable data2 = SQLDBManger.getDbHelper("master").Query(sql2).Tables[0];
            if (data2.Rows.Count > 0)
            {
                registerendtime = data2.Rows[0][0].ToString().Trim();
            }
            return registerendtime;
        }

        public bool GetRegister(string DbName)
        {
            string sql = "Select Count(*) From sysobjects where name='Belrator_Data'";
            string count = SQLDBManger.getDbHelper("master").sqltoname(sql, 0);
            if (count != "0")
            {
                return true;
            }
            return false;
        }
        public bool ifbangg(string DbName, string IfUpdate, string imie, string Loginid, string UserName, string UsePeople, string PhoneType, string PhoneTel, string name)
        {
            bool sb = false;
            string sql = "select count(*) from Belrator_RegisterUser where Imie='" + SqlText(imie) + "'  and  Virtual  ='" + SqlText(name) + "'  ";
            DataTable data = SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
            if (data.Rows.Count > 0)
            {
                if (int.Parse(data.Rows[0][0].ToString()) > 0)
                {
                    sb = true;
                }
                return sb;
            }
            return sb;
        }
        public bool iflizhi(string DbName, string Phonenum, string name)
        {
            bool ifad = false;
            string mystr = " select deleted from Belrator_RegisterUser where Imie='" + SqlText(Phonenum) + "'  and (  Virtual='" + SqlText(name) + "')  ";
            DataTable db = SQLDBManger.getDbHelper(DbName).Query(mystr).Tables[0];
            if (db.Rows.Count > 0)
            {
                if (db.Rows[0][0].ToString() == "1")
                {
                    ifad = true;
                }
            }
            return ifad;
        }

        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
