namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 云版业务处理 - 标准版-全行业版-V1.5.7
    /// </summary>
    public class CMBV158 : CMBV151
    {
    }
}
