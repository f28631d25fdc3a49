using System.Collections;
using System.Collections.Generic;
using System.Xml;

namespace ClassLibraryMD
{
    /// <summary>
    /// Web 服务调用，参数为 Hashtable（同 SeviceHelperr）
    /// </summary>
    public static class SeviceHelper
    {
        public static XmlDocument QuerySoapWebService(string URL, string MethodName, Hashtable Pars)
        {
            return SeviceHelperr.QuerySoapWebService(URL, MethodName, ToDictionary(Pars));
        }

        public static string GETPage(string url)
        {
            return SeviceHelperr.GETPage(url);
        }

        private static Dictionary<string, object> ToDictionary(Hashtable Pars)
        {
            Dictionary<string, object> pars = new Dictionary<string, object>();
            foreach (DictionaryEntry par in Pars)
            {
                pars.Add(par.Key.ToString(), par.Value);
            }
            return pars;
        }
    }
}
