using System;
using System.Configuration;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ClassLibraryMD
{
    /// <summary>
    /// RSA 解密注册服务器返回的激活数据（"ZCMD:" 之后的部分）。
    /// 私钥是注册服务器一方发的，不在代码里：取 Web.config 的 appSettings "RegisterRSAKey"
    /// （RSA 私钥 XML，&lt;RSAKeyValue&gt;...&lt;/RSAKeyValue&gt;）。没有设置时解密失败（抛出异常），激活不成立。
    /// </summary>
    public static class RSAHelper
    {
        /// <summary>
        /// Base64 密文按密钥长度分块做 RSA（PKCS#1 v1.5）解密，结果按 UTF-8 还原
        /// </summary>
        public static string DecryptString(string source)
        {
            string key = ConfigurationManager.AppSettings["RegisterRSAKey"];
            if (string.IsNullOrEmpty(key))
            {
                throw new InvalidOperationException("appSettings RegisterRSAKey (the registration server's RSA key) is not set");
            }
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString(key);
                byte[] data = Convert.FromBase64String(source);
                int block = rsa.KeySize / 8;
                using (MemoryStream plain = new MemoryStream())
                {
                    for (int i = 0; i < data.Length; i += block)
                    {
                        byte[] part = new byte[Math.Min(block, data.Length - i)];
                        Array.Copy(data, i, part, 0, part.Length);
                        byte[] text = rsa.Decrypt(part, false);
                        plain.Write(text, 0, text.Length);
                    }
                    return Encoding.UTF8.GetString(plain.ToArray());
                }
            }
        }
    }
}
