using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Xunit;

namespace EVTAVIA.Tests
{
    /// <summary>J29-J38: the site's management screens, in account set J15 (LanriRix, database J15Data; seed/J15*.sql), as the browser calls them.</summary>
    [Collection("site")]
    public class ManagementTests
    {
        static bool seeded;
        readonly HttpClient web;

        public ManagementTests()
        {
            if (!seeded)
            {
                Site.Seed("RalmevelSystemData", "J15.sql");
                Site.Seed("J15Data", "J15Data.sql");
                seeded = true;
            }
            web = Site.Browser("J15", "admin", "pw15");
        }

        string Get(string path) { return web.GetAsync(path).Result.Content.ReadAsStringAsync().Result; }

        string Post(string path, params string[] fields) { return web.Post(path, fields); }

        static string Q(string s) { return Uri.EscapeDataString(s); }

        static string Login(string user, string password)
        {
            using (var http = new HttpClient { BaseAddress = new Uri(Site.Url) })
                return http.Post("/Login/getLogin", "ztcode", "J15", "zt", "zt", "username", user, "password", password);
        }

        [Fact]
        public void J29_PhoneUserIsAddedWithRightsAndRightsGroups()
        {
            Site.Db("J15Data", "DELETE FROM Belrator_User WHERE LoginID IN ('U29','U29C'); DELETE FROM Belrator_UserLimit WHERE TypeID_ IN ('U29','U29C'); "
                + "DELETE FROM Belrator_UserPriceLimit WHERE LoginID IN ('U29','U29C'); DELETE FROM Belrator_LimitGroup WHERE LimitCode='G29'");
            Assert.Equal("新增成功！", Post("/WLTManage/NewOrUpdateUser", "Operation", "new", "LoginID", "U29", "LoginName", "wang29", "PassWord", "p29", "Emplore", "E001,张三", "Comment", ""));
            Assert.Equal("登录编号不可以重复！", Post("/WLTManage/NewOrUpdateUser", "Operation", "new", "LoginID", "U29", "LoginName", "x", "PassWord", "x", "Emplore", "E002,李四", "Comment", ""));
            var users = JObject.Parse(Get("/WLTManage/GetUserRightsList?pagesize=50&page=0"))["dTable"];
            Assert.Equal("张三", users.Single(u => (string)u["LID"] == "U29")["FULLNAME"]);

            // the new user has every menu right of Belrator_UserLimitType; one is taken away
            Assert.Equal("保存成功！", Post("/WLTManage/UpdateWLTRightsSetting", "selval", "A01:U29:0"));
            var rights = JObject.Parse(Get("/WLTManage/GetWLTRightsTableList?page=0&pagesize=10&LoginID=U29"))["dTable"];
            Assert.Equal(new[] { "A01=0", "A02=1" }, rights.Select(r => r["LIMITTYPE"] + "=" + r["USERLIMITVALUE"]).ToArray());

            // price rights, then both copied to another user
            Assert.Equal("保存成功！", Post("/WLTManage/UpdateWLTPriceRights", "selval", "2:批发价", "LoginID", "U29", "operation", "check"));
            Assert.Equal("新增成功！", Post("/WLTManage/NewOrUpdateUser", "Operation", "new", "LoginID", "U29C", "LoginName", "copy29", "PassWord", "p", "Emplore", "E002,李四", "Comment", ""));
            Assert.Equal("复制权限完成！", Post("/WLTManage/SaveWLTCopyRights", "sel", "U29C", "LoginID", "U29", "mobile", "1", "price", "1"));
            Assert.Equal("1=0,2=1", string.Join(",", JObject.Parse(Get("/WLTManage/GetPriceRightsList?LoginID=U29C"))["dTable"].Select(r => r["PriceType"] + "=" + r["isused"])));
            Assert.Equal("A01=0,A02=1", string.Join(",", JObject.Parse(Get("/WLTManage/GetWLTRightsTableList?page=0&pagesize=10&LoginID=U29C"))["dTable"]
                .Select(r => r["LIMITTYPE"] + "=" + r["USERLIMITVALUE"])));

            Assert.Equal("ok", Get("/WLTManage/AddLimitGroup?limitCode=G29&limitName=" + Q("业务员29") + "&comment="));
            Assert.Equal("exist", Get("/WLTManage/AddLimitGroup?limitCode=G29&limitName=" + Q("其他") + "&comment="));
            var group = JObject.Parse(Get("/WLTManage/GetRightsGroup?pagesize=50&page=0"))["dTable"].Single(g => (string)g["LimitCode"] == "G29");
            Assert.Equal("业务员29", (string)group["LimitName"]);
            // the group starts with every right of Belrator_UserLimitType
            Assert.Equal("A01=1,A02=1", string.Join(",", JObject.Parse(Get("/WLTManage/GetBelrator_UserLimitType?sort=A&pagesize=10&page=0&LimitId=" + group["Id"]))["dTable"]
                .Select(r => r["LimitType"] + "=" + r["LimitValue"])));
        }

        [Fact]
        public void J29_UpdatePageOpenedByTheUsersIdSavesItsPassword()
        {
            Site.Db("J15Data", "DELETE FROM Belrator_User WHERE LoginID='U29P'");
            Assert.Equal("新增成功！", Post("/WLTManage/NewOrUpdateUser", "Operation", "new", "LoginID", "U29P", "LoginName", "pass29", "PassWord", "p29", "Emplore", "E002,李四", "Comment", ""));
            // the list opens the update page with the user's id and names, not the password; the page's save form holds the stored one
            Assert.Contains("PassWord <input name=\"PassWord\" value=\"p29\" />", Get("/WLTManage/NewUserRights?Operation=update&LoginID=U29P&LoginName=pass29"));
            Assert.Equal("修改成功！", Post("/WLTManage/NewOrUpdateUser", "Operation", "update", "LoginID", "U29P", "LoginName", "pass29b", "PassWord", "p29", "Emplore", "E002,李四", "Comment", ""));
            Assert.Contains("\"Result\":true", Login("U29P", "p29"));
        }

