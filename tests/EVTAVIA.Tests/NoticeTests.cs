using Xunit;

namespace EVTAVIA.Tests
{
    /// <summary>J23: notices (AppSendNotice, GetComNotice), promoted and recommended items, dealer notices, push-device binding (Pigeon).</summary>
    [Collection("site")]
    public class NoticeTests
    {
        const string CodeWord = "YOUR_CODE_WORD";

        public NoticeTests() { FieldJobs.Seed(); }

        [Fact]
        public void SentNoticesAndTheItemListsReachThePhone()
        {
            Assert.Equal("true", Site.Phone("AppSendNotice", "BelratorValue", FieldJobs.Json("CodeWord", CodeWord, "LoginID", "U1", "EmplyeeName", "zhang",
                "NoticeTitle", "Stocktake", "Content", "Friday stocktake", "Time", "2026-12-13 10:00", "ReciveID", "U2,U3", "ReciveName", "li,wang")));
            Assert.Equal("true", Site.Phone("AppSendNotice", "BelratorValue", FieldJobs.Json("CodeWord", CodeWord, "LoginID", "U1", "EmplyeeName", "zhang",
                "NoticeTitle", "Meeting", "Content", "Monday 9:00", "Time", "2026-12-14 08:00", "ReciveID", "U2", "ReciveName", "li")));
            var notices = Site.Phone("GetComNotice", "BelratorValue", FieldJobs.Json("CodeWord", CodeWord));
            Assert.Equal("\"error\"", Site.Phone("GetComNotice", "BelratorValue", FieldJobs.Json("CodeWord", "x")));
            Assert.True(notices.IndexOf("Meeting") < notices.IndexOf("Stocktake"), notices); // newest first
            Assert.Contains("\"ReciveID\":\"U2,U3\"", notices);
            Assert.Contains("Buy 2 get 1", Site.Phone("GetComPromotion", "BelratorValue", FieldJobs.Json("CodeWord", CodeWord)));
            Assert.Contains("Coffee 250g", Site.Phone("GetRecommended", "BelratorValue", FieldJobs.Json("CodeWord", CodeWord)));
            var dealer = FieldJobs.Json("CodeWord", "CODE_WORD_PLACEHOLDER", "LoginID_", "U1", "BeginDate", "2026-12-10", "EndDate", "2026-12-20");
            Assert.Contains("Price list", Site.Phone("GetDealersNotice", "BelratorValue", dealer));
            Assert.Equal("[]", Site.Phone("GetDealersNotice", "BelratorValue", dealer.Replace("2026-12-10", "2027-02-01").Replace("2026-12-20", "2027-02-28")));
        }

        [Fact]
        public void PigeonBindsADeviceOnceAndRebindsItsToken()
        {
            foreach (var token in new[] { "T1", "T2" })
                Assert.Equal("{\"success\":\"True\"}", Site.Phone("Pigeon", "BelratorValue", FieldJobs.Json("CodeWord", "CODE_WORD_PLACEHOLDER", "LoginID", "U1",
                    "LoginName", "zhang", "Imie", "IMEI-J12", "AccessId", "A1", "SecretKey", "S1", "DeviceToken", token, "Tag", "sales")));
            var rows = Site.Db(FieldJobs.Db, "select DeviceToken, AccessId from Belrator_DevicePigeon where IMIE='IMEI-J12'");
            Assert.Equal(1, rows.Rows.Count);
            Assert.Equal("T2", rows.Rows[0]["DeviceToken"]);
        }
    }
}
