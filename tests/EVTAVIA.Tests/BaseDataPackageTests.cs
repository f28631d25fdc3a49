using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Mono.Data.Sqlite;
using Newtonsoft.Json.Linq;
using Xunit;

namespace EVTAVIA.Tests
{
    /// <summary>J04: the phone downloads the base data as a zipped SQLite file (UpdateWltDatabase, UpdateWltPicDatabase),
    /// asks for the package time (GetDBtime) and for the changes since a number (UpdateWltCYDatabase).</summary>
    [Collection("site")]
    public class BaseDataPackageTests
    {
        public BaseDataPackageTests() { Site.Seed("J04Data", "J04Data.sql"); }

        static string Package(string method, string codeWord = "WltWord", string version = "1", string edition = "LanriRix")
        {
            var answer = JArray.Parse(Site.Phone(method, "BelratorValue", "{\"Version\":\"" + version + "\",\"CodeWord\":\"" + codeWord + "\",\"DbName\":\"J04Data\",\"EditionName\":\"" + edition + "\"}"));
            return (string)answer[0]["Success"];
        }

        /// <summary>The phone's per-table download of the changes since a number (UpdateWltCYDatabase), as parsed JSON.</summary>
        static JToken Changes(string table, string number)
        {
            return JToken.Parse(Site.Phone("UpdateWltCYDatabase", "BelratorValue", "{\"EditionName\":\"LanriRix\",\"XiwamaxTime\":\"\",\"XiwamaxNumber\":\"" + number + "\",\"Table\":\"" + table + "\",\"DbName\":\"J04Data\"}"));
        }

        /// <summary>Unzips a package of the site's SqliteFileData folder and returns the rows of a query on its SQLite file.</summary>
        static List<string> Rows(string zip, string sql)
        {
            string dir = Path.Combine(Path.GetTempPath(), "j04-" + Guid.NewGuid().ToString("N"));
            ZipFile.ExtractToDirectory(Path.Combine(Site.Root, "EVTAVIA", "App_Data", zip), dir);
            try
            {
                var rows = new List<string>();
                using (var con = new SqliteConnection("Data Source=" + Directory.GetFiles(dir)[0]))
                {
                    con.Open();
                    using (var cmd = new SqliteCommand(sql, con))
                    using (var r = cmd.ExecuteReader())
                        while (r.Read()) rows.Add(r[0].ToString());
                }
                return rows;
            }
            finally { Directory.Delete(dir, true); }
        }

        [Fact]
        public void PhoneDownloadsBaseDataPackage()
        {
            Assert.Equal("-1", Package("UpdateWltDatabase", "wrong"));
            Assert.Equal("J04Data.zip", Package("UpdateWltDatabase"));
            Assert.Equal(new[] { "0000100001|可乐|6900000000011", "0000100002|橙汁|" },
                Rows("J04Data.zip", "SELECT TypeID_||'|'||FullName||'|'||BarCode FROM PType WHERE Sonnum=0 ORDER BY TypeID_"));
            Assert.Equal(new[] { "华联超市|0104", "好又多|" }, Rows("J04Data.zip", "SELECT FullName||'|'||PriceType FROM BType WHERE Sonnum=0 ORDER BY TypeID_"));
            Assert.Equal(new[] { "U01", "U02" }, Rows("J04Data.zip", "SELECT LoginID FROM Belrator_User ORDER BY LoginID"));
            Assert.Equal(new[] { "0101|零售价|RetailPrice", "0102|进价|", "0104|批发价|" }, Rows("J04Data.zip", "SELECT PriceTypeID||'|'||FullName||'|'||IFNULL(PriceName,'') FROM PriceType"));
            Assert.Equal(new[] { "0000100001|罐|1", "0000100001|箱|24", "0000100002|瓶|1" }, Rows("J04Data.zip", "SELECT PTypeID_||'|'||UnitName||'|'||CAST(UnitRate AS INT) FROM PTypeUnit ORDER BY PTypeID_, UnitNum"));
            Assert.Contains("UserPower", Rows("J04Data.zip", "SELECT TypeName FROM Belrator_Sysdata"));
            Assert.Equal(new[] { "总仓", "分仓" }, Rows("J04Data.zip", "SELECT FullName FROM Stock ORDER BY TypeID_"));

            // the package time is the one the build wrote; a second call within the minute gets the same package
            string time = Site.Db("J04Data", "SELECT TypeValues FROM Belrator_Sysdata WHERE TypeName='DbDateTimer'").Rows[0][0].ToString();
            Assert.NotEqual("", time);
            Assert.Equal(time, Package("GetDBtime"));
            Assert.Equal("-2", Package("GetDBtime", "wrong"));
            Assert.Equal("-1", Package("GetDBtimeDealers"));   // no dealers' package
            Assert.Equal("J04Data.zip", Package("UpdateWltDatabase"));

            Assert.Equal("J04Data_Pic.zip", Package("UpdateWltPicDatabase"));
            Assert.Equal(new[] { "0000100001|" + Convert.ToBase64String(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A }) },
                Rows("J04Data_Pic.zip", "SELECT PtypeID_||'|'||Image FROM Belrator_PtypeImage"));