        [Fact]
        public void J29_StoppedUserCannotLogInUntilRestored()
        {
            Site.Db("J15Data", "DELETE FROM Belrator_User WHERE LoginID='U29S'");
            Assert.Equal("新增成功！", Post("/WLTManage/NewOrUpdateUser", "Operation", "new", "LoginID", "U29S", "LoginName", "stop29", "PassWord", "p29", "Emplore", "E002,李四", "Comment", ""));
            Assert.Contains("\"Result\":true", Login("U29S", "p29"));
            Assert.Contains("\"Result\":false", Login("U29S", "wrong"));
            Assert.Equal("操作成功！", Post("/WLTManage/OnlineVerificationAndRevOrStop", "loginsetOrIsStop", "0", "LoginID", "U29S", "OperationType", "RevOrStop"));
            Assert.Contains("\"Result\":false", Login("U29S", "p29"));
            Assert.Equal("操作成功！", Post("/WLTManage/OnlineVerificationAndRevOrStop", "loginsetOrIsStop", "1", "LoginID", "U29S", "OperationType", "RevOrStop"));
            Assert.Contains("\"Result\":true", Login("U29S", "p29"));
        }

        [Fact]
        public void J29_DeletingAUserWithTwoRoutesAndTwoVisitPlansRemovesAllTheirCustomersOnSyraNixV81()
        {
            // account set J15S (SyraNixV81, database J15CData): user U29D owns two routes and two visit plans, one customer each
            Site.Seed("J15CData", "J15CData.sql");
            Site.Db("J15CData", "DELETE FROM Belrator_BtypeCusLode WHERE loginid='U29D'; DELETE FROM Belrator_BtypeLode WHERE etypeid='U29D';"
                + "DELETE FROM Belrator_EmBaiCusPlan_List WHERE BillId LIKE 'VP-U29D%'; DELETE FROM Belrator_EmBaiCusPlan WHERE ETypeid='U29D';"
                + "INSERT INTO Belrator_User (SysType, LoginID, LoginName, PassWord, IsStop, Deleted) VALUES (0, 'U29D', 'del29', 'p', '0', '0');"
                + "INSERT INTO Belrator_BtypeLode (fullname, etypeid) VALUES (N'东线', 'U29D'); INSERT INTO Belrator_BtypeLode (fullname, etypeid) VALUES (N'西线', 'U29D');"
                + "INSERT INTO Belrator_BtypeCusLode (Btypeid, Lodeid, loginid) SELECT 'B1', Num, 'U29D' FROM Belrator_BtypeLode WHERE etypeid='U29D';"
                + "INSERT INTO Belrator_EmBaiCusPlan (BillId, ETypeid) VALUES ('VP-U29D-1', 'U29D'); INSERT INTO Belrator_EmBaiCusPlan (BillId, ETypeid) VALUES ('VP-U29D-2', 'U29D');"
                + "INSERT INTO Belrator_EmBaiCusPlan_List (BillId, Customerid, Sort) VALUES ('VP-U29D-1', 'B1', 1); INSERT INTO Belrator_EmBaiCusPlan_List (BillId, Customerid, Sort) VALUES ('VP-U29D-2', 'B1', 1)");
            var http = Site.Browser("J15S", "admin", "pw15");
            string num = Site.Db("J15CData", "SELECT num FROM Belrator_User WHERE LoginID='U29D'").Rows[0][0].ToString();
            Assert.Equal("删除成功！", http.Post("/WLTManage/DeleteUser", "LodinID", "U29D", "Num", num));
            Assert.Equal("0 0", Site.Db("J15CData", "SELECT COUNT(*) FROM Belrator_BtypeCusLode WHERE loginid='U29D'").Rows[0][0] + " "
                + Site.Db("J15CData", "SELECT COUNT(*) FROM Belrator_EmBaiCusPlan_List WHERE BillId LIKE 'VP-U29D%'").Rows[0][0]);
        }

        [Fact]
        public void J30_PeriodPromotionIsSavedOnlyWithPricesAndListed()
        {
            string bill = "J30-" + Guid.NewGuid().ToString("N").Substring(0, 8), other = bill + "X";
            Get("/RALMEVELManage/ClearPromo");
            // the products of all classes (00000) go into the promotion's work table at 1.00 each; another bill is open at the same time
            var lines = JObject.Parse(Get("/RALMEVELManage/GetPeriodPromotion?btypeid=00000&billNid=" + bill + "&pagesize=10&page=0"))["dTable"];
            Assert.Equal(new[] { "P001", "P002" }, lines.Select(l => (string)l["TypeId_"]).ToArray());
            Get("/RALMEVELManage/GetPeriodPromotion?btypeid=00000&billNid=" + other + "&pagesize=10&page=0");
            Assert.Equal("ok", Get("/RALMEVELManage/SetPromoptype?typeid=P001&fieldName=price&fieldValue=0&billnumberid=" + bill));
            string[] save = { "check", "1,3,5", "pmStartDate", "2026-12-01", "pmEndDate", "2026-12-31", "strdatename", "08:00", "enddatename", "20:00",
                "txtbfullname", "双旦促销", "rsRemark", "", "billNid", "Cxd-" + bill, "billnumberId", bill, "type", "Add" };
            Assert.Equal("errprice", Post("/RALMEVELManage/SavePeriod", save));
            Assert.Equal("ok", Get("/RALMEVELManage/SetPromoptype?typeid=P001&fieldName=price&fieldValue=2.5&billnumberid=" + bill));
            Assert.Equal("ok", Post("/RALMEVELManage/SavePeriod", save));

            var saved = Site.Db("J15Data", "SELECT PtypeID, price FROM Belrator_PromoPtype WHERE BillNumberID=@p0 ORDER BY PtypeID", bill);
            Assert.Equal(new[] { "P001 2.5", "P002 1.00" }, saved.Rows.Cast<System.Data.DataRow>().Select(r => r[0] + " " + r[1]).ToArray());
            var rule = JObject.Parse(Get("/WLTManage/GetPromoRule?pageSize=50&page=0"))["rows"].Single(r => (string)r["BillNumberID"] == bill);
            Assert.Equal("双旦促销", (string)rule["PromoName"]);
            Assert.Equal("3", (string)rule["PromoDays"]);
            Assert.Equal("2", (string)rule["PromoPtypeQty"]);

            Assert.Equal("ok", Get("/WLTManage/DelPrmnotionData?id=" + bill));
            Assert.Equal("err", Get("/WLTManage/DelPrmnotionData?id="));
            Assert.DoesNotContain(bill + "\"", Get("/WLTManage/GetPromoRule?pageSize=50&page=0"));
        }

