using System;
using System.Collections.Generic;
using System.Net.Http;
using Newtonsoft.Json;

namespace EVTAVIA.Tests
{
    /// <summary>What the J18-J20 tests (attendance, GPS sign-in, visits) share: account set J13 on LanriRix (database J13Data),
    /// operators U01 张三 / U02 李四, customers B01 华联超市 / B02 物美超市.</summary>
    static class FieldWork
    {
        public const string Db = "J13Data";
        public static string Today { get { return DateTime.Now.ToString("yyyy-MM-dd"); } }

        public static void Seed()
        {
            Site.Seed("RalmevelSystemData", "J13.sql");
            Site.Seed(Db, "J13Data.sql");
        }

        /// <summary>BelratorValue: DbName and EditionName of J13, then the given fields.</summary>
        public static string Json(params object[] fields) { return FieldJobs.JsonOn(Db, fields); }

        public static string Phone(string method, params object[] fields) { return Site.Phone(method, "BelratorValue", Json(fields)); }

        public static HttpClient Browser() { return Site.Browser("J13", "U01", "123"); }

        /// <summary>GPS sign-in from the phone (BaiduSign): state "0" arrives (at customer btype when QianType is "1"), "1" leaves the customer.</summary>
        public static string Sign(string login, string name, string qianType, string btype, string state, string longitude, string codeWord = "YOUR_CODE_WORD")
        {
            return Phone("BaiduSign", "CodeWord", codeWord, "LoginID", login, "LoginName", name, "DepartmentID", "", "DepartmentName", "",
                "Longitude", longitude, "Latitude", "39.90", "Address", "北京朝阳路", "Accuracy", "10", "IMEI", "860000000000001", "Phonenub", "13800000001",
                "Obligate", "0", "Obligate1", "", "Comment", "", "LodeID", "", "OnLinetype", "0", "QianType", qianType, "BTypeID_", btype, "State", state);
        }
    }
}
