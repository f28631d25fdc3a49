using System.Collections;
using System.Xml;

namespace ClassLibraryMD
{
    /// <summary>
    /// Web 服务调用，参数为 Hashtable（同 SeviceHelperr）
    /// </summary>
    public static class Lineway
    {
        public static XmlDocument QuerySoapWebService(string URL, string MethodName, Hashtable Pars)
        {
            return SeviceHelper.QuerySoapWebService(URL, MethodName, Pars);
        }
    }
}
