using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace EVTAVIA.Tests
{
    /// <summary>J19: GPS sign-in from the phone (BaiduSign into Belrator_Signing / Belrator_SignCount), the track, itinerary and
    /// totals on the phone and the site, and the automatic check-in settings (Belrator_AutoSignSet).</summary>
    [Collection("site")]
    public class GpsSignTests
    {
        public GpsSignTests() { FieldWork.Seed(); }

        [Fact]
        public void SignInsFromThePhoneMakeTheTrackItineraryAndTotals()
        {
            Assert.Equal("true", FieldWork.Sign("U01", "张三", "0", "", "0", "116.30"));      // sign-in on the road
            Assert.Equal("true", FieldWork.Sign("U01", "张三", "1", "B01", "0", "116.31"));   // arrives at 华联超市
            Assert.Equal("true", FieldWork.Sign("U01", "张三", "1", "B01", "1", "116.31"));   // leaves it
            Assert.Equal("\"error\"", FieldWork.Sign("U01", "张三", "0", "", "0", "116.32", "WltWord"));
            Assert.Equal("2", Site.Db(FieldWork.Db, "select obligate from Belrator_SignCount where EmployeeID='U01'").Rows[0][0]);

            var track = JArray.Parse(FieldWork.Phone("GetBaiduSign", "CodeWord", "YOUR_CODE_WORD", "LoginID", "U01", "BeginDate", FieldWork.Today + " 00:00:00", "EndDate", FieldWork.Today + " 23:59:59"));
            Assert.Equal(new[] { "116.30", "116.31" }, track.Select(t => (string)t["longitude"]));

            var trip = JArray.Parse(FieldWork.Phone("GetBtypeSignData", "CodeWord", "WltWord", "LoginID", "U01", "BeginDate", FieldWork.Today, "EndDate", FieldWork.Today,
                "EtypeID_", "", "BTypeID_", "", "CountNub", "1")).Single();
            Assert.Equal("华联超市", (string)trip["BtypeName"]);
            Assert.NotEqual("", (string)trip["EndTime"]);

            var total = JArray.Parse(FieldWork.Phone("GetSignTotalData", "CodeWord", "CODE_WORD_PLACEHOLDER", "LoginID", "U01", "BeginDate", FieldWork.Today, "EndDate", FieldWork.Today, "UserID", "")).Single();
            Assert.Equal(2, (int)total["SignCount"]);
            Assert.Equal(0.85m, (decimal)total["Mileage"]);   // 0.01 degree of longitude at 39.9N

            var site = FieldWork.Browser();
            var visits = JObject.Parse(site.Get("/DataQuery/GetBtypeSignList?EtypeId=U01&customerId=&stardate=" + FieldWork.Today + "&enddate=" + FieldWork.Today + "&pagesize=10&page=0&maxAccuracy=&minAccuracy="));
            Assert.Equal("华联超市", (string)visits["rows"].Single()["BNAME"]);
            Assert.Equal(2, (int)JObject.Parse(site.Get("/DataQuery/GetAttendanceList?stardate=" + FieldWork.Today + "&enddate=" + FieldWork.Today + "&employeeId=U01&zt=&pagesize=10&page=0"))["total"]);
            Assert.Contains("★张三", site.Get("/DataQuery/ShowSignMap?employeeid=U01&time=" + FieldWork.Today));
            foreach (var map in new[] { "ShowSignMap", "ShowSignDetailMap" })   // 李四 has not signed in: nothing to show
                Assert.Contains("<p>str: </p>", site.Get("/DataQuery/" + map + "?employeeid=U02&time=" + FieldWork.Today));
        }

        [Fact]
        public void SiteItineraryPagesThroughOnePersonsCheckIns()
        {
            Assert.Equal("true", FieldWork.Sign("U01", "张三", "1", "B01", "0", "116.31"));   // arrives at 华联超市
            Assert.Equal("true", FieldWork.Sign("U01", "张三", "1", "B02", "0", "116.32"));   // then at 物美超市
            var site = FieldWork.Browser();
            var names = new[] { "0", "1" }.Select(page => (string)JObject.Parse(site.Get("/DataQuery/GetBtypeSignList?EtypeId=U01&customerId=&stardate=" + FieldWork.Today
                + "&enddate=" + FieldWork.Today + "&pagesize=1&page=" + page + "&maxAccuracy=&minAccuracy="))["rows"].Single()["BNAME"]);
            Assert.Equal(new[] { "华联超市", "物美超市" }, names.OrderBy(n => n, System.StringComparer.Ordinal));   // one a page, the second page holds the other
        }

        [Fact]
        public void AutomaticCheckInSettingsReachEveryChosenPerson()
        {
            var site = FieldWork.Browser();
            Assert.Equal("保存失败！", site.Post("/WLTManage/SaveAutoCheckInSetting", "weeks", "cbradios=周一&cbradios=周二", "begindate", "08:00", "enddate", "18:00", "typevalues", "30"));   // nobody chosen yet
            Assert.Equal("保存成功！", site.Post("/WLTManage/UpdateNewCheckInPerson", "loginid", "U01,U02", "loginname", "张三,李四"));
            Assert.Equal("保存成功！", site.Post("/WLTManage/SaveAutoCheckInSetting", "weeks", "cbradios=周一&cbradios=周二", "begindate", "08:00", "enddate", "18:00", "typevalues", "30"));
            var persons = JObject.Parse(site.Get("/WLTManage/GetAutoCheckInPersonList?pagesize=10&page=0"))["dTable"];
            Assert.Equal(new[] { "U01:周一,周二:08:00", "U02:周一,周二:08:00" }, persons.Select(p => (string)p["LOGINID"] + ":" + (string)p["SIGNWEEKS"] + ":" + (string)p["SIGNBEGINDATE"]).OrderBy(p => p));
            Assert.Equal("30", Site.Db(FieldWork.Db, "select TypeValues from Belrator_Sysdata where TypeName='TimeSpanSign'").Rows[0][0]);
            Assert.Equal("删除成功！", site.Post("/WLTManage/DeleteCheckInPerson", "LoginID", "U02", "Num", (string)persons.Single(p => (string)p["LOGINID"] == "U02")["NUM"]));
            Assert.Equal(1, (int)JObject.Parse(site.Get("/WLTManage/GetAutoCheckInPersonList?pagesize=10&page=0"))["Total"]);
        }
    }
}
