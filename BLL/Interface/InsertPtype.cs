/*
 * Routes product insert and update requests, given as JSON text, to the data-access object for the
 * edition named inside that JSON. Each method parses the JSON into its own model only to read
 * EditionName, then forwards the original unchanged string with DbName.
 */
using Model;
using Model.JsonClass;
using Newtonsoft.Json;
namespace BLL.Interface
{
    public class InsertPtype
    {
        public string GetList(string DbName, string BelratorValue)
        {
            // Invalid JSON makes DeserializeObject throw. JSON that parses to null, such as the
            // literal null, leaves Pinfo null, and the next line then throws.
            var Pinfo= JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.InsertP)) as 
                Model.JsonClass.InsertP;
            return DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(Pinfo.EditionName).InsertPtype(DbName, BelratorValue);
        }

        public string UpdatePtype(string DbName, string BelratorValue)
        {
            var Pinfo = JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.UpdateP)) as
                Model.JsonClass.UpdateP;
            return DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(Pinfo.EditionName).UpdatePtype(DbName, BelratorValue);
        }

        public string UpdatePtypeFZ(string DbName, string BelratorValue)
        {
            var Pinfo = JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.UpdatePFZ)) as
                Model.JsonClass.UpdatePFZ;
            return DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(Pinfo.EditionName).UpdatePtypeFZ(DbName, BelratorValue);
        }
    }
}
