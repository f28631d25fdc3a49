namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 云版业务处理 - 标准版-全行业版-V1.6.5
    /// </summary>
    public class GMBV165 : CMBV165
    {
        
    }
}
