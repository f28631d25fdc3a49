using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace EVTAVIA.Tests
{
    /// <summary>J01: the phone finds its account set (GetZTData, TestZT, ZtUnique) and checks the server (TestVersion, text, GetAddress).</summary>
    [Collection("site")]
    public class AccountSetTests
    {
        public AccountSetTests()
        {
            Site.Seed("RalmevelSystemData", "J01.sql");
            Site.Seed("J01Data", "J01Data.sql");
        }

        [Fact]
        public void PhoneFindsAccountSetAndServerVersion()
        {
            // GetZTData: the active sets (top 5, State 0, not in a virtual folder); the closed J01X never comes back
            var sets = JArray.Parse(Site.Phone("GetZTData", "CodeWord", "WltWord"));
            Assert.InRange(sets.Count, 1, 5);
            Assert.All(sets, s => Assert.Equal("0", (string)s["State"]));
            Assert.DoesNotContain(sets, s => (string)s["ZTCode"] == "J01X");
            if (sets.Count < 5) Assert.Contains(sets, s => (string)s["ZTCode"] == "J01" && (string)s["SqlDatatBase"] == "J01Data" && (string)s["EditionName"] == "LanriRix");

            Assert.Equal("\"error\"", Site.Phone("GetZTData", "CodeWord", "wrong"));

            Assert.Equal("true", Site.Phone("TestZT", "ZTCode", "J01", "DbName", "J01Data"));
            Assert.Equal("false", Site.Phone("TestZT", "ZTCode", "J01X", "DbName", "J01Data"));   // closed
            Assert.Equal("7.0.0,LanriRix", Site.Phone("TestVersion", "DbName", "J01Data"));
            Assert.Equal("\"J01\"", Site.Phone("ZtUnique", "BelratorValue", "{\"CodeWord\":\"YOUR_CODE_WORD\",\"EditionName\":\"LanriRix\",\"DbName\":\"J01Data\"}"));
            Assert.Equal("this is ping test", Site.Phone("text", "aa", "ping"));
            Assert.Equal("北京市东城区东长安街", Site.Phone("GetAddress", "lng", "116.404", "lat", "39.915"));
            // a place the geocoder knows no address for
            Assert.Equal("未获取到位置信息,错误码3", Site.Phone("GetAddress", "lng", "10", "lat", "10"));
        }
    }
}
