namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// ERP V3 II Top 9.0: the ERPV3IITop9x editions build on it. It shares the ERPA8Top90 code
    /// (Billtype groups both), including GenerateId and the static ToDataTable its subclasses call.
    /// </summary>
    public class ERPV3IITop90 : ERPA8Top90
    {
    }
}
