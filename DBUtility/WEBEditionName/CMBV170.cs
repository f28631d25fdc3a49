namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 云版业务处理 - 标准版-餐饮版-(V1.7.0之后)
    /// </summary>
    internal class CMBV170 : CMBV151
    {
    }
}
