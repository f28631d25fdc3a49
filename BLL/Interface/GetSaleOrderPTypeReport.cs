/*
 * Builds one page of the sales-order-by-product report, either summed per product or broken down
 * by color and size. Both methods fetch the full table from the edition's BasePhoneInterface and
 * copy it. They then cut a page out of it in memory with the same index arithmetic and map each
 * row into a nested record whose quantity, amount and rate fields are parsed to double. CountNub
 * is passed both to the backend query and to the in-memory slicing.
 */
using System;
using System.Collections.Generic;


using System.Data.SqlClient;
using System.Data;
using DBUtility.PhoneInterface;
using DBUtility;
namespace BLL.Interface
{
    public class GetSaleOrderPTypeReport
    {

        /// <summary>
        /// CountNub is the 1-based page number. NotZreo and j go to the backend query unchanged and
        /// are not otherwise read here.
        /// </summary>
        public List<GetSaleOrderPTypeSumReport> GetSaleOrderPTypeSumReportList(string EditionName, string DbName, string LoginID, string BeginDate, string EndDate, String JHBeginDate, String JHEndDate,
             string STypeID_, string KTypeID_, string BTypeID_, string ETypeID_, string PTypeID_, int CountNub, int NotZreo, int j)
        {
            BasePhoneInterface interfa = PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            List<GetSaleOrderPTypeReport.GetSaleOrderPTypeSumReport> List = new List<GetSaleOrderPTypeSumReport>();
            DataTable Data = new DataTable();
            // Copy gives the method its own table to index into, separate from the object the
            // backend returned.
            Data = interfa.GetSaleOrderPTypeSumReport(DbName, LoginID, BeginDate, EndDate, JHBeginDate, JHEndDate, STypeID_, KTypeID_, BTypeID_, ETypeID_, PTypeID_, CountNub, NotZreo, j).Copy();
            int SingleQty = Data.Rows.Count;

            //分页
            int z = CountNub;
            int n, m;
            // Page bounds: page 1 covers rows 0 to 17 (18 rows). Any page z above 1 starts at
            // 20*(z-1)-2 and stops before 20*z-2, so page 2 is rows 18 to 37 and page 3 is rows 38
            // to 57, with no gaps or overlaps between pages.
            if (z == 1)
            {
                n = 0;
                m = 18;
            }
            else
            {
                n = (20 * (z - 1)) - 1 - 1;
                m = (20 * z) - 1 - 1;
            }

            if (n > SingleQty)               //如果开始比整个数大 返回空值
            {
                return List;
            }

            if (m > SingleQty)               //如果结束比整个数大
            {
                m = SingleQty;
            }

            // With 25 rows and page 2, n is 18 and m is clamped from 38 to 25, so rows 18 to 24
            // are returned. When n equals the row count, the loop runs zero times and the list
            // comes back empty, as it does when n is larger.
            for (int i = n; i < m; i++)
            {
                // Numeric columns that trim to an empty string become 0. Any other text goes
                // through double.Parse, which uses the current culture and throws FormatException
                // if the value is not a number.
                List.Add(new GetSaleOrderPTypeSumReport
                {
                    PTypeID_ = Data.Rows[i]["PTypeID"].ToString().Trim(),
                    PTypeCode = Data.Rows[i]["PUserCode"].ToString().Trim(),
                    PTypeName = Data.Rows[i]["PFullName"].ToString().Trim(),
                    Unit = Data.Rows[i]["Unit"].ToString().Trim(),

                    StockQty = double.Parse(Data.Rows[i]["StockQty"].ToString().Trim() == "" ? "0" : Data.Rows[i]["StockQty"].ToString().Trim()),
                    OrderQty = double.Parse(Data.Rows[i]["OrderQty"].ToString().Trim() == "" ? "0" : Data.Rows[i]["OrderQty"].ToString().Trim()),
                    OrderToQty = double.Parse(Data.Rows[i]["OrderToQty"].ToString().Trim() == "" ? "0" : Data.Rows[i]["OrderToQty"].ToString().Trim()),
                    StockTotal = double.Parse(Data.Rows[i]["StockTotal"].ToString().Trim() == "" ? "0" : Data.Rows[i]["StockTotal"].ToString().Trim()),
                    OrderTotal = double.Parse(Data.Rows[i]["OrderTotal"].ToString().Trim() == "" ? "0" : Data.Rows[i]["OrderTotal"].ToString().Trim()),
                    CompleteRate = double.Parse(Data.Rows[i]["CompleteRate"].ToString().Trim() == "" ? "0" : Data.Rows[i]["CompleteRate"].ToString().Trim()),
                    Sonnum = Data.Rows[i]["SonNum"].ToString().Trim(),
                });
            }
            return List;
        }

