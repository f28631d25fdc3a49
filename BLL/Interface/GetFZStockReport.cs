/*
 * Builds paged stock-distribution reports from the edition's phone interface: one at product
 * level, and one at product, colour and size level. Each method gets a main table, plus two tables
 * passed back through ref: a per-warehouse Detail table and a warehouse list KType. It flattens
 * KType into comma-joined id and name strings that every row shares. Then, for each row of the
 * requested page, it gathers the Detail rows that belong to that row. Both methods use the same
 * 18-then-20 row paging and turn empty Qty and Total cells into 0.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DBUtility.PhoneInterface;

namespace BLL.Interface
{
    public class GetFZStockReport
    {
        #region GetFZStockAreaReportList

        /// <summary>
        /// One product row of the area report, with its per-warehouse figures in Detail.
        /// </summary>
        public class GetFZStockAreaReport
        {
            //商品内码
            public string PTypeID_ { get; set; }
            //后代数
            public string Sonnum { get; set; }
            //商品代码
            public string PTypeCode { get; set; }
            //商品名称
            public string PTypeName { get; set; }
            //仓库代码
            public string KTypeIDs { get; set; }
            //仓库名称
            public string KTypeNames { get; set; }
            //单位
            public string Unit { get; set; }
            //数量
            public double Qty { get; set; }
            //金额
            public double Total { get; set; }

            //明细内容
            public List<Detail> Detail { get; set; }
        }

        /// <summary>
        /// 得到最新实体列表
        /// </summary>
        public List<GetFZStockAreaReport> GetFZStockAreaReportList(string EditionName, string DbName, string LoginID, string STypeID_, string KTypeID_,
            string PTypeID_, int CountNub, int j)
        {
            BasePhoneInterface userInterface = PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            List<GetFZStockAreaReport> idList = new List<GetFZStockAreaReport>();
            DataTable dt = new DataTable();
            DataTable Detail = new DataTable();
            DataTable KType = new DataTable();

            // Detail and KType are passed by ref so the interface can hand back its two extra
            // tables beside the returned main table.
            dt = userInterface.GetFZStockAreaReportList(DbName, LoginID, STypeID_, KTypeID_, PTypeID_,j, ref Detail, ref KType).Copy();

            int n = dt.Rows.Count;
            // CountNub arrives as an int, so no parsing is needed. Page 1 covers rows 0 to 17, and
            // page p above 1 covers rows 20p-22 to 20p-3, e.g. page 2 is rows 18 to 37. A start at
            // or past the row count returns an empty list.
            int int_CountNub = CountNub;
            int i, k;
            if (int_CountNub == 1)
            {
                i = 0;
                k = 18;
            }
            else
            {
                i = 20 * (int_CountNub - 1) - 1 - 1;
                k = 20 * int_CountNub - 1 - 1;
            }
            if (i > n)
            {
                return idList;
            }
            if (k > n)
            {
                k = n;
            }

            string ktypeids = "";
            string ktypenames = "";
            // Each id and name is followed by a comma, and the last comma is cut off, so
            // warehouses 3 and 5 give "3,5". With no KType rows, both strings stay empty, and the
            // guard keeps Remove from running on an empty string.
            if (KType.Rows.Count > 0)
            {
                for (int j1 = 0; j1 < KType.Rows.Count; j1++)
                {
                    ktypeids += KType.Rows[j1]["KTypeID_"].ToString() + ",";
                    ktypenames += KType.Rows[j1]["KTypeName"].ToString() + ",";
                }
                ktypeids = ktypeids.Remove(ktypeids.Length - 1, 1);
                ktypenames = ktypenames.Remove(ktypenames.Length - 1, 1);
            }
           
            
            string ptypeid = "";
            for (int row = i; row < k; row++)
            {
                // Every page row scans the whole Detail table, so the work grows with page size
                // times detail rows. The product id from the main table is trimmed, but the Detail
                // value is compared as it stands.
                List<Detail> detaillist = new List<Detail>();
                ptypeid = dt.Rows[row]["PTypeID_"].ToString().Trim();
                for (int drs = 0; drs < Detail.Rows.Count; drs++)
                {
                    if (ptypeid == Detail.Rows[drs]["PTypeID_"].ToString())
                    { 
                        detaillist.Add(new Detail{
                            KTypeID_=Detail.Rows[drs]["KTypeID_"].ToString(),
                            KTypeName=Detail.Rows[drs]["KTypeName"].ToString(),
                            Qty=Detail.Rows[drs]["Qty"].ToString(),
                            Total=Detail.Rows[drs]["Total"].ToString()});
                    }
                }

                // KTypeIDs and KTypeNames are the same strings on every row, and Unit is always
                // empty. Qty and Total become 0 for an empty cell; otherwise double.Parse reads
                // the text and throws if it is not a number.
                idList.Add(new GetFZStockAreaReport
                {
                    PTypeID_ = dt.Rows[row]["PTypeID_"].ToString().Trim(),
                    Sonnum = dt.Rows[row]["Sonnum"].ToString().Trim(),
                    PTypeCode = dt.Rows[row]["PTypeCode"].ToString().Trim(),
                    PTypeName = dt.Rows[row]["PTypeName"].ToString().Trim(),
                    KTypeIDs = ktypeids,
                    KTypeNames = ktypenames,
                    Unit = "",
                    Qty = double.Parse(dt.Rows[row]["Qty"].ToString().Trim() == "" ? "0" : dt.Rows[row]["Qty"].ToString().Trim()),
                    Total = double.Parse(dt.Rows[row]["Total"].ToString().Trim() == "" ? "0" : dt.Rows[row]["Total"].ToString().Trim()),
                    Detail = detaillist
                }
                );
            }

            return idList;
        }
        #endregion

        #region GetFZStockAreaDetailReportList

        /// <summary>
        /// Same shape as GetFZStockAreaReport plus colour and size, so each row is one product in
        /// one colour and size.
        /// </summary>
        public class GetFZStockAreaDetailReport
        {
            //商品内码
            public string PTypeID_ { get; set; }
            //后代数
            public string Sonnum { get; set; }
            //商品代码
            public string PTypeCode { get; set; }
            //商品名称
            public string PTypeName { get; set; }
            //仓库代码
            public string KTypeIDs { get; set; }
            //仓库名称
            public string KTypeNames { get; set; }
            //单位
            public string Unit { get; set; }

            public string ColorID { get; set; }
            public string ColorName { get; set; }
            public string SizeID { get; set; }
            public string SizeName { get; set; }
            //数量
            public double Qty { get; set; }
            //金额
            public double Total { get; set; }

            //明细内容
            public List<Detail> Detail { get; set; }
        }

        /// <summary>
        /// 得到最新实体列表
        /// </summary>
        public List<GetFZStockAreaDetailReport> GetFZStockAreaDetailReportList(string EditionName, string DbName, string LoginID, string STypeID_, string KTypeID_,
            string PTypeID_,string ColorID,string SizeID, int CountNub, int j)
        {
            // Follows GetFZStockAreaReportList step for step. Only the interface call, the row
            // matching and the extra columns differ.
            BasePhoneInterface userInterface = PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            List<GetFZStockAreaDetailReport> idList = new List<GetFZStockAreaDetailReport>();
            DataTable dt = new DataTable();
            DataTable Detail = new DataTable();
            DataTable KType = new DataTable();

            // ColorID and SizeID go to the interface as extra filters, and Detail and KType come
            // back by ref as in the product-level report.
            dt = userInterface.GetFZStockAreaDetailReportList(DbName, LoginID, STypeID_, KTypeID_,
                PTypeID_, ColorID, SizeID, j, ref Detail, ref KType).Copy();

            int n = dt.Rows.Count;
            int int_CountNub = CountNub;
            // Same window as above: page 1 is rows 0 to 17, page p above 1 is rows 20p-22 to
            // 20p-3, and the end is clamped to the row count.
            int i, k;
            if (int_CountNub == 1)
            {
                i = 0;
                k = 18;
            }
            else
            {
                i = 20 * (int_CountNub - 1) - 1 - 1;
                k = 20 * int_CountNub - 1 - 1;
            }
            if (i > n)
            {
                return idList;
            }
            if (k > n)
            {
                k = n;
            }

            string ktypeids = "";
            string ktypenames = "";
            // Same comma joining as above, with the row-count guard keeping Remove off an empty
            // string.
            if (KType.Rows.Count > 0)
            {
                for (int j1 = 0; j1 < KType.Rows.Count; j1++)
                {
                    ktypeids += KType.Rows[j1]["KTypeID_"].ToString() + ",";
                    ktypenames += KType.Rows[j1]["KTypeName"].ToString() + ",";
                }
                ktypeids = ktypeids.Remove(ktypeids.Length - 1, 1);
                ktypenames = ktypenames.Remove(ktypenames.Length - 1, 1);
            }


            for (int row = i; row < k; row++)
            {
                List<Detail> detaillist = new List<Detail>();
                // A detail row belongs to a main row only when product, size and colour all match.
                // Only the main table's product id is trimmed, so size and colour must match
                // character for character, spaces included.
                for (int drs = 0; drs < Detail.Rows.Count; drs++)
                {
                    if (dt.Rows[row]["PTypeID_"].ToString().Trim() == Detail.Rows[drs]["PTypeID_"].ToString() &&
                        dt.Rows[row]["SizeID"].ToString() == Detail.Rows[drs]["SizeID"].ToString() &&
                          dt.Rows[row]["ColorID"].ToString() == Detail.Rows[drs]["ColorID"].ToString()
                        )
                    {
                        detaillist.Add(new Detail
                        {
                            KTypeID_ = Detail.Rows[drs]["KTypeID_"].ToString(),
                            KTypeName = Detail.Rows[drs]["KTypeName"].ToString(),
                            Qty = Detail.Rows[drs]["Qty"].ToString(),
                            Total = Detail.Rows[drs]["Total"].ToString()
                        });
                    }
                }

                // Sonnum is fixed at "0" for every row. Qty and Total use the same empty-to-0
                // parsing as the product-level report.
                idList.Add(new GetFZStockAreaDetailReport
                {
                    PTypeID_ = dt.Rows[row]["PTypeID_"].ToString().Trim(),
                    Sonnum = "0",
                    PTypeCode = dt.Rows[row]["PTypeCode"].ToString().Trim(),
                    PTypeName = dt.Rows[row]["PTypeName"].ToString().Trim(),
                    KTypeIDs = ktypeids,
                    KTypeNames = ktypenames,
                    Unit = "",
                    ColorID=dt.Rows[row]["ColorID"].ToString().Trim(),
                    ColorName=dt.Rows[row]["ColorName"].ToString().Trim(),
                    SizeID=dt.Rows[row]["SizeID"].ToString().Trim(),
                    SizeName=dt.Rows[row]["SizeName"].ToString().Trim(),
                    Qty = double.Parse(dt.Rows[row]["Qty"].ToString().Trim() == "" ? "0" : dt.Rows[row]["Qty"].ToString().Trim()),
                    Total = double.Parse(dt.Rows[row]["Total"].ToString().Trim() == "" ? "0" : dt.Rows[row]["Total"].ToString().Trim()),
                    Detail = detaillist
                }
                );
            }

            return idList;
        }
        #endregion

        /// <summary>
        /// Per-warehouse figures for one report row, used by both reports. Qty and Total stay as
        /// untrimmed strings, unlike the parsed doubles on the row itself.
        /// </summary>
        public class Detail
        {
            //内码
            public string KTypeID_ { get; set; }
            //名称
            public string KTypeName { get; set; }
            //数量
            public string Qty { get; set; }
            //金额
            public string Total { get; set; }

        }
    }
}
