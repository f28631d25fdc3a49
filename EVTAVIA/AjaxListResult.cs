using System.Collections.Generic;

namespace EVTAVIA
{
    /// <summary>
    /// 列表数据返回（页面读 List、Result、Total）
    /// </summary>
    public class AjaxListResult<T>
    {
        public List<T> List { get; set; }

        public bool Result { get; set; }

        public int Total { get; set; }
    }
}
