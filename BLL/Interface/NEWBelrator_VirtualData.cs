/*
 * Offers the same registration operations as NEWBelrator_Data, but most calls carry an extra name
 * (name, virtualname or vname). That name is forwarded to one
 * DBUtility.PhoneInterface.NEWBelrator_VirtualData instance, which does the work. MD5Decrypt is
 * the local exception and repeats the hex-decode and DES steps of NEWBelrator_Data.MD5Decrypt.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Security.Cryptography;
using System.IO;
namespace BLL.Interface
{
    public class NEWBelrator_VirtualData
    {
        private readonly DBUtility.PhoneInterface.NEWBelrator_VirtualData dal = new DBUtility.PhoneInterface.NEWBelrator_VirtualData();

        public bool UpdateUser(string DbName, string GUID, string USEPEOPLE, string PHONETYPE, string PHONETEL,string name)
        {
            return dal.UpdateUser(DbName,GUID,USEPEOPLE,PHONETYPE,PHONETEL,name);
        }

        /// <summary>
        /// Hex pairs become bytes, the ASCII bytes of sKey serve as both DES key and IV, and the
        /// result is decoded with the platform default encoding. sKey must be 8 ASCII characters
        /// and CDKEY must decode to whole 8-byte blocks, or the call throws.
        /// </summary>
        public string MD5Decrypt(string CDKEY, string sKey)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            byte[] inputByteArray = new byte[CDKEY.Length / 2];
            for (int x = 0; x < CDKEY.Length / 2; x++)
            {
                int i = (Convert.ToInt32(CDKEY.Substring(x * 2, 2), 16));
                inputByteArray[x] = (byte)i;
            }
            des.Key = System.Text.ASCIIEncoding.ASCII.GetBytes(sKey);
            des.IV = System.Text.ASCIIEncoding.ASCII.GetBytes(sKey);
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            cs.FlushFinalBlock();
            return System.Text.Encoding.Default.GetString(ms.ToArray());
        }

        public DataTable GetDataa(string DbName, string name)
        {
            return dal.GetDataa(DbName, name);
        }

        /// <summary>
        /// Unlike the other data-layer calls here, this one takes no name and is forwarded with
        /// DbName alone.
        /// </summary>
        public bool GetRegisterr(string DbName)
        {
            return dal.GetRegisterr(DbName);
        }

        public string Register(string DbName, string ifupdate, string Phonenum, string PhoneType, string PhoneTel, string loginid, string loginname, string UsePeople, string virtualname)
        {
            return dal.Register(DbName, ifupdate, Phonenum, PhoneType, PhoneTel, loginid, loginname, UsePeople,virtualname);
        }

        public DataTable GetisstopUserRegister(string DbName, string imie, string name, string type, string tel, string vname)
        {
            return dal.GetisstopUserRegister(DbName, imie, name, type, tel,vname);
        }
        public string GetPCMACaddress(string name)
        {
            return dal.GetPCMACaddress(name);
        }

        public bool UpdateUserUpID(string DbName, string Guid, string upid, string name)
        {
            return dal.UpdateUserUpID(DbName, Guid, upid,name);
        }
        public bool UpdateOne(string DbName, string imie, string name)
        {
            return dal.UpdateOne(DbName, imie, name);
        }
    }
}
