using System.Data;

namespace EVTAVIA
{
    /// <summary>
    /// 表格数据返回（页面读 dTable、Total、Result）
    /// </summary>
    public class AjaxTableResult<T>
    {
        public DataTable dTable { get; set; }

        public int Total { get; set; }

        public bool Result { get; set; }
    }
}
