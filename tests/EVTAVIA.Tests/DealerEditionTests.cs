using System;
using System.IO;
using System.Net.Http;
using Xunit;

namespace EVTAVIA.Tests
{
    /// <summary>J26-J28: the dealer edition's licence registration and devices (refused by the registration server's stand-in;
    /// the devices' phone check against the dealer licence), its users and rights, and its portal settings, home-page images, logo and notices.</summary>
    [Collection("site")]
    public class DealerEditionTests
    {
        const string Png = "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNkYPhfDwAChwGA60e6kgAAAABJRU5ErkJggg==";
        readonly HttpClient http;

        public DealerEditionTests()
        {
            Site.Seed("RalmevelSystemData", "J24.sql");
            Site.Seed("J24Data", "J24Data.sql");
            Site.Seed("master", "J24master.sql");
            http = Site.Browser("J24", "j24admin", "pw24");
        }

        string Post(string path, params string[] fields) { return http.Post(path, fields); }

        static string Cell(string sql, params object[] values) { return Site.Db("J24Data", sql, values).Rows[0][0].ToString(); }

        [Fact]
        public void DealerRegistrationIsRefusedAndDevicesStayBound()
        {
            string before = WebRegisterTests.Licence("Belrator_DealersData");
            Assert.Equal("请先提交注册信息,再点击激活！", Post("/DealerEdition/jihuosavedata", WebRegisterTests.Request));
            var noEdition = (string[])WebRegisterTests.Request.Clone();
            noEdition[noEdition.Length - 1] = "";
            Assert.Equal("请选择管家婆版本！", Post("/DealerEdition/SaveRegSoftware", noEdition));
            Assert.Equal("正在提交审核中,请等待！", Post("/DealerEdition/SaveRegSoftware", WebRegisterTests.Request));
            Assert.NotEqual("", Site.Db("master", "select RegisterUniqueID from Belrator_DealersImieInfo where Cusercode='J24KH'").Rows[0][0].ToString());
            Assert.Equal("注册申请正在提交，请稍后！", Post("/DealerEdition/jihuosavedata", WebRegisterTests.Request));
            Assert.Equal(before, WebRegisterTests.Licence("Belrator_DealersData"));
            Assert.Contains("J24KH", Post("/DealerEdition/GetDealerRegusers"));

            Assert.Contains("860000000000002", Post("/DealerEdition/GetDealerLoginInfo", "pagesize", "20", "page", "0"));
            Post("/DealerEdition/jiebang", "jiebangstring", "J24G1,,860000000000001,经销甲");
            Assert.Equal("", Cell("select UpID from Belrator_DealersRegisterUser where Guid='J24G1'"));
        }

