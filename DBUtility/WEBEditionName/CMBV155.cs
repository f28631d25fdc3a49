namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 云版业务处理 - 标准版-V1.5.4.12
    /// </summary>
    public class CMBV155 : CMBV151
    {
       
    }
}
