// Stand-in for the WeChat assistant server (WebService.asmx, HTTP GET) that
// WeChatAssistantController calls; only the members it calls. It keeps what it is sent in
// <data folder>/wechat.json and answers from it, each answer as an ASMX string:
//   ComparyBaseInfoVersion?jsonvalue={company}   stores the PC's company info (by Codenumber)
//   UserPCZTyBaseInfo?jsonvalue=[{account set}]  stores the PC's account sets (by PCID and SysID)
//   WxuserBaseInfo?jsonvalue={user}              stores a bound WeChat user (by SysID)
//   DeleteUserWeiXin?jsonvalue={user}            removes that user: "true", or "false" if unknown
//   CheckWeiXinNo?wechatid=..&pcid=..            "true" unless that WeChat code is bound to another PC
// The query is decoded as ASP.NET decodes it ("+" is a space, "&" ends a value).
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace Hosts;

class WeChat
{
    readonly string file;
    readonly JsonObject store;

    public WeChat(string file)
    {
        this.file = file;
        store = File.Exists(file) ? JsonNode.Parse(File.ReadAllText(file)).AsObject() : new JsonObject();
        foreach (string list in new[] { "companies", "accountSets", "users" })
            if (store[list] == null) store[list] = new JsonArray();
    }

    public string Answer(string method, string query)
    {
        lock (store)
        {
            string answer;
            switch (method)
            {
                case "ComparyBaseInfoVersion":
                {
                    JsonObject company = Json(query).AsObject();
                    Put("companies", company, c => Same(c, company, "Codenumber"));
                    answer = "true";
                    break;
                }
                case "UserPCZTyBaseInfo":
                    foreach (JsonNode zt in Json(query).AsArray())
                        Put("accountSets", zt.AsObject(), z => Same(z, zt, "PCID") && Same(z, zt, "SysID"));
                    answer = "true";
                    break;
                case "WxuserBaseInfo":
                {
                    JsonObject user = Json(query).AsObject();
                    Put("users", user, u => Same(u, user, "SysID"));
                    answer = "true";
                    break;
                }
                case "DeleteUserWeiXin":
                {
                    JsonNode user = Json(query);
                    answer = Remove("users", u => Same(u, user, "SysID")) > 0 ? "true" : "false";
                    break;
                }
                case "CheckWeiXinNo":
                {
                    var args = Program.Form(query);
                    string wechatid = args.GetValueOrDefault("wechatid", "");
                    string pcid = args.GetValueOrDefault("pcid", "");
                    bool taken = store["users"].AsArray().Any(u =>
                        Get(u, "WeChatID") == wechatid && Get(u, "Codenumber") != pcid);
                    return Program.AsmxString(taken ? "此验证码已绑定到其他电脑" : "true");
                }
                default:
                    return null;
            }
            File.WriteAllText(file, store.ToJsonString(new JsonSerializerOptions { WriteIndented = true, Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping }));
            return Program.AsmxString(answer);
        }
    }

    static JsonNode Json(string query)
    {
        if (!Program.Form(query).TryGetValue("jsonvalue", out string json)) throw new ArgumentException("jsonvalue is missing");
        return JsonNode.Parse(json);
    }

    void Put(string list, JsonObject item, Func<JsonNode, bool> same)
    {
        Remove(list, same);
        store[list].AsArray().Add(item.DeepClone());
    }

    int Remove(string list, Func<JsonNode, bool> match)
    {
        JsonArray items = store[list].AsArray();
        var gone = items.Where(match).ToList();
        foreach (JsonNode n in gone) items.Remove(n);
        return gone.Count;
    }

    static bool Same(JsonNode a, JsonNode b, string name)
    {
        return Get(a, name) == Get(b, name);
    }

    /// <summary>A property as text, its name matched without regard to case.</summary>
    static string Get(JsonNode node, string name)
    {
        foreach (var p in node.AsObject())
            if (string.Equals(p.Key, name, StringComparison.OrdinalIgnoreCase))
                return p.Value?.ToString() ?? "";
        return "";
    }
}
