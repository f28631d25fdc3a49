namespace EVTAVIA
{
    /// <summary>
    /// 操作结果返回（页面读 Code、Result、Message）
    /// </summary>
    public class AjaxResult
    {
        public int Code { get; set; }

        public bool Result { get; set; }

        public string Message { get; set; }
    }
}