        /// <summary>
        /// Uses the same paging and parsing as the summed report. Each record here also carries
        /// color and size identifiers and names, and no SonNum column is read.
        /// </summary>
        public List<GetSaleOrderPTypeDetailReport> GetSaleOrderPTypeDetailReportList(string EditionName, string DbName, string LoginID, string BeginDate, string EndDate, String JHBeginDate, String JHEndDate,
        string STypeID_, string KTypeID_, string BTypeID_, string ETypeID_, string PTypeID_, int CountNub, int NotZreo, int j)
        {
            BasePhoneInterface interfa = PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            List<GetSaleOrderPTypeReport.GetSaleOrderPTypeDetailReport> List = new List<GetSaleOrderPTypeDetailReport>();
            DataTable Data = new DataTable();
            Data = interfa.GetSaleOrderPTypeDetailReport(DbName, LoginID, BeginDate, EndDate, JHBeginDate, JHEndDate, STypeID_, KTypeID_, BTypeID_, ETypeID_, PTypeID_, CountNub, NotZreo, j).Copy();
            int SingleQty = Data.Rows.Count;

            //分页
            int z = CountNub;
            int n, m;
            // Identical bounds to the summed report: page 1 yields at most 18 rows and every later
            // page at most 20.
            if (z == 1)
            {
                n = 0;
                m = 18;
            }
            else
            {
                n = (20 * (z - 1)) - 1 - 1;
                m = (20 * z) - 1 - 1;
            }

            if (n > SingleQty)               //如果开始比整个数大 返回空值
            {
                return List;
            }

            if (m > SingleQty)               //如果结束比整个数大
            {
                m = SingleQty;
            }

            for (int i = n; i < m; i++)
            {
                List.Add(new GetSaleOrderPTypeDetailReport
                {
                    PTypeID_ = Data.Rows[i]["PTypeID"].ToString().Trim(),
                    PTypeCode = Data.Rows[i]["PUserCode"].ToString().Trim(),
                    PTypeName = Data.Rows[i]["PFullName"].ToString().Trim(),
                    Unit = Data.Rows[i]["Unit"].ToString().Trim(),
                    ColorID = Data.Rows[i]["ColorID"].ToString().Trim(),
                    ColorName = Data.Rows[i]["ColorName"].ToString().Trim(),
                    SizeID = Data.Rows[i]["SizeID"].ToString().Trim(),
                    SizeName = Data.Rows[i]["SizeName"].ToString().Trim(),

                    StockQty = double.Parse(Data.Rows[i]["StockQty"].ToString().Trim() == "" ? "0" : Data.Rows[i]["StockQty"].ToString().Trim()),
                    OrderQty = double.Parse(Data.Rows[i]["OrderQty"].ToString().Trim() == "" ? "0" : Data.Rows[i]["OrderQty"].ToString().Trim()),
                    OrderToQty = double.Parse(Data.Rows[i]["OrderToQty"].ToString().Trim() == "" ? "0" : Data.Rows[i]["OrderToQty"].ToString().Trim()),
                    StockTotal = double.Parse(Data.Rows[i]["StockTotal"].ToString().Trim() == "" ? "0" : Data.Rows[i]["StockTotal"].ToString().Trim()),
                    OrderTotal = double.Parse(Data.Rows[i]["OrderTotal"].ToString().Trim() == "" ? "0" : Data.Rows[i]["OrderTotal"].ToString().Trim()),
                    CompleteRate = double.Parse(Data.Rows[i]["CompleteRate"].ToString().Trim() == "" ? "0" : Data.Rows[i]["CompleteRate"].ToString().Trim()),
                });
            }
            return List;
        }

        /// <summary>
        /// One product line of the summed report. Sonnum stays as text from the SonNum column,
        /// while the six quantity, amount and rate fields hold doubles.
        /// </summary>
        public class GetSaleOrderPTypeSumReport
        {
            public string PTypeID_ { get; set; }
            public string PTypeCode { get; set; }
            public string PTypeName { get; set; }
            public string Unit { get; set; }
            public double StockQty { get; set; }
            public double OrderQty { get; set; }
            public double OrderToQty { get; set; }
            public double StockTotal { get; set; }
            public double OrderTotal { get; set; }
            public double CompleteRate { get; set; }

            public string Sonnum { get; set; }
        }

        /// <summary>
        /// One color-and-size line of the detail report, with the same six numeric fields as the
        /// summed record but no Sonnum.
        /// </summary>
        public class GetSaleOrderPTypeDetailReport
        {
            public string PTypeID_ { get; set; }
            public string PTypeCode { get; set; }
            public string PTypeName { get; set; }
            public string Unit { get; set; }
            public string ColorID { get; set; }
            public string ColorName { get; set; }
            public string SizeID { get; set; }
            public string SizeName { get; set; }

            public double StockQty { get; set; }
            public double OrderQty { get; set; }
            public double OrderToQty { get; set; }
            public double StockTotal { get; set; }
            public double OrderTotal { get; set; }
            public double CompleteRate { get; set; }
        }

    }
}