        [Fact]
        public void J31_AppSettingsPricePriorityAndMenuTable()
        {
            Site.Db("J15Data", "UPDATE Belrator_Sysdata SET TypeValues='' WHERE TypeName IN ('AutoUpdate','BillPosting'); UPDATE Belrator_Sysdata SET TypeValues='Sale' WHERE TypeName='DefaultBillType'; "
                + "UPDATE Belrator_PricePriority SET Sort=CASE PriceKey WHEN 'PromoPrice' THEN 1 WHEN 'LastPrice' THEN 2 ELSE 3 END; "
                + "UPDATE Belrator_WorkBenchBill SET Sort=CASE BillName WHEN 'Sale' THEN 1 WHEN 'Order' THEN 2 ELSE 3 END, isHide=CASE WHEN BillName='Back' THEN 1 ELSE 0 END");
            var body = new StringContent("{\"BillPosting\":\"是\",\"AutoUpdate\":\"1and3\",\"DefaultBillType\":\"销售订单\"}");
            Assert.Equal("OK", web.PostAsync("/WLTManage/SaveAlertUserConfiguration", body).Result.Content.ReadAsStringAsync().Result);
            var set = JObject.Parse(Post("/WLTManage/GetAlertUserConfiguration"))["rows"].ToDictionary(r => (string)r["TypeName"], r => (string)r["TypeValues"]);
            Assert.Equal("是", set["BillPosting"]);
            Assert.Equal("1;3", set["AutoUpdate"]);
            Assert.Equal("销售订单", set["DefaultBillType"]);
            // a setting the account set doesn't hold is not saved
            Assert.Equal("Err", web.PostAsync("/WLTManage/SaveAlertUserConfiguration", new StringContent("{\"NoSuchSetting\":\"1\"}")).Result.Content.ReadAsStringAsync().Result);

            Assert.Equal("ok", Get("/WLTManage/PricePrioritySetMove?Pricekey=LastPrice&Sort=2&Pricekeyon=PromoPrice&Sorton=1"));
            Assert.Equal("LastPrice,PromoPrice,DefPrice", string.Join(",", JObject.Parse(Get("/WLTManage/GetPricePriority"))["dTable"].Select(p => (string)p["PriceKey"])));
            Assert.Equal("err", Get("/WLTManage/PricePrioritySetMove?Pricekey=LastPrice&Sort=2"));

            var menu = JObject.Parse(Get("/WorkBench/GetTableSet"))["dTable"].ToDictionary(t => (string)t["BillName"], t => (string)t["Num"]);
            Assert.Equal("Sale,Order", string.Join(",", menu.Keys));   // Back is hidden
            Assert.Equal("ok", Get("/WorkBench/TabSetMove?Num=" + menu["Order"] + "&Sort=2&Numon=" + menu["Sale"] + "&Sorton=1"));
            Assert.Equal("ok", Get("/WorkBench/UpdataSetIshied?isHide=0&BillName=Back"));
            Assert.Equal("Order,Sale,Back", string.Join(",", JObject.Parse(Get("/WorkBench/GetTableSet"))["dTable"].Select(t => (string)t["BillName"])));
            Assert.Equal("err", Get("/WorkBench/UpdataSetIshied?isHide=1&BillName=NoSuchBill"));
        }

        [Fact]
        public void J31_SealImageIsUploadedAndRemoved()
        {
            var png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8BQDwAEhQGAhKmMIQAAAABJRU5ErkJggg==");
            var form = new MultipartFormDataContent();
            form.Add(new ByteArrayContent(png), "file", "seal.png");
            Assert.Contains("上传成功", web.PostAsync("/WLTManage/UploadImageSeals", form).Result.Content.ReadAsStringAsync().Result);
            Assert.Equal("UploadImageSealsJ15Data.png", Site.Db("J15Data", "SELECT TypeValues FROM Belrator_Sysdata WHERE TypeName='UploadImageSeals'").Rows[0][0]);
            Assert.True(File.Exists(Path.Combine(Site.Root, "EVTAVIA", "UserData", "CommoditiesImages", "UploadImageSealsJ15Data.png")));
            Assert.Equal(1L, Convert.ToInt64(Site.Db("J15Data", "SELECT COUNT(*) FROM Belrator_Seal").Rows[0][0]));
            Assert.Equal("ok", Get("/WLTManage/DelImageSeals"));
            Assert.Equal("err", Get("/WLTManage/DelImageSeals"));
        }

