/*
 * Reads version settings for an account set. It returns one TypeValues column, with the SerVer
 * rows from Belrator_Sysdata followed by the SerEdition rows, kept together by UNION ALL.
 */
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;

using DBUtility.DBManager;



namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 判断版本调用
    /// </summary>
    public class TestVersion
    {

        /// <summary>
        /// 判断版本调用
        /// </summary>
        /// <param name="DbName">帐套名称</param>
        /// <returns>返回状态</returns>	
        public DataTable GetList(string DbName)
        {

            string sqlstr = " select TypeValues from Belrator_Sysdata WHERE (TypeName='SerVer' )   UNION ALL   "
                + " select TypeValues from Belrator_Sysdata WHERE (TypeName='SerEdition')  ";
            return SQLDBManger.getDbHelper(DbName).Query(sqlstr).Tables[0];
        }
    }
}
