namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 云版业务处理 - 标准版-全行业版-V1.4.8
    /// </summary>
    public class GMBV148 : CMBV13
    {
        
    }
}
