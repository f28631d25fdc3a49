using Newtonsoft.Json.Linq;
using Xunit;

namespace EVTAVIA.Tests
{
    /// <summary>J06: bills uploaded from the phone (UpLoadBelratorBillServer, UpLoadPrintBelratorBillServer, UpLoadBtyBcard,
    /// GetBillCodeFromGrasp): J06Data is a LanriRix database, J06FZData a clothing one (FZNetII66) that posts bills and numbers them.</summary>
    [Collection("site")]
    public class BillTests
    {
        public BillTests() { Site.Seed("J06Data", "J06.sql"); Site.Seed("J06FZData", "J06FZ.sql"); }

        /// <summary>A sale of two lines as the phone sends it; each "Field=value" changes the head (or "Line2.Field" the second line).</summary>
        internal static string Bill(string db, string edition, string id, params string[] changes)
        {
            var line = new JObject { ["detailRowID"] = "1", ["pTypeID_"] = "00001", ["pTypeName"] = "啤酒", ["kTypeID_"] = "00001", ["unitID_"] = "00001",
                ["unitNum"] = "1", ["uintName"] = "箱", ["uintRate"] = "1", ["pDAQty"] = "2", ["pDAPrice"] = "12", ["pDADiscount"] = "1",
                ["pDADiscountPrice"] = "12", ["comment"] = "", ["DetailType"] = "0", ["usedType"] = "1" };
            var line2 = (JObject)line.DeepClone();
            line2["detailRowID"] = "2"; line2["pTypeID_"] = "00002"; line2["pTypeName"] = "可乐"; line2["unitID_"] = "00002"; line2["uintName"] = "瓶"; line2["pDAQty"] = "1";
            var head = new JObject { ["BillNumberID"] = id, ["BillTypeID"] = "11", ["BillType"] = "Sale", ["BillCode"] = "XS-2026-0001", ["BillDate"] = "2026-12-13",
                ["LoginId"] = "00001", ["LoginName"] = "张三", ["UserTypeID"] = "00001", ["UserFullName"] = "张三", ["Logindate"] = "2026-12-13",
                ["BTypeID_"] = "00001", ["KTypeID_"] = "00001", ["ETypeID_"] = "00001", ["STypeID_"] = "00000", ["sumQty"] = "3", ["sumTotal"] = "36",
                ["Comment"] = "", ["IfEditBill"] = "0", ["OrderCode"] = "", ["DlyAccount"] = "0" };
            foreach (var c in changes)
            {
                var kv = c.Split(new[] { '=' }, 2);
                if (kv[0].StartsWith("Line2.")) line2[kv[0].Substring(6)] = kv[1]; else head[kv[0]] = kv[1];
            }
            return new JObject { ["DbName"] = db, ["EditionName"] = edition, ["BillNumberID"] = id, ["Billndex"] = head, ["BillList"] = new JArray(line, line2) }.ToString();
        }

        static string Upload(string json, string method = "UpLoadBelratorBillServer")
        {
            return (string)JArray.Parse(Site.Phone(method, "BelratorValue", json))[0]["ReturnValues"];
        }

        static string BillCode(string codeWord)
        {
            return Site.Phone("GetBillCodeFromGrasp", "BelratorValue", "{\"CodeWord\":\"" + codeWord + "\",\"DbName\":\"J06FZData\",\"EditionName\":\"FZNetII66\","
                + "\"LoginID\":\"00001\",\"nWork\":\"1\",\"BillType\":\"Sale\",\"oldBillCode\":\"\",\"BillDate\":\"2026-12-13\"}");
        }

        [Fact]
        public void PhoneBillIsSubmittedPostedAndPrinted()
        {
            Assert.Equal("XS-20261213-0001", (string)JArray.Parse(BillCode("CODE_WORD_PLACEHOLDER"))[0]["ReturnValue"]);

            Assert.Equal("SUC:1001", Upload(Bill("J06Data", "LanriRix", "J06-S1")));
            Assert.Equal("2", Site.Db("J06Data", "SELECT COUNT(*) FROM Belrator_BillIndex_List WHERE BillNumberID = 'J06-S1'").Rows[0][0].ToString());
            Assert.Equal("1", Site.Db("J06Data", "SELECT Draft FROM DlyNdx WHERE Vchcode = 1001").Rows[0][0].ToString());

            Assert.Equal("SUC:901", Upload(Bill("J06FZData", "FZNetII66", "J06-F1", "DlyAccount=1", "BillCode=XS-2026-0010")));
            Assert.Equal("2", Site.Db("J06FZData", "SELECT Draft FROM DlyNdx WHERE Vchcode = 901").Rows[0][0].ToString());
            Assert.Equal("8", Site.Db("J06FZData", "SELECT CAST(Qty AS int) FROM GoodsStocks WHERE PtypeId = '00001'").Rows[0][0].ToString());

            Assert.Equal("SUC", Upload(Bill("J06Data", "LanriRix", "J06-P1"), "UpLoadPrintBelratorBillServer"));
            Assert.Equal("2", Site.Db("J06Data", "SELECT COUNT(*) FROM Belrator_BillIndex_List WHERE BillNumberID = 'J06-P1'").Rows[0][0].ToString());
        }

