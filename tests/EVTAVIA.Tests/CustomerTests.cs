using System.IO;
using Xunit;

namespace EVTAVIA.Tests
{
    /// <summary>J15: customers from the phone (AddNewBtype, UploadBtypeAddress with shop-front photos under UserData/KeHu, memos, customer network),
    /// reviewed and submitted to the ERP's btype on the site (WLTManage.GetModifyCustomerList, Reviewed, BatchCommit).</summary>
    [Collection("site")]
    public class CustomerTests
    {
        public CustomerTests() { FieldJobs.Seed(); }

        [Fact]
        public void PhoneCustomersWithPhotosAreReviewedAndSubmittedOnTheSite()
        {
            string added = null, changed = null;
            try
            {
                var id = Site.Phone("AddNewBtype", "BelratorValue", FieldJobs.Json("LoginID", "U1", "Parid", "00000", "UserCode", "C002", "FullName", "Shop B",
                    "TelAndAddress", "2 New Road", "LinkMan1", "Wang", "LinkMobile1", "1392", "LinkTel1", "010-2", "LinkComment1", "", "PriceType", "", "ETypeID", "U1",
                    "UpdateReason", "new shop", "Image1", FieldJobs.Picture, "Image2", "", "Image3", "", "Longitude", "116.1", "Latitude", "39.9", "Distance", "0",
                    "LineID", "1", "GatherBTypeID", ""));
                Assert.Equal("00002", id);
                Assert.Equal("Shop B", Site.Db(FieldJobs.Db, "select bfullname from btype where btypeid=@p0", id).Rows[0][0]);
                Assert.Equal(1, Site.Db(FieldJobs.Db, "select * from Belrator_BtypeCusLode where Btypeid=@p0 and Lodeid='1'", id).Rows.Count);
                added = (string)Site.Db(FieldJobs.Db, "select Image1 from Belrator_UpdateCustomer where Btypeid=@p0", id).Rows[0][0];
                Assert.StartsWith("UserData/KeHu/Shop B", added);
                Assert.True(File.Exists(FieldJobs.File(added)), added);

                Assert.Equal("true", Site.Phone("UploadBtypeAddress", "BelratorValue", FieldJobs.Json("LoginID", "U1", "BTypeID_", "00001", "BTypeName", "Shop A2",
                    "OldAddress", "1 Old Road", "NewAddress", "3 High St", "UpdateReason", "moved", "Person", "Li", "Mobile", "1393", "Phone", "010-3",
                    "Image1", "", "Image2", FieldJobs.Picture, "Image3", "", "Longitude", "116.2", "Latitude", "39.8", "Distance", "5", "LineID", "1", "priceType", "", "oldPriceType", "")));
                changed = Site.Phone("LookBtypeImage", "BelratorValue", FieldJobs.Json("BTypeID_", "00001"));
                Assert.Contains("\"Image1\":\"\"", changed);
                changed = (string)Site.Db(FieldJobs.Db, "select Image2 from Belrator_UpdateCustomer where Btypeid='00001'").Rows[0][0];
                Assert.Contains("\"" + changed + "\"", Site.Phone("LookBtypeImage", "BelratorValue", FieldJobs.Json("BTypeID_", "00001")));
                Assert.True(File.Exists(FieldJobs.File(changed)), changed);

                var http = FieldJobs.Browser();
                var list = http.Post("/WLTManage/GetModifyCustomerList", "loginUser", "", "uploadliginid", "", "shnehezt", "0", "uploadzt", "", "stardate", "",
                    "enddate", "", "customerId", "", "pagesize", "10", "page", "0");
                Assert.Contains("\"Total\":2", list);
                Assert.Contains("\"NewAddress\":\"3 High St\"", list);
                Assert.Contains(changed, http.Post("/WLTManage/ImageViewShow", "typeid", "00001"));
                Assert.Equal("err", http.Post("/WLTManage/BatchCommit", "btypeid", "00001")); // not reviewed yet
                Assert.Equal("ok", http.Post("/WLTManage/Reviewed", "btypeid", "00001,00002"));
                Assert.Equal("ok", http.Post("/WLTManage/BatchCommit", "btypeid", "00001"));
                var btype = Site.Db(FieldJobs.Db, "select bfullname, Area, telandaddress, mophone from btype where btypeid='00001'").Rows[0];
                Assert.Equal("Shop A2|3 High St|1393|010-3", btype[0] + "|" + btype[1] + "|" + btype[2] + "|" + btype[3]);
                Assert.Equal("1", Site.Db(FieldJobs.Db, "select Uploadzt from Belrator_UpdateCustomer where Btypeid='00001'").Rows[0][0]);
                Assert.Equal("116.2", Site.Db(FieldJobs.Db, "select Longitude from Belrator_Latitude where Btypeid='00001'").Rows[0][0]);

                var entry = FieldJobs.Json("CodeWord", "WltWord", "LoginID", "U1", "LoginName", "zhang", "BillNumberID", "N1", "CustomID", "00001", "CustomName", "Shop A",
                    "Tel", "1391", "Person", "Li", "TypeID", "T1", "Address", "1 Old Road", "Longitude", "116", "Latitude", "39", "Comment", "");
                Assert.Equal("false", Site.Phone("MyCustomerNetwork", "BelratorValue", entry.Replace("WltWord", "x")));
                Assert.Equal("true", Site.Phone("MyCustomerNetwork", "BelratorValue", entry));
                Assert.Equal("true", Site.Phone("MyCustomerCommunicate", "BelratorValue", FieldJobs.Json("CodeWord", "WltWord", "LoginID", "U1", "CustomName", "Shop A",
                    "Person", "Li", "tel", "1391", "Content", "Talked about prices")));
                Assert.Equal("Shop A", Site.Db(FieldJobs.Db, "select CustomName from Belrator_MyCustomerNetwork where BillNumberID='N1'").Rows[0][0]);
            }
            finally { FieldJobs.Delete(added, changed); }
        }

