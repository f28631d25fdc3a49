using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using Newtonsoft.Json;

namespace EVTAVIA.Tests
{
    /// <summary>What the J15-J17, J21-J23 tests share: account set J12 on LanriRix (database J12Data), the phone's JSON, pictures under UserData.</summary>
    static class FieldJobs
    {
        public const string Db = "J12Data";
        /// <summary>A 4x4 PNG, as the phone sends a picture (base64).</summary>
        public const string Picture = "iVBORw0KGgoAAAANSUhEUgAAAAQAAAAECAIAAAAmkwkpAAAAEElEQVR4nGP4z8AARwzEcQCukw/x0F8jngAAAABJRU5ErkJggg==";

        public static void Seed()
        {
            Site.Seed("RalmevelSystemData", "J12.sql");
            Site.Seed(Db, "J12Data.sql");
        }

        /// <summary>BelratorValue: DbName and EditionName of J12, then the given fields.</summary>
        public static string Json(params object[] fields) { return JsonOn(Db, fields); }

        /// <summary>BelratorValue: DbName db and EditionName LanriRix, then the given fields.</summary>
        public static string JsonOn(string db, object[] fields)
        {
            var o = new Dictionary<string, object> { { "DbName", db }, { "EditionName", "LanriRix" } };
            for (int i = 0; i + 1 < fields.Length; i += 2) o[(string)fields[i]] = fields[i + 1];
            return JsonConvert.SerializeObject(o);
        }

        public static HttpClient Browser() { return Site.Browser("J12", "zhang", "123"); }

        /// <summary>The file under the site root that a stored path such as "UserData/KeHu/x.jpg" points to.</summary>
        public static string File(string stored) { return Path.Combine(Site.Root, "EVTAVIA", stored.TrimStart('~', '/')); }

        public static void Delete(params string[] stored)
        {
            foreach (var s in stored) if (!string.IsNullOrEmpty(s) && System.IO.File.Exists(File(s))) System.IO.File.Delete(File(s));
        }
    }
}