        [Fact]
        public void J32_LeadsIndustryTypesAndFollowUps()
        {
            Site.Db("J15Data", "DELETE FROM Belrator_IndustryType WHERE Nub>2");
            var leads = JObject.Parse(Post("/DataQuery/GetData", "nub", "1", "cusname", "", "loginId", "", "pagesize", "10", "page", "0"));
            Assert.Equal("张记面馆", (string)leads["rows"].Single()["CustomName"]);
            Assert.Equal(2, (int)JObject.Parse(Post("/DataQuery/GetData", "nub", "", "cusname", "", "loginId", "U15", "pagesize", "10", "page", "0"))["total"]);

            Assert.Equal("ok", Get("/DataQuery/AddTrade?tradeName=" + Q(" 建材 ")));
            Assert.Equal("err", Get("/DataQuery/AddTrade?tradeName=" + Q("餐饮")));
            var trades = JObject.Parse(Get("/DataQuery/GetTrade"))["rows"];
            int nub = (int)trades.Single(t => (string)t["TypeName"] == "建材")["Nub"];
            Assert.Equal("ok", Get("/DataQuery/DelTrade?Nub=" + nub));
            Assert.Equal("ok", Get("/DataQuery/AddTrade?tradeName=" + Q("建材")));   // a deleted type comes back
            Assert.Equal("err", Get("/DataQuery/DelTrade?Nub=999"));

            Assert.Equal("初次拜访", (string)JObject.Parse(Get("/DataQuery/GetContent?nub=&cusname=&loginId=U15&pagesize=10&page=0"))["rows"].Single()["Content"]);
            var xls = web.GetAsync("/DataQuery/GetExcelData?nub=&cusname=&loginId=U15").Result;
            Assert.Equal("application/vnd.ms-excel", xls.Content.Headers.ContentType.MediaType);
            Assert.Equal(new byte[] { 0xD0, 0xCF, 0x11, 0xE0 }, xls.Content.ReadAsByteArrayAsync().Result.Take(4).ToArray());
        }

        [Fact]
        public void J33_CustomerStockCardsAndAlarmThresholds()
        {
            Site.Db("J15Data", "DELETE FROM Belrator_CusPtypeAlarmSetting_list; DELETE FROM Belrator_CusPtypeAlarmSetting");
            var cards = JObject.Parse(Get("/DataQuery/GetCustomerCard?begindate=2026-12-01&enddate=2026-12-31&btypeid=B001&loginid=&pageSize=10&page=0"))["rows"];
            Assert.Equal("好又多超市", (string)cards.Single()["bfullname"]);
            Assert.Equal(2, (int)JObject.Parse(Get("/DataQuery/GetCustomerCard?begindate=&enddate=&btypeid=&loginid=U15&pageSize=10&page=0"))["total"]);
            Assert.Equal(new[] { "P001 12", "P002 3" }, JObject.Parse(Get("/DataQuery/GetDetails?billnumberid=CARD1&pageSize=10&page=0"))["rows"]
                .Select(r => r["ptypeid"] + " " + (int)(decimal)r["qty"]).ToArray());

            // picking all products (00000) for customer B001 opens a threshold line for each
            var lines = JObject.Parse(Get("/DataQuery/GetCusPtypeAlarmSet?btypeid=B001&ptypeid=00000," + Q("全部") + "&pageSize=10&page=0"))["dTable"];
            Assert.Equal(new[] { "P001", "P002" }, lines.Select(l => (string)l["typeId"]).ToArray());
            string bill = (string)lines[0]["billnumberid"];
            Assert.Equal("ok", Get("/DataQuery/UpdatePtypeAlarmSetValue?ptypeid=P001&fieldValue=1&fieldValue2=" + Q("瓶") + "&type=1&billnumberid=" + bill));
            Assert.Equal("ok", Get("/DataQuery/UpdatePtypeAlarmSetValue?ptypeid=P001&fieldValue=50&type=2&billnumberid=" + bill));
            Assert.Equal("ok", Get("/DataQuery/UpdatePtypeAlarmSetValue?ptypeid=P001&fieldValue=5&type=3&billnumberid=" + bill));
            Assert.Equal("err", Get("/DataQuery/UpdatePtypeAlarmSetValue?ptypeid=P009&fieldValue=5&type=3&billnumberid=" + bill));
            Assert.Equal("雪碧设置不完整，请完善！", Get("/DataQuery/CheckCusPtypeAlarmSet?btypeid=B001"));
            Assert.Equal("ok", Get("/DataQuery/DelCusPtypeAlarmSet?btypeid=P002&billnumberid=" + bill));
            Assert.Equal("保存成功！", Get("/DataQuery/CheckCusPtypeAlarmSet?btypeid=B001"));
            var kept = JObject.Parse(Get("/DataQuery/GetCusPtypeAlarmSet?btypeid=B001&pageSize=10&page=0"))["dTable"].Single();
            Assert.Equal("P001 瓶 50 5", kept["typeId"] + " " + kept["unitname"] + " " + kept["max"] + " " + kept["min"]);
            Site.Db("J15Data", "DELETE FROM belrator_cusstock WHERE BillNumberID='CS33'; DELETE FROM belrator_cusstock_list WHERE BillNumberID='CS33';"
                + "INSERT INTO belrator_cusstock (BillNumberID, BillTypeID, BillDate, ETypeID_, BTypeID_, KTypeID_) VALUES ('CS33', '520', '2026-12-03', 'E001', 'B001', 'K001');"
                + "INSERT INTO belrator_cusstock_list (BillNumberID, PTypeID_, KTypeID_, UintName, PDAQty, Comment) VALUES ('CS33', 'P001', 'K001', '瓶', '12', '')");
            var stock = web.GetAsync("/DataQuery/GetExcelPtypeStock?StartTime=&EndTime=&cusid=B001&empid=&pageSize=10&page=0").Result.Content.ReadAsByteArrayAsync().Result;
            Assert.Contains("\u0002\u0000\u0000" + "50" + "\u0004\u0000\u0000" + "38.0" + "\u0001\u0000\u0000" + "5" + "\u0003\u0000\u0000" + "7.0",   // upper limit, its difference, lower limit, its difference
                System.Text.Encoding.GetEncoding("iso-8859-1").GetString(stock));   // (the strings of the sheet's string table, in the order of the columns)
        }

