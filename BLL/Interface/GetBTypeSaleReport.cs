/*
 * Fetches a partner sales summary through the edition-specific interface object and returns one
 * page of it as string-only BTypeSaleReport rows. GetList selects the implementation by
 * EditionName, makes sure the optional columns it reads exist, then uses the same page slicing as
 * the AP total report: 18 rows on page 1 and 20 on each later page.
 */
using System.Data;
using System.Collections.Generic;
using DBUtility.PhoneInterface;
using System;

namespace BLL.Interface
{
    /// <summary>
    /// 获取往来汇总销售表
    /// </summary>
    public class GetBTypeSaleReport
    {
        /// <summary>
        ///  获取往来汇总销售表
        /// </summary>
        /// <param name="DbName">数据库库名</param>
        /// <param name="sortid">往来类别[1为往来户类别，2为客户属性，3为供应商属性]</param>
        /// <param name="STypeID_">部门ID,默认为空</param>
        /// <param name="BeginDate">开始日期</param>
        /// <param name="EndDate">结束日期</param>
        /// <param name="KTypeID_">仓库ID,默认为空</param>
        /// <param name="PTypeID_">商品编号,默认为空</param>
        /// <param name="ETypeID">操作员ID</param>
        /// <param name="BTypeID_">往来户ID,默认为空</param>
        /// <param name="j">j有三个值，1为全部客户，2为按部门 3为我的客户</param>
        /// <param name="CountNub">页数</param>
        /// <param name="UserId">操作员编号</param>
        /// <returns></returns>
        public List<BTypeSaleReport> GetList(string EditionName, string sortid, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_,
            string ETypeID, string BTypeID_, int j, string CountNub, string UserId,string PNum,string BNum,string DTypeID_,string ENum,string DbName,int NotZreo)
        {
            // The edition name alone chooses which implementation builds the table.
            BasePhoneInterface _interfaceObj =
PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            List<BTypeSaleReport> list = new List<BTypeSaleReport>();
            DataTable dt = new DataTable();
            // The interface's result replaces the new DataTable created above. No copy is taken,
            // so the columns added below are added to the returned table itself.
            dt = _interfaceObj.GetBTypeSaleReport(DbName, sortid, STypeID_, BeginDate, EndDate, KTypeID_, PTypeID_, ETypeID, BTypeID_, j, UserId, "1", "1", DTypeID_, "1",NotZreo);
            int dtCount = dt.Rows.Count;


            // HK, Counts, MTotal and MlRate are read by name in the loop, and a missing column
            // would make DataRow's indexer throw. Columns added here are blank and read back as
            // "".
            if (!dt.Columns.Contains("HK"))
            {
                dt.Columns.Add("HK", typeof(System.String));
            }
            if (!dt.Columns.Contains("Counts"))
            {
                dt.Columns.Add("Counts", typeof(System.String));
            }
            if (!dt.Columns.Contains("PStandard"))
            {
                dt.Columns.Add("PStandard", typeof(System.String));
            }
            if (!dt.Columns.Contains("PType"))
            {
                dt.Columns.Add("PType", typeof(System.String));
            }
            if (!dt.Columns.Contains("MTotal"))
            {
                dt.Columns.Add("MTotal", typeof(System.String));
            }
            if (!dt.Columns.Contains("MlRate"))
            {
                dt.Columns.Add("MlRate", typeof(System.String));
            }
            // Page number as text, counted from 1; Int32.Parse throws on null or non-numeric
            // input.
            int ssh = Int32.Parse(CountNub);

            int Rows, Rowssum;
            if (ssh == 1)
            {
                Rows = 0;
                Rowssum = 18;
            }
            else
            {
                // Page n above 1 covers [20n-22, 20n-2), so page 2 is rows 18 to 37.
                Rows = 20 * (ssh - 1) - 1 - 1;
                Rowssum = 20 * ssh - 1 - 1;

            }
            // A page that starts past the end, or exactly at the row count, yields an empty list.
            if (Rows > dtCount)
            {
                return list;
            }
            // For example, 30 rows on page 2 clamps [18, 38) to [18, 30).
            if (Rowssum > dtCount)
            {
                Rowssum = dtCount;
            }

            for (var i = Rows; i < Rowssum; i++)
            {
                // The ParID column feeds ParID_, and every cell is trimmed text, with DBNull read
                // as "". BTypeCode, Unit, Qty, Price and Total are read without an existence
                // check, so the source table must supply them.
                list.Add(new BTypeSaleReport()
                {
                    BTypeID_ = dt.Rows[i]["BTypeID_"].ToString().Trim(),
                    ParID_ = dt.Rows[i]["ParID"].ToString().Trim(),
                    Sonnum = dt.Rows[i]["Sonnum"].ToString().Trim(),
                    BTypeCode = dt.Rows[i]["BTypeCode"].ToString().Trim(),
                    BTypeName = dt.Rows[i]["BTypeName"].ToString().Trim(),
                    Unit = dt.Rows[i]["Unit"].ToString().Trim(),
                    Qty = dt.Rows[i]["Qty"].ToString().Trim(),
                    Price = dt.Rows[i]["Price"].ToString().Trim(),
                    Total = dt.Rows[i]["Total"].ToString().Trim(),
                    MTotal = dt.Rows[i]["MTotal"].ToString().Trim(),
                    HK = dt.Rows[i]["HK"].ToString().Trim(),
                    Counts = dt.Rows[i]["Counts"].ToString().Trim(),
                    MlRate = dt.Rows[i]["MlRate"].ToString().Trim()

                });
            }
            return list;

        }


        /// <summary>
        /// Page row shape in which every value is a string.
        /// </summary>
        public class BTypeSaleReport
        {
            /// <summary>
            /// 往来业务编号
            /// </summary>
            public string BTypeID_ { get; set; }
            public string ParID_ { get; set; }
            /// <summary>
            /// 树节点编号
            /// </summary>
            public string Sonnum { get; set; }
            /// <summary>
            /// 往来业务编号
            /// </summary>
            public string BTypeCode { get; set; }
            /// <summary>
            /// 往来业务名称
            /// </summary>
            public string BTypeName { get; set; }
            /// <summary>
            /// 单位名称
            /// </summary>
            public string Unit { get; set; }
            /// <summary>
            /// 数量
            /// </summary>
            public string Qty { get; set; }
            /// <summary>
            /// 价格
            /// </summary>
            public string Price { get; set; }
            /// <summary>
            /// 金额
            /// </summary>
            public string Total { get; set; }
            /// <summary>
            /// 成本金额
            /// </summary>
            public string MTotal { get; set; }
            /// <summary>
            /// 规格型号
            /// </summary>
            public string PStandard { get; set; }
            /// <summary>
            /// 后期商品表数据库过大 新添加的类型类
            /// </summary>
            public string PType { get; set; }

            /// <summary>
            /// Blank unless the source table supplies an HK column; Counts and MlRate below behave
            /// the same way.
            /// </summary>
            public string HK { get; set; }

            public string Counts { get; set; }

            public string MlRate { get; set; }
        }
    }
}
