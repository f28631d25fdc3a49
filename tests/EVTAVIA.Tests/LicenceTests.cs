using System;
using System.Net.Http;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using Xunit;

namespace EVTAVIA.Tests
{
    /// <summary>J02: the phone registers against the licence seats (PhoneChecked: Belrator_Data, Belrator_RegisterUser; DelarsPhoneChecked:
    /// master.Belrator_DealersData, the customer database's Belrator_DealersRegisterUser); the site lists, unbinds and binds the phones.</summary>
    [Collection("site")]
    public class LicenceTests
    {
        public LicenceTests()
        {
            Licence(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "", ""); // the trial of a new installation
            Site.Seed("J02Data", "J02Data.sql");
        }

        internal static string Check(string method, string imei, string codeWord = "WltWord", string db = "J02Data")
        {
            return Site.Phone(method, "BelratorValue", "{\"CodeWord\":\"" + codeWord + "\",\"DbName\":\"" + db + "\",\"IfUpdate\":\"0\",\"PhoneNum\":\"" + imei
                + "\",\"PhoneType\":\"MI 8\",\"PhoneTel\":\"13900000001\",\"LoginID\":\"U01\",\"LoginName\":\"张三\",\"UsePeople\":\"张三\"}");
        }

        internal static void Licence(string firstStart, string endTime, string users, string db = "WltSystemData", string table = "Belrator_Data")
        {
            Site.Db(db, "UPDATE " + table + " SET FirstStartTime=@p0, RegisterEndTime=@p1, RegisterUsercount=@p2 WHERE Virtual IS NULL OR Virtual=''", firstStart, endTime, users);
        }

        static string Bound(string imei)
        {
            var rows = Site.Db("J02Data", "SELECT Loginid FROM Belrator_RegisterUser WHERE Imie=@p0 AND Deleted='0'", imei);
            return rows.Rows.Count == 0 ? null : rows.Rows[0][0].ToString();
        }

        [Fact]
        public void PhoneRegistersInTrialOfNewInstallation()
        {
            Assert.Equal("错误代码002", Check("PhoneChecked", "IMEI-A"));
            Assert.Equal("U01", Bound("IMEI-A"));
            Assert.Equal("错误代码003", Check("PhoneChecked", "IMEI-B", "wrong"));
            // a dealer's phone: the dealer licence's trial from today, the phone kept in the dealers' Belrator_DealersRegisterUser
            Site.Seed("J24Data", "J24Data.sql");
            Site.Seed("master", "J24master.sql");
            Licence(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "", "", "master", "Belrator_DealersData");
            Assert.Equal("错误代码002", Check("DelarsPhoneChecked", "IMEI-D", db: "J24Data"));
            Assert.Equal("张三", Site.Db("J24Data", "SELECT UserName FROM Belrator_DealersRegisterUser WHERE Imie='IMEI-D' AND Deleted='0'").Rows[0][0]);
        }

        [Fact]
        public void TrialGuards()
        {
            Assert.Equal("错误代码006", Check("PhoneChecked", "IMEI-LEFT"));
            // 16 days after the first start the trial is over
            Licence(DateTime.Now.AddDays(-16).ToString("yyyy-MM-dd HH:mm:ss"), "", "");
            Assert.Equal("错误代码001", Check("PhoneChecked", "IMEI-A"));
            Assert.Null(Bound("IMEI-A"));
        }

        [Fact]
        public void RegisteredLicenceCountsSeatsAndExpires()
        {
            string old = DateTime.Now.AddDays(-100).ToString("yyyy-MM-dd HH:mm:ss");
            Licence(old, DateTime.Now.AddDays(30).ToString("yyyy-MM-dd"), "1");
            Assert.Equal("错误代码002", Check("PhoneChecked", "IMEI-A"));
            Assert.Equal("错误代码002", Check("PhoneChecked", "IMEI-A"));   // the bound phone again, seats full
            Assert.Equal("错误代码005", Check("PhoneChecked", "IMEI-B"));
            Assert.Null(Bound("IMEI-B"));
            Licence(old, DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd"), "5");
            Assert.Equal("错误代码001", Check("PhoneChecked", "IMEI-C"));
            Assert.Null(Bound("IMEI-C"));
        }

        [Fact]
        public void SiteListsUnbindsAndBindsPhones()
        {
            Site.Seed("RalmevelSystemData", "J01.sql");
            Assert.Equal("错误代码002", Check("PhoneChecked", "IMEI-A"));
            var guid = Site.Db("J02Data", "SELECT Guid FROM Belrator_RegisterUser WHERE Imie='IMEI-A'").Rows[0][0].ToString();
            var web = Site.Browser("J02", "U01", "123");

            var list = JObject.Parse(web.GetStringAsync("/Register/GetLoginData?username=&telxno=&telnumber=&telno=&pagesize=10&page=0").Result);
            Assert.Equal(2, (int)list["Total"]);
            Assert.Contains(list["dTable"], r => F(r, "Imie") == "IMEI-A" && F(r, "deleted1") == "离职");

            // the registration server refuses the unbinding: the phone stays bound
            Assert.Equal("设备解除失败！", web.Post("/Register/jiebang", "jiebangstring", guid + ",,IMEI-A,张三"));
            Assert.Equal("U01", Bound("IMEI-A"));

            // binding mode: the operator U01 is tied to the phone IMEI-A, then set free
            Assert.Equal("ok", web.Post("/WLTManage/updateBindingPnoneMode", "userid", "U01", "guid", guid));
            Assert.Equal("IMEI-A", Site.Db("J02Data", "SELECT BindingPnoneMode FROM Belrator_User WHERE LoginID='U01'").Rows[0][0]);
            var phones = JObject.Parse(web.GetStringAsync("/WLTManage/GetBindingPnoneMode?pagesize=10&page=0&typeid=U01").Result);
            Assert.Contains(phones["dTable"], r => F(r, "IMIE") == "IMEI-A" && F(r, "BINDINGPNONEMODE") == "IMEI-A");
            Assert.Equal("ok", web.Post("/WLTManage/delBindingPnoneMode", "userid", "U01"));
            Assert.Equal("", Site.Db("J02Data", "SELECT BindingPnoneMode FROM Belrator_User WHERE LoginID='U01'").Rows[0][0]);
            Assert.Equal("err", web.Post("/WLTManage/delBindingPnoneMode", "userid", "NOBODY"));

            // the phone's user leaves: the phone is refused from then on (006), until restored
            Assert.Equal("操作成功！", web.Post("/Register/Leaving", "jiebangstring", guid + ",,IMEI-A,张三", "deleted", "0"));
            Assert.Equal("错误代码006", Check("PhoneChecked", "IMEI-A"));
            Assert.Equal("操作成功！", web.Post("/Register/Leaving", "jiebangstring", guid + ",,IMEI-A,张三", "deleted", "1"));
            Assert.Equal("错误代码002", Check("PhoneChecked", "IMEI-A"));
        }

        static string F(JToken row, string name) { return (string)((JObject)row).GetValue(name, StringComparison.OrdinalIgnoreCase); }
    }
}
