// Stand-in for the reverse geocoder that the test WebMethod GetAddress
// (EVTAVIA/AndroidWebSevice.VisitsAndLogin.asmx.cs) calls: <url>?...&location=<lat>,<lng>&output=xml.
// It answers from a table (geocoder.txt: one "lat<TAB>lng<TAB>address" a line, # starts a comment)
// in the geocoder's XML form: status 0 and the formatted_address of the nearest row within
// 0.01 degrees; with no such row, status 0 and no formatted_address.
using System.Globalization;
using System.Security;

namespace Hosts;

class Geocoder
{
    readonly List<(double Lat, double Lng, string Address)> table = new();

    public Geocoder(string file)
    {
        if (!File.Exists(file)) return;
        foreach (string line in File.ReadAllLines(file))
        {
            if (line.Trim() == "" || line.TrimStart().StartsWith("#")) continue;
            string[] f = line.Split('\t', 3);
            table.Add((double.Parse(f[0], CultureInfo.InvariantCulture), double.Parse(f[1], CultureInfo.InvariantCulture), f[2].Trim()));
        }
    }

    public string Answer(Dictionary<string, string> args)
    {
        string[] location = args.GetValueOrDefault("location", "").Split(',');
        if (location.Length != 2
            || !double.TryParse(location[0], NumberStyles.Float, CultureInfo.InvariantCulture, out double lat)
            || !double.TryParse(location[1], NumberStyles.Float, CultureInfo.InvariantCulture, out double lng))
            return Response("2", "");
        var near = table.Where(r => Math.Abs(r.Lat - lat) <= 0.01 && Math.Abs(r.Lng - lng) <= 0.01)
            .OrderBy(r => (r.Lat - lat) * (r.Lat - lat) + (r.Lng - lng) * (r.Lng - lng)).ToList();
        string result = "<location><lat>" + location[0] + "</lat><lng>" + location[1] + "</lng></location>";
        if (near.Count > 0)
            result += "<formatted_address>" + SecurityElement.Escape(near[0].Address) + "</formatted_address>";
        return Response("0", result);
    }

    static string Response(string status, string result)
    {
        return "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<GeocoderSearchResponse><status>" + status
            + "</status><result>" + result + "</result></GeocoderSearchResponse>";
    }
}
