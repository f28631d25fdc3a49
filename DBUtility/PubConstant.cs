using System.Configuration;

namespace DBUtility
{
    /// <summary>
    /// 数据库连接字符串，取自 Web.config 的 appSettings。
    /// </summary>
    public class PubConstant
    {
        /// <summary>
        /// 连接 SQL Server 的串（不含数据库名），键 "ConnectionString"；EVTAVIA 在其后接 "; database=库名"
        /// </summary>
        public static string ConnectionString
        {
            get { return ConfigurationManager.AppSettings["ConnectionString"]; }
        }

        /// <summary>
        /// SQLDBManger 用的连接串，键 "ConnectionDBString"；库名由 InitialCatalog 另设
        /// </summary>
        public static string ConnectionDBString
        {
            get { return ConfigurationManager.AppSettings["ConnectionDBString"]; }
        }
    }
}
