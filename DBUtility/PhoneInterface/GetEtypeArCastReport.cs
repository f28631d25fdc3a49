using System.Data.OleDb;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 导出员工业绩详细报表
    /// </summary>
    public class GetEtypeArCastReport
    {
    }
}