        [Fact]
        public void J34_PriceChangesAgainstTheCustomersPresetPriceAreListedAndChecked()
        {
            // only the CMBV13 family has this report: account set J15C (seed/J15CData.sql), sales bills 101 (below the preset price) and 102
            Site.Seed("J15CData", "J15CData.sql");
            var http = Site.Browser("J15C", "admin", "pw15");
            Func<string, JObject> get = path => JObject.Parse(http.GetAsync(path).Result.Content.ReadAsStringAsync().Result);
            var all = get("/DataQuery/GetSaleReportPriceList?stardate=2026-12-01&enddate=2026-12-31&userid=undefined&btypeId=&pagesize=10&page=0");
            Assert.Equal("102:0,101:-10", string.Join(",", all["rows"].Select(r => r["BillNumberId"] + ":" + (int)(decimal)r["Total"])));
            Assert.Equal("操作成功！", http.GetAsync("/DataQuery/IsCheckReport?billid=101").Result.Content.ReadAsStringAsync().Result);
            var b1 = get("/DataQuery/GetSaleReportPriceList?stardate=&enddate=&userid=E1&btypeId=B1&pagesize=10&page=0")["rows"].Single();
            Assert.Equal("XS-101 好又多超市 1", b1["BillCode"] + " " + b1["BFullName"] + " " + b1["STATE"]);
            var line = get("/DataQuery/GetSaleReportPriceDetail?billid=101&pagesize=10&page=0")["dTable"].Single();
            Assert.Equal("P1 10 90 100", line["ptypeid"] + " " + (int)(decimal)line["SaleQty"] + " " + (int)(decimal)line["SaleTotal"] + " " + (int)(decimal)line["NewTotal"]);
        }

        [Fact]
        public void J34_ABillCheckedTwiceKeepsItsSums()
        {
            Site.Seed("J15CData", "J15CData.sql");
            var http = Site.Browser("J15C", "admin", "pw15");
            for (int i = 0; i < 2; i++)
                Assert.Equal("操作成功！", http.GetAsync("/DataQuery/IsCheckReport?billid=101").Result.Content.ReadAsStringAsync().Result);
            var b1 = JObject.Parse(http.GetAsync("/DataQuery/GetSaleReportPriceList?stardate=&enddate=&userid=E1&btypeId=B1&pagesize=10&page=0").Result.Content.ReadAsStringAsync().Result)["rows"].Single();
            Assert.Equal("101:-10", b1["BillNumberId"] + ":" + (int)(decimal)b1["Total"]);
        }

        [Fact]
        public void J30_PeriodPromotionWithoutAPriceIsRefusedOnCMBV13()
        {
            Site.Seed("J15CData", "J15CData.sql");
            var http = Site.Browser("J15C", "admin", "pw15");
            string bill = "J30C-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            http.Get("/RALMEVELManage/GetPeriodPromotion?btypeid=&billNid=" + bill + "&pagesize=10&page=0");   // makes the promotion's work table
            Site.Db("J15CData", "INSERT INTO PromoPtype (BillNumberID, price, unitid, unitname, comment, FullName, UserCode, ParId, qty, TypeId_) VALUES (@p0, '0', '1', '瓶', ' ', '可乐', 'P1', '00000', '1', 'P1')", bill);
            Assert.Equal("errprice", http.Post("/RALMEVELManage/SavePeriod", "check", "1", "pmStartDate", "2026-12-01", "pmEndDate", "2026-12-31", "strdatename", "08:00",
                "enddatename", "20:00", "txtbfullname", "促销", "rsRemark", "", "billNid", "Cxd-" + bill, "billnumberId", bill, "type", "Add"));
        }

        [Theory]
        [InlineData("J15F")]   // FZNetII66, inheriting FZNetII64
        [InlineData("J15S")]   // SyraNixV81
        public void J30_PeriodPromotionTakesOnlyItsOwnStagedProducts(string accountSet)
        {
            // the shared work table also holds another open bill's product
            Site.Seed("J15CData", "J15CData.sql");
            var http = Site.Browser(accountSet, "admin", "pw15");
            string bill = "J30F-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            http.Get("/RALMEVELManage/GetPeriodPromotion?btypeid=&billNid=" + bill + "&pagesize=10&page=0");   // makes the promotion's work table
            Site.Db("J15CData", "INSERT INTO PromoPtype (BillNumberID, price, unitid, unitname, comment, FullName, UserCode, ParId, qty, TypeId_) VALUES (@p0, '5', '1', '瓶', ' ', '可乐', 'F1', '00000', '1', 'F1');"
                + "INSERT INTO PromoPtype (BillNumberID, price, unitid, unitname, comment, FullName, UserCode, ParId, qty, TypeId_) VALUES (@p1, '6', '1', '瓶', ' ', '雪碧', 'F2', '00000', '1', 'F2')", bill, bill + "X");
            Assert.Equal("ok", http.Post("/RALMEVELManage/SavePeriod", "check", "1", "pmStartDate", "2026-12-01", "pmEndDate", "2026-12-31", "strdatename", "08:00",
                "enddatename", "20:00", "txtbfullname", "促销", "rsRemark", "", "billNid", "Cxd-" + bill, "billnumberId", bill, "type", "Add"));
            var saved = Site.Db("J15CData", "SELECT COUNT(*), MIN(PtypeID) FROM Belrator_PromoPtype WHERE BillNumberID=@p0", bill).Rows[0];
            Assert.Equal("1 F1", saved[0] + " " + saved[1]);
        }