        [Fact]
        public void SiteRefusesUnknownCustomersAndKeepsCoordinates()
        {
            var http = FieldJobs.Browser();
            Assert.Equal("err", http.Post("/WLTManage/Reviewed", "btypeid", "99999"));
            Assert.Equal("err", http.Post("/WLTManage/BatchCommit", "btypeid", "99999"));
            Assert.Equal("保存成功！", http.Post("/WLTManage/SaveLatLong", "Lat", "39.5", "Long", "116.5", "typeid", "00001"));
            Assert.Equal("保存成功！", http.Post("/WLTManage/SaveLatLong", "Lat", "39.6", "Long", "116.6", "typeid", "00001"));
            var rows = Site.Db(FieldJobs.Db, "select Latitude from Belrator_Latitude where Btypeid='00001'");
            Assert.Equal(1, rows.Rows.Count);
            Assert.Equal("39.6", rows.Rows[0][0]);
            Assert.Contains("\"Latitude\":\"39.6\"", http.Post("/DataQuery/GetCustomerAdds"));
        }

        [Fact]
        public void SeveralCustomersAreOkOnlyWhenEveryOneIsReviewedAndSubmitted()
        {
            Site.Db(FieldJobs.Db, "insert into Belrator_UpdateCustomer (Btypeid, loginid, NewAddress, Person, Mobile, Phone, BtypeName, Checkzt, Uploadzt) values ('00001', 'U1', '3 High St', 'Li', '1393', '010-3', 'Shop A2', '0', '0')");
            var http = FieldJobs.Browser();
            Assert.Equal("err", http.Post("/WLTManage/Reviewed", "btypeid", "99999,00001"));
            Assert.Equal("err", http.Post("/WLTManage/BatchCommit", "btypeid", "99999,00001"));
            Assert.Equal("Shop A2", Site.Db(FieldJobs.Db, "select bfullname from btype where btypeid='00001'").Rows[0][0]);
        }

        [Fact]
        public void MemosAreOpenedFinishedAndFilteredByState()
        {
            Assert.Equal("true", Site.Phone("InsertBTypeNote", "BelratorValue", FieldJobs.Json("LoginID", "U1", "BTypeID_", "00001", "Content", "Call back Monday", "Comment", "")));
            Assert.Equal("true", Site.Phone("InsertBTypeNote", "BelratorValue", FieldJobs.Json("LoginID", "U1", "BTypeID_", "00001", "Content", "Send samples", "Comment", "")));
            var first = Site.Db(FieldJobs.Db, "select NoteID from Belrator_BTypeNote where Content='Call back Monday'").Rows[0][0].ToString();
            Assert.Equal("true", Site.Phone("FinishBTypeNote", "BelratorValue", FieldJobs.Json("LoginID", "U1", "NoteID", first, "Comment", "done")));
            var open = Site.Phone("LookBTypeNote", "BelratorValue", FieldJobs.Json("LoginID", "U1", "BTypeID_", "00001", "BeginDate", "", "EndDate", "", "State", "0", "UserID", ""));
            Assert.Contains("Send samples", open);
            Assert.DoesNotContain("Call back Monday", open);
            Assert.Contains("\"BTypeName\":\"Shop A\"", open);
        }
    }
}