            // the changes since number 2: only the product changed after it
            Assert.Equal(new[] { "0000100002" }, Changes("PType", "2")["PType"].Select(p => (string)p["TypeID_"]));

            // the add-on's tables from the start: each answers its seeded row (in its wrapper's list; UserSet as a bare array)
            foreach (var (table, list, key, value) in new[] { ("Belrator_SysData", "belrator_sysdata", "TypeName", "UserPower"),
                ("UserSet", null, "TypeName", "UserPower"), ("Belrator_ARight", "Belrator_ARight", "RightID", "0000100003"),
                ("Belrator_SRight", "Belrator_SRight", "RightID", "00001"), ("Belrator_DealersUserLimit", "Belrator_DealersUserlimit", "LimitType", "DealerReport"),
                ("Belrator_DealersSysData", "belrator_Dealerssysdata", "TypeName", "StockStandards"), ("Belrator_Latitude", "Belrator_Latitude", "btypeid", "0000100001") })
            {
                var answer = Changes(table, "0");
                Assert.Contains(value, (list == null ? answer : answer[list]).Select(r => (string)r[key]));
            }

            // no new data: nothing is built and the rebuild timer is cleared
            Site.Db("J04Data", "UPDATE Belrator_Sysdata SET TypeValues=@p0 WHERE TypeName='IfNewDataUpdate'", "否");
            Site.Db("J04Data", "UPDATE Belrator_Sysdata SET TypeValues=@p0 WHERE TypeName='UpdateDBTimer'", DateTime.Now.AddMinutes(-5).ToString("yyyy-MM-dd HH:mm:ss"));
            Assert.Equal("UpdateDBClose", Package("UpdateWltDatabase"));
            Assert.Equal("", Site.Db("J04Data", "SELECT TypeValues FROM Belrator_Sysdata WHERE TypeName='UpdateDBTimer'").Rows[0][0]);
        }

        [Fact]
        public void FzEditionDownloadsBaseDataPackage()
        {
            // an FZ edition's package carries the system data with its image column
            Assert.Equal("J04Data.zip", Package("UpdateWltDatabase", edition: "FZNetII66"));
            Assert.Contains("UserPower", Rows("J04Data.zip", "SELECT TypeName FROM Belrator_Sysdata"));
        }

        [Fact]
        public void QPEditionMarksItsFirstSalePriceAsTheDefault()
        {
            // the per-table download first fills the price types; on QPTopV40 sale price 1 is the default
            Site.Seed("J04QPData", "J04QP.sql");
            Site.Phone("UpdateWltCYDatabase", "BelratorValue", "{\"EditionName\":\"QPTopV40\",\"XiwamaxTime\":\"\",\"XiwamaxNumber\":\"0\",\"Table\":\"Belrator_UserPriceLimit\",\"DbName\":\"J04QPData\"}");
            Assert.Equal("PreSalePrice1|批发价", string.Join(",", Site.Db("J04QPData", "SELECT PriceName, FullName FROM Belrator_PriceType WHERE Type='DefaultSalePrice'").Rows.Cast<System.Data.DataRow>().Select(r => r[0] + "|" + r[1])));
        }
    }
}
