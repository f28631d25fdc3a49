/*
 * Looks up rows of Belrator_ZT on the "master" connection and always leaves out rows whose state
 * is '3'. Single quotes in the input are doubled before the value is placed in the SQL text.
 */
using System;
using System.Data;
namespace BLL
{
    /// <summary>
    /// 新登陆验证类
    /// </summary>
    public class LoginBLL
    {

        public DataTable getZTInfo(string virtualname)
        {
            // A null or empty name selects the rows whose Virtual is empty or null.
            if (!String.IsNullOrEmpty(virtualname))
            {
                return DBUtility.DBManager.SQLDBManger.getDbHelper("master").Query("select * from Belrator_ZT where state!='3'  and Virtual='" + virtualname.Replace("'", "''") + "' ").Tables[0];
            }
            return DBUtility.DBManager.SQLDBManger.getDbHelper("master").Query("select * from Belrator_ZT where state!='3' and ( Virtual='' or Virtual is null) ").Tables[0];
        }

        public DataTable getZTInfoWithZTCode(string ZTCode)
        {
            // A null ZTCode is treated as an empty string.
            return DBUtility.DBManager.SQLDBManger.getDbHelper("master").Query("select * from Belrator_ZT where state!='3' and ZTCode='" + (ZTCode ?? "").Replace("'", "''") + "' ").Tables[0];
        }

    }
}
