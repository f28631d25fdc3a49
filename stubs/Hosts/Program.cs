// Stand-ins for the three outside servers the site calls and that cannot run here:
//   /reg/MD5Decrypt.asmx/<Method>     the registration (licence) server: always refuses (Registration.cs)
//   /wechat/WebService.asmx/<Method>  the WeChat assistant server: keeps what it is sent (WeChat.cs)
//   /geocoder/v2/                     the reverse geocoder of GetAddress: answers from a table (Geocoder.cs)
using System.Net;
using System.Text;

namespace Hosts;

static class Program
{
    static async Task Main(string[] args)
    {
        if (args.Length < 2)
        {
            Console.Error.WriteLine("usage: Hosts <port> <data folder>");
            Environment.Exit(2);
        }
        int port = int.Parse(args[0]);
        string data = Path.GetFullPath(args[1]);
        Directory.CreateDirectory(data);

        var wechat = new WeChat(Path.Combine(data, "wechat.json"));
        var geocoder = new Geocoder(File.Exists(Path.Combine(data, "geocoder.txt"))
            ? Path.Combine(data, "geocoder.txt")
            : Path.Combine(AppContext.BaseDirectory, "geocoder.txt"));

        var listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        Console.WriteLine("Hosts listening on http://127.0.0.1:" + port + "/ (data " + data + ")");

        while (true)
        {
            var ctx = await listener.GetContextAsync();
            _ = Task.Run(() => Serve(ctx, wechat, geocoder));
        }
    }

    static void Serve(HttpListenerContext ctx, WeChat wechat, Geocoder geocoder)
    {
        var req = ctx.Request;
        // RawUrl keeps the query as the client sent it
        string raw = req.RawUrl ?? "/";
        if (raw.Any(c => c > 0x7F)) // unescaped UTF-8 bytes arrive one char a byte
            raw = Encoding.UTF8.GetString(Encoding.Latin1.GetBytes(raw));
        int q = raw.IndexOf('?');
        string path = Uri.UnescapeDataString(q < 0 ? raw : raw.Substring(0, q));
        string query = q < 0 ? "" : raw.Substring(q + 1);

        int status = 200;
        string answer;
        try
        {
            if (path.StartsWith("/reg/MD5Decrypt.asmx/", StringComparison.OrdinalIgnoreCase))
                answer = Registration.Answer(path.Substring("/reg/MD5Decrypt.asmx/".Length));
            else if (path.StartsWith("/wechat/WebService.asmx/", StringComparison.OrdinalIgnoreCase))
                answer = wechat.Answer(path.Substring("/wechat/WebService.asmx/".Length), query);
            else if (path.TrimEnd('/').Equals("/geocoder/v2", StringComparison.OrdinalIgnoreCase))
                answer = geocoder.Answer(Form(query));
            else
                answer = null;
            if (answer == null)
            {
                status = 404;
                answer = "Not found: " + path;
            }
        }
        catch (Exception ex)
        {
            status = 500;
            answer = ex.Message;
        }
        Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + req.HttpMethod + " " + path + " " + status);

        byte[] bytes = Encoding.UTF8.GetBytes(answer);
        ctx.Response.StatusCode = status;
        ctx.Response.ContentType = answer.StartsWith("<?xml") ? "text/xml; charset=utf-8" : "text/plain; charset=utf-8";
        ctx.Response.ContentLength64 = bytes.Length;
        ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
        ctx.Response.Close();
    }

    /// <summary>Name=value pairs of a query string or a form-encoded body.</summary>
    public static Dictionary<string, string> Form(string s)
    {
        var d = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        foreach (string pair in s.Split('&', StringSplitOptions.RemoveEmptyEntries))
        {
            int eq = pair.IndexOf('=');
            string name = eq < 0 ? pair : pair.Substring(0, eq);
            string value = eq < 0 ? "" : pair.Substring(eq + 1);
            d[WebUtility.UrlDecode(name)] = WebUtility.UrlDecode(value);
        }
        return d;
    }

    /// <summary>The answer of an ASMX method returning string (HttpGet/HttpPost protocols).</summary>
    public static string AsmxString(string value)
    {
        return "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<string xmlns=\"http://tempuri.org/\">"
            + System.Security.SecurityElement.Escape(value) + "</string>";
    }
}
