/*
 * Serves device registration for the phone interface. Nearly every method forwards its arguments
 * to one DBUtility.PhoneInterface.NEWBelrator_Data instance and returns its result unchanged. The
 * exception is MD5Decrypt, which works locally: it turns a hex string into bytes and DES-decrypts
 * them with a key given as text.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Security.Cryptography;
using System.IO;

namespace BLL.Interface
{
    public class NEWBelrator_Data
    {
        private readonly DBUtility.PhoneInterface.NEWBelrator_Data dal = new DBUtility.PhoneInterface.NEWBelrator_Data();
        public bool deleted(string DbName, string Guid, string deleted)
        {
            return dal.deleted(DbName, Guid, deleted);
        }

        /// <summary>
        /// recordCount is passed by ref, so any total the data layer assigns reaches the caller
        /// along with the page of rows.
        /// </summary>
        public DataTable GetisstopUserRegister(string DbName, string imie, string name, string type, string tel ,int pageSize, int pIndex, ref int recordCount,string order)
        {
            return dal.GetisstopUserRegister(DbName, imie, name, type, tel, pageSize, pIndex, ref recordCount, order);
        }

        public DataTable GetRegister(string DbName, string where)
        {
            return dal.GetRegister(DbName, where);
        }

        public bool UpdateUser(string DbName, string GUID, string USEPEOPLE, string PHONETYPE, string PHONETEL)
        {
            return dal.UpdateUser(DbName, GUID, USEPEOPLE, PHONETYPE,PHONETEL);
        }

        /// <summary>
        /// Reads CDKEY as hex, two characters per byte, and DES-decrypts the bytes with the ASCII
        /// bytes of sKey as both key and IV. The plaintext is turned into text with the platform
        /// default encoding.
        /// </summary>
        public string MD5Decrypt(string CDKEY, string sKey)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            // Integer division drops an odd trailing character. For example, "4A0F" gives the
            // bytes 0x4A and 0x0F, while a non-hex pair makes Convert.ToInt32 throw a
            // FormatException.
            byte[] inputByteArray = new byte[CDKEY.Length / 2];
            for (int x = 0; x < CDKEY.Length / 2; x++)
            {
                int i = (Convert.ToInt32(CDKEY.Substring(x * 2, 2), 16));
                inputByteArray[x] = (byte)i;
            }
            // DES needs an 8-byte key and IV, so sKey must be 8 ASCII characters. Any other length
            // makes these setters throw.
            des.Key = System.Text.ASCIIEncoding.ASCII.GetBytes(sKey);
            des.IV = System.Text.ASCIIEncoding.ASCII.GetBytes(sKey);
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            // Input that is not whole 8-byte blocks, or has wrong padding, throws a
            // CryptographicException here.
            cs.FlushFinalBlock();
            return System.Text.Encoding.Default.GetString(ms.ToArray());
        }

        public DataTable GetDataa(string DbName)
        {
            return dal.GetDataa(DbName);
        }

        public bool GetRegisterr(string DbName)
        {
            return dal.GetRegisterr(DbName);
        }

        public string Register(string DbName, string ifupdate, string Phonenum, string PhoneType, string PhoneTel, string loginid, string loginname, string UsePeople)
        {
            return dal.Register(DbName,ifupdate, Phonenum,  PhoneType,  PhoneTel,  loginid,  loginname,  UsePeople);
        }

        public DataTable GetisstopUserRegister(string DbName, string imie, string name, string type, string tel)
        {
            return dal.GetisstopUserRegister(DbName, imie, name, type, tel);
        }
        public string GetPCMACaddress()
        {
            return dal.GetPCMACaddress();
        }

        public bool UpdateUserUpID(string DbName, string Guid, string upid)
        {
            return dal.UpdateUserUpID(DbName, Guid, upid);
        }
        public bool UpdateOne(string DbName, string imie)
        {
            return dal.UpdateOne(DbName, imie);
        }
    }
}