        [Fact]
        public void DealerPhonesAreCheckedAgainstTheDealerLicence()
        {
            Func<string, string> phone = imei => LicenceTests.Check("DelarsPhoneChecked", imei, db: "J24Data");
            string old = DateTime.Now.AddDays(-100).ToString("yyyy-MM-dd HH:mm:ss");
            // registered for the two seeded phones until next month: the seats are full
            LicenceTests.Licence(old, DateTime.Now.AddDays(30).ToString("yyyy-MM-dd"), "2", "master", "Belrator_DealersData");
            Assert.Equal("错误代码002", phone("860000000000001"));
            Assert.Equal("错误代码005", phone("860000000000003"));
            // the user of a phone leaves: that phone is refused, its seat is free
            Assert.Equal("操作成功！", Post("/DealerEdition/Leaving", "jiebangstring", "J24G2,,860000000000002,经销乙", "delete", "0"));
            Assert.Equal("错误代码006", phone("860000000000002"));
            Assert.Equal("错误代码002", phone("860000000000003"));
            Assert.Equal("张三", Cell("select UserName from Belrator_DealersRegisterUser where Imie='860000000000003' and Deleted='0'"));
            // the dealer licence ended yesterday; then a trial begun 16 days ago
            LicenceTests.Licence(old, DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd"), "5", "master", "Belrator_DealersData");
            Assert.Equal("错误代码001", phone("860000000000001"));
            LicenceTests.Licence(DateTime.Now.AddDays(-16).ToString("yyyy-MM-dd HH:mm:ss"), "", "", "master", "Belrator_DealersData");
            Assert.Equal("错误代码001", phone("860000000000001"));
        }

        [Fact]
        public void DealerUsersAndRightsAreSetAndCopied()
        {
            string list = Post("/DealerEdition/GetDealerTableList", "page", "0", "pagesize", "20");
            Assert.Contains("J24D1", list);
            Assert.Contains("J24D2", list);
            Assert.Equal("操作成功！", Post("/DealerEdition/LoginSetAndIsStop", "loginid", "J24D1", "operation", "verification", "loginsetorisstop", "0"));
            Assert.Equal("操作成功！", Post("/DealerEdition/LoginSetAndIsStop", "loginid", "J24D2", "operation", "stop", "loginsetorisstop", "0"));
            Assert.Equal("1", Cell("select loginset from Belrator_DealersUser where LoginID='J24D1'"));
            Assert.Equal("1", Cell("select IsStop from Belrator_DealersUser where LoginID='J24D2'"));
            // the list opens a dealer's update page by its id, not its password; the page's save form holds the stored one
            Assert.Contains("password <input name=\"password\" value=\"1\" />", http.Get("/DealerEdition/UpdateDealerUserRights?LoginID=J24D1"));
            Assert.Equal("处理异常，请联系管理员！", Post("/DealerEdition/LoginSetAndIsStop", "operation", "stop"));

            Assert.Equal("保存成功！", Post("/DealerEdition/UpdateDealerRights", "selval", "A02:J24D1:1"));
            Assert.Equal("1", Cell("select LimitValue from Belrator_DealersUserLimit where TypeID_='J24D1' and LimitType='A02'"));
            Assert.Equal("复制权限完成！", Post("/DealerEdition/SaveDealerCopyRights", "sel", "J24D2", "LoginID", "J24D1", "mobile", "1", "basic", "1"));
            Assert.Equal("1", Cell("select LimitValue from Belrator_DealersUserLimit where TypeID_='J24D2' and LimitType='A02'"));
            Assert.Equal("1", Cell("select count(*) from Belrator_DealersPRight where etypeid='J24D2'"));

            Assert.Equal("保存成功！", Post("/DealerEdition/SetDealerUsers", "btypeid", "J24B3,0"));
            string num = Cell("select Num from Belrator_DealersUser where LoginID='J24C3' and Btypeid='J24B3'");
            Assert.Equal("删除成功！", Post("/DealerEdition/DelDealerEdition", "loginid", "J24C3", "num", num));
            Assert.Equal("0", Cell("select count(*) from Belrator_DealersUserLimit where TypeID_='J24C3'"));
            Assert.Contains("J24P1", Post("/DealerEdition/GetDealerCommoditiesSelector", "page", "0", "pagesize", "20", "LoginID", "J24D1"));
            Assert.Contains("J24A1", Post("/DealerEdition/GetDealerBankSelector", "page", "0", "pagesize", "20", "LoginID", "J24D1"));
            Assert.Equal("操作成功！", Post("/DealerEdition/UpdateDealerMessage", "pcode", "J24P1", "userid", "J24D1", "operation", "commodity", "zt", "2"));
            Assert.Equal("1", Cell("select count(*) from Belrator_DealersPRight where etypeid='J24D1' and rightid='J24P1'"));
        }

        [Fact]
        public void PortalSettingsImagesLogoAndNotices()
        {
            Assert.Equal("ok", Post("/DealerEdition/SaveUserConfiguration", "store", "00002", "usePriceTrack", "是"));
            Assert.Equal("00002", Cell("select TypeValues from Belrator_DealersSysdata where TypeName='DefaultStock'"));
            Assert.Contains("UsePriceTrack", Post("/DealerEdition/GetDealersSysdata"));

            Assert.Equal("ok", Post("/DealerEdition/UplodaFirstImg", "img0", "data:image/png;base64," + Png));
            Assert.Equal("J24Data1.jpg", Cell("select Feld1 from Belrator_DealersSysdata where TypeName='UploadMainImage'"));
            Assert.True(File.Exists(Path.Combine(Site.Root, "EVTAVIA", "UserData", "MainImage", "J24Data1.jpg")));
            Assert.Equal("ok", Post("/DealerEdition/DelFirstImg", "imgname", "J24Data1.jpg"));
            Assert.Equal("", Cell("select Feld1 from Belrator_DealersSysdata where TypeName='UploadMainImage'"));

            var logo = new MultipartFormDataContent();
            logo.Add(new ByteArrayContent(System.Convert.FromBase64String(Png)), "logofileImg", "logo.png");
            Assert.Contains("上传成功", http.PostAsync("/DealerEdition/UplodaLogoImg", logo).Result.Content.ReadAsStringAsync().Result);
            Assert.Equal("J24Data/loginimage.png", Cell("select TypeValues from Belrator_DealersSysdata where TypeName='UploadMainLog'"));
            Assert.Equal("ok", Post("/DealerEdition/DelUplodaLogoImg", "path", "../UserData/J24Data/loginimage.png?1"));
            Assert.Equal("", Cell("select TypeValues from Belrator_DealersSysdata where TypeName='UploadMainLog'"));

            Assert.Equal("保存成功！", Post("/DealerEdition/UpdateNoticeFunction", "title", "J24 通知", "begindate", "2026-12-01", "enddate", "2026-12-31", "content", "新品到货"));
            string id = Cell("select NOTICEID from Belrator_DealersNotice where LOGINID='J24A'");
            Assert.Contains("J24 通知", Post("/DealerEdition/GetNoticesList", "page", "0", "pagesize", "10"));
            Assert.DoesNotContain("J24 通知", Post("/DealerEdition/GetNoticesList", "page", "0", "pagesize", "10", "title", "无此标题"));   // the title filters along with the dates
            Assert.Equal("保存成功！", Post("/DealerEdition/UpdateNoticeFunction", "noticeid", id, "title", "J24 通知改", "begindate", "2026-12-01", "enddate", "2026-12-31", "content", "改"));
            Assert.Equal("J24 通知改", Cell("select NOTICETITLE from Belrator_DealersNotice where NOTICEID=@p0", id));
            Assert.Equal("处理异常，请联系管理员！", Post("/DealerEdition/DelNoticeFunction"));
            Assert.Equal("删除成功！", Post("/DealerEdition/DelNoticeFunction", "noticeid", id));
        }
    }
}
