/*
 * Builds two paged report lists for account codes: a summary list and a detail ledger with a
 * running balance. Each method picks a data provider by EditionName through PhoneInterfaceManger,
 * gets a DataTable from it, cuts out one page of rows by the page number CountNub and copies
 * trimmed column values into row objects that hold only strings. Both methods use the same paging
 * rule: page 1 covers rows 0 to 17, and each later page covers the next 20 rows. GetDetailList
 * also keeps a running balance. It starts from a separate opening-total table, adds each row's
 * Increase and subtracts its Reduce, over every row before the page and then across the page
 * itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DBUtility;
using System.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Model;
using DBUtility.PhoneInterface;
using BLL;

namespace BLL.Interface
{
    /// <summary>
    /// 明细分类账-科目汇总
    /// </summary>
    public class GetATypeTotalReport
    {
        #region 属性定义

        /// <summary>
        /// Row of the summary list, filled from the provider's columns ATypeID_, ParID, Sonnum,
        /// ATypeName and Total, each converted to a string and trimmed.
        /// </summary>
        public class ATypeTotalReport
        {
            public string ATypeID_ { get; set; }
            public string ParID_ { get; set; }
            public string Sonnum { get; set; }
            public string ATypeName { get; set; }
            /// <summary>
            /// 合计
            /// </summary>
            public string Total { get; set; }

        }

        /// <summary>
        /// Row of the detail list; GetDetailList always sets Total to "0" and fills Increase,
        /// Reduce and Balance from doubles formatted with ToString.
        /// </summary>
        public class ATypeDetailTotalReport
        {
            /// <summary>
            /// 单据单号
            /// </summary>
            public string BillNumberID { get; set; }
            /// <summary>
            /// 单据类型编号
            /// </summary>
            public string BillTypeID { get; set; }

            /// <summary>
            /// 单据类型英文名
            /// </summary>
            public string BillType { get; set; }
            /// <summary>
            /// 单据类型中文名
            /// </summary>
            public string BillTypeName { get; set; }
            /// <summary>
            /// 业务日期
            /// </summary>
            public string BillDate { get; set; }
            /// <summary>
            /// 科目编号
            /// </summary>
            public string AtypeID { get; set; }
            /// <summary>
            /// 科目名称
            /// </summary>
            public string AfullName { get; set; }
            /// <summary>
            /// 摘要编号
            /// </summary>
            public string EtypeID { get; set; }
            /// <summary>
            /// 摘要名称
            /// </summary>
            public string ETypeName { get; set; }
            //单据金额
            public string Total { get; set; }
            /// <summary>
            ///借方金额
            /// </summary>
            public string Increase { get; set; }
            /// <summary>
            ///贷方金额 
            /// </summary>
            public string Reduce { get; set; }
            /// <summary>
            /// 单据编号
            /// </summary>
            public string BillCode { get; set; }
            /// <summary>
            /// 备注
            /// </summary>
            public string Comment { get; set; }
            /// <summary>
            /// 往来单位编号
            /// </summary>
            public string BTypeid { get; set; }
            /// <summary>
            /// 往来单位名称
            /// </summary>
            public string BTypeName { get; set; }

            /// <summary>
            /// 余额
            /// </summary> 
            public string Balance { get; set; }

        }

        #endregion 属性定义

        #region 获取银行明细账－科目汇总
        /// <summary>
        /// 获取银行明细账－科目汇总
        /// </summary>
        /// <param name="EditionName">标识版本的字符串</param>
        /// <param name="SortID">分类项目编号</param>
        /// <param name="STypeID_">子结构类别的ID编码</param>
        /// <param name="ATypeID_">科目的ID编码</param>
        /// <param name="CountNub">页码</param>
        /// <param name="ANum">科目编码</param>
        /// <param name="UserID">用户编号</param>
        /// <param name="DbName">数据库名</param>
        /// <returns>明细分类账－科目汇总类</returns>
        public List<GetATypeTotalReport.ATypeTotalReport> GetList(string EditionName, string SortID, string STypeID_, string ATypeID_, string CountNub, string ANum, string UserID, string DbName)
        {
            // Returned empty when the requested page starts at or past the last row.
            List<GetATypeTotalReport.ATypeTotalReport> li = new List<GetATypeTotalReport.ATypeTotalReport>();
            BasePhoneInterface phone = PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            DataTable dtBill = new DataTable();

            // All filter arguments are passed to the provider; this method does no filtering of
            // its own and only pages the rows it gets back.
            dtBill = phone.GetATypeTotalReport(DbName,SortID, STypeID_, ATypeID_, ANum, UserID); ;

            int totalCount = dtBill.Rows.Count;
            // int.Parse throws FormatException on an empty or non-numeric CountNub, so the caller
            // must send the page number as digits.
            int cc = int.Parse(CountNub);
            int beign;
            int end;
            // Page 1 is shorter, 18 rows (indexes 0 to 17, end exclusive), so later pages start at
            // index 18.
            if (cc == 1)
            {
                beign = 0;
                end = 18;
            }
            else
            {
                // For page 2, begin = 20*1-2 = 18 and end = 38, giving rows 18 to 37; page 3 gives
                // 38 to 57, so pages follow page 1 without gap or overlap.
                beign = 20 * (cc - 1) - 1 - 1;//beign控制查询起始位置
                end = 20 * cc - 1 - 1;//end控制查询结束位置
            }
            //如果起始位置超出总条数直接返回
            if (beign > totalCount) 
            {
                return li;
            }
            //如果结束位置超出总条数，查询结束位置为总条数
            if (end > totalCount) 
            {
                // end is exclusive, so clamping it to the row count keeps Rows[i] in range; with
                // 25 rows, page 2 yields rows 18 to 24.
                end = totalCount;
            }
            for (int i = beign; i < end; i++)
            {

                // Each named column must exist or the indexer throws; DBNull cells become ""
                // through ToString.
                li.Add(new GetATypeTotalReport.ATypeTotalReport()
                { 
                    ATypeID_ = dtBill.Rows[i]["ATypeID_"].ToString().Trim(),
                    ParID_ = dtBill.Rows[i]["ParID"].ToString().Trim(),
                    Sonnum = dtBill.Rows[i]["Sonnum"].ToString().Trim(),
                    ATypeName = dtBill.Rows[i]["ATypeName"].ToString().Trim(),
                    Total = dtBill.Rows[i]["Total"].ToString().Trim()
                });

            }
            return li;
        }
        #endregion

        #region 银行明细账－获取科目明细

        /// <summary>
        /// 获取银行明细账－获取科目明细
        /// </summary>
        /// <param name="EditionName">标识版本的字符串</param>
        /// <param name="BeginDate">开始日期</param>
        /// <param name="CountNub">页码</param>
        /// <param name="EndDate">结束日期</param>
        /// <param name="UserID">用户编号</param>
        /// <param name="STypeID_">子结构类别的ID编码</param>
        /// <param name="ATypeID_">科目的ID编码</param>
        /// <param name="ANum">科目的自编码</param>
        /// <param name="DbName">数据库名</param>
        /// <returns>ATypeDetailTotalReport类</returns>
        public List<GetATypeTotalReport.ATypeDetailTotalReport> GetDetailList(string EditionName, string BeginDate, string CountNub, string EndDate, string STypeID_, string ATypeID_, string ANum, string UserID, string DbName)
        {
            List<GetATypeTotalReport.ATypeDetailTotalReport> li = new List<GetATypeTotalReport.ATypeDetailTotalReport>();
            BasePhoneInterface phone = PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            DataTable dtBill = new DataTable();
            DataTable dt_BeignTotal = new DataTable();
            // GetATypeTotalDetailList fills dt_BeignTotal through the ref parameter and returns
            // the ledger rows, which then pass through Billtype.GetBillTypeName; the loop below
            // reads the BillChineseTypeName and BillTypeName columns from the table that call
            // returns.
            dtBill = Billtype.GetBillTypeName(EditionName, phone.GetATypeTotalDetailList(DbName, BeginDate, EndDate, STypeID_, ATypeID_, UserID,ref dt_BeignTotal));
            // The column is added when the provider leaves it out, so the reads below don't throw;
            // the new cells are DBNull, read as "" and counted as 0.
            if (!dtBill.Columns.Contains("Increase"))
            {
                dtBill.Columns.Add("Increase", typeof(System.String));
            }
            
            // Same guard for the credit column, for the same reason.
            if (!dtBill.Columns.Contains("Reduce"))
            {
                dtBill.Columns.Add("Reduce", typeof(System.String));
            }

            int totalCount = dtBill.Rows.Count;
            // Same page rule and bounds checks as GetList, so a page number maps to the same row
            // range in both reports.
            int cc = int.Parse(CountNub);
            int beign;
            int end;
            if (cc == 1)
            {
                beign = 0;
                end = 18;
            }
            else
            {
                beign = 20 * (cc - 1) - 1 - 1;//beign控制查询起始位置
                end = 20 * cc - 1 - 1;//end控制查询结束位置
            }
            //如果起始位置超出总条数直接返回
            if (beign > totalCount)
            {
                return li;
            }
            //如果结束位置超出总条数，查询结束位置为总条数
            if (end > totalCount)
            {
                end = totalCount;
            }
            //期初余额
            double dou_BFrist = 0;
            // Only the first row's Total is used; with no rows, or a blank value, the opening
            // balance stays 0.
            if (dt_BeignTotal.Rows.Count > 0)
            {
                dou_BFrist = double.Parse(dt_BeignTotal.Rows[0]["Total"].ToString().Trim()=="" ? "0" : dt_BeignTotal.Rows[0]["Total"].ToString().Trim());
            }
            
            double doubleIncrease = 0;
            double doubleReduce = 0;
            // Rows before the page are folded into the balance so that a later page continues from
            // where the previous one ended; with an opening balance of 100 and rows 0 to 17
            // netting +40, page 2 starts at 140.
            for (int k = 0; k < beign; k++)
            {
                dou_BFrist = dou_BFrist + double.Parse(dtBill.Rows[k]["Increase"].ToString().Trim() == "" ? "0" : dtBill.Rows[k]["Increase"].ToString().Trim()) - double.Parse(dtBill.Rows[k]["Reduce"].ToString().Trim() == "" ? "0" : dtBill.Rows[k]["Reduce"].ToString().Trim());
            }
            for (int i = beign; i < end; i++)
            {
                // Blank cells count as 0; any other text that isn't a number makes double.Parse
                // throw and stops the whole list.
                doubleIncrease = double.Parse(dtBill.Rows[i]["Increase"].ToString().Trim() == "" ? "0" : dtBill.Rows[i]["Increase"].ToString().Trim());
                doubleReduce = double.Parse(dtBill.Rows[i]["Reduce"].ToString().Trim() == "" ? "0" : dtBill.Rows[i]["Reduce"].ToString().Trim());
                // The running figure starts at the opening balance and carries over the rows of
                // earlier pages. For an opening balance of 100 and two rows (+50, -30), it goes 150
                // and then 120.
                dou_BFrist = dou_BFrist + doubleIncrease - doubleReduce;
                // Balance shows the running figure after this row's movement, not before it.
                li.Add(new ATypeDetailTotalReport()
                {
                    BillNumberID = dtBill.Rows[i]["Vchcode"].ToString().Trim(),
                    BillTypeID = dtBill.Rows[i]["BillTypeID"].ToString().Trim(),
                    BillTypeName = dtBill.Rows[i]["BillChineseTypeName"].ToString().Trim(),
                    BillType = dtBill.Rows[i]["BillTypeName"].ToString().Trim(),
                    BillDate = DateTime.Parse(dtBill.Rows[i]["Date"].ToString().Trim()).ToString("yyyy-MM-dd HH:mm:ss"),
                    AtypeID = dtBill.Rows[i]["AtypeID"].ToString().Trim(),
                    AfullName = dtBill.Rows[i]["AfullName"].ToString().Trim(),
                    EtypeID = dtBill.Rows[i]["EtypeID"].ToString().Trim(),
                    ETypeName = dtBill.Rows[i]["EfullName"].ToString().Trim(),
                    Total = "0",
                    Increase = doubleIncrease.ToString(),
                    Reduce = doubleReduce.ToString(),
                    BillCode = dtBill.Rows[i]["Number"].ToString().Trim(),
                    Comment = dtBill.Rows[i]["Comment"].ToString().Trim(),
                    BTypeid = dtBill.Rows[i]["BtypeID"].ToString().Trim(),
                    BTypeName = dtBill.Rows[i]["BfullName"].ToString().Trim(),
                    Balance = dou_BFrist.ToString()
                });
                
            }
            // Rows come out in the provider's order, and the balances depend on that order.
            return li;
        }

        #endregion
    }
}