        [Fact]
        public void BillWithAnApostropheInItsCommentAndLoginNameIsSubmitted()
        {
            Assert.Equal("SUC:1001", Upload(Bill("J06Data", "LanriRix", "J06-S4", "Comment=O'Neil's order", "LoginName=O'Neil")));
            Assert.Equal("O'Neil's order", Site.Db("J06Data", "SELECT Comment FROM Belrator_BillIndex WHERE BillNumberID = 'J06-S4'").Rows[0][0].ToString());
        }

        [Fact]
        public void EditedBillReplacesItsDraftUnlessItsOriginalIsGoneOrUsed()
        {
            Assert.Equal("SUC:1001", Upload(Bill("J06Data", "LanriRix", "J06-S1")));
            Assert.Equal("SUC", Upload(Bill("J06Data", "LanriRix", "J06-S1")));   // already submitted (State 3)
            Assert.Equal("SUC:1002", Upload(Bill("J06Data", "LanriRix", "J06-S2", "IfEditBill=1", "OrderCode=1001")));
            Assert.Equal(0, Site.Db("J06Data", "SELECT * FROM DlyNdx WHERE Vchcode = 1001").Rows.Count);

            Assert.Equal("提交修改的单据，原始单据已不存在！", Upload(Bill("J06Data", "LanriRix", "J06-S3", "IfEditBill=1", "OrderCode=999")));
            Assert.Equal("提交修改的订单，原始单据已经引用过！", Upload(Bill("J06Data", "LanriRix", "J06-O1", "BillTypeID=8", "BillType=SaleOrder", "IfEditBill=1", "OrderCode=500")));
            Assert.Equal(0, Site.Db("J06Data", "SELECT * FROM Belrator_BillIndex WHERE BillNumberID IN ('J06-S3', 'J06-O1')").Rows.Count);
            // the clothing edition: an order that no bill has drawn on (ToQty still empty) is neither used nor over
            Assert.Equal("SUC:901", Upload(Bill("J06FZData", "FZNetII66", "J06-FO1", "BillTypeID=8", "BillType=SaleOrder", "IfEditBill=1", "OrderCode=700")));
        }

        [Fact]
        public void StockTakeCustomerStockAndCustomerCardBills()
        {
            Assert.Equal("SUC:1001", Upload(Bill("J06Data", "LanriRix", "J06-T1", "BillTypeID=12", "BillType=StockCheck")));
            Assert.Equal("J06-T1", Site.Db("J06Data", "SELECT BillNumberID FROM Belrator_BillIndex WHERE Vchcode = 1001 AND State = '3'").Rows[0][0].ToString());

            Assert.Equal("SUC", Upload(Bill("J06Data", "LanriRix", "J06-C1", "BillTypeID=520", "BillType=CusStockQty")));
            Assert.Equal("2", Site.Db("J06Data", "SELECT COUNT(*) FROM belrator_cusstock_list WHERE BillNumberID = 'J06-C1'").Rows[0][0].ToString());

            Assert.Equal("SUC", Upload(Bill("J06Data", "LanriRix", "J06-K1", "BillTypeID=521", "BillType=CusCard")));
            Assert.Equal("SUC", Upload(Bill("J06Data", "LanriRix", "J06-K2", "BillTypeID=521", "BillType=CusCard", "Line2.pDAQty=4")));   // replaces the customer's card
            var card = JArray.Parse(Site.Phone("UpLoadBtyBcard", "BelratorValue", "{\"DbName\":\"J06Data\",\"BTypeID_\":\"00001\"}"));
            Assert.Equal(2, card.Count);
            Assert.Equal("J06-K2", (string)card[1]["Billnumberid"]);
            Assert.Equal("4", (string)card[1]["Qty"]);
            Assert.Equal("瓶", (string)card[1]["UnitName"]);
        }

        [Fact]
        public void PostingRefusedForAPostedNumberOrByTheErp()
        {
            Assert.Equal("DlyAccount:该单据编号已经存在,不能过账！", Upload(Bill("J06FZData", "FZNetII66", "J06-F2", "DlyAccount=1", "BillCode=XS-2026-0009")));
            Assert.Equal("DlyAccount:过账失败 库存不足", Upload(Bill("J06FZData", "FZNetII66", "J06-F3", "DlyAccount=1", "BillCode=XS-2026-0011", "Line2.pDAQty=5")));
            Assert.Equal("1", Site.Db("J06FZData", "SELECT CAST(Qty AS int) FROM GoodsStocks WHERE PtypeId = '00002'").Rows[0][0].ToString());
            Assert.Equal("", BillCode("WltWord"));
        }
    }
}
