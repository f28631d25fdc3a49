/*
 * Returns one page of the stock detail report, with one record per product, color and size row.
 * The table from the edition's BasePhoneInterface is first padded with any missing optional
 * columns so that every read below succeeds. It is then paged in memory with the same arithmetic
 * as the sales order reports, and each row becomes a StockMXReport whose values stay as trimmed
 * text, apart from Sonnum.
 */
using System;
using System.Collections.Generic;
using System.Linq;


using System.Data.SqlClient;
using System.Data;
using DBUtility.PhoneInterface;
using DBUtility;
namespace BLL.Interface
{
    public class GetStockMXReport : BaseInterfaceBLL
    {

        /// <summary>
        /// CountNub arrives as text and is read with int.Parse, so a non-numeric value throws
        /// FormatException. It is the 1-based page number and is not passed to the backend query.
        /// </summary>
        public List<StockMXReport> GetList(string EditionName, string DbName,
                                            string KTypeID_, string PTypeID_, string ColorID, string SizeID,
                                            int j, string CountNub, string LoginID, string PNum, string KNum, int NotZreo, string STypeID_)
        {
            List<StockMXReport> List = new List<StockMXReport>();
            BasePhoneInterface interfa = PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            DataTable Data = new DataTable();

            // The table is used as returned, with no Copy, so the columns added below go onto the
            // object the backend handed back.
            Data = interfa.GetStockMXReport(DbName, KTypeID_, PTypeID_, ColorID, SizeID, j, LoginID, PNum, KNum, NotZreo, STypeID_);

            // Of the seven columns that may be added, only BarCode, AveTotal and RetailPrice are
            // read into records. An added column holds DBNull, which reads back as an empty
            // string.
            if (!Data.Columns.Contains("PStandard"))    //修补离线版4308报表没有PStandard（数据库报表没有）
            {
                Data.Columns.Add("PStandard", typeof(string));
            }

            if (!Data.Columns.Contains("BarCode"))    //修补离线版4309报表没有BarCode（数据库报表没有）
            {
                Data.Columns.Add("BarCode", typeof(string));
            }

            if (!Data.Columns.Contains("AveTotal"))    //修补离线版4309报表没有AveTotal（数据库报表没有）
            {
                Data.Columns.Add("AveTotal", typeof(string));
            }

            if (!Data.Columns.Contains("PType"))    //修补离线版4309报表没有PType（数据库报表没有）
            {
                Data.Columns.Add("PType", typeof(string));
            }
            if (!Data.Columns.Contains("RetailPrice"))    //修补离线版4309报表没有RetailPrice（数据库报表有一个总额）
            {
                Data.Columns.Add("RetailPrice", typeof(string));
            }
            if (!Data.Columns.Contains("Unit1"))    //修补离线版4309报表没有Unit1（数据库报表有一个总额）
            {
                Data.Columns.Add("Unit1", typeof(string));
            }
            if (!Data.Columns.Contains("Qty1"))    //修补离线版4309报表没有Qty1（数据库报表有一个总额）
            {
                Data.Columns.Add("Qty1", typeof(string));
            }

            int SignleQty = Data.Rows.Count;

            //分页
            int z = int.Parse(CountNub);
            int n, m;
            // Page 1 covers rows 0 to 17, page 2 rows 18 to 37, and page 3 rows 38 to 57.
            if (z == 1)
            {
                n = 0;
                m = 18;
            }
            else
            {
                n = (20 * (z - 1)) - 1 - 1;        /////////要注意 因为ID的值是从1开始的 而ROW的下表是从0开始的 所以在分页器中用时要么转化ID要比要ID 要么修改分页器   在分页录中修改时考虑栈溢出问题
                m = (20 * z) - 1 - 1;
            }

            if (n > SignleQty)               //如果开始比整个数大 返回空值
            {
                // A page that starts past the last row yields null here, not an empty list, so
                // callers must check for null. A page starting exactly at the row count still
                // returns an empty list.
                return null;
            }

            if (m > SignleQty)               //如果结束比整个数大
            {
                m = SignleQty;
            }

            for (int i = n; i < m; i++)
            {
                // Sonnum is the only parsed field: int.Parse throws if that column is empty or
                // non-numeric, while Qty, Price and the totals are kept as text.
                List.Add(new StockMXReport
                {
                    PTypeID_ = Data.Rows[i]["PTypeID_"].ToString().Trim(),
                    ParID_ = Data.Rows[i]["ParID_"].ToString().Trim(),
                    Sonnum = int.Parse(Data.Rows[i]["Sonnum"].ToString().Trim()),
                    BarCode = Data.Rows[i]["BarCode"].ToString().Trim(),
                    PTypeName = Data.Rows[i]["PTypeName"].ToString().Trim(),
                    ColorID = Data.Rows[i]["ColorID"].ToString().Trim(),
                    ColorName = Data.Rows[i]["ColorName"].ToString().Trim(),
                    SizeId = Data.Rows[i]["SizeId"].ToString().Trim(),
                    SizeName = Data.Rows[i]["SizeName"].ToString().Trim(),
                    Unit = Data.Rows[i]["Unit"].ToString().Trim(),
                    Qty = Data.Rows[i]["Qty"].ToString().Trim(),
                    Price = Data.Rows[i]["Price"].ToString().Trim(),
                    AveTotal = Data.Rows[i]["AveTotal"].ToString().Trim(),
                    RetailPrice = Data.Rows[i]["RetailPrice"].ToString().Trim(),
                    Total = Data.Rows[i]["Total"].ToString().Trim(),
                });
            }
            return List;
        }

        public class StockMXReport
        {

            public string PTypeID_ { get; set; }
            public string ParID_ { get; set; }
            public int Sonnum { get; set; }
            public string BarCode { get; set; }      //条码           
            public string PTypeName { get; set; }       //商品名称
            public string ColorID { get; set; }         //颜色编号
            public string ColorName { get; set; }       //颜色名称
            public string SizeId { get; set; }         //尺码编号
            public string SizeName { get; set; }       //尺码名称
            public string Unit { get; set; }          //单位
            public string Qty { get; set; }          //数量
            public string Price { get; set; }       //单价
            public string AveTotal { get; set; }      //成本金额
            public string RetailPrice { get; set; }     //零售价
            public string Total { get; set; }         //零售金额
        }
    }
}
