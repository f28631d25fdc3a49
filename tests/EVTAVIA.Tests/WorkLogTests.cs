using Xunit;

namespace EVTAVIA.Tests
{
    /// <summary>J22: work log and plans from the phone (AddPlan, AddDaily, GetPlan, GetDaily on Belrator_Plan / Belrator_Daily).</summary>
    [Collection("site")]
    public class WorkLogTests
    {
        const string CodeWord = "CODE_WORD_PLACEHOLDER";

        public WorkLogTests() { FieldJobs.Seed(); }

        static string Entry(string method, string customer, string content)
        {
            return Site.Phone(method, "BelratorValue", FieldJobs.Json("CodeWord", CodeWord, "LoginID", "U1", "LoginName", "zhang", "DepartmentID", "D1",
                "DepartmentName", "Sales", "Theme", "Visit", "PlanTime", "2026-12-20", "Content", content, "CustomerID", customer, "CustomerName", "Shop " + customer,
                "obligate", "", "obligate1", ""));
        }

        static string Read(string method, string customer, string codeWord = CodeWord)
        {
            return Site.Phone(method, "BelratorValue", FieldJobs.Json("CodeWord", codeWord, "LoginID", "U1", "BeginDate", "2000-01-01", "EndDate", "2999-12-31", "CustomerID", customer));
        }

        [Fact]
        public void LogAndPlanEntriesAreStoredAndReadBackPerCustomer()
        {
            Assert.Equal("true", Entry("AddPlan", "00001", "Visited shop A"));
            Assert.Equal("true", Entry("AddPlan", "00002", "Visited shop B"));
            Assert.Equal("true", Entry("AddDaily", "00001", "Plan for shop A"));
            var logs = Read("GetPlan", "00001");
            Assert.Contains("Visited shop A", logs);
            Assert.DoesNotContain("Visited shop B", logs);
            Assert.Contains("Visited shop B", Read("GetPlan", ""));
            var plans = Read("GetDaily", "00001");
            Assert.Contains("\"PlanTime\":\"2026-12-20\"", plans);
            Assert.Contains("Plan for shop A", plans);
            Assert.Equal("\"error\"", Read("GetDaily", "", "x"));
        }
    }
}
