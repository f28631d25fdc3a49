// Stand-in for the registration (licence) server, the SOAP service MD5Decrypt.asmx that
// RegisterController and DealerEditionController call (ASMX HttpPost protocol: POST
// <url>/<Method> with form fields; GET with a query is answered the same way).
// It never activates and never accepts a registration: each method gets the answer its
// callers read as a refusal. The fields sent are not looked at.
//   RegMessSixTwoData, RegMessData, GetActivateRegInfo -> "FAL"  (the callers' "false": not approved,
//                                           the application stays pending; "ZCMD" would be the approval)
//   ExchangeMobileSixTwo, RecoveryExchangeMobile -> "Stop"  (neither "FAL" nor "ACCESS": the unbinding
//                                           is refused, "设备解除失败")
//   GetDeviceList                      -> "[]"    (the server lists no devices)
//   GetDatetime                        -> the current time (DealerEditionController.isping uses it
//                                           only to see the server answers)
namespace Hosts;

static class Registration
{
    public static string Answer(string method)
    {
        switch (method)
        {
            case "RegMessSixTwoData":
            case "RegMessData":
            case "GetActivateRegInfo":
                return Program.AsmxString("FAL");
            case "ExchangeMobileSixTwo":
            case "RecoveryExchangeMobile":
                return Program.AsmxString("Stop");
            case "GetDeviceList":
                return Program.AsmxString("[]");
            case "GetDatetime":
                return Program.AsmxString(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            default:
                return null;
        }
    }
}
