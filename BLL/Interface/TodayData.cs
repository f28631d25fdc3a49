/*
 * Builds per-day summaries for a phone client from tables returned by the edition-specific phone
 * interface. TodayyData turns each row of one totals table into a TodayDatas object of trimmed
 * strings. GetListFZ also receives two side tables through ref parameters. The first side table
 * supplies one comma-joined list of AtypeId values and names shared by all results. The second
 * supplies amounts per KtypeID and date, which are attached to the matching summary row and
 * summed. Some columns read later are added first, so those name lookups succeed with empty
 * values.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DBUtility.PhoneInterface;
using DBUtility.DBManager;
namespace BLL.Interface
{
    /// <summary>
    /// 今日数据
    /// </summary>
    public class TodayData
    {
        /// <param name="DbName">数据库</param>
        /// <param name="editionname">版本名称</param>
        /// <param name="stypeid">职员id</param>
        /// <param name="StartTime">开始时间</param>
        /// <param name="EndTime">结束时间</param>
        /// <returns></returns>
        public List<TodayDatas> TodayyData(string DbName, string editionname, string stypeid, string StartTime, string EndTime)
        {
            List<TodayDatas> list = new List<TodayDatas>();
           // Chooses the implementation for editionname on each call.
           BasePhoneInterface b =  PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);
            DataTable dt = new DataTable();
            dt = null;
            // Copy lets columns be added below without changing the table the interface returned.
            // A null return from TodayDataa would throw here.
            dt = b.TodayDataa(DbName, stypeid, StartTime, EndTime).Copy();
            // DataColumnCollection lookups ignore case when no exact match exists, so adding
            // SaleTotal here lets the later read of "saletotal" succeed. Cells in an added column
            // are DBNull, whose text is "". Columns not added here, such as saleqty or paymoney,
            // must come from the interface or the read throws.
            if (!dt.Columns.Contains("SaleTotal")) { dt.Columns.Add("SaleTotal", typeof(string)); }
            if (!dt.Columns.Contains("BuyTotal")) { dt.Columns.Add("BuyTotal", typeof(string)); }
            if (!dt.Columns.Contains("SaleBackTotal")) { dt.Columns.Add("SaleBackTotal", typeof(string)); }
            if (!dt.Columns.Contains("BuyBackTotal")) { dt.Columns.Add("BuyBackTotal", typeof(string)); }
            if (!dt.Columns.Contains("purchasetotal")) { dt.Columns.Add("purchasetotal", typeof(string)); }
            if (!dt.Columns.Contains("FeiyongTotal")) { dt.Columns.Add("FeiyongTotal", typeof(string)); }
            // The row count is captured once in i. Each row yields one TodayDatas, in table order.
            for (int i = dt.Rows.Count, j = 0; j < i; j++)
            {
                list.Add(new TodayDatas()
                {
                    SaleTotal = dt.Rows[j]["saletotal"].ToString().Trim(),
                    SaleQty = dt.Rows[j]["saleqty"].ToString().Trim(),
                    BuyQty = dt.Rows[j]["purchaseqty"].ToString().Trim(),
                    BuyTotal = dt.Rows[j]["purchasetotal"].ToString().Trim(),
                    SaleBackQty = dt.Rows[j]["saletuiqty"].ToString().Trim(),
                    SaleBackTotal = dt.Rows[j]["saletuitotal"].ToString().Trim(),
                    BuyBackQty = dt.Rows[j]["purtuiqty"].ToString().Trim(),
                    BuyBackTotal = dt.Rows[j]["purtuitotal"].ToString().Trim(),
                    Paymoney = dt.Rows[j]["paymoney"].ToString().Trim(),
                    FeiyongTotal = dt.Rows[j]["feiyongtotal"].ToString().Trim(),
                    CollectTotal = dt.Rows[j]["receiprmoney"].ToString().Trim(),

                }
                  );
            }
            return list;
        }
        /// <summary>
        /// Flat holder for one row of totals. Values are kept as trimmed text, not numbers.
        /// </summary>
        public class TodayDatas
        {
            /// <summary>
            /// 销售总数量
            /// </summary>
            public string SaleQty { get; set; }
            /// <summary>
            /// 销售总额
            /// </summary>
            public string SaleTotal { get; set; }
            /// <summary>
            /// 采购总数量
            /// </summary>
            public string BuyQty { get; set; }
            /// <summary>
            /// 采购总额
            /// </summary>
            public string BuyTotal { get; set; }
            /// <summary>
            /// 销售退货总数量
            /// </summary>
            public string SaleBackQty { get; set; }
            /// <summary>
            /// 销售退货总额
            /// </summary>
            public string SaleBackTotal { get; set; }
            /// <summary>
            /// 付款总额
            /// </summary>
            public string Paymoney { get; set; }
            /// <summary>
            /// 收款总额
            /// </summary>
            public string CollectTotal { get; set; }
            /// <summary>
            /// 采购退货总数量
            /// </summary>
            public string BuyBackQty { get; set; }
            /// <summary>
            /// 采购退货总额
            /// </summary>
            public string BuyBackTotal { get; set; }
            /// <summary>
            /// 费用总额
            /// </summary>
            public string FeiyongTotal { get; set; }

        }

        /// <param name="DbName"></param>
        /// <param name="editionname"></param>
        /// <param name="stypeid"></param>
        /// <param name="StartTime"></param>
        /// <param name="EndTime"></param>
        /// <param name="Type"></param>
        /// <param name="LoginID"></param>
        /// <returns></returns>
        public List<TodayDatafz> GetListFZ(string DbName, string editionname, string stypeid, string StartTime, string EndTime, string Type, string LoginID)
        {
            List<TodayDatafz> list = new List<TodayDatafz>();
            BasePhoneInterface b = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);
            DataTable dt = new DataTable();
            dt = null;
            DataTable dt1 = new DataTable();
            DataTable dt2 = new DataTable();
            // dt1 and dt2 are filled by the interface through ref. The empty tables created above
            // are only starting values, which the interface may replace.
            dt = b.GetListFZ(DbName, editionname, stypeid, StartTime, EndTime, Type, LoginID, ref dt1, ref dt2).Copy();
            // Same case-insensitive guard as in TodayyData, so these columns can be read even when
            // the interface omits them. The purchasetuiqty and purchasetuitotal columns read below
            // are not added and must be present.
            if (!dt.Columns.Contains("KtypeName")) { dt.Columns.Add("KtypeName", typeof(string)); }
            if (!dt.Columns.Contains("BillDate")) { dt.Columns.Add("BillDate", typeof(string)); }
            if (!dt.Columns.Contains("KtypeID")) { dt.Columns.Add("KtypeID", typeof(string)); }
            if (!dt.Columns.Contains("TrueTotal")) { dt.Columns.Add("TrueTotal", typeof(string)); }
            if (!dt.Columns.Contains("SaleTotal")) { dt.Columns.Add("SaleTotal", typeof(string)); }
            if (!dt.Columns.Contains("BuyTotal")) { dt.Columns.Add("BuyTotal", typeof(string)); }
            if (!dt.Columns.Contains("SaleBackTotal")) { dt.Columns.Add("SaleBackTotal", typeof(string)); }
            if (!dt.Columns.Contains("BuyBackTotal")) { dt.Columns.Add("BuyBackTotal", typeof(string)); }
            if (!dt.Columns.Contains("purchasetotal")) { dt.Columns.Add("purchasetotal", typeof(string)); }
            string ATypeIds = "";
            string ATypeNames = "";

            // Every dt1 row adds its AtypeId and FullName followed by a comma, and the trailing
            // comma is removed afterwards. For example, ids "1" and "2" become "1,2". With no
            // rows, both strings stay "".
            if (dt1.Rows.Count > 0)
            {
                for (int m = 0; m < dt1.Rows.Count; m++)
                {
                    ATypeIds +=dt1.Rows[m]["AtypeId"].ToString()+",";
                    ATypeNames +=dt1.Rows[m]["FullName"].ToString()+",";

                }
                ATypeIds = ATypeIds.Remove(ATypeIds.Length - 1, 1);
                ATypeNames = ATypeNames.Remove(ATypeNames.Length - 1, 1);
            }
            int count1 = dt.Rows.Count;
            string date = "";
            string species = "";
            for (int j = 0; j < count1; j++)
            {
                List<ATypeList> q = new List<ATypeList>();
                ATypeList a = new ATypeList();
                // Rows of dt2 belong to this summary when their KtypeID and date texts exactly
                // equal this row's trimmed KtypeID and BillDate. dt2's values are not trimmed, and
                // dates are compared as text, not as dates.
                species = dt.Rows[j]["KtypeID"].ToString().Trim();
                date = dt.Rows[j]["BillDate"].ToString().Trim();
                // sumtotal restarts at zero for each summary row.
                double sumtotal=0;
                for (int i = 0; i < dt2.Rows.Count; i++)
                {
                    if (species == dt2.Rows[i]["KtypeID"].ToString() && date == dt2.Rows[i]["date"].ToString())
                    {
                        q.Add(new ATypeList()
                        {
                            ATypeID_ = dt2.Rows[i]["AtypeId"].ToString (),
                            ATypeName = dt2.Rows[i]["FullName"].ToString(),
                            Total = Double.Parse(dt2.Rows[i]["Total"].ToString().Trim()==""?"0":dt2.Rows[i]["Total"].ToString().Trim())
                        });
                        sumtotal =sumtotal+ Double.Parse(dt2.Rows[i]["Total"].ToString().Trim()==""?"0":dt2.Rows[i]["Total"].ToString().Trim());

                    }
                }
                // Every row gets the same ATypeIds and ATypeNames, while ATypeList and SumTotal
                // hold only this row's matches. A row with no match gets an empty list and 0.
                list.Add(new TodayDatafz()
                     {
                         BillDate = dt.Rows[j]["BillDate"].ToString().Trim(),
                         KtypeID = dt.Rows[j]["KtypeID"].ToString().Trim(),
                         KtypeName = dt.Rows[j]["KtypeName"].ToString().Trim(),
                         TrueTotal = dt.Rows[j]["TrueTotal"].ToString().Trim(),
                         SaleQty = dt.Rows[j]["saleqty"].ToString().Trim(),
                         SaleTotal = dt.Rows[j]["saletotal"].ToString().Trim(),
                         BuyQty = dt.Rows[j]["purchaseqty"].ToString().Trim(),
                         BuyTotal = dt.Rows[j]["purchasetotal"].ToString().Trim(),
                         SaleBackQty = dt.Rows[j]["saletuiqty"].ToString().Trim(),
                         SaleBackTotal = dt.Rows[j]["saletuitotal"].ToString().Trim(),
                         BuyBackQty = dt.Rows[j]["purchasetuiqty"].ToString().Trim(),
                         BuyBackTotal = dt.Rows[j]["purchasetuitotal"].ToString().Trim(),
                         ATypeIds = ATypeIds,
                         ATypeNames = ATypeNames,
                         SumTotal = sumtotal,
                         ATypeList = q
                     }

                 );
            }
            return list;
        }
        /// <summary>
        /// One summary for a KtypeID and BillDate pair. It holds the string totals of that row plus
        /// the breakdown gathered from the second side table.
        /// </summary>
        public class TodayDatafz
        {
            public string BillDate { get; set; }

            public string KtypeID { get; set; }

            public string KtypeName { get; set; }

            public string TrueTotal { get; set; }
            /// <summary>
            /// 销售总数量
            /// </summary>
            public string SaleQty { get; set; }
            /// <summary>
            /// 销售总额
            /// </summary>
            public string SaleTotal { get; set; }
            /// <summary>
            /// 采购总数量
            /// </summary>
            public string BuyQty { get; set; }
            /// <summary>
            /// 采购总额
            /// </summary>
            public string BuyTotal { get; set; }
            /// <summary>
            /// 销售退货总数量
            /// </summary>
            public string SaleBackQty { get; set; }
            /// <summary>
            /// 销售退货总额
            /// </summary>
            public string SaleBackTotal { get; set; }
            /// <summary>
            /// 采购退货总数量
            /// </summary>
            public string BuyBackQty { get; set; }
            /// <summary>
            /// 采购退货总额
            /// </summary>
            public string BuyBackTotal { get; set; }
            /// <summary>
            /// Comma-joined AtypeId values from the first side table, identical on every result;
            /// ATypeNames holds the matching FullName values in the same order.
            /// </summary>
            public string ATypeIds { get; set; }

            public string ATypeNames { get; set; }

            /// <summary>
            /// Sum of the Total values in ATypeList.
            /// </summary>
            public Double SumTotal { get; set; }
            public List<ATypeList> ATypeList { get; set; }

        }
        /// <summary>
        /// One matching row of the second side table, with its Total already parsed to a double.
        /// </summary>
        public class ATypeList
        {
            public string ATypeID_ { get; set; }

            public string ATypeName { get; set; }

            public Double Total { get; set; }
        }
    }
}
