using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 云版业务处理 - 标准版-全行业版-V1.3
    /// </summary>
    public class GMBV13 : CMBV13
    {
        
    }
}
