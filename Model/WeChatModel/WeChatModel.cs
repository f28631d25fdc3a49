namespace Model.WeChatModel
{
    /// <summary>
    /// Row passed back by the WeChat BLL (WeChatBaseBll.cs).
    /// </summary>
    public class GetUserData
    {
        public string Comment { get; set; }
        public string LoginID { get; set; }
        public string Mobile { get; set; }
        public string Person { get; set; }
        public string State { get; set; }
        public string SysID { get; set; }
        public string WeChatID { get; set; }
    }

    /// <summary>
    /// Row passed back by the WeChat BLL (WeChatBaseBll.cs).
    /// </summary>
    public class ReportDaySumMaryModel
    {
        public string CollectionBillTotal { get; set; }
        public string backsaleqty { get; set; }
        public string backsaletotal { get; set; }
        public string saleqty { get; set; }
        public string saletotal { get; set; }
        public string loginid { get; set; }
        public string loginname { get; set; }
    }

    /// <summary>
    /// Row passed back by the WeChat BLL (WeChatBaseBll.cs).
    /// </summary>
    public class ReturnBillNameWhere
    {
        public string billhead { get; set; }
        public string billname { get; set; }
        public string billtype { get; set; }
        public string billtypeid { get; set; }
        public string typename { get; set; }
    }

    /// <summary>
    /// Row passed back by the WeChat BLL (WeChatBaseBll.cs).
    /// </summary>
    public class ReturnWhere
    {
        public string ParID { get; set; }
        public string FullName { get; set; }
        public string Sonnum { get; set; }
        public string UserCode { get; set; }
        public string TypeID { get; set; }
        public string Leveal { get; set; }
    }
}
