using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace EVTAVIA.Tests
{
    /// <summary>J05: online look-ups of base data and rights for WeChat and online clients (WeChatBaseBll).</summary>
    [Collection("site")]
    public class WeChatLookupTests
    {
        public WeChatLookupTests()
        {
            Site.Seed("J05Data", "J04Data.sql");
            Site.Seed("J05Data", "J05Data.sql");
        }

        static JToken Ask(string method, string fields)
        {
            return JToken.Parse(Site.Phone(method, "BelratorValue", "{\"DbName\":\"J05Data\",\"EditionName\":\"LanriRix\"," + fields + "}"));
        }

        static string[] Names(JToken list) { return list.Select(r => (string)r["FullName"]).ToArray(); }

        [Fact]
        public void WeChatLooksUpBaseDataAndRights()
        {
            Assert.Equal(new[] { "可乐", "橙汁", "停售茶" }, Names(Ask("GetPtypeList", "\"LoginID\":\"U01\",\"Parid\":\"00001\",\"UserCode\":\"\",\"CountNub\":\"1\"")));
            Assert.Equal(new[] { "总仓", "分仓" }, Names(Ask("GetStockList", "\"LoginID\":\"U01\",\"Parid\":\"110\",\"CountNub\":\"1\"")));
            Assert.Equal(new[] { "华联超市", "好又多" }, Names(Ask("GetBtypeList", "\"LoginID\":\"U01\",\"Parid\":\"00001\",\"UserCode\":\"\",\"CountNub\":\"1\"")));
            Assert.Equal(new[] { "张三", "李四" }, Names(Ask("GetEmployeeList", "\"LoginID\":\"U01\",\"Parid\":\"00000\",\"CountNub\":\"1\"")));
            Assert.Equal(new[] { "销售部" }, Names(Ask("GetDepartmentList", "\"LoginID\":\"U01\",\"Parid\":\"00000\",\"CountNub\":\"1\"")));
            Assert.Empty(Ask("GetSTypeList", "\"LoginID\":\"U01\",\"Parid\":\"110\",\"CountNub\":\"1\""));
            Assert.Equal(new[] { "销售单" }, Ask("GetBillTypeList", "\"LoginID\":\"U01\",\"Billtype\":\"Sale\",\"Type\":\"\",\"Typename\":\"\"").Select(r => (string)r["billname"]));

            var user = Ask("GetUserInfoList", "\"WechatID\":\"wx-zhang\"");
            Assert.Equal("U01", (string)user["LoginID"]);
            Assert.Equal("张三", (string)user["Person"]);
            Assert.Null((string)Ask("GetUserInfoList", "\"WechatID\":\"wx-nobody\"")["LoginID"]);   // an unknown WeChat id: the empty user

            var day = Ask("GetReportDaySumMary", "\"BeginDate\":\"2026-12-10\",\"EndDate\":\"2026-12-10\"").First(r => (string)r["loginid"] == "U01");
            Assert.Equal(14m, (decimal)day["saleqty"]);
            Assert.Equal(35m, (decimal)day["saletotal"]);
            Assert.Equal(2.5m, (decimal)day["backsaletotal"]);
            Assert.Equal(30m, (decimal)day["CollectionBillTotal"]);

            // no EditionName: the rights are read as LanriRix
            Assert.Equal(new[] { "销售报表" }, JArray.Parse(Site.Phone("GetReportPower", "BelratorValue", "{\"DbName\":\"J05Data\",\"UserLimitType\":\"Report\",\"YZM\":\"wx-zhang\"}"))
                .Select(r => (string)r["LimitName"]));
            Assert.Equal(new[] { "销售报表", "销售单" }, Ask("GetReportALLPower", "\"YZM\":\"wx-zhang\"").Select(r => (string)r["LimitName"]));
        }

        [Fact]
        public void OperatorRightsLimitTheLists()
        {
            // U02 is no system operator and the rights are in force (UserPower 是): only the rows of its rights
            Assert.Equal(new[] { "可乐" }, Names(Ask("GetPtypeList", "\"LoginID\":\"U02\",\"Parid\":\"00001\",\"UserCode\":\"\",\"CountNub\":\"1\"")));
            Assert.Equal(new[] { "总仓" }, Names(Ask("GetStockList", "\"LoginID\":\"U02\",\"Parid\":\"110\",\"CountNub\":\"1\"")));
            Assert.Equal(new[] { "好又多" }, Names(Ask("GetBtypeList", "\"LoginID\":\"U02\",\"Parid\":\"00001\",\"UserCode\":\"\",\"CountNub\":\"1\"")));
            Assert.Equal(new[] { "李四" }, Names(Ask("GetEmployeeList", "\"LoginID\":\"U02\",\"Parid\":\"00000\",\"CountNub\":\"1\"")));
        }
    }
}