        [Fact]
        public void J30_PeriodPromotionWithoutAPriceIsRefusedOnCMBV13WhenAnotherBillPricesTheProduct()
        {
            Site.Seed("J15CData", "J15CData.sql");
            var http = Site.Browser("J15C", "admin", "pw15");
            string bill = "J30C-" + Guid.NewGuid().ToString("N").Substring(0, 8), other = "J30C-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            http.Get("/RALMEVELManage/GetPeriodPromotion?btypeid=&billNid=" + bill + "&pagesize=10&page=0");   // makes the promotion's work table
            foreach (var row in new[] { new[] { other, "5" }, new[] { bill, "0" } })   // another user's bill holds the same product, priced
                Site.Db("J15CData", "INSERT INTO PromoPtype (BillNumberID, price, unitid, unitname, comment, FullName, UserCode, ParId, qty, TypeId_) VALUES (@p0, @p1, '1', '瓶', ' ', '可乐', 'P1', '00000', '1', 'P1')", row[0], row[1]);
            Assert.Equal("errprice", http.Post("/RALMEVELManage/SavePeriod", "check", "1", "pmStartDate", "2026-12-01", "pmEndDate", "2026-12-31", "strdatename", "08:00",
                "enddatename", "20:00", "txtbfullname", "促销", "rsRemark", "", "billNid", "Cxd-" + bill, "billnumberId", bill, "type", "Add"));
        }

        [Fact]
        public void J35_VisitSignOffBillIsSavedCopiedAndListedByCustomer()
        {
            string bill = "H" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Site.Db("J15Data", "DELETE FROM Belrator_HttpBillindex; DELETE FROM Belrator_HttpBillindex_list");
            Get("/Shop/ClearHttpPromoPtype");
            var lines = JObject.Parse(Get("/Shop/SaveHttpPtype?BtypeId=00000," + Q("全部") + "&billNid=" + bill + "&pagesize=10&page=0"))["dTable"];
            Assert.Equal(2, lines.Count());
            string save = "/Shop/SaveAddHttpBill?billnumberId=" + bill + "&httpBillName=" + Q("签收单") + "&btypeid=B001&staDate=2026-12-01&endDate=2026-12-31&pagetype=Add";
            Assert.Equal("errqty", Get(save));   // no price and quantity yet
            Assert.Equal("ok", Get("/Shop/SetPriceQty?price=3.5&qty=2&billNid=" + bill));
            Assert.Equal("ok", Get(save));
            Assert.Equal("ok", Get("/Shop/CopyHttpbill?btypeid=B002," + Q("便利店") + "&billNid=" + bill));

            var b1 = JObject.Parse(Get("/Shop/GetHttpBillindex?btypeid=B001&date=&endate=&pagesize=10&page=0"));
            Assert.Equal(bill, (string)b1["dTable"].Single()["billid"]);
            Assert.Equal(1, (int)b1["Total"]);
            var b2 = JObject.Parse(Get("/Shop/GetHttpBillindex?btypeid=B002&date=&endate=&pagesize=10&page=0"))["dTable"].Single();
            Assert.Equal("便利店", (string)b2["FullName"]);
            Assert.Equal(2L, Convert.ToInt64(Site.Db("J15Data", "SELECT COUNT(*) FROM Belrator_HttpBillindex_list WHERE BillId=@p0 AND httpqty='2'", (string)b2["billid"]).Rows[0][0]));
        }

        [Fact]
        public void J35_SavingOneVisitSignOffBillKeepsAnotherBillsLinesBeingEdited()
        {
            string[] bills = { "H" + Guid.NewGuid().ToString("N").Substring(0, 8), "H" + Guid.NewGuid().ToString("N").Substring(0, 8) };
            foreach (string bill in bills)
            {
                Get("/Shop/SaveHttpPtype?BtypeId=00000," + Q("全部") + "&billNid=" + bill + "&pagesize=10&page=0");
                Assert.Equal("ok", Get("/Shop/SetPriceQty?price=3.5&qty=2&billNid=" + bill));
            }
            foreach (string bill in bills)
                Assert.Equal("ok", Get("/Shop/SaveAddHttpBill?billnumberId=" + bill + "&httpBillName=" + Q("签收单") + "&btypeid=B001&staDate=2026-12-01&endDate=2026-12-31&pagetype=Add"));
            Assert.Equal(2L, Convert.ToInt64(Site.Db("J15Data", "SELECT COUNT(*) FROM Belrator_HttpBillindex_list WHERE BillId=@p0", bills[1]).Rows[0][0]));
        }

        [Theory]
        [InlineData("J15S", "J15CData")]   // SyraNixV81
        [InlineData("J15", "J15Data")]     // LanriRix
        [InlineData("J15C", "J15CData")]   // CMBV13
        [InlineData("J15F", "J15CData")]   // FZNetII66, inheriting FZNetII64
        public void J35_EditingALineOfOneVisitSignOffBillKeepsTheSameProductInAnotherBill(string accountSet, string db)
        {
            Site.Seed("J15CData", "J15CData.sql");
            var http = Site.Browser(accountSet, "admin", "pw15");
            string[] bills = { "H" + Guid.NewGuid().ToString("N").Substring(0, 8), "H" + Guid.NewGuid().ToString("N").Substring(0, 8) };
            http.Get("/Shop/GetHttpPtype?billNid=" + bills[0] + "&pagesize=10&page=0");   // makes the work table
            Site.Db(db, "INSERT INTO HttpPromoPtype (BillNumberID, TypeId_, Price, qty) VALUES (@p0, 'P1', '0', '1'), (@p1, 'P1', '0', '1')", bills[0], bills[1]);
            Assert.Equal("ok", http.Get("/Shop/SetPriceOrQtyOrComment?value=9&field=Price&typeid=P1&billNid=" + bills[0]));
            Assert.Equal(bills[0], string.Join(",", Site.Db(db, "SELECT BillNumberID FROM HttpPromoPtype WHERE Price='9' AND BillNumberID IN (@p0, @p1)", bills[0], bills[1]).Rows.Cast<System.Data.DataRow>().Select(r => r[0])));
        }

