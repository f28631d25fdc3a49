/*
 * Holds a province's PID and name as unchecked settable strings.
 */
namespace EVTAVIA
{
    /// <summary>
    /// 省份
    /// </summary>
    public class Province
    {
        public string PID { get; set; }

        public string ProvinceName { get; set; }

    }
}
