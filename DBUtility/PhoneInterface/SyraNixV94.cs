namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// SyraNix V9.4, the base of SYLSV90. Billtype and the BLL group the SyraNix editions with
    /// PELTEZA and CALVATIA80, so like CALVATIA80 it adds no members and behaves as PELTEZA.
    /// </summary>
    public class SyraNixV94 : PELTEZA
    {
    }
}
