using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace EVTAVIA.Tests
{
    /// <summary>J09-J14: the phone's reports (business history, stock, sales/purchase, finance, today's summary, serial/batch)
    /// on a LanriRix database (J11Data) holding the ERP's tables and the procedures the reports call.</summary>
    [Collection("site")]
    public class ReportTests
    {
        public ReportTests() { Site.Seed("J11Data", "J11Data.sql"); }

        // the fields the report methods read (they Trim them, so the phone sends them even when empty)
        const string Who = "\"DbName\":\"J11Data\",\"EditionName\":\"LanriRix\",\"LoginID\":\"00001\",\"STypeID_\":\"\",\"BTypeID_\":\"\",\"PTypeID_\":\"\","
            + "\"KTypeID_\":\"\",\"ETypeID_\":\"\",\"ETypeID2_\":\"\",\"DTypeID_\":\"\",\"ATypeID_\":\"\",\"BillCode\":\"\",\"BillType\":\"\",\"Comment\":\"\","
            + "\"JHBeginDate\":\"\",\"JHEndDate\":\"\",\"ZT\":\"\",\"DJTQ\":\"\",\"SortID\":\"\",\"NotZreo\":\"0\",\"BeginDate\":\"2026-05-01\",\"EndDate\":\"2026-05-31\"";

        internal static string Call(string method, string fields, string who = Who) { return Site.Phone(method, "BelratorValue", "{" + who + "," + fields + "}"); }

        static JArray Rows(string method, string fields) { return JArray.Parse(Call(method, fields)); }

        static string[] Col(JArray rows, string name) { return rows.Select(r => (string)r[name]).ToArray(); }

        static JToken Row(JArray rows, string key, string value) { return rows.Single(r => (string)r[key] == value); }

        [Fact]
        public void J09_BusinessHistoryListsTheBillsAndOpensOne()
        {
            var posted = Rows("GetBusinessInReport", "\"IsBusiness\":\"Woolprocess\",\"CountNub\":\"1\"");
            Assert.Equal(new[] { "JH-2026-0001", "XS-2026-0001", "XS-2026-0002" }, Col(posted, "BillCode").OrderBy(c => c));
            Assert.Equal("Sale", (string)Row(posted, "BillCode", "XS-2026-0001")["BillType"]);
            Assert.Equal("华东超市", (string)Row(posted, "BillCode", "XS-2026-0001")["BTypeName"]);

            Assert.Equal(new[] { "XS-2026-0003" }, Col(Rows("GetBusinessInReport", "\"IsBusiness\":\"Wooldraft\",\"CountNub\":\"1\""), "BillCode"));

            var head = Rows("GetBusinessBillReport", "\"IsBusiness\":\"Woolprocess\",\"BillTypeID\":\"11\",\"BillNumberID\":\"1001\"").Single();
            Assert.Equal("XS-2026-0001", (string)head["BillCode"]);
            Assert.Equal("40.00000000:120.00000000", (string)head["SumQty"] + ":" + (string)head["SumTotal"]);
        }

        // the same fields on a clothing edition (FZSIIV30), whose reports read its own tables (J11SData)
        static readonly string Fz = Who.Replace("J11Data", "J11SData").Replace("LanriRix", "FZSIIV30");

        [Fact]
        public void J09_BusinessHistoryFindsACommentWithAnApostrophe()
        {
            Site.Seed("J11SData", "J11S.sql");
            var drafts = JArray.Parse(Call("GetBusinessInReport", "\"IsBusiness\":\"Wooldraft\",\"CountNub\":\"1\",\"Comment\":\"O'Neil\"", Fz));
            Assert.Equal(new[] { "XS-2026-0101" }, Col(drafts, "BillCode"));
        }

        [Fact]
        public void J09_BusinessHistoryShowsOnlyTheUnitsTheUserMaySee()
        {
            Site.Seed("J11SData", "J11S.sql");
            // user 00002 has the right to unit 00001 only (Belrator_BRight): JH-2026-0103, from unit 00002, is not his
            var posted = JArray.Parse(Call("GetBusinessInReport", "\"IsBusiness\":\"Woolprocess\",\"CountNub\":\"1\",\"LoginID\":\"00002\"", Fz));
            Assert.Equal(new[] { "JH-2026-0101", "JH-2026-0102" }, Col(posted, "BillCode").OrderBy(c => c));
        }

        [Fact]
        public void J09_ProductionTasksListTheUnfinishedBills()
        {
            // production tasks are the tobacco edition's (GMBV165), on its own tables (J11GData)
            Site.Seed("J11GData", "J11GData.sql");
            const string gm = "\"DbName\":\"J11GData\",\"EditionName\":\"GMBV165\",\"CodeWord\":\"CODE_WORD_PLACEHOLDER\",\"LoginID\":\"00001\"";
            var list = JArray.Parse(Site.Phone("GetProductionBillList", "BelratorValue", "{" + gm + ",\"CountNub\":\"1\",\"BeginDate\":\"2026-05-01\",\"EndDate\":\"2026-05-31\","
                + "\"BillCode\":\"\",\"WTypeID_\":\"\",\"PTypeID_\":\"\",\"ScanBar\":\"\",\"Comment\":\"\"}"));
            Assert.Equal("SC-2026-0001", (string)list.Single()["BillCode"]);   // SC-2026-0002 is all made
            var line = JArray.Parse(Site.Phone("GetProductionBillDetail", "BelratorValue", "{" + gm + ",\"BillID\":\"2001\"}")).Single();
            Assert.Equal("卷烟甲:100.000000:40.000000", (string)line["PTypeName"] + ":" + (string)line["Qty"] + ":" + (string)line["ToQty"]);
        }

        [Fact]
        public void J09_BillLinesAndPicturesOnTheERPEdition()
        {
            // the ERP edition (ERPA8Top90, account set J09A) reads a bill's lines and attachments from its own tables (J09AData)
            Site.Seed("RalmevelSystemData", "J09AZT.sql");
            Site.Seed("J09AData", "J09A.sql");
            const string erp = "\"DbName\":\"J09AData\",\"EditionName\":\"ERPA8Top90\",\"BillNumberID\":\"5001\"";
            var lines = JArray.Parse(Site.Phone("GetBusinessBillListReport", "BelratorValue", "{" + erp + ",\"SortID\":\"3\",\"UsedType\":\"\",\"IsBusiness\":\"Woolprocess\",\"BillTypeID\":\"11\",\"CountNub\":\"1\"}"));
            // largest total first (SortID 3); the host gives the numbers as decimal(22,8) text
            Assert.Equal(new[] { "绿茶:箱:U02:3:108:97.2", "矿泉水:瓶:U01:10:20:20" },
                lines.Select(r => r["PTypeName"] + ":" + r["Unit"] + ":" + r["unitID_"] + ":" + (double)r["UnitQty"] + ":" + (double)r["Total"] + ":" + (double)r["DiscountTotal"]));

            // only pictures come back, their bytes as base64
            var pic = JArray.Parse(Site.Phone("GetBillLookFujin", "BelratorValue", "{" + erp + "}")).Single();
            Assert.Equal("receipt.jpg:张三:AQID", (string)pic["FileName"] + ":" + (string)pic["Uploadfullname"] + ":" + (string)pic["Data"]);
        }

        [Fact]
        public void J09_OrderBillHeaderOnTheCMEdition()
        {
            // a CM edition (CMBNETV135) reads an order's header from DlyndxOrder and its lines (J15CData: sale order 2001)
            Site.Seed("J15CData", "J15CData.sql");
            var head = JArray.Parse(Call("GetBusinessBillReport", "\"SortID\":\"\",\"IsBusiness\":\"Woolorder\",\"BillTypeID\":\"151\",\"BillNumberID\":\"2001\"",
                "\"DbName\":\"J15CData\",\"EditionName\":\"CMBNETV135\"")).Single();
            Assert.Equal("DD-2001:好又多超市:5.00000000:60.00000000", head["BillCode"] + ":" + head["BTypeName"] + ":" + head["SumQty"] + ":" + head["SumTotal"]);
        }

        [Theory]
        [InlineData("GetBusinessInReport")]
        [InlineData("GetDealersBusinessInReport")]
        public void J09_OrdersByStateOnTheCMEdition(string method)
        {
            // CMBV13 (J15CData): saved sale order 2001 is open, 2002 finished (orderover 1); state 0 asks for open orders, 1 for finished ones
            Site.Seed("J15CData", "J15CData.sql");
            string cm = Who.Replace("J11Data", "J15CData").Replace("LanriRix", "CMBV13").Replace("-05-", "-12-");
            foreach (var state in new[] { "0:DD-2001", "1:DD-2002" })
                Assert.Equal(state.Substring(2), (string)JArray.Parse(Call(method, "\"IsBusiness\":\"Woolorder\",\"CountNub\":\"1\",\"ZT\":\"" + state[0] + "\"", cm)).Single()["BillCode"]);
        }

        [Fact]
        public void J10_StockReportComesInPagesByCountNub()
        {
            // 25 goods: page 1 holds 18 rows, page 2 the other 7
            var page1 = Rows("GetStockReport", "\"CodeWord\":\"CODE_WORD_PLACEHOLDER\",\"CountNub\":\"1\"");
            var page2 = Rows("GetStockReport", "\"CodeWord\":\"CODE_WORD_PLACEHOLDER\",\"CountNub\":\"2\"");
            Assert.Equal(18, page1.Count);
            Assert.Equal(7, page2.Count);
            Assert.Equal(Enumerable.Range(1, 25).Select(i => i.ToString("00000")), Col(page1, "PTypeID_").Concat(Col(page2, "PTypeID_")));
            Assert.Equal("15.00", (string)Row(page1, "PTypeID_", "00001")["Qty"]);   // both warehouses
            Assert.Equal("2.25", (string)Row(page1, "PTypeID_", "00002")["Price"]);   // the average price: 45 / 20 divides as decimals
            Assert.Equal("[]", Call("GetStockReport", "\"CodeWord\":\"CODE_WORD_PLACEHOLDER\",\"CountNub\":\"3\""));
            Assert.Equal("", Call("GetStockReport", "\"CodeWord\":\"x\",\"CountNub\":\"1\""));

            // the ERP's procedure gives one good's stock per warehouse
            var area = Rows("GetXNStockAreaReport", "\"CodeWord\":\"CODE_WORD_PLACEHOLDER\",\"CountNub\":\"1\",\"PTypeID_\":\"00001\"");
            Assert.Equal(new[] { "总仓:10", "分仓:5" }, area.Select(r => (string)r["KTypeName"] + ":" + (string)r["Qty"]));
        }

        [Fact]
        public void J10_StockReportShowsOnlyTheWarehousesTheUserMaySee()
        {
            // user 00002 has the right to warehouse 00002 only (Belrator_KRight)
            var rows = Rows("GetStockReport", "\"CodeWord\":\"CODE_WORD_PLACEHOLDER\",\"CountNub\":\"1\",\"LoginID\":\"00002\"");
            Assert.Equal("5.00", (string)Row(rows, "PTypeID_", "00001")["Qty"]);
            Assert.Equal("0.00", (string)Row(rows, "PTypeID_", "00002")["Qty"]);
        }

        [Fact]
        public void J10_DealerStockListShowsOnlyTheWarehousesTheUserMaySee()
        {
            // QPTopV40 (J10QPData): P01 and P02 in warehouses K01 and K02; user 00002 may see K02 only (Belrator_KRight)
            Site.Seed("J10QPData", "J10QP.sql");
            const string qp = "\"CodeWord\":\"CODE_WORD_PLACEHOLDER\",\"DbName\":\"J10QPData\",\"EditionName\":\"QPTopV40\",\"SortID\":\"\",\"KTypeID_\":\"\",\"PTypeID_\":\"\",\"STypeID_\":\"\",\"CountNub\":\"1\"";
            Func<string, string[]> stock = login => JArray.Parse(Site.Phone("DelarsGetStockAreaReport", "BelratorValue", "{" + qp + ",\"LoginID\":\"" + login + "\"}"))
                .Select(r => (string)r["PTypeID_"] + ":" + (string)r["KTypeID_"]).OrderBy(s => s).ToArray();
            Assert.Equal(new[] { "P01:K01", "P01:K02", "P02:K01", "P02:K02" }, stock("00000"));
            Assert.Equal(new[] { "P01:K02", "P02:K02" }, stock("00002"));
        }

        [Theory]
        [InlineData("CMBV158", "J10CMData", "J10CM.sql")]
        [InlineData("PELTEZA", "J10PZData", "J10PZ.sql")]
        [InlineData("QPTopV40", "J10ERPData", "J10ERP.sql")]
        [InlineData("ERPA8Top90", "J10ERPData", "J10ERP.sql")]
        public void J10_VirtualStockByWarehouseShowsOnlyWhatTheUserMaySee(string edition, string db, string seed)
        {
            // P01 and P02 in warehouses K01 and K02; user 00002 may see P01 (Belrator_PRight) in K02 (Belrator_KRight) only
            Site.Seed(db, seed);
            string ask = "\"CodeWord\":\"CODE_WORD_PLACEHOLDER\",\"DbName\":\"" + db + "\",\"EditionName\":\"" + edition + "\",\"SortID\":\"\",\"KTypeID_\":\"\",\"PTypeID_\":\"\",\"STypeID_\":\"\",\"CountNub\":\"1\"";
            Func<string, string[]> stock = login => JArray.Parse(Site.Phone("GetXNStockAreaReport", "BelratorValue", "{" + ask + ",\"LoginID\":\"" + login + "\"}"))
                .Select(r => (string)r["PTypeID_"] + ":" + (string)r["KTypeID_"]).OrderBy(s => s).ToArray();
            Assert.Equal(new[] { "P01:K01", "P01:K02", "P02:K01", "P02:K02" }, stock("00001"));
            Assert.Equal(new[] { "P01:K02" }, stock("00002"));
        }

        [Fact]
        public void J10_ClothingStockDetailCoversEveryWarehouseAsked()
        {
            // the clothing edition (FZNetII66) reads stock per colour and size from its own tables (J10FZData)
            Site.Seed("J10FZData", "J10FZ.sql");
            const string fz = "\"CodeWord\":\"CODE_WORD_PLACEHOLDER\",\"DbName\":\"J10FZData\",\"EditionName\":\"FZNetII66\",\"LoginID\":\"00000\","
                + "\"PTypeID_\":\"\",\"ColorID\":\"\",\"SizeID\":\"\",\"STypeID_\":\"\",\"NotZreo\":0,\"CountNub\":\"1\"";
            Assert.Equal(4m, (decimal)JArray.Parse(Site.Phone("GetStockMXReport", "BelratorValue", "{" + fz + ",\"KTypeID_\":\"00002\"}")).Single()["Qty"]);
            Assert.Equal(7m, (decimal)JArray.Parse(Site.Phone("GetStockMXReport", "BelratorValue", "{" + fz + ",\"KTypeID_\":\"00001,00002\"}")).Single()["Qty"]);
        }

        [Fact]
        public void J11_SalesByGoodsAndTodaysRanking()
        {
            var goods = Rows("GetPTypeSaleReport", "\"CodeWord\":\"WltWord\",\"CountNub\":\"1\"");
            Assert.Equal("50.00", (string)Row(goods, "PTypeID_", "00001")["Qty"]);
            Assert.Equal("150.00", (string)Row(goods, "PTypeID_", "00001")["Total"]);
            Assert.Equal("0.00", (string)Row(goods, "PTypeID_", "00003")["Qty"]);   // sold in 2025, outside the dates
            Assert.Equal("", Call("GetPTypeSaleReport", "\"CodeWord\":\"x\",\"CountNub\":\"1\""));

            var buy = Rows("GetProcurementGoodsStat", "\"CodeWord\":\"CODE_WORD_PLACEHOLDER\",\"CountNub\":\"1\"");
            Assert.Equal("100.00", (string)Row(buy, "PTypeID_", "00001")["Qty"]);
            // the purchase detail labels a plain purchase (vchtype 34) as a purchase, not a return
            Assert.Equal("进货", (string)Row(Rows("GetProcurementDetailStat", "\"CodeWord\":\"CODE_WORD_PLACEHOLDER\",\"CountNub\":\"1\""), "PTypeID_", "00001")["Type"]);

            // pr_TodaySaleInfo gets today's date: only today's bill counts
            var today = Rows("GetTodaySaleInfo", "\"Cmode\":\"P\"").Single();
            Assert.Equal("00004", (string)today["TodayPtypeId_"]);
            Assert.Equal("90", (string)today["TodayTotal"]);
        }

        [Fact]
        public void J11_ClothingCustomerSalesOfOneEmployeeLeaveOutOthersDeliveries()
        {
            // FZNetII66 (J11FZData): customer 00001 bought 3 from employee 00001 and took 2 on a delivery bill of employee 00002
            Site.Seed("J11FZData", "J11FZ.sql");
            string fz = Who.Replace("J11Data", "J11FZData").Replace("LanriRix", "FZNetII66").Replace("\"LoginID\":\"00001\"", "\"LoginID\":\"00000\"");
            Func<string, string> qty = etype => (string)JArray.Parse(Call("GetBTypeSaleReport", "\"CodeWord\":\"WltWord\",\"CountNub\":\"1\",\"SortID\":\"1\",\"ETypeID_\":\"" + etype + "\"", fz.Replace("\"ETypeID_\":\"\",", ""))).Single()["Qty"];
            Assert.Equal("5.00", qty(""));
            Assert.Equal("3.00", qty("00001"));
        }

        [Fact]
        public void J11_ClothingPurchaseByGoodsCoversEveryBranchAsked()
        {
            Site.Seed("J11SData", "J11S.sql");
            var buy = JArray.Parse(Call("GetProcurementGoodsStat", "\"CodeWord\":\"CODE_WORD_PLACEHOLDER\",\"CountNub\":\"1\",\"STypeID_\":\"00001,00002\"", Fz)).Single();
            Assert.Equal("T恤:XL:15.00", (string)buy["PTypeName"] + ":" + (string)buy["PStandard"] + ":" + (string)buy["Qty"]);   // branch 00003's purchase left out
        }

        [Fact]
        public void J11_ClothingPurchaseBySupplierShowsOnlyTheUnitsTheUserMaySee()
        {
            Site.Seed("J11SData", "J11S.sql");
            Call("GetProcurementGoodsStat", "\"CodeWord\":\"CODE_WORD_PLACEHOLDER\",\"CountNub\":\"1\"", Fz);   // user 00001, who may see every unit, asks first
            // user 00002 has the right to unit 00001 only (Belrator_BRight)
            var mine = JArray.Parse(Call("GetProcurementSupplierStat", "\"CodeWord\":\"CODE_WORD_PLACEHOLDER\",\"CountNub\":\"1\",\"LoginID\":\"00002\"", Fz));
            Assert.Equal("华东超市:15.00", (string)mine.Single()["PTypeName"] + ":" + (string)mine.Single()["Qty"]);
        }

        [Fact]
        public void J12_ReceivablesPayablesCashAndExpenses()
        {
            var ap = Rows("GetBTypeAPTotalReport", "\"CodeWord\":\"WltWord\",\"CountNub\":\"1\"");
            Assert.Equal("500.00", (string)Row(ap, "BTypeName", "华东超市")["ARTotal"]);
            Assert.Equal("800.00", (string)Row(ap, "BTypeName", "饮料厂")["APTotal"]);

            // a unit's ledger (fn_btype, DlyA): opening balance 100 + 80 posted in 2025, then May's sale of 120; the supplier's 300 + 200
            var ar = Row(Rows("GetReceivableListReport", "\"CodeWord\":\"WltWord\",\"CountNub\":\"1\",\"BTypeID_\":\"00001\""), "BillNumberId", "1001");
            Assert.Equal("XS-2026-0001:120.00:0.00:180.00:300.00", ar["BillCode"] + ":" + ar["Naddtotal"] + ":" + ar["Rectotal"] + ":" + ar["BeforeData"] + ":" + ar["Nystotal"]);
            var pay = Rows("GetPayableListReport", "\"CodeWord\":\"WltWord\",\"CountNub\":\"1\",\"BTypeID_\":\"00003\"").Single();
            Assert.Equal("JH-2026-0001:200.00:300.00:500.00", pay["BillCode"] + ":" + pay["Naddtotal"] + ":" + pay["BeforeData"] + ":" + pay["Nystotal"]);

            var cash = Rows("GetATypeTotalReport", "\"CodeWord\":\"WltWord\",\"CountNub\":\"1\"");
            Assert.Equal(new[] { "现金:150.00", "银行存款:1200.00" }, cash.Select(r => (string)r["ATypeName"] + ":" + (string)r["Total"]));
            // an account's ledger: May's two sales on the receivable account, each with the balance after it
            var ledger = Rows("GetATypeDetailTotalReport", "\"CodeWord\":\"WltWord\",\"CountNub\":\"1\",\"ATypeID_\":\"0000100005\"");
            Assert.Equal(new[] { "XS-2026-0001:120", "XS-2026-0002:180" }, ledger.Select(r => (string)r["BillCode"] + ":" + (string)r["Balance"]));

            // expenses: the top account sums its sub-accounts; asking for it lists them
            Assert.Equal("管理费用:420.00", string.Join(",", Rows("GetCostReport", "\"CodeWord\":\"CODE_WORD_PLACEHOLDER\",\"CountNub\":\"1\"").Select(r => (string)r["ATypeName"] + ":" + (string)r["Total"])));
            Assert.Equal("办公费:300.00,差旅费:120.00", string.Join(",", Rows("GetCostReport", "\"CodeWord\":\"CODE_WORD_PLACEHOLDER\",\"CountNub\":\"1\",\"ATypeID_\":\"0000400003\"").Select(r => (string)r["ATypeName"] + ":" + (string)r["Total"])));
        }

        [Fact]
        public void J12_ClothingCustomerLedgerNamesASaleOrderAsSuch()
        {
            // FZNetII66 (J12FZData): the ledger's row for sale order 5001 (vchtype 8) carries its type's name for the phone
            Site.Seed("J12FZData", "J12FZData.sql");
            var row = JArray.Parse(Call("GetReceivableListReportfz", "\"CodeWord\":\"WltWord\",\"CountNub\":\"1\"", "\"DbName\":\"J12FZData\",\"EditionName\":\"FZNetII66\",\"STypeID_\":\"\",\"BTypeID_\":\"\",\"BeginDate\":\"2026-05-01\",\"EndDate\":\"2026-05-31\"")).Single();
            Assert.Equal("XD-5001:销售订单:SaleOrder", row["BillCode"] + ":" + row["BillName"] + ":" + row["BillType"]);
        }

        [Fact]
        public void J12_DealerReceivablesOnTheERPEditionForAnAdminWhoMaySeeEveryUnit()
        {
            // ERPA8Top90 (J12AData): admin 00001 may see every unit (Belrator_BRight); the balances he opens first read that right
            Site.Seed("J12AData", "J12A.sql");
            const string erp = "\"DbName\":\"J12AData\",\"EditionName\":\"ERPA8Top90\",\"LoginID\":\"00001\",\"STypeID_\":\"\",\"KTypeID_\":\"\",\"BTypeID_\":\"\",\"CountNub\":\"1\"";
            Site.Phone("GetStockARTotalReport", "BelratorValue", "{" + erp + ",\"CodeWord\":\"CODE_WORD_PLACEHOLDER\"}");
            Func<string, string[]> ap = method => JArray.Parse(Site.Phone(method, "BelratorValue", "{" + erp + ",\"CodeWord\":\"WltWord\"}"))
                .Select(r => r["BTypeName"] + ":" + r["ARTotal"] + ":" + r["APTotal"]).ToArray();
            Assert.Equal(new[] { "华东超市:500.00:0.00", "饮料厂:0.00:800.00" }, ap("GetDealersBTypeAPTotalReport"));
            Assert.Equal(new[] { "华东超市:500.00:0.00", "饮料厂:0.00:800.00" }, ap("GetDealersBTypeAPTotalLinearReport"));
        }

        [Fact]
        public void J13_TodaysBusinessSummary()
        {
            var day = Rows("TodayDataa", "\"CodeWord\":\"CODE_WORD_PLACEHOLDER\"").Single();
            Assert.Equal("60.00", (string)day["SaleQty"]);
            Assert.Equal("180.00", (string)day["SaleTotal"]);
            Assert.Equal("200.00", (string)day["BuyTotal"]);
            Assert.Equal("\"error\"", Call("TodayDataa", "\"CodeWord\":\"x\""));

            var sale = Rows("GetSaleTotalReport", "\"CodeWord\":\"CODE_WORD_PLACEHOLDER\"").Single();
            Assert.Equal("2", (string)sale["SaleCount"]);
        }

        [Fact]
        public void J14_SerialBatchAndPriceLookup()
        {
            Assert.Equal("00001", (string)Rows("GetSerial", "\"Serial\":\"SN0001\",\"KTypeID_\":\"00001\"").Single()["PTypeID_"]);
            Assert.Equal("[]", Call("GetSerial", "\"Serial\":\"SN0001\",\"KTypeID_\":\"00002\""));
            // the serials on a bill's line come back as one string, each followed by "я"
            Assert.Equal("\"яSN0001яSN0002я\"", Call("GetSerialBill", "\"BillNumberId\":\"1003\",\"BillType\":\"34\",\"IsBusiness\":\"Woolprocess\",\"PTypeID_\":\"00001\""));

            var batch = Rows("GetGoodsNumber", "\"CodeWord\":\"YOUR_CODE_WORD\",\"PTypeID_\":\"00001\",\"KTypeID_\":\"00002\"").Single();
            Assert.Equal("PH2026A", (string)batch["GoodsNumber"]);
            Assert.Equal("5.00:2026-03-30", (string)batch["Qty"] + ":" + (string)batch["ValidDate"]);   // made 2026-03-01, good for 30 days
            Assert.Equal("error", Call("GetGoodsNumber", "\"CodeWord\":\"x\""));

            var price = Rows("GetPriceTrackOnLine", "\"CodeWord\":\"YOUR_CODE_WORD\",\"PTypeID_\":\"00001\",\"CountNub\":\"1\"").Single();
            Assert.Equal("2.0000:3.0000", (string)price["BuyPrice"] + ":" + (string)price["SalePrice"]);
        }
    }
}
