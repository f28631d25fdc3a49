using System.Data;
using System.Data.SqlClient;
using System.Text;
using DBUtility.DBManager;
namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 数据访问类:DbBelrator_AutoSignSet（自动签到设定）
    /// </summary>
    public class DbBelrator_AutoSignSet
    {
        /// <summary>
        /// 同步自动签到设定：xiwamaxtime 之后改过的设定
        /// </summary>
        public DataSet GetCYList(string DbName, string xiwamaxtime)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select num,BillNumberID,SignBeginDate,SignEndDate,SignWeeks,Loginname,Loginid,xiwamaxtime from Belrator_AutoSignSet where xiwamaxtime>@xiwamaxtime ");
            return SQLDBManger.getDbHelper(DbName).Query(strSql.ToString(), new SqlParameter("@xiwamaxtime", xiwamaxtime));
        }
    }
}
