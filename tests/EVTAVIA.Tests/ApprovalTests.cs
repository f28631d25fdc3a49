using System;
using System.Data;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;
using static EVTAVIA.Tests.ReportTests;

namespace EVTAVIA.Tests
{
    /// <summary>J08: approving and un-approving bills from the phone (GetApproved, GetNoApproved, GetReview, GetSplit, GetAndits,
    /// GetAudit) on a LanriRix database (J08Data); a bill's approval history (GetBillDateorPerson), which LanriRix lacks, on QPTopV40 (J08QPData);
    /// the audit steps of a CM edition's bills (GetAudit, GetAndits) and its bills to audit (GetApproved) on CMBV13 (J08CMData).</summary>
    [Collection("site")]
    public class ApprovalTests
    {
        public ApprovalTests() { Site.Seed("J08Data", "J08.sql"); Site.Seed("J08QPData", "J08QP.sql"); }

        const string Who = "\"DbName\":\"J08Data\",\"EditionName\":\"LanriRix\",\"STypeID_\":\"00000\",\"ETypeID_\":\"00001\"";

        static string[] Bills(string method, string ifAudit)
        {
            var list = JArray.Parse(Call(method, "\"IfAudit\":\"" + ifAudit + "\",\"BeginDate\":\"2026-12-01\",\"EndDate\":\"2026-12-31\",\"BillCode\":\"\",\"BillTypeID\":\"\",\"Comment\":\"\"", Who));
            return list.Select(b => (string)b["BillNumberID"] + ":" + (string)b["AudType"]).ToArray();
        }

        static string Bill(string id, string type) { return "\"BillNumberId\":\"" + id + "\",\"BillIndexType\":\"" + type + "\""; }

        [Fact]
        public void ManagerApprovesAndUnapprovesABill()
        {
            Assert.Equal(new[] { "801:待审核", "802:待审核", "803:审核完成" }, Bills("GetApproved", "1"));

            Assert.Equal("SUC", Call("GetReview", "\"NBillID\":\"801\",\"AudStat\":\"1\",\"AudExplain\":\"\",\"BillIndexType\":\"11\",\"strReturnBillCode\":\"XS-2026-0801\"", Who));
            Assert.Equal(new[] { "801:审核完成", "803:审核完成" }, Bills("GetNoApproved", "3"));
            Assert.Equal("张三", (string)JArray.Parse(Call("GetSplit", Bill("801", "11"), Who))[0]["FullName"]);
            Assert.Equal("张三", (string)JArray.Parse(Call("GetAndits", Bill("801", "11"), Who))[0]["Auditing"]);

            Assert.Equal("SUC", Call("GetAudit", Bill("801", "11"), Who));
            Assert.Equal("[]", Call("GetSplit", Bill("801", "11"), Who));
            Assert.Equal("1", Site.Db("J08Data", "SELECT AudType FROM AuditingBill WHERE Vchcode = 801").Rows[0][0].ToString());
        }

        [Fact]
        public void OrdersAreNotApprovedFromThePhone()
        {
            // LanriRix sends only bills (not orders, types 7/8) to the ERP's approval; the phone still gets "SUC"
            Assert.Equal("SUC", Call("GetReview", "\"NBillID\":\"802\",\"AudStat\":\"1\",\"AudExplain\":\"\",\"BillIndexType\":\"8\",\"strReturnBillCode\":\"\"", Who));
            Assert.Equal("SUC", Call("GetAudit", Bill("803", "8"), Who));
            Assert.Equal(new[] { "803:审核完成" }, Bills("GetNoApproved", "3"));
        }

        // CMBV13 (J08CMData): sales (11) have one audit level, purchases (34) two; sale 901 stands at level 1, purchase 902 at none yet
        const string Cm = "\"DbName\":\"J08CMData\",\"EditionName\":\"CMBV13\",\"STypeID_\":\"00000\",\"ETypeID_\":\"00001\"";

        static string Runs(string bill)
        {
            return string.Join(",", Site.Db("J08CMData", "SELECT Step, COUNT(*) FROM AuditRun WHERE Vchcode = @p0 GROUP BY Step ORDER BY Step", bill).Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1]));
        }

        [Fact]
        public void CMAuditRunsItsProceduresOnceForAOneLevelSetup()
        {
            Site.Seed("J08CMData", "J08CM.sql");
            Assert.Equal("SUC", Call("GetAudit", Bill("901", "11"), Cm));
            Assert.Equal("audit:1,unaudit:1", Runs("901"));
        }

        [Theory]
        [InlineData("CMBV13")]
        [InlineData("CMBV165")]
        public void CMAuditOfABillWithoutACurrentLevelRunsNothing(string edition)
        {
            Site.Seed("J08CMData", "J08CM.sql");
            Assert.Equal("SUC", Call("GetAudit", Bill("902", "34"), Cm.Replace("CMBV13", edition)));
            Assert.Equal("", Runs("902"));
        }

        [Fact]
        public void CMAuditOpinionOfASaleOrderInERPNumbering()
        {
            Site.Seed("J08CMData", "J08CM.sql");
            Assert.Equal("数量确认", (string)JArray.Parse(Call("GetAndits", Bill("903", "300"), Cm)).Single()["Reason"]);
        }

        [Fact]
        public void CMBillsToAuditOfTheTypeAsked()
        {
            Site.Seed("J08CMData", "J08CM.sql");
            string cm165 = Cm.Replace("CMBV13", "CMBV165"); // CMBV165 lists CMBV13's rows (IsNoApproved); the phone's list takes no CMBV13 rows
            Func<string, string[]> bills = type => JArray.Parse(Call("GetApproved", "\"IfAudit\":\"0\",\"BeginDate\":\"2026-12-01\",\"EndDate\":\"2026-12-31\",\"BillCode\":\"\",\"BillTypeID\":\"" + type + "\",\"Comment\":\"\"", cm165))
                .Select(b => (string)b["BillNumberID"]).ToArray();
            Assert.Equal(new[] { "904", "905" }, bills(""));
            Assert.Equal(new[] { "904" }, bills("Sale"));
        }

        [Fact]
        public void ApprovalHistoryOfABill()
        {
            var log = JArray.Parse(Site.Phone("GetBillDateorPerson", "BelratorValue",
                "{\"DbName\":\"J08QPData\",\"EditionName\":\"QPTopV40\",\"STypeID_\":\"00000\",\"ETypeID_\":\"00001\",\"BillTypeID\":\"Sale\",\"NBillID\":\"803\"}"));
            Assert.Equal(new[] { "审核通过:张三:", "审核不通过:王五:价格不对" }, log.Select(a => a["Audstate"] + ":" + a["EFullName"] + ":" + a["AuditReson"]).ToArray());
        }
    }
}
