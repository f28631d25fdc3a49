namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 云版业务处理 - 标准版-全行业版-(V1.6.0.6之后)
    /// </summary>
    public class CMBV160 : CMBV151
    {
        
    }
}
