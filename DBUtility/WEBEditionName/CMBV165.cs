namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 云版业务处理 - 标准版-餐饮版-(V1.6.5之后)
    /// </summary>
    public class CMBV165 : CMBV151
    {
       
    }
}
