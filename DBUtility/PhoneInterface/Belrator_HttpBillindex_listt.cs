using System.Data;
using System.Data.SqlClient;
using System.Text;
using DBUtility.DBManager;
namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 数据访问类:Belrator_HttpBillindex_list（网上订单明细）
    /// </summary>
    public class Belrator_HttpBillindex_listt
    {
        /// <summary>
        /// 同步网上订单明细：xiwamaxtime 之后改过、未删除的明细行
        /// </summary>
        public DataSet GetWltCYList(string DbName, string xiwamaxtime)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Num,BillId,PTypeid,httpprice,httpqty,comment,deleted,isstop,xiwamaxtime from Belrator_HttpBillindex_list where deleted='0' and xiwamaxtime>@xiwamaxtime ");
            return SQLDBManger.getDbHelper(DbName).Query(strSql.ToString(), new SqlParameter("@xiwamaxtime", xiwamaxtime));
        }
    }
}
