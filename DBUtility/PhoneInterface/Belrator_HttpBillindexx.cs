using System.Data;
using System.Data.SqlClient;
using System.Text;
using DBUtility.DBManager;
namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 数据访问类:Belrator_HttpBillindex（网上订单表头）
    /// </summary>
    public class Belrator_HttpBillindexx
    {
        /// <summary>
        /// 同步网上订单：xiwamaxtime 之后改过、未删除的单据
        /// </summary>
        public DataTable GetWltCYList(string DbName, string xiwamaxtime)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select num,BillId,Billhttpname,BTypeid,BillDate,BillArriveDate,Etypeid,comment,deleted,isstop,xiwamaxtime from Belrator_HttpBillindex where deleted='0' and xiwamaxtime>@xiwamaxtime ");
            return SQLDBManger.getDbHelper(DbName).Query(strSql.ToString(), new SqlParameter("@xiwamaxtime", xiwamaxtime)).Tables[0];
        }
    }
}
