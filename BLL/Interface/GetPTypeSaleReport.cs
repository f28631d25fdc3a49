/*
 * Runs two paged report queries and turns each page of rows into lists of string-only row objects.
 * Each method picks a version-specific phone interface from the edition name and passes the
 * filters to its report query, which returns a DataTable. Columns the query may omit are then
 * added. One page is cut from the rows by a 1-based page number, and each cell is copied as
 * trimmed text. GetList and GetStockList share the same page arithmetic but read different queries
 * and columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using DBUtility;

namespace BLL.Interface
{
    public class GetPTypeSaleReport
    {
        #region 单品毛利报表 数据收集
        /// <summary>
        /// Returns one page of the per-PType report as PTypeSaleReport objects. Most filter strings
        /// and NotZreo go straight to the versioned query, but fixed "1" strings are sent in four
        /// argument positions.
        /// </summary>
        public List<PTypeSaleReport> GetList(string EditionName,
            string sortid,string STypeID_,string BeginDate,string EndDate,
            string KTypeID_,string PTypeID_,string ETypeID,string BTypeID_,
            
            int j, string CountNub, string UserId,
            
            string Num, string BNum, string DTypeID_,
            
            string ENum, string DbName, int NotZreo)
        {
            // The edition name decides which BasePhoneInterface implementation runs the query
            // below.
            DBUtility.PhoneInterface.BasePhoneInterface oBasePhoneInterfaceVersion =
                DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);

            List<PTypeSaleReport> list = new List<PTypeSaleReport>();

            DataTable dt = new DataTable();

            dt = oBasePhoneInterfaceVersion.GetPTypeSaleReport(DbName,
                sortid, STypeID_, BeginDate, EndDate, 
                KTypeID_, PTypeID_, ETypeID,BTypeID_,
                
                j, UserId, 
                "1", "1", DTypeID_, 
                
                "1", "1",NotZreo
                );

            // These four columns are added as strings when the result lacks them, so the mapping
            // loop can read them. In a column added this way every value is DBNull, whose ToString
            // gives an empty string. Every other column read below is not added and must come from
            // the query, or the row indexer throws.
            if (!dt.Columns.Contains("PStandard"))
            {
                dt.Columns.Add("PStandard", typeof(string));
            }
            if (!dt.Columns.Contains("PType"))
            {
                dt.Columns.Add("PType", typeof(string));
            }
            if (!dt.Columns.Contains("MTotal"))
            {
                dt.Columns.Add("MTotal", typeof(string));
            }
            if (!dt.Columns.Contains("MlRate"))
            {
                dt.Columns.Add("MlRate", typeof(string));
            }

            int count = dt.Rows.Count;

            // CountNub is the page number, counted from 1. Int32.Parse throws on null or
            // non-numeric text.
            int s = Int32.Parse(CountNub);

            int start;
            int end;

            // Page 1 holds rows 0 to 17 (18 rows). A later page s holds 20 rows starting at
            // 20*(s-1)-2. For example, page 2 is rows 18 to 37 and page 3 is rows 38 to 57, so
            // pages follow on with no gap or overlap.
            if (s == 1)
            {
                start = 0;
                end = 18;
            }
            else
            {
                start = 20 * (s - 1) - 1 - 1;
                end = 20 * s - 1 - 1;
            }

            // A page starting beyond the last row gives an empty list. When start equals count,
            // the loop below also runs zero times.
            if (start > count)
            {
                return list;
            }

            // Clamps the last page. With 25 rows, page 2 gets end 25 and returns rows 18 to 24.
            if (end > count)
            {
                end = count;
            }

            for (int x = start; x < end; x++)
            {
                // Every field is the cell's ToString text with surrounding whitespace trimmed, so
                // numbers reach callers as text.
                list.Add(new PTypeSaleReport()
                {

                    PTypeID_ = dt.Rows[x]["PTypeID_"].ToString().Trim(),
                    ParID_ = dt.Rows[x]["ParID"].ToString().Trim(),
                    Sonnum = dt.Rows[x]["Sonnum"].ToString().Trim(),
                    UserCode = dt.Rows[x]["PTypeCode"].ToString().Trim(),
                    PTypeName = dt.Rows[x]["PTypeName"].ToString().Trim(),
                    Unit = dt.Rows[x]["Unit"].ToString().Trim(),
                    Qty = dt.Rows[x]["Qty"].ToString().Trim(),
                    Price = dt.Rows[x]["Price"].ToString().Trim(),
                    
                    Total = dt.Rows[x]["Total"].ToString().Trim(),
                    MTotal = dt.Rows[x]["MTotal"].ToString().Trim(),

                    PStandard = dt.Rows[x]["PStandard"].ToString().Trim(),
                    PType = dt.Rows[x]["PType"].ToString().Trim(),
                    MlRate = dt.Rows[x]["MlRate"].ToString().Trim()
                });
            }

            return list;
        }


        /// <summary>
        /// 单品毛利报表数据
        /// </summary>
        public class PTypeSaleReport
        {
            /** 编码 */
            public string PTypeID_ { get; set; }
            /** 父ID */
            public string ParID_ { get; set; }
            /** 序号 */
            public string Sonnum { get; set; }
            /** 编号 */
            public string UserCode { get; set; }
            /** 名称 */
            public string PTypeName { get; set; }
            /** 单位 */
            public string Unit { get; set; }
            /** 数量 */
            public string Qty { get; set; }
            /** 单价 */
            public string Price { get; set; }
            /** 总额 */
            public string Total { get; set; }            
            /** 成本额 */
            public string MTotal { get; set; }
            /** 规格 */
            public string PStandard { get; set; }
            /** 型号 */
            public string PType { get; set; }
            /// <summary>
            /// Gross-margin text from the MlRate column. It is empty when that column had to be
            /// added above.
            /// </summary>
            public string MlRate { get; set; }
        }
        #endregion

        #region 客户毛利报表 数据收集
        /// <summary>
        /// Works like GetList but calls GetKTypeSaleReport and maps KType columns. It uses the same
        /// page layout and the same fixed "1" arguments.
        /// </summary>
        public List<KTypeSaleReport> GetStockList(string EditionName, string SortID,
            string STypeID_, string BeginDate, string EndDate,
            string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_,
            
            int j, string CountNub, string UserId,
            
            string Num, string BNum, string DTypeID_,
            
            string ENum, string KNum, string DbName,int NotZreo)
        {
            DBUtility.PhoneInterface.BasePhoneInterface oBasePhoneInterfaceVersion =
                  DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);

            List<KTypeSaleReport> list = new List<KTypeSaleReport>();

            DataTable dt = new DataTable();

            dt = oBasePhoneInterfaceVersion.GetKTypeSaleReport(DbName, SortID,
                STypeID_, BeginDate, EndDate, KTypeID_, PTypeID_, ETypeID,
                BTypeID_, j, UserId, "1", "1", DTypeID_, "1", "1",NotZreo);
            // Only MlRate is supplied when missing here. KTypeCode, kTypeName and the other
            // columns read below must be in the query result.
            if (!dt.Columns.Contains("MlRate"))
            {
                dt.Columns.Add("MlRate", typeof(string));
            }
            int count = dt.Rows.Count;

            int s = Int32.Parse(CountNub);

            int start;
            int end;

            if (s == 1)
            {
                start = 0;
                end = 18;
            }
            else
            {
                // Uses the same formula as GetList: page 2 starts at row 18 and page 3 at row 38.
                start = 20 * (s - 1) - 1 - 1;
                end = 20 * s - 1 - 1;
            }

            if (start > count)
            {
                return list;
            }

            if (end > count)
            {
                end = count;
            }

            for (int x = start; x < end; x++)
            {
                list.Add(new KTypeSaleReport()
                {

                    KTypeID_ = dt.Rows[x]["KTypeID_"].ToString().Trim(),
                    ParID_ = dt.Rows[x]["ParID"].ToString().Trim(),
                    Sonnum = dt.Rows[x]["Sonnum"].ToString().Trim(),
                    KTypeCode = dt.Rows[x]["KTypeCode"].ToString().Trim(),
                    KTypeName = dt.Rows[x]["kTypeName"].ToString().Trim(),
                    Qty = dt.Rows[x]["Qty"].ToString().Trim(),
                    Price = dt.Rows[x]["Price"].ToString().Trim(),
                    Total = dt.Rows[x]["Total"].ToString().Trim(),
                    MTotal = dt.Rows[x]["MTotal"].ToString().Trim(),
                    MlRate = dt.Rows[x]["MlRate"].ToString().Trim()
                });
            }

            return list;
        }


        /// <summary>
        /// One row of a GetStockList page, with every value held as trimmed text.
        /// </summary>
        public class KTypeSaleReport
        {
            /** 编码 */
            public string KTypeID_ { get; set; }
            /** 父ID */
            public string ParID_ { get; set; }
            /** 序号 */
            public string Sonnum { get; set; }
            /** 编号 */
            public string KTypeCode { get; set; }
            /** 名称 */
            public string KTypeName { get; set; }

            /** 单价 */
            public string Price { get; set; }
            /** 数量 */
            public string Qty { get; set; }
            
            /** 总额 */
            public string Total { get; set; }
            /** 成本额 */
            public string MTotal { get; set; }
            /// <summary>
            /// Gross-margin text from the MlRate column, empty when that column was added above.
            /// </summary>
            public string MlRate { get; set; }
        }
        #endregion
    }
}
