/*
 * Business layer over a data-access object for virtual-data records. Each method except MD5Decrypt
 * passes its arguments unchanged to the method of the same name on one dal instance made with this
 * object, and returns the result as is. MD5Decrypt uses no stored state: it turns a hex string
 * into bytes and DES-decrypts them with a key taken from a second string.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Model;
using Model.JsonClass;

namespace BLL.Interface
{
    /// <summary>
    /// 虚拟数据层业务逻辑类
    /// </summary>
    public class Belrator_VirtualData
    {
        private readonly DBUtility.PhoneInterface.Belrator_VirtualData dal = new DBUtility.PhoneInterface.Belrator_VirtualData();
        public Belrator_VirtualData()
        { }

        /// <summary>
        /// 更新虚拟体表
        /// </summary>
        public bool UpdateUser(string DbName, string GUID, string USEPEOPLE, string PHONETYPE, string PHONETEL,string name)
        {
            return dal.UpdateUser(DbName, GUID, USEPEOPLE, PHONETYPE, PHONETEL,name);
        }

        /// <summary>
        /// 传Key解密GUID 返回解密后的字符串
        /// </summary>
        public string MD5Decrypt(string CDKEY, string sKey)
        {
            System.Security.Cryptography.DESCryptoServiceProvider des = new System.Security.Cryptography.DESCryptoServiceProvider();
            // CDKEY is read as hex, two characters per byte: "0A1B" gives bytes 10 and 27. An odd
            // last character is dropped by the integer division, and a non-hex pair makes
            // Convert.ToInt32 throw FormatException.
            byte[] inputByteArray = new byte[CDKEY.Length / 2];
            for (int x = 0; x < CDKEY.Length / 2; x++)
            {
                int i = (Convert.ToInt32(CDKEY.Substring(x * 2, 2), 16));
                inputByteArray[x] = (byte)i;
            }
            // The same ASCII bytes of sKey serve as both key and IV. DES needs 8 bytes for each,
            // so sKey must be 8 ASCII characters or the setters throw.
            des.Key = System.Text.ASCIIEncoding.ASCII.GetBytes(sKey);
            des.IV = System.Text.ASCIIEncoding.ASCII.GetBytes(sKey);
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.Security.Cryptography.CryptoStream cs = new System.Security.Cryptography.CryptoStream(ms, des.CreateDecryptor(), System.Security.Cryptography.CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            // FlushFinalBlock strips the padding; a wrong key or damaged input usually shows up
            // here as a CryptographicException.
            cs.FlushFinalBlock();
            StringBuilder ret = new StringBuilder();
            // The decrypted bytes are read with Encoding.Default, so the resulting text depends on
            // the platform's default encoding.
            return System.Text.Encoding.Default.GetString(ms.ToArray());
        }

        /// <summary>
        /// 打开表
        /// </summary>
        public System.Data.DataTable GetDataa(string DbName, string name)
        {
            return dal.GetDataa(DbName, name);
        }

        /// <summary>
        /// 得到账户是否设置
        /// </summary>
        public bool GetRegisterr(string DbName)
        {
            return dal.GetRegisterr(DbName);
        }

        /// <summary>
        /// 注册
        /// </summary>
        public string Register(string DbName, string ifupdate, string Phonenum, string PhoneType, string PhoneTel, string loginid, string loginname, string UsePeople, string virtualname)
        {
            return dal.Register(DbName, ifupdate, Phonenum, PhoneType, PhoneTel, loginid, loginname, UsePeople, virtualname);
        }

        /// <summary>
        /// 获取虚拟体表虚拟体是否禁用
        /// </summary>
        public System.Data.DataTable GetisstopUserRegister(string DbName, string imie, string name, string type, string tel, string vname)
        {
            return dal.GetisstopUserRegister(DbName, imie, name, type, tel, vname);
        }

        /// <summary>
        /// 获取PC的MAC地址
        /// </summary>
        public string GetPCMACaddress(string name)
        {
            return dal.GetPCMACaddress(name);
        }

        /// <summary>
        /// 修改UserUpID
        /// </summary>
        public bool UpdateUserUpID(string DbName, string Guid, string upid, string name)
        {
            return dal.UpdateUserUpID(DbName, Guid, upid, name);
        }

        /// <summary>
        /// 修改单个字段
        /// </summary>
        public bool UpdateOne(string DbName, string imie, string name)
        {
            return dal.UpdateOne(DbName, imie, name);
        }
    }
}
