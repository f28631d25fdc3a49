using DBUtility;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 云版业务处理 - 标准版-餐饮版-V1.4.8
    /// </summary>
    public class CMNET148 : CMBV13
    {
       
    }
}
