using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace EVTAVIA.Tests
{
    /// <summary>J18: attendance rules, persons and holidays on the site; clock-in/out with photos from the phone (SubmitUserKaoQin);
    /// the punch list, photos and Excel on the site (tables belrator_userkaoqin, _set, _date, _data in J13Data).</summary>
    [Collection("site")]
    public class AttendanceTests
    {
        const string Photo = "iVBORw0KGgoAAAANSUhEUgAAAAIAAAACCAIAAAD91JpzAAAAEElEQVR4nGP4z8AARAwQCgAf7gP9i18U1AAAAABJRU5ErkJggg==";
        static readonly string[] Weekdays = { "周日", "周一", "周二", "周三", "周四", "周五", "周六" };
        static string TodayWeekday { get { return Weekdays[(int)DateTime.Now.DayOfWeek]; } }

        public AttendanceTests() { FieldWork.Seed(); }

        static string Submit(string login, string name, string signType, string phone, string image1 = "", string image2 = "")
        {
            var answer = JArray.Parse(FieldWork.Phone("SubmitUserKaoQin", "LoginID", login, "LoginName", name, "SignType", signType, "Longitude", "116.30",
                "Latitude", "39.90", "Address", "北京朝阳路", "Distance", "20", "Image1", image1, "Image2", image2, "Image3", "", "Say", "", "PhoneNum", phone));
            return (string)answer.Single()["Success"];
        }

        [Fact]
        public void RulesSetOnTheSiteLetThePhoneClockInAndOutWithPhotos()
        {
            var site = FieldWork.Browser();
            Assert.Equal("保存成功！", site.Post("/WLTManage/SaveAttendanceData", "chestr", "是", "strdate", "09:00", "enddate", "18:00", "date1", "10",
                "date2", "60", "date3", "10", "date4", "60", "address", "北京朝阳路", "error", "300", "chkObjs", string.Join(",", Weekdays), "lng", "116.30", "lat", "39.90"));
            var rules = Site.Db(FieldWork.Db, "select KaoqinWeeks, ifPhoto, Kaoqincompanylat from belrator_userkaoqinset").Rows.Cast<System.Data.DataRow>().Single();
            Assert.Equal(string.Join(",", Weekdays), rules["KaoqinWeeks"]);
            Assert.Equal("是", rules["ifPhoto"]);
            Assert.Equal("116.30,39.90", rules["Kaoqincompanylat"]);
            Assert.Equal("保存成功！", site.Post("/WLTManage/SavePersonData", "loginid", "U01,U02", "loginname", "张三,李四"));
            Assert.Equal("删除成功！", site.Post("/WLTManage/DelPersonData", "loginid", "U02"));
            Assert.Equal(new[] { "U01" }, JObject.Parse(site.Get("/WLTManage/GetPersonList?pagesize=10&page=0"))["dTable"].Select(r => (string)r["Loginid"]));

            Assert.Equal("1", Submit("U01", "张三", "1", "13800000001", Photo));
            Assert.Equal("1", Submit("U01", "张三", "2", "13800000001", Photo, Photo));

            var day = JObject.Parse(site.Post("/DataQuery/GetUserKaoQin", "loginid", "U01", "aStrDate", FieldWork.Today, "aEndDate", FieldWork.Today, "pageSize", "10", "page", "0"))["dTable"].Single();
            Assert.Equal("1", (string)day["SignIn"]);
            Assert.Equal("1", (string)day["SignOut"]);
            string outPhoto = (string)day["QOutImage"];
            Assert.StartsWith("UserData/KaoQin/张三", outPhoto);
            Assert.True(File.Exists(Path.Combine(Site.Root, "EVTAVIA", outPhoto)), outPhoto);
            Assert.Equal(2, JObject.Parse(site.Get("/DataQuery/InOutImg?loginID=U01&aQDate=" + FieldWork.Today + "&aFlag=2"))["data"].Count());

            var month = JArray.Parse(FieldWork.Phone("GetUserKaoQinList", "LoginID", "U01", "BeginDate", FieldWork.Today, "EndDate", FieldWork.Today, "OneSelf", "1", "UseID", "", "State", "0"));
            Assert.Equal(FieldWork.Today, (string)month.Single()["Date"]);
            Assert.NotEqual("", (string)month.Single()["SignOutImage2"]);

            var excel = site.GetAsync("/DataQuery/GetExcelUserKaoQin?loginid=U01&aStrDate=" + FieldWork.Today + "&aEndDate=" + FieldWork.Today + "&pageSize=10&page=0").Result;
            Assert.Equal("application/vnd.ms-excel", excel.Content.Headers.ContentType.MediaType);
            Assert.Equal(new byte[] { 0xD0, 0xCF, 0x11, 0xE0 }, excel.Content.ReadAsByteArrayAsync().Result.Take(4).ToArray());
            var second = JObject.Parse(site.Get("/DataQuery/GetKaoQianCountList?employeeid=&month=2026-02&pagesize=1&page=1"));
            Assert.Equal("U02 28 2", (string)second["dTable"].Single()["EmployeeID"] + " " + (string)second["dTable"].Single()["Days"] + " " + (int)second["Total"]);   // the second of two
            var february = site.GetAsync("/DataQuery/GetExcelKaoQianCountList?employeeid=&month=2026-02&pagesize=10&page=0").Result.Content.ReadAsByteArrayAsync().Result;
            Assert.Contains("\u0002\u0000\u0000" + "28", System.Text.Encoding.GetEncoding("iso-8859-1").GetString(february));   // every day a workday: February 2026 has 28 (a string of the sheet's string table)
        }

        [Fact]
        public void ClockInAnswersEachRuleInTurn()
        {
            Site.Db(FieldWork.Db, "insert into belrator_userkaoqindata (Kaoqinloginid, Kaoqinname) values ('U01', '张三')");
            Assert.Equal("5", Submit("U01", "张三", "1", "13800000001"));   // no attendance settings

            var others = string.Join(",", Weekdays.Where(w => w != TodayWeekday));
            Site.Db(FieldWork.Db, "insert into belrator_userkaoqinset (KaoqinWeeks, KaoqinBeginTime, KaoqinEndTime) values (@p0, '09:00', '18:00')", others);
            Assert.Equal("2", Submit("U01", "张三", "1", "13800000001"));   // today's weekday is not in the cycle
            Site.Db(FieldWork.Db, "update belrator_userkaoqinset set KaoqinWeeks=@p0", string.Join(",", Weekdays));
            Site.Db(FieldWork.Db, "insert into belrator_userkaoqindate (KaoqinDate, Type) values (@p0, '2')", FieldWork.Today);
            Assert.Equal("2", Submit("U01", "张三", "1", "13800000001"));   // today is a holiday
            Site.Db(FieldWork.Db, "update belrator_userkaoqinset set KaoqinWeeks=@p0", others);
            Site.Db(FieldWork.Db, "update belrator_userkaoqindate set Type='1'");

            Assert.Equal("3", Submit("U02", "李四", "1", "13800000002"));   // not an attendance person
            Assert.Equal("1", Submit("U01", "张三", "1", "13800000001"));   // special workday: saved
            Assert.Equal("4", Submit("U01", "张三", "1", "13800000001"));   // already clocked in
            Site.Db(FieldWork.Db, "insert into belrator_userkaoqindata (Kaoqinloginid, Kaoqinname) values ('U02', '李四')");
            Assert.Equal("6", Submit("U02", "李四", "1", "13800000001"));   // the phone clocked in 张三 today
            Assert.Equal("1", Submit("U02", "李四", "1", "13800000002"));
        }

        [Fact]
        public void HolidaysMustFallInTheCycleAndSpecialWorkdaysOutsideIt()
        {
            var site = FieldWork.Browser();
            const string cycle = "周一,周二,周三,周四,周五";
            Assert.Equal("选择成功！", site.Post("/WLTManage/SaveHoliday", "date", "2026-12-25", "type", "2", "zq", cycle));   // a Friday
            Assert.StartsWith("当前日期在签到周期内", site.Post("/WLTManage/SaveHoliday", "date", "2026-12-26", "type", "2", "zq", cycle));
            Assert.Equal("选择成功！", site.Post("/WLTManage/SaveHoliday", "date", "2026-12-26", "type", "1", "zq", cycle));   // a Saturday
            Assert.StartsWith("当前日期在签到周期内", site.Post("/WLTManage/SaveHoliday", "date", "2026-12-25", "type", "1", "zq", cycle));
            var days = JObject.Parse(site.Get("/WLTManage/GetHolidayList?type=2&pagesize=10&page=0"))["dTable"];
            Assert.Equal(new[] { "2026-12-25:法定节假日", "2026-12-26:特殊工作日" }, days.Select(d => (string)d["KaoqinDate"] + ":" + (string)d["Type"]).OrderBy(d => d));
            Assert.Equal("删除成功！", site.Post("/WLTManage/DelHolidayData", "Num", (string)days.First()["Num"]));
        }
    }
}
