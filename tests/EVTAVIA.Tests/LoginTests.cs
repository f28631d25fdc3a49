using Xunit;

namespace EVTAVIA.Tests
{
    /// <summary>J03: phone login and password change, staff (Login, LogUpdatePwd) and dealers (DelarsLogin, DelarsLogUpdatePwd).</summary>
    [Collection("site")]
    public class LoginTests
    {
        public LoginTests() { Site.Seed("J03Data", "J03Data.sql"); }

        static string Call(string method, string codeWord, string user, string pwd, string newPwd = null)
        {
            string json = "{\"CodeWord\":\"" + codeWord + "\",\"DbName\":\"J03Data\",\"LoginID\":\"" + user + "\","
                + (newPwd == null ? "\"PassWord\":\"" + pwd + "\"}" : "\"OldPassWord\":\"" + pwd + "\",\"NewPassWord\":\"" + newPwd + "\"}");
            return Site.Phone(method, "BelratorValue", json);
        }

        const string True = "{\"success\":\"True\"}", False = "{\"success\":\"False\"}";

        [Fact]
        public void StaffLogsInAndChangesPassword()
        {
            Assert.Equal(True, Call("Login", "CODE_WORD_PLACEHOLDER", "U01", "123"));
            Assert.Equal(True, Call("Login", "CODE_WORD_PLACEHOLDER", "张三", "123"));
            Assert.Equal("\"error\"", Call("Login", "WltWord", "U01", "123"));
            Assert.Equal(False, Call("Login", "CODE_WORD_PLACEHOLDER", "U02", "456"));   // stopped
            Assert.Equal(False, Call("Login", "CODE_WORD_PLACEHOLDER", "U03", "789"));   // deleted
            Assert.Equal("原密码不正确！", Call("LogUpdatePwd", "WltWord", "U01", "000", "x"));
            Assert.Equal("", Call("LogUpdatePwd", "WltWord", "NOBODY", "123", "x"));
            Assert.Equal("true", Call("LogUpdatePwd", "WltWord", "U01", "123", "321"));
            Assert.Equal(False, Call("Login", "CODE_WORD_PLACEHOLDER", "U01", "123"));
            Assert.Equal(True, Call("Login", "CODE_WORD_PLACEHOLDER", "U01", "321"));
        }

        [Fact]
        public void DealerLogsInAndChangesPassword()
        {
            Assert.Equal(True, Call("DelarsLogin", "WltWord", "D01", "abc"));
            Assert.Equal(False, Call("DelarsLogin", "WltWord", "D02", "def"));           // stopped dealer
            Assert.Equal("原密码不正确！", Call("DelarsLogUpdatePwd", "WltWord", "D01", "000", "x"));
            Assert.Equal("true", Call("DelarsLogUpdatePwd", "WltWord", "D01", "abc", "xyz"));
            Assert.Equal(True, Call("DelarsLogin", "WltWord", "华东经销商", "xyz"));
            Assert.Equal(False, Call("DelarsLogin", "WltWord", "D01", "abc"));
        }
    }
}
