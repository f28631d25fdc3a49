using System;
using System.IO;
using System.Net.Http;
using Xunit;

namespace EVTAVIA.Tests
{
    /// <summary>J16: products from the phone (InsertPtype with pictures under UserData/ptype, UpdatePtype, GetPtypeImages, favourites)
    /// and on the site (product groups, tags, the photo wall upload Uploader.ImagesUploader).</summary>
    [Collection("site")]
    public class ProductTests
    {
        public ProductTests() { FieldJobs.Seed(); }

        [Fact]
        public void PhoneAddsAProductWithPicturesAndReadsThemBack()
        {
            var product = FieldJobs.Json("Parid", "00000", "FullName", "Coffee 250g", "UserCode", "P002", "Standard", "250g", "Type", "", "Unit1", "bag", "Unit2", "",
                "Unit3", "", "UnitRate2", "", "UnitRate3", "", "Comment", "", "NamePy", "KF", "SalePrice1", "12.5", "SalePrice2", "", "SalePrice3", "", "RetailPrice", "15",
                "Barcode", "6900001", "Area", "", "ImageList", new[] { new { Image = FieldJobs.Picture }, new { Image = FieldJobs.Picture } });
            string[] files = { "UserData/ptype/Coffee 250gP0021.jpg", "UserData/ptype/Coffee 250gP0022.jpg" };
            try
            {
                Assert.Equal("\"error\"", Site.Phone("InsertPtype", "DBname", FieldJobs.Db, "CodeWord", "x", "BelratorValue", product));
                Assert.Equal("\"00002\"", Site.Phone("InsertPtype", "DBname", FieldJobs.Db, "CodeWord", "CODE_WORD_PLACEHOLDER", "BelratorValue", product));
                foreach (var f in files) Assert.True(File.Exists(FieldJobs.File(f)), f);
                var images = Site.Phone("GetPtypeImages", "BelratorValue", FieldJobs.Json("CodeWord", "WltWord", "PTypeID_", "00002", "CountNub", "1"));
                Assert.Contains("\"NubCount\":\"2\"", images);
                Assert.Contains("\"Image\":\"" + Convert.ToBase64String(File.ReadAllBytes(FieldJobs.File(files[1]))) + "\"", images);
                Assert.Equal(1, Site.Db(FieldJobs.Db, "select * from PTypeGraph where Ptypeid='00002'").Rows.Count);
                Assert.Equal("", Site.Phone("GetPtypeImages", "BelratorValue", FieldJobs.Json("CodeWord", "x", "PTypeID_", "00002", "CountNub", "1")));

                Assert.Equal("\"SUC\"", Site.Phone("UpdatePtype", "DBname", FieldJobs.Db, "CodeWord", "CODE_WORD_PLACEHOLDER", "BelratorValue", product
                    .Replace("\"FullName\":\"Coffee 250g\"", "\"PtypeID\":\"00002\",\"FullName\":\"Coffee dark\"").Replace(",{\"Image\"", ",{\"X\"")));
                Assert.Equal("Coffee dark", Site.Db(FieldJobs.Db, "select pfullname from ptype where ptypeid='00002'").Rows[0][0]);
            }
            finally { FieldJobs.Delete(files); FieldJobs.Delete("UserData/ptype/Coffee darkP002.jpg"); }
        }

        [Fact]
        public void FavouritesAreReplacedByTheNewList()
        {
            Assert.Equal("true", Site.Phone("AddPtypeCollection", "BelratorValue", FieldJobs.Json("LoginId", "U1", "PTypeIDList", new[] { "00001", "00002" })));
            Assert.Equal("true", Site.Phone("AddPtypeCollection", "BelratorValue", FieldJobs.Json("LoginId", "U1", "PTypeIDList", new[] { "00002" })));
            var list = Site.Phone("GetPtypeCollection", "BelratorValue", FieldJobs.Json("LoginId", "U1"));
            Assert.Contains("\"Ptypeid_\":\"00002\"", list);
            Assert.DoesNotContain("00001", list);
        }

        [Fact]
        public void SiteKeepsGroupsTagsAndWallPictures()
        {
            var http = FieldJobs.Browser();
            Assert.Equal("ok", http.Post("/WLTManage/AddPtypeGroup", "ptypeCode", "G01", "ptypeName", "Drinks", "comment", ""));
            Assert.Equal("exist", http.Post("/WLTManage/AddPtypeGroup", "ptypeCode", "G01", "ptypeName", "Drinks", "comment", ""));
            var group = (string)Site.Db(FieldJobs.Db, "select Id from Belrator_PtypeGroup where PtypeCode='G01'").Rows[0][0];
            Assert.Equal("ok", http.Post("/WLTManage/AddPtypeGroupSet", "ptypeid", group, "commodityBtypeid", "00001,1"));
            Assert.Contains("\"fullname\":\"Tea 500g\"", http.Post("/WLTManage/GetPtypeGroupSet", "ptypeCode", group, "pagesize", "10", "page", "0"));

            Assert.Equal("保存成功！", http.Post("/WLTManage/SaveTags", "classname", "New", "comment", "new in"));
            Assert.Equal("已存在相同的标签！", http.Post("/WLTManage/SaveTags", "classname", "New", "comment", ""));
            var tag = (string)Site.Db(FieldJobs.Db, "select Nub from Belrator_PtypeClass where Classname='New'").Rows[0][0];
            http.GetStringAsync("/CommonSelector/TagSelectorMore?select=00001,00002").Wait(); // the products picked for tagging
            Assert.Equal("保存成功！", http.Post("/WLTManage/SaveTagsSetting", "nubs", tag));
            Assert.Equal(2, Site.Db(FieldJobs.Db, "select * from Belrator_PtypeClass_Related where PtypeclassId=@p0", tag).Rows.Count);

            var upload = new MultipartFormDataContent();
            upload.Add(new ByteArrayContent(Convert.FromBase64String(FieldJobs.Picture)), "file", "j12tea.png");
            try
            {
                Assert.Equal("{}", http.PostAsync("/Uploader/ImagesUploader?operation=commodities&ptypeid=00001", upload).Result.Content.ReadAsStringAsync().Result);
                Assert.True(File.Exists(FieldJobs.File("UserData/CommoditiesImages/j12tea.png")));
                Assert.Equal(1, Site.Db(FieldJobs.Db, "select * from Belrator_PtypeImage where PtypeID_='00001' and NubCount=1").Rows.Count);
                // two pictures at once take the next two places on the wall
                var two = new MultipartFormDataContent();
                two.Add(new ByteArrayContent(Convert.FromBase64String(FieldJobs.Picture)), "file", "j12tea2.png");
                two.Add(new ByteArrayContent(Convert.FromBase64String(FieldJobs.Picture)), "file2", "j12tea3.png");
                Assert.Equal("{}", http.PostAsync("/Uploader/ImagesUploader?operation=commodities&ptypeid=00001", two).Result.Content.ReadAsStringAsync().Result);
                Assert.Equal(3, Site.Db(FieldJobs.Db, "select distinct NubCount from Belrator_PtypeImage where PtypeID_='00001'").Rows.Count);
            }
            finally { FieldJobs.Delete("UserData/CommoditiesImages/j12tea.png", "UserData/CommoditiesImages/j12tea2.png", "UserData/CommoditiesImages/j12tea3.png"); }
        }
    }
}
