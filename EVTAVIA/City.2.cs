/*
 * Holds a city's CID, PID, name and zip code as unchecked settable strings.
 */
namespace EVTAVIA
{
    /// <summary>
    /// 城市
    /// </summary>
    public class City
    {
        public string CID { get; set; }

        public string PID { get; set; }

        public string CityName { get; set; }

        public string ZipCode { get; set; }
    }
}
