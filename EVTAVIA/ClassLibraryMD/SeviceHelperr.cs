using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using System.Xml;

namespace ClassLibraryMD
{
    /// <summary>
    /// Web 服务调用（ASMX 的 HttpPost/HttpGet 协议）
    /// </summary>
    public static class SeviceHelperr
    {
        /// <summary>
        /// 调用 ASMX 方法：POST URL/MethodName，参数按表单编码；返回服务的 XML 应答
        /// （如 &lt;string xmlns="http://tempuri.org/"&gt;...&lt;/string&gt;）
        /// </summary>
        public static XmlDocument QuerySoapWebService(string URL, string MethodName, Dictionary<string, object> Pars)
        {
            StringBuilder form = new StringBuilder();
            foreach (KeyValuePair<string, object> par in Pars)
            {
                if (form.Length > 0)
                {
                    form.Append('&');
                }
                form.Append(HttpUtility.UrlEncode(par.Key)).Append('=').Append(HttpUtility.UrlEncode(System.Convert.ToString(par.Value)));
            }
            byte[] data = Encoding.UTF8.GetBytes(form.ToString());

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(URL.TrimEnd('/') + "/" + MethodName);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            request.ContentLength = data.Length;
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(data, 0, data.Length);
            }
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(ReadText(request));
            return doc;
        }

        /// <summary>
        /// GET 请求，返回应答正文
        /// </summary>
        public static string GETPage(string url)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "GET";
            return ReadText(request);
        }

        private static string ReadText(HttpWebRequest request)
        {
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
