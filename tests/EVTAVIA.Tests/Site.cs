using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Xml;
using Xunit;

namespace EVTAVIA.Tests
{
    /// <summary>Starts the site as the README says (start.sh: SQL Server stand-in, Hosts, fastcgi, nginx) on fresh databases, and stops it.</summary>
    public class Site : IDisposable
    {
        public static readonly string Root = FindRoot();
        public const string Url = "http://127.0.0.1:8080";
        public const string Sql = "server=127.0.0.1,14330;uid=sa;pwd=sa;Pooling=false";

        // EVTAVIA_SITE_RUNNING=1: use the site that is already running (databases kept) instead of a fresh one
        static readonly bool Running = Environment.GetEnvironmentVariable("EVTAVIA_SITE_RUNNING") == "1";

        public Site()
        {
            if (!Running)
            {
                Run("stop");
                var data = Path.Combine(Root, ".run", "sqldata");
                if (Directory.Exists(data)) Directory.Delete(data, true);
                Run("");
            }
            try { Db("RalmevelSystemData", "SELECT COUNT(*) FROM Belrator_ZT"); } // the account sets' table of a new installation (sql/)
            catch { Dispose(); throw; }
        }

        public void Dispose() { if (!Running) Run("stop"); }

        static void Run(string arg)
        {
            var p = Process.Start(new ProcessStartInfo("bash", Path.Combine(Root, "start.sh") + " " + arg) { UseShellExecute = false });
            p.WaitForExit();
        }

        static string FindRoot()
        {
            var dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "start.sh"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir;
        }

        /// <summary>Runs SQL on a database of the stand-in, with @p0, @p1... bound to the values.</summary>
        public static DataTable Db(string db, string sql, params object[] values)
        {
            using (var con = new SqlConnection(Sql + ";database=" + db))
            using (var cmd = new SqlCommand(sql, con))
            {
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
                var dt = new DataTable();
                new SqlDataAdapter(cmd).Fill(dt);
                return dt;
            }
        }

        /// <summary>Runs a seed file of tests/EVTAVIA.Tests/seed (batches split at lines "GO") on a database.</summary>
        public static void Seed(string db, string file)
        {
            var text = File.ReadAllText(Path.Combine(Root, "tests", "EVTAVIA.Tests", "seed", file));
            foreach (var batch in System.Text.RegularExpressions.Regex.Split(text, @"^\s*GO\s*$", System.Text.RegularExpressions.RegexOptions.Multiline))
                if (batch.Trim().Length > 0) Db(db, batch);
        }

        /// <summary>A browser logged in to the site at /Login/getLogin, as the login page posts it; keeps the forms cookie.</summary>
        public static HttpClient Browser(string ztcode, string username, string password)
        {
            var http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = new Uri(Url) };
            var form = new FormUrlEncodedContent(new[] {
                new KeyValuePair<string, string>("ztcode", ztcode), new KeyValuePair<string, string>("zt", "zt"),
                new KeyValuePair<string, string>("username", username), new KeyValuePair<string, string>("password", password) });
            var body = http.PostAsync("/Login/getLogin", form).Result.Content.ReadAsStringAsync().Result;
            Assert.Contains("\"Result\":true", body);
            return http;
        }

        /// <summary>The phone's call: HTTP POST of form fields to /AndroidWebSevice.asmx/Method; returns the text of the answer.</summary>
        public static string Phone(string method, params string[] fields)
        {
            var form = new List<KeyValuePair<string, string>>();
            for (int i = 0; i + 1 < fields.Length; i += 2) form.Add(new KeyValuePair<string, string>(fields[i], fields[i + 1]));
            using (var http = new HttpClient())
            {
                var answer = http.PostAsync(Url + "/AndroidWebSevice.asmx/" + method, new FormUrlEncodedContent(form)).Result;
                var body = answer.Content.ReadAsStringAsync().Result;
                Assert.True(answer.IsSuccessStatusCode, method + ": " + body);
                var xml = new XmlDocument();
                xml.LoadXml(body);
                return xml.DocumentElement.InnerText;
            }
        }
    }

    /// <summary>A browser's calls with an HttpClient such as Site.Browser's: GET a page, POST form fields; both return the answer's text.</summary>
    public static class Web
    {
        public static string Get(this HttpClient http, string url) { return http.GetStringAsync(url).Result; }

        public static string Post(this HttpClient http, string url, params string[] fields)
        {
            var form = new List<KeyValuePair<string, string>>();
            for (int i = 0; i + 1 < fields.Length; i += 2) form.Add(new KeyValuePair<string, string>(fields[i], fields[i + 1]));
            return http.PostAsync(url, new FormUrlEncodedContent(form)).Result.Content.ReadAsStringAsync().Result;
        }
    }

    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<Site> { }
}
