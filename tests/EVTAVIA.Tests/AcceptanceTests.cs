using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace EVTAVIA.Tests
{
    /// <summary>J07 on a clothing edition (FZSIIV30, J07Data): goods acceptance of distribution bills (FZSearchFZGetBillCourse,
    /// UpLoadBillAcceptanceServer) and the shop's stock-take (StockPDState, a StockCheck bill).</summary>
    [Collection("site")]
    public class AcceptanceTests
    {
        public AcceptanceTests() { Site.Seed("J07Data", "J07.sql"); }

        static JArray Course(string state, string codeWord = "WltWord")
        {
            string answer = Site.Phone("FZSearchFZGetBillCourse", "BelratorValue", "{\"CodeWord\":\"" + codeWord + "\",\"EditionName\":\"FZSIIV30\",\"DbName\":\"J07Data\","
                + "\"BeginDate\":\"2026-12-01\",\"EndDate\":\"2026-12-31\",\"State\":\"" + state + "\",\"EtypeID_\":\"\",\"BillCode\":\"\",\"KtypeID_\":\"\",\"KtypeID2_\":\"\","
                + "\"PtypeID_\":\"\",\"SaveBeginDate\":\"\",\"SaveEnddate\":\"\",\"CountNub\":\"1\",\"LoginID\":\"00001\",\"StypeID_\":\"00002\"}");
            return answer == "" ? null : JArray.Parse(answer);
        }

        static string Upload(string method, string id, params string[] changes)
        {
            return (string)JArray.Parse(Site.Phone(method, "BelratorValue", BillTests.Bill("J07Data", "FZSIIV30", id, changes)))[0]["ReturnValues"];
        }

        static string PdState(string store, string codeWord = "WltWord")
        {
            return Site.Phone("StockPDState", "BelratorValue", "{\"CodeWord\":\"" + codeWord + "\",\"DbName\":\"J07Data\",\"EditionName\":\"FZSIIV30\",\"KTypeID_\":\"" + store + "\",\"Time\":\"2026-12-13\"}");
        }

        [Fact]
        public void ShopAcceptsADistributionBill()
        {
            var waiting = Course("1");
            Assert.Equal(new[] { "700", "701" }, new[] { (string)waiting[0]["BillNumberId"], (string)waiting[1]["BillNumberId"] });
            Assert.Equal("一店", (string)waiting[0]["KFullname2"]);

            Assert.Equal("SUC", Upload("UpLoadBillAcceptanceServer", "J07-Y1", "BillTypeID=212", "BillType=YanHuo", "OrderCode=700", "STypeID_=00002", "KTypeID_=00002"));
            Assert.Equal("2", Site.Db("J07Data", "SELECT Draft FROM DlyNdx WHERE Vchcode = 700").Rows[0][0].ToString());
            Assert.Equal("700", (string)Course("2")[0]["BillNumberId"]);
            Assert.Single(Course("1"));

            Assert.Equal("此单据已经验收！", Upload("UpLoadBillAcceptanceServer", "J07-Y2", "BillTypeID=212", "BillType=YanHuo", "OrderCode=700", "STypeID_=00002", "KTypeID_=00002"));
            Assert.Null(Course("1", "CODE_WORD_PLACEHOLDER"));
        }

        [Fact]
        public void ApprovedBillsOnFZNetII66ListEveryBillType()
        {
            // FZNetII66 (J07FZData) reads the ERP's tables: approved are distribution bill 800 (224) and transfer 801 (230, accepted)
            Site.Seed("J07FZData", "J07FZ.sql");
            var approved = JArray.Parse(Site.Phone("FZSearchFZGetBillCourse", "BelratorValue", "{\"CodeWord\":\"WltWord\",\"EditionName\":\"FZNetII66\",\"DbName\":\"J07FZData\","
                + "\"BeginDate\":\"2026-12-01\",\"EndDate\":\"2026-12-31\",\"State\":\"2\",\"EtypeID_\":\"\",\"BillCode\":\"\",\"KtypeID_\":\"\",\"KtypeID2_\":\"\","
                + "\"PtypeID_\":\"\",\"SaveBeginDate\":\"\",\"SaveEnddate\":\"\",\"CountNub\":\"1\",\"LoginID\":\"00000\",\"StypeID_\":\"\"}"));
            Assert.Equal(new[] { "800:224", "801:230" }, approved.Select(r => r["BillNumberId"] + ":" + r["BillTypeID"]).OrderBy(s => s));
        }

        [Fact]
        public void AcceptanceOnAnErpEditionIsStoredUnderItsInspectionBillType()
        {
            Assert.Equal("SUC", (string)JArray.Parse(Site.Phone("UpLoadBillAcceptanceServer", "BelratorValue", BillTests.Bill("J07Data", "ERPA8Top90", "J07-Y3",
                "BillTypeID=8", "BillType=Buy", "OrderCode=701", "STypeID_=00002", "KTypeID_=00002")))[0]["ReturnValues"]);
            Assert.Equal("采购入库验货", Site.Db("J07Data", "SELECT BillType FROM Belrator_BillIndex WHERE BillNumberID = 'J07-Y3'").Rows[0][0].ToString());
        }

        [Fact]
        public void StockTakeOnlyForAStoreBeingCounted()
        {
            Assert.Equal("true", PdState("00002"));
            Assert.Equal("false", PdState("00003"));
            Assert.Equal("\"error\"", PdState("00002", "CODE_WORD_PLACEHOLDER"));

            Assert.Equal("SUC:702", Upload("UpLoadBelratorBillServer", "J07-P1", "BillTypeID=12", "BillType=StockCheck", "KTypeID_=00002"));
            Assert.Equal("StockCheck", Upload("UpLoadBelratorBillServer", "J07-P2", "BillTypeID=12", "BillType=StockCheck", "KTypeID_=00003"));
            Assert.Equal("1", Site.Db("J07Data", "SELECT State FROM Belrator_BillIndex WHERE BillNumberID = 'J07-P2'").Rows[0][0].ToString());
        }
    }
}
