using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using Xunit;

namespace EVTAVIA.Tests
{
    /// <summary>J24: the site's login (Login.getLogin), its home frame (Home.Default) and the menu permission check (Home.Permissions).</summary>
    [Collection("site")]
    public class WebLoginTests
    {
        public WebLoginTests()
        {
            Site.Seed("RalmevelSystemData", "J24.sql");
            Site.Seed("J24Data", "J24Data.sql");
        }

        [Fact]
        public void LoginOpensTheHomeFrameAndAnswersMenuRights()
        {
            using (var anonymous = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }) { BaseAddress = new System.Uri(Site.Url) })
                Assert.Contains("/Login/Default", anonymous.GetAsync("/Home/Default").Result.Headers.Location.ToString());
            var http = Site.Browser("J24", "j24admin", "pw24");
            var home = http.GetAsync("/Home/Default").Result;
            Assert.Equal(HttpStatusCode.OK, home.StatusCode);
            Assert.Contains("j24admin", home.Content.ReadAsStringAsync().Result);
            Assert.Equal("yes", http.GetStringAsync("/Home/Permissions?limit=G01").Result);
            Assert.Equal("no", http.GetStringAsync("/Home/Permissions?limit=G02").Result);
            Assert.Equal("处理异常，请联系管理员！", http.GetStringAsync("/Home/Permissions").Result);
        }
    }
}
