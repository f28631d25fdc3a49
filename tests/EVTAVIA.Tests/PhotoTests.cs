using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace EVTAVIA.Tests
{
    /// <summary>J21: field photos uploaded from the phone (UpMoreImage: files under UserData/&lt;photo type&gt;/), queried, zipped and downloaded on the site
    /// (DataQuery.GetPhotoQueryList, GetPhotoQueryUrl, down, DelZip), photo types (GetImaType, AddImgType, updateImgType).</summary>
    [Collection("site")]
    public class PhotoTests
    {
        public PhotoTests() { FieldJobs.Seed(); }

        static string Upload(string bill, params string[] typeAndTime)
        {
            var list = Enumerable.Range(0, typeAndTime.Length / 2).Select(i => new { ImgIn = FieldJobs.Picture, ImageTypeid = typeAndTime[2 * i], Times = typeAndTime[2 * i + 1], Detailrowid = (i + 1).ToString() });
            return Site.Phone("UpMoreImage", "BelratorValue", FieldJobs.Json("Upbillindex", new { BillID = bill, BTypeID_ = "00001", ETypeID_ = "U1", DeviceID = "IMEI1",
                GPS = "116.1,39.9", Comment = "visit", Address = "1 Old Road", BtypeName = "Shop A", Obligate1 = "" }, "UPbillList", list));
        }

        [Fact]
        public void PhonePhotosLandUnderTheirTypeAndDownloadAsZip()
        {
            string[] stored = new string[0];
            var http = FieldJobs.Browser();
            try
            {
                Assert.Equal("[{\"ReturnValues\":\"SUC\"}]", Upload("PH-J12-1", "00001", "2026-12-13 10:01:02", "00001", "2026-12-13 10:01:05", "00004", "2026-12-13 10:02:03"));
                stored = Site.Db(FieldJobs.Db, "select ImgIn from Belrator_UpLoadImage_list where BillId='PH-J12-1' order by ImageTypeID, Times").Rows.Cast<System.Data.DataRow>().Select(r => (string)r[0]).ToArray();
                Assert.Equal(new[] { "UserData/货架陈列/Shop A2026-12-13100102.jpg", "UserData/货架陈列/Shop A2026-12-13100105.jpg", "UserData/门头/Shop A2026-12-13100203.jpg" }, stored);
                foreach (var s in stored) Assert.True(File.Exists(FieldJobs.File(s)), s);
                Assert.Equal("\"error\"", Site.Phone("GetPhotoList", "BelratorValue", FieldJobs.Json("CodeWord", "x", "BeginDate", "", "EndDate", "")));
                var photos = JArray.Parse(Site.Phone("GetPhotoList", "BelratorValue", FieldJobs.Json("CodeWord", "CODE_WORD_PLACEHOLDER", "BeginDate", "", "EndDate", "",
                    "ImageTypeID", "", "UserID", "U1", "BTypeID_", "00001", "SortID", "", "CountNub", "1"))); // a bill's photos of one type as one ImageUrl (FN_UpLoadImageGroup)
                Assert.Equal(new[] { "00001 " + stored[0] + "," + stored[1], "00004 " + stored[2] }, photos.Select(p => p["ImageTypeID"] + " " + p["ImageUrl"]).OrderBy(x => x).ToArray());
                // only a begin date: the list runs from it on, not up to an empty end
                Assert.Equal(2, JArray.Parse(Site.Phone("GetPhotoList", "BelratorValue", FieldJobs.Json("CodeWord", "CODE_WORD_PLACEHOLDER", "BeginDate", "2000-01-01", "EndDate", "",
                    "ImageTypeID", "", "UserID", "U1", "BTypeID_", "00001", "SortID", "", "CountNub", "1"))).Count);

                var found = http.Post("/DataQuery/GetPhotoQueryList", "bdate", "2000-01-01", "edate", "2999-12-31", "etypeid", "U1", "btypeid", "", "imagetype", "",
                    "pagesize", "10", "page", "0", "chk1", "");
                Assert.Contains("\"total\":2", found); // one row per bill and photo type
                Assert.Contains("\"CusName\":\"Shop A\"", found);
                var zip = http.Post("/DataQuery/GetPhotoQueryUrl", "bdate", "2000-01-01", "edate", "2999-12-31", "etypeid", "", "btypeid", "00001", "imagetype", "", "chk1", "");
                Assert.StartsWith("~/UserData/", zip);
                var bytes = http.GetByteArrayAsync("/DataQuery/down?filePath=" + System.Uri.EscapeDataString(zip)).Result;
                using (var archive = new ZipArchive(new MemoryStream(bytes)))
                    Assert.Equal(new[] { "Shop A2026-12-13100102.jpg", "Shop A2026-12-13100105.jpg", "Shop A2026-12-13100203.jpg" }, archive.Entries.Where(e => e.Length > 0).Select(e => e.Name).OrderBy(n => n).ToArray());
                http.GetAsync("/DataQuery/DelZip?url=" + System.Uri.EscapeDataString(zip)).Wait();
                Assert.False(File.Exists(FieldJobs.File(zip)));

                Assert.Equal("[{\"ReturnValues\":\"SUC\"}]", Upload("PH-J12-1", "00001", "2026-12-13 10:01:02")); // the same bill again replaces its pictures
                Assert.Equal(1, Site.Db(FieldJobs.Db, "select * from Belrator_UpLoadImage_list where BillId='PH-J12-1'").Rows.Count);
            }
            finally { FieldJobs.Delete(stored); }
        }

        [Fact]
        public void ZipDeletesLeaveAPhotoGivenInsteadOfAZip()
        {
            string[] stored = new string[0];
            var http = FieldJobs.Browser();
            try
            {
                Assert.Equal("[{\"ReturnValues\":\"SUC\"}]", Upload("PH-J12-3", "00001", "2026-12-13 10:03:35"));
                stored = Site.Db(FieldJobs.Db, "select ImgIn from Belrator_UpLoadImage_list where BillId='PH-J12-3'").Rows.Cast<System.Data.DataRow>().Select(r => (string)r[0]).ToArray();
                http.GetAsync("/DataQuery/DelZip?url=" + System.Uri.EscapeDataString("~/" + stored[0])).Wait();
                http.GetByteArrayAsync("/DataQuery/down?type=del&filePath=" + System.Uri.EscapeDataString("~/" + stored[0])).Wait();
                Assert.True(File.Exists(FieldJobs.File(stored[0])), stored[0]);
            }
            finally { FieldJobs.Delete(stored); }
        }

        [Fact]
        public void PhotoSummaryShowsACustomerNameWithAmpersandAndAngleBracketsAsText()
        {
            Site.Db(FieldJobs.Db, "INSERT INTO btype (btypeid, parid, bfullname, isStop, deleted) VALUES ('00032', '00000', N'A&B <East>', '0', '0');"
                + " INSERT INTO Belrator_UpLoadImage (BillId, Btypeid, etypeid, deleted) VALUES ('PH-J12-32', '00032', '', '0');"
                + " INSERT INTO Belrator_UpLoadImage_list (BillId, ImgIn, ImageTypeID, deleted) VALUES ('PH-J12-32', 'UserData/x.jpg', '00001', '0')");
            var page = FieldJobs.Browser().Post("/DataQuery/PhotoList", "pagetype", "btypename", "btypeid", "00032");
            Assert.Contains("<span style='text-align:center;'>A&amp;B &lt;East&gt;</span>", page);
        }

        [Fact]
        public void APhotoRowWithoutAPictureGetsNoPath()
        {
            string[] stored = new string[0];
            try
            {
                var list = new[] { new { ImgIn = FieldJobs.Picture, ImageTypeid = "00001", Times = "2026-12-13 10:01:02", Detailrowid = "1" },
                    new { ImgIn = "", ImageTypeid = "00001", Times = "2026-12-13 10:01:05", Detailrowid = "2" } };
                Assert.Equal("[{\"ReturnValues\":\"SUC\"}]", Site.Phone("UpMoreImage", "BelratorValue", FieldJobs.Json("Upbillindex", new { BillID = "PH-J12-2", BTypeID_ = "00001", ETypeID_ = "U1",
                    DeviceID = "IMEI1", GPS = "116.1,39.9", Comment = "visit", Address = "1 Old Road", BtypeName = "Shop A", Obligate1 = "" }, "UPbillList", list)));
                stored = Site.Db(FieldJobs.Db, "select ImgIn from Belrator_UpLoadImage_list where BillId='PH-J12-2' order by Detailrowid").Rows.Cast<System.Data.DataRow>().Select(r => r[0].ToString()).ToArray();
                Assert.Equal(new[] { "UserData/货架陈列/Shop A2026-12-13100102.jpg", "" }, stored);
            }
            finally { FieldJobs.Delete(stored); }
        }

        [Fact]
        public void PhotoDetailPagesOfUsersAtTheSameTimeEachShowTheirCustomer()
        {
            // CMBV13 (account set J15C) groups a customer's photos in a work table while the detail page is built
            Site.Seed("RalmevelSystemData", "J15.sql");
            Site.Seed("J15CData", "J15CData.sql");
            Site.Db("J15CData", "DELETE FROM Belrator_UpLoadImage; DELETE FROM Belrator_UpLoadImage_list;"
                + " INSERT INTO Belrator_UpLoadImage (BillId, Btypeid, billdate, etypeid, address, deleted) VALUES ('PD-1', 'B1', '2026-12-13 10:00:00', '00000', '1 Old Road', '0'), ('PD-2', 'B2', '2026-12-14 10:00:00', '00000', '2 New Road', '0');"
                + " INSERT INTO Belrator_UpLoadImage_list (BillId, ImgIn, ImageTypeID, Times, Comment, deleted) VALUES ('PD-1', 'UserData/a/B1.jpg', '00001', '10:00', '', '0'), ('PD-2', 'UserData/a/B2.jpg', '00001', '10:00', '', '0')");
            var users = Enumerable.Range(0, 6).Select(i => Site.Browser("J15C", "admin", "pw15")).ToArray();
            Func<int, string> detail = i => users[i % 6].Post("/DataQuery/PhotoDetailList", "pid", "B" + (i % 2 + 1), "btnType", "btypename", "dateType", "today");
            var alone = new[] { detail(0), detail(1) };
            Assert.Contains("好又多超市         2026-12-13", alone[0]);
            Assert.Contains("src='.././UserData/a/B1.jpg'", alone[0]);
            Assert.Contains("便利店         2026-12-14", alone[1]);
            Assert.DoesNotContain("B1.jpg", alone[1]);
            var pages = Enumerable.Range(0, 24).AsParallel().WithDegreeOfParallelism(6).Select(i => new { i, page = detail(i) }).ToArray();
            foreach (var p in pages) Assert.Equal(alone[p.i % 2], p.page);
        }

        [Theory]
        [InlineData("CMBV13")]
        [InlineData("LanriRix")]
        [InlineData("PELTEZA")]
        [InlineData("QPTopV40")]
        [InlineData("ERPA8Top90")]
        public void PhotoBrowserLeavesOutTheImagesOfADeletedUploadBill(string edition)
        {
            // the flat image lists of a customer, an employee, a type and a day skip a bill marked deleted, as the grouped pages do (account set J12X on J12's database)
            Site.Db("RalmevelSystemData", "DELETE FROM Belrator_ZT WHERE ZTCode='J12X'; INSERT INTO Belrator_ZT (ZTCode, ZTName, EditionName, SqlDatatBase, State, Virtual) VALUES ('J12X', 'J12 photos', @p0, 'J12Data', '0', '')", edition);
            Site.Db(FieldJobs.Db, "INSERT INTO Belrator_UpLoadImage (BillId, Btypeid, billdate, etypeid, address, deleted) VALUES ('PX-1', 'BX', '2026-12-15 10:00:00', 'EX', '', '0'), ('PX-2', 'BX', '2026-12-15 11:00:00', 'EX', '', '1');"
                + " INSERT INTO Belrator_UpLoadImage_list (BillId, ImgIn, ImageTypeID, Times, Comment, deleted) VALUES ('PX-1', 'UserData/a/kept.jpg', '0000X', '10:00', '', '0'), ('PX-2', 'UserData/a/gone.jpg', '0000X', '11:00', '', '0')");
            var http = Site.Browser("J12X", "zhang", "123");
            foreach (var view in new[] { "btypename BX", "emporename EX", "ptypetype 0000X", "imagetime 2026-12-15" })
            {
                var list = http.Post("/DataQuery/DetailImageViewShow", "pageType", view.Split(' ')[0], "pid", view.Split(' ')[1], "dateType", "today");
                Assert.Contains("kept.jpg", list);
                Assert.DoesNotContain("gone.jpg", list);
            }
        }

        [Fact]
        public void PhotoTypesAreAddedOnceAndStopped()
        {
            var http = FieldJobs.Browser();
            Assert.Equal("ok", http.Post("/DataQuery/AddImgType", "typename", "POP"));
            Assert.Equal("err", http.Post("/DataQuery/AddImgType", "typename", "POP"));
            Assert.Equal("ok", http.Post("/DataQuery/updateImgType", "isstop", "1", "typeusercode", "00004"));
            var types = http.Post("/DataQuery/GetImaType");
            Assert.Contains("\"TypelId\":\"00005\",\"Typename\":\"POP\",\"Typeusercode\":\"00005\"", types);
            Assert.Equal("1", Site.Db(FieldJobs.Db, "select isstop from Belrator_ImageType where TypelId='00004'").Rows[0][0]);
        }

        [Fact]
        public void PhotoTypesAfterTheNinthGetTheNextNumbers()
        {
            // PELTEZA (account set J12P on J12's database) numbers a new type from the highest one
            Site.Db("RalmevelSystemData", "DELETE FROM Belrator_ZT WHERE ZTCode='J12P'; INSERT INTO Belrator_ZT (ZTCode, ZTName, EditionName, SqlDatatBase, State, Virtual) VALUES ('J12P', 'J12 PELTEZA', 'PELTEZA', 'J12Data', '0', '')");
            Site.Db(FieldJobs.Db, "INSERT INTO Belrator_ImageType (TypelId, Typename, Typeusercode, COMMENT, deleted, isstop) VALUES ('00009', 'T9', '00009', '', '0', '0')");
            var http = Site.Browser("J12P", "zhang", "123");
            Assert.Equal("ok", http.Post("/DataQuery/AddImgType", "typename", "T10"));
            Assert.Equal("ok", http.Post("/DataQuery/AddImgType", "typename", "T11"));
            Assert.Equal(new[] { "00010 T10", "00011 T11" }, Site.Db(FieldJobs.Db, "select TypelId, Typename from Belrator_ImageType where Typename in ('T10', 'T11') order by Typename")
                .Rows.Cast<System.Data.DataRow>().Select(r => r[0] + " " + r[1]).ToArray());
        }
    }
}
