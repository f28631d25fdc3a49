/*
 * Asks the edition's BasePhoneInterface whether stock-taking is under way for a warehouse at a
 * given time, and returns its answer unchanged.
 */
using System.Data.SqlClient;
using DBUtility.PhoneInterface;
using DBUtility;
namespace BLL.Interface
{
    public class GetStockPDState
    {
        /// <summary>
        /// 盘点明细表
        /// </summary>
        /// <param name="DbName">数据库</param>
        /// <param name="KTypeID_">仓库</param>
        /// <param name="Time">时间</param>
        /// <returns>true：正在盘点|false：没有盘点</returns>
        public bool StockPDState(string DbName, string EditionName, string KTypeID_, string Time)
        {
            BasePhoneInterface interfa = PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            // The database name, warehouse and time pass through as given.
            return interfa.StockPDState(DbName, KTypeID_, Time);
        }

    }
}