        [Fact]
        public void J35_ManagerJurisdictionIsSavedListedAndDeleted()
        {
            Site.Db("J15Data", "DELETE FROM Belrator_User WHERE LoginID IN ('M35','S35'); DELETE FROM Belrator_UserRight WHERE LoginID='M35';"
                + "INSERT INTO Belrator_User (SysType, LoginID, LoginName, PassWord, IsStop, Deleted) VALUES (0, 'M35', 'manager35', 'p', '0', '0');"
                + "INSERT INTO Belrator_User (SysType, LoginID, LoginName, PassWord, IsStop, Deleted) VALUES (0, 'S35', 'sales35', 'p', '0', '0')");
            Assert.Contains("manager35", Get("/Shop/GetAdminTableList?page=0&pagesize=50"));
            Assert.Equal("保存成功！", Post("/Shop/SaveJurisdiction", "btypeids", "S35", "etypeid", "M35"));
            Assert.Equal("处理异常，请联系管理员！", Post("/Shop/SaveJurisdiction", "btypeids", "", "etypeid", "M35"));
            var row = JObject.Parse(Get("/Shop/GetJurisdictionTableList?page=0&pagesize=10&etypeid=M35&fullname=manager35"))["dTable"].Single();
            Assert.Equal("sales35", (string)row["LOGINNAME"]);
            Assert.Equal("删除成功！", Post("/Shop/DelJurisdiction", "num", (string)row["NUM"], "rightid", "S35"));
            Assert.Equal("删除失败！", Post("/Shop/DelJurisdiction", "num", (string)row["NUM"], "rightid", "S35"));
        }

        [Fact]
        public void J35_ManagerJurisdictionPagesOnTheSyraNixEdition()
        {
            // SyraNixV81 (account set J15S, database J15CData): a manager with two salesmen, one a page, the second page holds the other
            Site.Seed("J15CData", "J15CData.sql");
            Site.Db("J15CData", "DELETE FROM Belrator_User WHERE LoginID IN ('M35','S35','T35'); DELETE FROM Belrator_UserRight WHERE LoginID='M35';"
                + "INSERT INTO Belrator_User (SysType, LoginID, LoginName, PassWord, IsStop, Deleted) VALUES (0, 'M35', 'manager35', 'p', '0', '0'), (0, 'S35', 'sales35', 'p', '0', '0'), (0, 'T35', 'tele35', 'p', '0', '0');"
                + "INSERT INTO Belrator_UserRight (LoginID, RightID) VALUES ('M35', 'S35'), ('M35', 'T35')");
            var http = Site.Browser("J15S", "admin", "pw15");
            Assert.Equal(new[] { "sales35", "tele35" }, new[] { "0", "1" }.Select(page => (string)JObject.Parse(http.Get("/Shop/GetJurisdictionTableList?pagesize=1&page=" + page
                + "&etypeid=M35&fullname=manager35"))["dTable"].Single()["LOGINNAME"]));
        }

        [Fact]
        public void J36_PickListsFilterByNameAndClass()
        {
            Assert.Equal(2, (int)JObject.Parse(Get("/CommonSelector/GetClientName?selType=2&nameORcode=&parid=00000&pagesize=10&page=0"))["total"]);
            var byName = JObject.Parse(Get("/CommonSelector/GetClientName?selType=2&nameORcode=" + Q("便利") + "&parid=00000&pagesize=10&page=0"))["rows"].Single();
            Assert.Equal("B002 华东", byName["TypeID_"] + " " + byName["Area"]);
            Assert.Equal("B001", (string)JObject.Parse(Get("/CommonSelector/GetClientName?selType=1&nameORcode=001&parid=00000&pagesize=10&page=0"))["rows"].Single()["TypeID_"]);
            Assert.Equal("总仓,分仓", string.Join(",", JObject.Parse(Get("/CommonSelector/GetStore?selType=&nameORcode=&parid=00000&pagesize=10&page=0"))["rows"].Select(r => (string)r["FullName"])));
            Assert.Equal("张三,李四", string.Join(",", JObject.Parse(Get("/CommonSelector/GetEmployeeList?selType=&nameORcode=&parid=00000&pagesize=10&page=0"))["dTable"].Select(r => (string)r["FullName"])));
            Assert.Equal("B002", (string)JObject.Parse(Post("/DataQuery/GetCustomer", "name", "便利", "parid", "00000", "pagesize", "10", "page", "0"))["rows"].Single()["typeid"]);
            Assert.Equal("可乐,雪碧", string.Join(",", JObject.Parse(Get("/CommonSelector/GetPtypeList?selType=&nameORcode=&parid=00000&pagesize=10&page=0"))["dTable"].Select(r => (string)r["FullName"])));
        }

        static JArray WeChatUsers()
        {
            var file = Path.Combine(Site.Root, ".run", "hosts", "wechat.json");
            return File.Exists(file) ? (JArray)(JObject.Parse(File.ReadAllText(file))["users"] ?? new JArray()) : new JArray();
        }

