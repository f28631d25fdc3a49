using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace EVTAVIA.Tests
{
    /// <summary>J20: customer routes (Belrator_BtypeLode, Belrator_BtypeCusLode), visit plans (Belrator_EmBaiCusPlan, _list) from the
    /// phone and the site, and visit results from the GPS sign-ins (Belrator_Signing).</summary>
    [Collection("site")]
    public class VisitTests
    {
        public VisitTests() { FieldWork.Seed(); }

        static object Customer(string id, string name, string sort)
        {
            return new Dictionary<string, string> { { "CustomerID", id }, { "CustomerName", name }, { "Sort", sort }, { "LodeID", "" }, { "Comment", "" } };
        }

        static string Plan(string codeWord)
        {
            return FieldWork.Phone("VisitPlan", "CodeWord", codeWord, "LoginID", "U01", "LoginName", "张三", "BillDate", FieldWork.Today, "BillNumberID", "VP-J13-1",
                "Name", "今日拜访", "Comment", "", "VisitPlan", new[] { Customer("B01", "华联超市", "1"), Customer("B02", "物美超市", "2") });
        }

        [Fact]
        public void PlanFromThePhoneThenAVisitGivesTheVisitRate()
        {
            Assert.Equal("error", Plan("x"));
            Assert.Equal("SUC", Plan("WltWord"));
            var today = JArray.Parse(FieldWork.Phone("GetBTypeVisitList", "CodeWord", "WltWord", "LoginID", "U01", "ConditionType", "", "Condition", "", "CountNub", "1"));
            Assert.Equal(new[] { "B01:华联超市:116.31", "B02:物美超市:" }, today.Select(c => (string)c["BTypeID"] + ":" + (string)c["BTypeName"] + ":" + (string)c["Longitude"]));

            Assert.Equal("true", FieldWork.Sign("U01", "张三", "1", "B01", "0", "116.31"));
            Assert.Equal("true", FieldWork.Sign("U01", "张三", "1", "B01", "1", "116.31"));
            Assert.Equal(new[] { "B02" }, JArray.Parse(FieldWork.Phone("GetBTypeVisitList", "CodeWord", "WltWord", "LoginID", "U01", "ConditionType", "", "Condition", "", "CountNub", "1")).Select(c => (string)c["BTypeID"]));   // B01 is visited
            var rate = JArray.Parse(FieldWork.Phone("GetVisitLV", "CodeWord", "WltWord", "ZT", "1", "LoginID", "U01", "BeginDate", FieldWork.Today, "EndDate", FieldWork.Today)).Single();
            Assert.Equal("50.00", (string)rate["Finish"]);
            var visited = JArray.Parse(FieldWork.Phone("GetEmpVisitData", "CodeWord", "WltWord", "ZT", "1", "LoginID", "U01", "BeginDate", FieldWork.Today, "EndDate", FieldWork.Today));
            Assert.Equal(new[] { "B01:True", "B02:False" }, visited.Select(c => (string)c["BTypeID"] + ":" + ((string)c["QiandaoDate"] != "")));
            var sale = JArray.Parse(FieldWork.Phone("VisitPlanSaleReport", "CodeWord", "WltWord", "BTypeID_", "B01", "BeginDate", "2000-01-01", "EndDate", "2999-12-31")).Single();
            Assert.Equal("XS-J13-1:矿泉水:2.00:20", (string)sale["Number"] + ":" + (string)sale["PfullName"] + ":" + (string)sale["Qty"] + ":" + (decimal)sale["Total"]);
            var info = JArray.Parse(FieldWork.Phone("VisitPlanCusInfo", "CodeWord", "WltWord", "BTypeID_", "B01")).Single();   // B02 sold 50, B01 20: B01 is second
            Assert.Equal("2:B01:华联超市:朝阳区:010-1 朝阳路1号:商超:123.50:王:13900000001", string.Join(":", new[] { "Sort", "BTypeID", "Bfullname", "CompanyAddress", "Tel", "Typefullname", "ARTotal", "Person", "LinkerTel" }.Select(f => (string)info[f])));
            Assert.Equal(20m, (decimal)info["Total"]);
            Assert.Equal("U01", (string)JArray.Parse(FieldWork.Phone("VisitPlanData", "CodeWord", "WltWord", "BTypeID_", "B01", "BeginDate", FieldWork.Today, "EndDate", FieldWork.Today)).Single()["ETypeID"]);

            Assert.Equal("[{\"ReturnValues\":\"SUC\"}]", FieldWork.Phone("AddBTypeVisit", "BillDate", FieldWork.Today, "EndDate", FieldWork.Today, "BillNumberID", "VP-J13-2",
                "UserID", "U02", "UserName", "李四", "Visitplan", new[] { Customer("B02", "物美超市", "1") }));
            Assert.Equal("B02", Site.Db(FieldWork.Db, "select l.Customerid from Belrator_EmBaiCusPlan p join Belrator_EmBaiCusPlan_List l on l.BillId=p.BillId where p.ETypeid='U02'").Rows[0][0]);
        }

        [Theory]
        [InlineData("ERPA8Top90", "J09AData", "J09A.sql")]
        [InlineData("LanriRix", FieldWork.Db, null)]
        [InlineData("QPTopV40", "J20QPData", "J20QP.sql")]
        public void APlanOverSeveralDaysIsListedToday(string edition, string db, string seed)
        {
            // each edition's own visit list: a plan from yesterday to tomorrow is one of today's visits (J13Data is seeded by the class)
            if (seed != null) Site.Seed(db, seed);
            Site.Db(db, "INSERT INTO Belrator_EmBaiCusPlan (BillId, ETypeid, BillDate, enddate, comment) VALUES ('VP-J20P', 'U01', @p0, @p1, '')",
                DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd"), DateTime.Now.AddDays(1).ToString("yyyy-MM-dd"));
            Site.Db(db, "INSERT INTO Belrator_EmBaiCusPlan_List (BillId, Customerid, CustomerName, Sort, Lodeid) VALUES ('VP-J20P', 'B01', N'华联超市', 1, '')");
            var today = JArray.Parse(Site.Phone("GetBTypeVisitList", "BelratorValue", FieldJobs.JsonOn(db, new object[] { "EditionName", edition,
                "CodeWord", "WltWord", "LoginID", "U01", "ConditionType", "", "Condition", "", "CountNub", "1" })));
            Assert.Equal(new[] { "B01:华联超市" }, today.Select(c => (string)c["BTypeID"] + ":" + (string)c["BTypeName"]));
        }

        [Fact]
        public void RemovingAReorderedPlanCustomerOnTheERPEditionClosesItsSortGap()
        {
            // ERPA8Top90 (J09A): a plan whose customers were moved (sort 3, 1, 2 by row); removing the first in sort order moves the others up
            Site.Seed("RalmevelSystemData", "J09AZT.sql");
            Site.Seed("J09AData", "J09A.sql");
            Site.Db("J09AData", "DELETE FROM Belrator_User; INSERT INTO Belrator_User (STypeID_, LoginID, LoginName, TypeID_, PassWord, SysType, IsStop, Deleted) VALUES ('00001', 'U01', N'张三', '00001', '123', '1', '0', '0')");
            Site.Db("J09AData", "INSERT INTO Belrator_EmBaiCusPlan (BillId, ETypeid, BillDate, enddate, comment) VALUES ('VP-J09A', 'U01', '2026-05-10', '2026-05-10', '')");
            foreach (var c in new[] { "B01:3", "B02:1", "B03:2" })
                Site.Db("J09AData", "INSERT INTO Belrator_EmBaiCusPlan_List (BillId, Customerid, CustomerName, Sort, Lodeid) VALUES ('VP-J09A', @p0, '', @p1, '')", c.Split(':')[0], int.Parse(c.Split(':')[1]));
            string num = Site.Db("J09AData", "select Num from Belrator_EmBaiCusPlan_List where Customerid='B02'").Rows[0][0].ToString();
            Assert.Equal("删除成功！", Site.Browser("J09A", "U01", "123").Post("/Shop/DelNewCallPlanning", "billid", "VP-J09A", "customerid", "B02", "num", num));
            var sorts = Site.Db("J09AData", "select Customerid, Sort from Belrator_EmBaiCusPlan_List where BillId='VP-J09A' order by Customerid");
            Assert.Equal(new[] { "B01:2", "B03:1" }, sorts.Rows.Cast<System.Data.DataRow>().Select(r => r[0] + ":" + r[1]));
        }

        [Fact]
        public void AVisitedCustomersSalesAndReceiptsOnTheQPEdition()
        {
            // QPTopV40 (database J20QPData): the sale and the receipt of customer B01, newest first
            Site.Seed("J20QPData", "J20QP.sql");
            var sale = JArray.Parse(Site.Phone("VisitPlanSaleReport", "BelratorValue", FieldJobs.JsonOn("J20QPData", new object[] { "EditionName", "QPTopV40",
                "CodeWord", "WltWord", "BTypeID_", "B01", "BeginDate", "2000-01-01", "EndDate", "2999-12-31" })));
            Assert.Equal(new[] { "SK-J20Q-1:0.00:30.00", "XS-J20Q-1:2.00:20.00" }, sale.Select(r => (string)r["Number"] + ":" + (string)r["Qty"] + ":" + (string)r["Total"]));
        }

        [Fact]
        public void RoutesAndVisitPlansOnTheSite()
        {
            var site = FieldWork.Browser();
            Assert.Equal("保存成功！", site.Post("/Shop/NewOrUpdateOperation", "operation", "new", "lodename", "东线", "salesman", "U01", "remark", "周一"));
            Assert.Equal("线路名称已存在，请修改！", site.Post("/Shop/NewOrUpdateOperation", "operation", "new", "lodename", "东线", "salesman", "U01", "remark", ""));
            var lode = Site.Db(FieldWork.Db, "select Num from Belrator_BtypeLode where Fullname='东线'").Rows[0][0].ToString();
            Assert.Equal("保存成功！", site.Post("/Shop/SaveCustomerLodes", "etypeid", "U01", "lodeid", lode, "cusinfo", "华联超市:B01,物美超市:B02"));
            var route = JObject.Parse(site.Get("/Shop/GetCustomeresByLode?Num=" + lode))["dTable"];
            Assert.Equal(new[] { "1:B01:东线", "2:B02:东线" }, route.Select(c => (string)c["SORT"] + ":" + (string)c["btypeid"] + ":" + (string)c["LODENAME"]));

            Assert.Equal("保存成功！", site.Post("/Shop/SaveCallPlanning", "etypeid", "U01", "etypename", "张三", "strdate", FieldWork.Today, "enddate", FieldWork.Today,
                "customer", "B01:华联超市:朝阳区,B02:物美超市:海淀区"));
            Assert.Equal(new[] { "B01", "B02" }, new[] { "0", "1" }.Select(page => (string)JObject.Parse(site.Get("/Shop/GetCallPlanningDetailTableList?pagesize=1&page=" + page
                + "&etypeid=U01&billdate=" + FieldWork.Today))["dTable"].Single()["CUSTOMERID"]));   // one customer a page, the second page holds the other
            Assert.Equal("true", FieldWork.Sign("U01", "张三", "1", "B01", "0", "116.31"));
            Assert.Equal("true", FieldWork.Sign("U01", "张三", "1", "B01", "1", "116.31"));
            var plan = JObject.Parse(site.Get("/Shop/GetViewVisitList?pagesize=10&page=0&begindate=" + FieldWork.Today + "&enddate=" + FieldWork.Today))["dTable"].Single();
            Assert.Equal("U01", (string)plan["LOGINID"]);
            Assert.Equal(2, (int)plan["CUSCOUNT"]);
            Assert.Equal("50.00%", (string)plan["RATE"]);
            Assert.Equal("删除成功！", site.Post("/Shop/DelCallPlanning", "billid", (string)plan["BILLID"]));
            Assert.Empty(JObject.Parse(site.Get("/Shop/GetViewVisitList?pagesize=10&page=0&begindate=" + FieldWork.Today + "&enddate=" + FieldWork.Today))["dTable"]);
        }

        [Fact]
        public void SimplePlanByRouteTakesTheRoutesCustomers()
        {
            var site = FieldWork.Browser();
            Assert.Equal("保存成功！", site.Post("/Shop/NewOrUpdateOperation", "operation", "new", "lodename", "南线", "salesman", "U01", "remark", ""));
            var lode = Site.Db(FieldWork.Db, "select Num from Belrator_BtypeLode where Fullname='南线'").Rows[0][0].ToString();
            Assert.Equal("保存成功！", site.Post("/Shop/SaveCustomerLodes", "etypeid", "U01", "lodeid", lode, "cusinfo", "华联超市:B01,物美超市:B02"));
            site.Get("/Shop/V_SimpleSelectCallPlanning?etypeid=U01&begindate=" + FieldWork.Today + "&enddate=" + FieldWork.Today);   // the page hands the salesman and dates on
            Assert.Equal("保存成功！", site.Post("/Shop/SaveSimpleSelectCusByLode", "unionStr", "U01:张三:" + lode));
            var plan = JObject.Parse(site.Get("/Shop/GetSimpleCallPlanningTableList?pagesize=10&page=0&begindate=" + FieldWork.Today + "&enddate=" + FieldWork.Today))["dTable"].Single();
            Assert.Equal("U01:2", (string)plan["ETYPEID"] + ":" + (string)plan["CUSCOUNT"]);
            Assert.Contains("<p>cusid: U01</p>", site.Get("/Shop/V_NewSimpleCallPlanning"));   // the plan once, not once for each of its customers
        }
    }
}
