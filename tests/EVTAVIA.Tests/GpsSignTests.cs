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
        public void SignMapOfEveryoneGivesEachPersonsPointsTheirOwnTimeAndCustomer()
        {
            // rows by person, newest first: 张三 10:00 物美 and 09:00 华联, 李四 12:00 华联 and 11:00 物美, 王五 08:00 物美 only
            foreach (var p in new[] { "U01:张三:09:00:B01:116.31", "U01:张三:10:00:B02:116.32", "U02:李四:11:00:B02:116.34", "U02:李四:12:00:B01:116.33", "U03:王五:08:00:B02:116.35" })
            {
                var f = p.Split(':');
                Site.Db(FieldWork.Db, "insert into Belrator_Signing (EmployeeID, EmployeeName, Time, BtypeID, longitude, latitude) values (@p0, @p1, @p2, @p3, @p4, '39.90')",
                    f[0], f[1], FieldWork.Today + " " + f[2] + ":" + f[3] + ":00", f[4], f[5]);
            }
            var site = FieldWork.Browser();
            foreach (var map in new[] { "ShowSignMap", "ShowSignDetailMap" })
            {
                string str = site.Get("/DataQuery/" + map + "?employeeid=&time=" + FieldWork.Today);
                Assert.Contains("*张三#116.33,39.90," + FieldWork.Today + " 12:00华联超市   3  |116.34,39.90,", str);   // 李四's first point is his own
                Assert.Contains("*李四#116.35,39.90," + FieldWork.Today + " 08:00   物美超市   5  ", str);   // 王五's one point is his, not on 李四's track
            }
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