        [Fact]
        public void J37_WeChatUserIsBoundOnTheServerAndUnbound()
        {
            string code = "WX" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Assert.Equal("True", Post("/WeChatAssistant/SaveCustomer", "wxuserid", "", "yzm", code, "fullname", "王五", "tel", "13800000015", "comment", "", "person", "00000"));
            // a WeChat code already bound here is refused (savedata's "验证码有重复" reaches the page as "保存失败！")
            Assert.Equal("保存失败！", Post("/WeChatAssistant/SaveCustomer", "wxuserid", "", "yzm", code, "fullname", "赵六", "tel", "13800000016", "comment", "", "person", "00000"));
            var mine = JObject.Parse(Get("/WeChatAssistant/InformationSettingQuery?page=0&pagesize=100"))["dTable"].Single(u => (string)u["WeChatID"] == code);
            Assert.Equal("王五", (string)mine["Person"]);
            string sysid = (string)mine["SysID"];
            var sent = WeChatUsers().Single(u => (string)u["SysID"] == sysid);
            Assert.Equal("J15Data " + code + " 13800000015", sent["ZTDBName"] + " " + sent["WeChatID"] + " " + sent["Mobile"]);
            Assert.Equal(2L, Convert.ToInt64(Site.Db("J15Data", "SELECT COUNT(*) FROM Belrator_wxuserepeatertable WHERE wxuserid=@p0", sysid).Rows[0][0]));

            Assert.Equal("ok", Get("/WeChatAssistant/DelInformationSetting?wxuserid=" + sysid));
            Assert.DoesNotContain(WeChatUsers(), u => (string)u["SysID"] == sysid);
            Assert.Empty(Site.Db("J15Data", "SELECT * FROM belrator_wxusertable WHERE wxuserid=@p0", sysid).Rows);
        }

        [Fact]
        public void J37_CompanyInformationIsCheckedSavedAndSentToTheServer()
        {
            Assert.Equal("请输公司名称", Post("/WeChatAssistant/SaveCompanyinformation", "userfullname", "", "person", "王", "persontel", "13800000015"));
            Assert.Equal("电话号码格式不对", Post("/WeChatAssistant/SaveCompanyinformation", "userfullname", "J15公司", "person", "王", "persontel", "010-1234"));
            // the site's one company row (system database, this site's virtual folder ''): saved again as it is, or made
            var row = Site.Db("RalmevelSystemData", "SELECT * FROM Belrator_UserPCInfo WHERE Virtual=''");
            string[] form = row.Rows.Count > 0
                ? new[] { "comparyid", (string)row.Rows[0]["SysID"], "userfullname", (string)row.Rows[0]["Compary"], "person", (string)row.Rows[0]["Person"],
                    "persontel", (string)row.Rows[0]["Mobile"], "hangye", (string)row.Rows[0]["Industry"], "province", ((string)row.Rows[0]["Area"]).Split('-')[0],
                    "city", ((string)row.Rows[0]["Area"] + "-").Split('-')[1], "PCUrl", (string)row.Rows[0]["PCUrl"], "PCPort", (string)row.Rows[0]["PCPort"],
                    "WXSerUrl", (string)row.Rows[0]["WXSerUrl"], "comment", (string)row.Rows[0]["Comment"] }
                : new[] { "comparyid", "", "userfullname", "J15公司", "person", "王", "persontel", "13800000015", "hangye", "零售", "province", "北京",
                    "city", "北京", "PCUrl", "", "PCPort", "", "WXSerUrl", "", "comment", "" };
            Assert.Equal("保存成功", Post("/WeChatAssistant/SaveCompanyinformation", form));
            var file = JObject.Parse(File.ReadAllText(Path.Combine(Site.Root, ".run", "hosts", "wechat.json")));
            Assert.Contains(file["accountSets"], z => (string)z["SysID"] == "J15" && (string)z["ZTDBName"] == "J15Data");
            Assert.Contains(file["companies"], c => (string)c["Compary"] == form[3] && (string)c["Mobile"] == form[7]);
        }

        [Fact]
        public void J37_CompanyCommentReachesTheServerUnchanged()
        {
            var row = Site.Db("RalmevelSystemData", "SELECT SysID FROM Belrator_UserPCInfo WHERE Virtual=''");
            string comment = "2楼 #3 A&B+C";
            Assert.Equal("保存成功", Post("/WeChatAssistant/SaveCompanyinformation", "comparyid", row.Rows.Count > 0 ? (string)row.Rows[0][0] : "", "userfullname", "J15公司",
                "person", "王", "persontel", "13800000015", "hangye", "零售", "province", "北京", "city", "北京", "PCUrl", "", "PCPort", "", "WXSerUrl", "", "comment", comment));
            var file = JObject.Parse(File.ReadAllText(Path.Combine(Site.Root, ".run", "hosts", "wechat.json")));
            Assert.Contains(file["companies"], c => (string)c["Comment"] == comment);
        }

        [Fact]
        public void J29_MessageRightsPageFlagsAClothingEdition()
        {
            Site.Seed("J15CData", "J15CData.sql");
            Assert.Contains("isClothing: 0", Site.Browser("J15F", "admin", "pw15").Get("/WLTManage/WLTMessageRightsSetting?LoginID=00000"));
            Assert.Contains("isClothing: 1", Get("/WLTManage/WLTMessageRightsSetting?LoginID=00000"));
        }

        [Fact]
        public void J38_AdminListIsTheDemoListBehindTheLogin()
        {
            var page = JObject.Parse(Get("/Users/GetAdminList?pagesize=5&page=10"));
            Assert.Equal(100, (int)page["Total"]);
            Assert.Equal("account10,account11,account12,account13,account14", string.Join(",", page["List"].Select(a => (string)a["account"])));
            Assert.Equal("保存成功！", (string)JObject.Parse(Post("/Users/EditAdmin", "id", "3"))["Message"]);
            Assert.Equal("取消成功！", (string)JObject.Parse(Post("/Users/CancelAdmin", "id", "3"))["Message"]);
            using (var anonymous = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }))
            {
                var answer = anonymous.GetAsync(Site.Url + "/Users/GetAdminList?pagesize=5&page=0").Result;
                Assert.Equal(HttpStatusCode.Found, answer.StatusCode);
                Assert.Contains("/Login/Default", answer.Headers.Location.ToString());
            }
        }
    }
}
