using System;
using System.Data;
namespace BLL
{
    /// <summary>
    /// 新登陆验证类
    /// </summary>
    public class NewLoginBLL
    {

        /// <summary>
        /// Same lookup as LoginBLL.getZTInfo, but on the "RalmevelSystemData" connection. Rows with
        /// state '3' are left out, and a null or empty name matches only an empty or null Virtual
        /// column.
        /// </summary>
        public DataTable getZTInfo(string virtualname)
        {
            if (!String.IsNullOrEmpty(virtualname))
            {
                return DBUtility.DBManager.SQLDBManger.getDbHelper("RalmevelSystemData").Query("select * from Belrator_ZT where state!='3'  and Virtual='" + virtualname.Replace("'", "''") + "' ").Tables[0];
            }
            return DBUtility.DBManager.SQLDBManger.getDbHelper("RalmevelSystemData").Query("select * from Belrator_ZT where state!='3' and ( Virtual='' or Virtual is null) ").Tables[0];
        }

        public DataTable getZTInfoWithZTCode(string ZTCode)
        {
            // A null ZTCode becomes an empty string, and single quotes are doubled before the
            // value goes into the SQL literal.
            return DBUtility.DBManager.SQLDBManger.getDbHelper("RalmevelSystemData").Query("select * from Belrator_ZT where state!='3' and ZTCode='" + (ZTCode ?? "").Replace("'", "''") + "' ").Tables[0];
        }

    }
}
