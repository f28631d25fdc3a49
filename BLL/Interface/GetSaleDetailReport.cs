/*
 * Turns sales detail and requisition report queries into paged lists of string-only row objects.
 * Each public method picks a BasePhoneInterface implementation by EditionName and runs one query
 * against DbName to get a DataTable. It then adds some columns the result may lack, so the row
 * reads that follow find them, and copies one page of rows into a nested record class, trimming
 * every value. CountNub picks the page: page 1 covers rows 0 to 17, and each later page n covers
 * 20 rows starting at 20(n−1)−2, so pages follow on without gap or overlap. Nothing is kept
 * between calls, so each call queries again and pages in memory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using DBUtility.PhoneInterface;


namespace BLL.Interface
{
    /// <summary>
    /// Declares no fields, so one instance can serve any number of calls in any order. Its methods
    /// are instance methods, so callers need an instance even though no state is shared.
    /// </summary>
    public class GetSaleDetailReport
    {
        /// <summary>
        /// Row shape shared by the four sale-detail list methods. Every property is a string
        /// because values are copied with ToString().Trim(), so numbers and dates arrive as text. A
        /// column holding DBNull becomes an empty string, while a property a method does not assign
        /// stays null.
        /// </summary>
        public class SaleDetailReport
        {
            /// <summary>
            /// Read from the BillCode column by all four sale-detail methods. Each adds that column
            /// when the query lacks it, so this ends up empty rather than causing an error.
            /// </summary>
            public string BillCode { get; set; }
            /// <summary>
            /// Read from BillName, which all four sale-detail methods guard, so it is empty rather
            /// than missing when the query has no such column.
            /// </summary>
            public string BillName { get; set; }
            //经手人
            public string BJSTypeID_ { get; set; }
            /// <summary>
            /// Assigned only by GetList and GetlxList; GetFZList and GetFZlxList leave it null even
            /// though they add the column.
            /// </summary>
            public string BJSTypeCode { get; set; }
            /// <summary>
            /// Like BJSTypeCode, filled only by GetList and GetlxList and null in rows from the FZ
            /// methods.
            /// </summary>
            public string BJSTypeName { get; set; }
            //营业员
            public string EtypeID { get; set; }
            /// <summary>
            /// Filled in all four sale-detail methods from EUserCode, which each of them guards.
            /// </summary>
            public string EUserCode { get; set; }
            /// <summary>
            /// Filled in all four sale-detail methods from EFullname, guarded in each, so it is
            /// empty when the query has no such column.
            /// </summary>
            public string EFullname { get; set; }
            /// <summary>
            /// Read from Area in all four sale-detail methods; the column is added when missing, so
            /// the value may be an empty string.
            /// </summary>
            public string Area { get; set; }
            //收银员
            public string STtypeId { get; set; }
            /// <summary>
            /// Filled by all four sale-detail methods from the guarded STUserCode column.
            /// </summary>
            public string STUserCode { get; set; }
            /// <summary>
            /// Filled by all four sale-detail methods from STFullName, which each adds when absent.
            /// </summary>
            public string STFullName { get; set; }
            //颜色编号
            public string ColorID { get; set; }
            //尺码编号
            public string SizeID { get; set; }
            //颜色名称
            public string ColorName { get; set; }
            //尺码名称
            public string SizeName { get; set; }
            //日期
            public string BillDate { get; set; }
            //客户Id
            public string BTypeID_ { get; set; }
            /// <summary>
            /// Set only by GetFZList and GetFZlxList, from busercode. GetList and GetlxList instead
            /// put the customer code into UserCode, read from BTypeCode, and leave this null.
            /// </summary>
            public string BuserCode { get; set; }
            //客户编号
            public string UserCode { get; set; }
            //客户名
            public string BTypeName { get; set; }
            //商品Id
            public string PTypeID_ { get; set; }
            //商品编号
            public string PTypeCode { get; set; }
            //商品规格
            public string PStandard { get; set; }
            //商品类别
            public string PType { get; set; }
            //商品
            public string PTypeName { get; set; }
            //类型 销售 退
            public string Type { get; set; }
            //单位
            public string Unit { get; set; }
            //数量
            public string Qty { get; set; }
            //单价
            public string Price { get; set; }
            //金额
            public string Total { get; set; }
            //码洋
            public string MTotal { get; set; }
            //码洋比
            public string MlRate { get; set; }
        }
        /// <summary>
        /// Runs the plain sale-detail query, passing NotZreo through. Of the four sale-detail
        /// methods, only this one also fills MTotal and MlRate. CountNub is the 1-based page number
        /// and must parse as an int: int.Parse throws on null or non-numeric text.
        /// </summary>
        public List<SaleDetailReport> GetList(string EditionName, string sortid, string stypeid_, string BeginDate, string EndDate
            , string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string CountNub, string UserId, string PNum
            , string BNum, string ENum, string DbName,int NotZreo)
        {

            // EditionName picks which interface implementation runs the query, so results of
            // different shape can come back. That is why each column is checked before the rows
            // are read.
            BasePhoneInterface phoneIn = PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            // An empty list, never null, is what callers get when the page begins past the last
            // row.
            List<SaleDetailReport> list = new List<SaleDetailReport>();
            DataTable dt = new DataTable();
            //1代表输入框已有数据，-1代表拿的数据中的985
            dt = phoneIn.GetSaleDetailReport(DbName, sortid, stypeid_, BeginDate, EndDate, KTypeID_, PTypeID_, ETypeID, BTypeID_, UserId, "1", "1", "1",NotZreo);
          
            // Each guard adds a missing column of type string so that the DataRow indexer below
            // reads an empty value instead of throwing ArgumentException. Columns read below but
            // not guarded here (BillDate, BTypeID_, BTypeCode, BTypeName, PTypeID_, PTypeCode,
            // PTypeName, Type, Unit, Qty, Price, Total) must come from the query itself.
            if (!dt.Columns.Contains("SizeID"))
            {
                dt.Columns.Add("SizeID", typeof(String));
            }
            if (!dt.Columns.Contains( "Size"))
            {
                dt.Columns.Add("Size", typeof(String));
            }
            if (!dt.Columns.Contains("SizeID"))
            {
                dt.Columns.Add("SizeID", typeof(String));
            }
            // The report's ColorName is read from the Color column, not from the ColorName column
            // added by the next guard.
            if (!dt.Columns.Contains("Color"))
            {
                dt.Columns.Add("Color", typeof(String));
            }
            if (!dt.Columns.Contains("ColorName"))
            {
                dt.Columns.Add("ColorName", typeof(String));
            }
            if (!dt.Columns.Contains("ColorID"))
            {
                dt.Columns.Add("ColorID", typeof(String));
            }
            if (!dt.Columns.Contains("PStandard"))
            {
                dt.Columns.Add("PStandard", typeof(String));
            }
            if (!dt.Columns.Contains("PType"))
            {
                dt.Columns.Add("PType", typeof(String));
            }
            if (!dt.Columns.Contains("BillCode"))
            {
                dt.Columns.Add("BillCode", typeof(String));
            }
            if (!dt.Columns.Contains("BillName"))
            {
                dt.Columns.Add("BillName", typeof(String));
            }
            if (!dt.Columns.Contains("BJSTypeID_"))
            {
                dt.Columns.Add("BJSTypeID_", typeof(String));
            }
            if (!dt.Columns.Contains("BJSTypeCode"))
            {
                dt.Columns.Add("BJSTypeCode", typeof(String));
            }
            if (!dt.Columns.Contains("BJSTypeName"))
            {
                dt.Columns.Add("BJSTypeName", typeof(String));
            }
            if (!dt.Columns.Contains("EtypeID"))
            {
                dt.Columns.Add("EtypeID", typeof(String));
            }
            if (!dt.Columns.Contains("EUserCode"))
            {
                dt.Columns.Add("EUserCode", typeof(String));
            }
            if (!dt.Columns.Contains("EFullname"))
            {
                dt.Columns.Add("EFullname", typeof(String));
            }
            if (!dt.Columns.Contains("Area"))
            {
                dt.Columns.Add("Area", typeof(String));
            }
            if (!dt.Columns.Contains("STtypeId"))
            {
                dt.Columns.Add("STtypeId", typeof(String));
            }
            if (!dt.Columns.Contains("STUserCode"))
            {
                dt.Columns.Add("STUserCode", typeof(String));
            }
            if (!dt.Columns.Contains("STFullName"))
            {
                dt.Columns.Add("STFullName", typeof(String));
            }
            // MTotal and MlRate are guarded only in this method because it is the only sale-detail
            // method that maps them into the report.
            if (!dt.Columns.Contains("MTotal"))
            {
                dt.Columns.Add("MTotal", typeof(String));
            }
            if (!dt.Columns.Contains("MlRate"))
            {
                dt.Columns.Add("MlRate", typeof(String));
            }
            

            // With zero rows, page 1 still yields an empty list, because k is clamped to 0 and the
            // loop never runs.
            int CountNubAll = dt.Rows.Count;//表中总数数据
            // Pages are 1-based: CountNub must be 1 or more, since a value below 1 gives negative
            // start and end indexes in the formula below.
            int CountTop = int.Parse(CountNub);//显示第几页
            int j, k;//截取数据段
            // Page 1 takes rows 0 to 17, which is 18 rows, while later pages take 20. For page 2
            // the formula below gives j = 20*1-1-1 = 18 and k = 20*2-1-1 = 38, so rows 18 to 37
            // follow straight on from page 1.
            if (CountTop == 1)
            {
                j = 0;
                k = 18;
            }
            else
            {
                // j is the first row index, inclusive, and k is the end, exclusive. Page 3 gives j
                // = 38 and k = 58; page 5 gives j = 78 and k = 98.
                j = (20 * (CountTop - 1) - 1) - 1; k = (20 * CountTop) - 1 - 1;
            }
            // Only a start strictly past the end returns early. With 38 rows and page 3, j = 38 is
            // not greater than 38, but k is clamped to 38 and the loop runs zero times, so the
            // list is empty either way.
            if (j > CountNubAll)
            {
                return list;
            }
            // Clamping keeps the last, shorter page in range: with 25 rows, page 2 runs from 18 to
            // 25 and returns seven rows.
            if (k > CountNubAll)
                k = CountNubAll;
            for (int i = j; i < k; i++)
            {
                // Each value is turned into a string, where DBNull gives an empty string, and then
                // trimmed. Column names differ from property names in places: SizeName comes from
                // Size and UserCode from BTypeCode, so renaming a query column means changing the
                // key here.
                list.Add(
                    new SaleDetailReport()
                    {
                     
                        ColorID = dt.Rows[i]["ColorID"].ToString().Trim(),
                        SizeID = dt.Rows[i]["SizeID"].ToString().Trim(),
                        ColorName = dt.Rows[i]["Color"].ToString().Trim(),
                        SizeName = dt.Rows[i]["Size"].ToString().Trim(),
                        BillCode = dt.Rows[i]["BillCode"].ToString().Trim(),
                        BillDate = dt.Rows[i]["BillDate"].ToString().Trim(),
                        BillName = dt.Rows[i]["BillName"].ToString().Trim(),
                        BTypeID_ = dt.Rows[i]["BTypeID_"].ToString().Trim(),
                        UserCode = dt.Rows[i]["BTypeCode"].ToString().Trim(),
                        BTypeName = dt.Rows[i]["BTypeName"].ToString().Trim(),
                        BJSTypeID_ = dt.Rows[i]["BJSTypeID_"].ToString().Trim(),
                        BJSTypeCode = dt.Rows[i]["BJSTypeCode"].ToString().Trim(),
                        BJSTypeName = dt.Rows[i]["BJSTypeName"].ToString().Trim(),
                        EtypeID = dt.Rows[i]["EtypeID"].ToString().Trim(),
                        EUserCode = dt.Rows[i]["EUserCode"].ToString().Trim(),
                        EFullname = dt.Rows[i]["EFullname"].ToString().Trim(),
                        STtypeId = dt.Rows[i]["STtypeId"].ToString().Trim(),
                        STUserCode = dt.Rows[i]["STUserCode"].ToString().Trim(),
                        STFullName = dt.Rows[i]["STFullName"].ToString().Trim(),
                        PTypeID_ = dt.Rows[i]["PTypeID_"].ToString().Trim(),
                        PTypeCode = dt.Rows[i]["PTypeCode"].ToString().Trim(),
                        Area = dt.Rows[i]["Area"].ToString().Trim(),
                        PStandard = dt.Rows[i]["PStandard"].ToString().Trim(),
                        PType = dt.Rows[i]["PType"].ToString().Trim(),
                        PTypeName = dt.Rows[i]["PTypeName"].ToString().Trim(),
                        Type = dt.Rows[i]["Type"].ToString().Trim(),
                        Unit = dt.Rows[i]["Unit"].ToString().Trim(),
                        Qty = dt.Rows[i]["Qty"].ToString().Trim(),
                        Price = dt.Rows[i]["Price"].ToString().Trim(),
                        Total = dt.Rows[i]["Total"].ToString().Trim(),
                        MTotal = dt.Rows[i]["MTotal"].ToString().Trim(),
                        MlRate = dt.Rows[i]["MlRate"].ToString().Trim()
                    });
            }
            // Holds at most 18 rows on page 1 and at most 20 on any later page.
            return list;

        }

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <returns></returns>
        public List<SaleDetailReport> GetlxList(string EditionName, string sortid, string stypeid_, string BeginDate, string EndDate
, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string CountNub, string UserId, string PNum
, string BNum, string DbName)
        {
            // Same flow as GetList but through GetSaleDetaillxReport, which takes no NotZreo
            // argument. MTotal and MlRate are neither guarded nor mapped, so they stay null on
            // every row this returns.
            BasePhoneInterface phoneIn = PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            // Stays empty when the requested page starts past the last row.
            List<SaleDetailReport> list = new List<SaleDetailReport>();
            DataTable dt = new DataTable();
            //1代表输入框已有数据，-1代表拿的数据中的985
            dt = phoneIn.GetSaleDetaillxReport(DbName, sortid, stypeid_, BeginDate, EndDate, KTypeID_, PTypeID_, ETypeID, BTypeID_, UserId, "1", "1", "1");
            // Adds the same guards as GetList apart from MTotal and MlRate. Columns read below
            // without a guard, such as BillDate, BTypeCode, PTypeName, Qty, Price and Total, must
            // be in the query result or the row read throws.
            if (!dt.Columns.Contains("SizeID"))
            {
                dt.Columns.Add("SizeID", typeof(String));
            }
            if (!dt.Columns.Contains("Size"))
            {
                dt.Columns.Add("Size", typeof(String));
            }
            if (!dt.Columns.Contains("SizeID"))
            {
                dt.Columns.Add("SizeID", typeof(String));
            }
            // Added because the mapping reads ColorName from Color, as in GetList.
            if (!dt.Columns.Contains("Color"))
            {
                dt.Columns.Add("Color", typeof(String));
            }
            if (!dt.Columns.Contains("ColorName"))
            {
                dt.Columns.Add("ColorName", typeof(String));
            }
            if (!dt.Columns.Contains("ColorID"))
            {
                dt.Columns.Add("ColorID", typeof(String));
            }
            if (!dt.Columns.Contains("PStandard"))
            {
                dt.Columns.Add("PStandard", typeof(String));
            }
            if (!dt.Columns.Contains("PType"))
            {
                dt.Columns.Add("PType", typeof(String));
            }
            if (!dt.Columns.Contains("BillCode"))
            {
                dt.Columns.Add("BillCode", typeof(String));
            }
            if (!dt.Columns.Contains("BillName"))
            {
                dt.Columns.Add("BillName", typeof(String));
            }
            if (!dt.Columns.Contains("BJSTypeID_"))
            {
                dt.Columns.Add("BJSTypeID_", typeof(String));
            }
            if (!dt.Columns.Contains("BJSTypeCode"))
            {
                dt.Columns.Add("BJSTypeCode", typeof(String));
            }
            if (!dt.Columns.Contains("BJSTypeName"))
            {
                dt.Columns.Add("BJSTypeName", typeof(String));
            }
            if (!dt.Columns.Contains("EtypeID"))
            {
                dt.Columns.Add("EtypeID", typeof(String));
            }
            if (!dt.Columns.Contains("EUserCode"))
            {
                dt.Columns.Add("EUserCode", typeof(String));
            }
            if (!dt.Columns.Contains("EFullname"))
            {
                dt.Columns.Add("EFullname", typeof(String));
            }
            if (!dt.Columns.Contains("Area"))
            {
                dt.Columns.Add("Area", typeof(String));
            }
            if (!dt.Columns.Contains("STtypeId"))
            {
                dt.Columns.Add("STtypeId", typeof(String));
            }
            if (!dt.Columns.Contains("STUserCode"))
            {
                dt.Columns.Add("STUserCode", typeof(String));
            }
            if (!dt.Columns.Contains("STFullName"))
            {
                dt.Columns.Add("STFullName", typeof(String));
            }

            // Row count that bounds the page end below.
            int CountNubAll = dt.Rows.Count;//表中总数数据
            // Needs the same 1-based integer page number as GetList, so a value that fails to
            // parse throws before any row is read.
            int CountTop = int.Parse(CountNub);//显示第几页
            int j, k;//截取数据段
            // Same window as the other methods. Page 4, for example, gives j = 20*3-1-1 = 58 and k
            // = 20*4-1-1 = 78, which is rows 58 to 77.
            if (CountTop == 1)
            {
                j = 0;
                k = 18;
            }
            else
            {
                j = (20 * (CountTop - 1) - 1) - 1; k = (20 * CountTop) - 1 - 1;
            }
            // A page that begins after the last row returns the empty list; one that begins
            // exactly at the row count falls through but copies nothing.
            if (j > CountNubAll)
            {
                return list;
            }
            // With 60 rows, page 3 (38 to 58) is unchanged, while page 4's end of 78 is cut to 60,
            // giving two rows.
            if (k > CountNubAll)
                k = CountNubAll;
            for (int i = j; i < k; i++)
            {
                // Same mapping as GetList without the MTotal and MlRate entries. Values are
                // trimmed strings, and UserCode again comes from the BTypeCode column.
                list.Add(
                    new SaleDetailReport()
                    {
                        ColorID = dt.Rows[i]["ColorID"].ToString().Trim(),
                        SizeID = dt.Rows[i]["SizeID"].ToString().Trim(),
                        ColorName = dt.Rows[i]["Color"].ToString().Trim(),
                        SizeName = dt.Rows[i]["Size"].ToString().Trim(),
                        BillCode = dt.Rows[i]["BillCode"].ToString().Trim(),
                        BillDate = dt.Rows[i]["BillDate"].ToString().Trim(),
                        BillName = dt.Rows[i]["BillName"].ToString().Trim(),
                        BTypeID_ = dt.Rows[i]["BTypeID_"].ToString().Trim(),
                        UserCode = dt.Rows[i]["BTypeCode"].ToString().Trim(),
                        BTypeName = dt.Rows[i]["BTypeName"].ToString().Trim(),
                        BJSTypeID_ = dt.Rows[i]["BJSTypeID_"].ToString().Trim(),
                        BJSTypeCode = dt.Rows[i]["BJSTypeCode"].ToString().Trim(),
                        BJSTypeName = dt.Rows[i]["BJSTypeName"].ToString().Trim(),
                        EtypeID = dt.Rows[i]["EtypeID"].ToString().Trim(),
                        EUserCode = dt.Rows[i]["EUserCode"].ToString().Trim(),
                        EFullname = dt.Rows[i]["EFullname"].ToString().Trim(),
                        STtypeId = dt.Rows[i]["STtypeId"].ToString().Trim(),
                        STUserCode = dt.Rows[i]["STUserCode"].ToString().Trim(),
                        STFullName = dt.Rows[i]["STFullName"].ToString().Trim(),
                        PTypeID_ = dt.Rows[i]["PTypeID_"].ToString().Trim(),
                        PTypeCode = dt.Rows[i]["PTypeCode"].ToString().Trim(),
                        Area = dt.Rows[i]["Area"].ToString().Trim(),
                        PStandard = dt.Rows[i]["PStandard"].ToString().Trim(),
                        PType = dt.Rows[i]["PType"].ToString().Trim(),
                        PTypeName = dt.Rows[i]["PTypeName"].ToString().Trim(),
                        Type = dt.Rows[i]["Type"].ToString().Trim(),
                        Unit = dt.Rows[i]["Unit"].ToString().Trim(),
                        Qty = dt.Rows[i]["Qty"].ToString().Trim(),
                        Price = dt.Rows[i]["Price"].ToString().Trim(),
                        Total = dt.Rows[i]["Total"].ToString().Trim()

                    });
            }
            // Returns the page, which may be shorter than 20 rows at the end of the data.
            return list;

        }

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <returns></returns>
        public List<SaleDetailReport> GetFZList(string EditionName, string sortid, string stypeid_, string BeginDate, string EndDate
, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string CountNub, string UserId, string PNum
, string BNum, string ENum, string DbName)
        {
            // Queries through GetFZSaleDetailReport and maps a different column set. The customer
            // name comes from bfullname, the customer code goes into BuserCode from busercode, the
            // date comes from date and the unit from unit1. None of these is guarded, so the query
            // must supply them. UserCode, the BJSType properties, MTotal and MlRate stay null.
            BasePhoneInterface phoneIn = PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            // Empty when the page begins beyond the table's rows.
            List<SaleDetailReport> list = new List<SaleDetailReport>();
            DataTable dt = new DataTable();
            //1代表输入框已有数据，-1代表拿的数据中的985
            dt = phoneIn.GetFZSaleDetailReport(DbName, sortid, stypeid_, BeginDate, EndDate, KTypeID_, PTypeID_, ETypeID, BTypeID_, UserId, "1", "1", "1");
            // Guards cover the same names as GetlxList plus Unit and BTypeID_. PTypeID_,
            // PTypeCode, PTypeName, Type, Qty, Price and Total are read without a guard.
            if (!dt.Columns.Contains("SizeID"))
            {
                dt.Columns.Add("SizeID", typeof(String));
            }
            // Unit is added when missing, but the mapping below fills the report's Unit from
            // unit1, so this column does not feed any property.
            if (!dt.Columns.Contains("Unit"))
            {
                dt.Columns.Add("Unit", typeof(String));
            }
            if (!dt.Columns.Contains("Size"))
            {
                dt.Columns.Add("Size", typeof(String));
            }
            if (!dt.Columns.Contains("SizeID"))
            {
                dt.Columns.Add("SizeID", typeof(String));
            }
            // Color is added, but this method reads the color name from ColorName, which is
            // guarded two lines down.
            if (!dt.Columns.Contains("Color"))
            {
                dt.Columns.Add("Color", typeof(String));
            }
            if (!dt.Columns.Contains("ColorName"))
            {
                dt.Columns.Add("ColorName", typeof(String));
            }
            if (!dt.Columns.Contains("ColorID"))
            {
                dt.Columns.Add("ColorID", typeof(String));
            }
            if (!dt.Columns.Contains("PStandard"))
            {
                dt.Columns.Add("PStandard", typeof(String));
            }
            if (!dt.Columns.Contains("PType"))
            {
                dt.Columns.Add("PType", typeof(String));
            }
            if (!dt.Columns.Contains("BillCode"))
            {
                dt.Columns.Add("BillCode", typeof(String));
            }
            if (!dt.Columns.Contains("BillName"))
            {
                dt.Columns.Add("BillName", typeof(String));
            }
            if (!dt.Columns.Contains("BJSTypeID_"))
            {
                dt.Columns.Add("BJSTypeID_", typeof(String));
            }
            if (!dt.Columns.Contains("BJSTypeCode"))
            {
                dt.Columns.Add("BJSTypeCode", typeof(String));
            }
            if (!dt.Columns.Contains("BJSTypeName"))
            {
                dt.Columns.Add("BJSTypeName", typeof(String));
            }
            if (!dt.Columns.Contains("EtypeID"))
            {
                dt.Columns.Add("EtypeID", typeof(String));
            }
            if (!dt.Columns.Contains("EUserCode"))
            {
                dt.Columns.Add("EUserCode", typeof(String));
            }
            if (!dt.Columns.Contains("EFullname"))
            {
                dt.Columns.Add("EFullname", typeof(String));
            }
            if (!dt.Columns.Contains("Area"))
            {
                dt.Columns.Add("Area", typeof(String));
            }
            if (!dt.Columns.Contains("STtypeId"))
            {
                dt.Columns.Add("STtypeId", typeof(String));
            }
            if (!dt.Columns.Contains("STUserCode"))
            {
                dt.Columns.Add("STUserCode", typeof(String));
            }
            if (!dt.Columns.Contains("STFullName"))
            {
                dt.Columns.Add("STFullName", typeof(String));
            }

            // BTypeID_ is guarded only in the two FZ methods; GetList and GetlxList read it
            // without adding it first.
            if (!dt.Columns.Contains("BTypeID_"))
            {
                dt.Columns.Add("BTypeID_", typeof(String));
            }

            // Total rows, used to clamp the page end.
            int CountNubAll = dt.Rows.Count;//表中总数数据
            // Page number parsed from CountNub; it must be an integer of 1 or more.
            int CountTop = int.Parse(CountNub);//显示第几页
            int j, k;//截取数据段
            // Page 1 is rows 0 to 17. Later pages start at 20(n−1)−2, so page 2 is rows 18 to 37,
            // matching the other list methods.
            if (CountTop == 1)
            {
                j = 0;
                k = 18;
            }
            else
            {
                j = (20 * (CountTop - 1) - 1) - 1; k = (20 * CountTop) - 1 - 1;
            }
            // A page starting after the last row returns the empty list straight away.
            if (j > CountNubAll)
            {
                return list;
            }
            // For 30 rows on page 2, k drops from 38 to 30, leaving rows 18 to 29.
            if (k > CountNubAll)
                k = CountNubAll;
            for (int i = j; i < k; i++)
            {
                // Unlike GetList, ColorName reads the ColorName column and BillDate reads date.
                // Every value is trimmed, and DBNull becomes an empty string.
                list.Add(
                    new SaleDetailReport()
                    {
                        BillCode = dt.Rows[i]["BillCode"].ToString().Trim(),
                        BillName = dt.Rows[i]["BillName"].ToString().Trim(),
                        BTypeID_ = dt.Rows[i]["BTypeID_"].ToString().Trim(),
                        BTypeName = dt.Rows[i]["bfullname"].ToString().Trim(),
                        BuserCode = dt.Rows[i]["busercode"].ToString().Trim(),
                        EtypeID = dt.Rows[i]["EtypeID"].ToString().Trim(),
                        EUserCode = dt.Rows[i]["EUserCode"].ToString().Trim(),
                        EFullname = dt.Rows[i]["EFullname"].ToString().Trim(),
                        STtypeId = dt.Rows[i]["STtypeId"].ToString().Trim(),
                        STUserCode = dt.Rows[i]["STUserCode"].ToString().Trim(),
                        STFullName = dt.Rows[i]["STFullName"].ToString().Trim(),
                        BillDate = dt.Rows[i]["date"].ToString().Trim(),
                        PTypeID_ = dt.Rows[i]["PTypeID_"].ToString().Trim(),
                        PTypeCode = dt.Rows[i]["PTypeCode"].ToString().Trim(),
                        Area = dt.Rows[i]["Area"].ToString().Trim(),
                        PStandard = dt.Rows[i]["PStandard"].ToString().Trim(),
                        PType = dt.Rows[i]["PType"].ToString().Trim(),
                        PTypeName = dt.Rows[i]["PTypeName"].ToString().Trim(),
                        Type = dt.Rows[i]["Type"].ToString().Trim(),
                        SizeID = dt.Rows[i]["SizeID"].ToString().Trim(),
                        SizeName = dt.Rows[i]["Size"].ToString().Trim(),
                        ColorID = dt.Rows[i]["ColorID"].ToString().Trim(),
                        ColorName = dt.Rows[i]["ColorName"].ToString().Trim(),
                        Qty = dt.Rows[i]["Qty"].ToString().Trim(),
                        Price = dt.Rows[i]["Price"].ToString().Trim(),
                        Unit = dt.Rows[i]["unit1"].ToString().Trim(),
                        Total = dt.Rows[i]["Total"].ToString().Trim()

                    });
            }
            // Returns the trimmed page of rows.
            return list;

        }

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <returns></returns>
        public List<SaleDetailReport> GetFZlxList(string EditionName, string sortid, string stypeid_, string BeginDate, string EndDate
, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string CountNub, string UserId, string PNum
, string BNum, string ENum, string DbName)
        {
            // Uses the same guards, paging and mapping as GetFZList; only the interface call
            // differs, GetFZSaleDetaillxReport. So bfullname, busercode, date and unit1 must also
            // be present in this query's result.
            BasePhoneInterface phoneIn = PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            // Stays empty when the page is beyond the data.
            List<SaleDetailReport> list = new List<SaleDetailReport>();
            DataTable dt = new DataTable();
            //1代表输入框已有数据，-1代表拿的数据中的985
            dt = phoneIn.GetFZSaleDetaillxReport(DbName, sortid, stypeid_, BeginDate, EndDate, KTypeID_, PTypeID_, ETypeID, BTypeID_, UserId, "1", "1", "1");
            // Same guard set as GetFZList, including Unit and BTypeID_. These are added only when
            // absent, so columns the query already returns keep their values.
            if (!dt.Columns.Contains("SizeID"))
            {
                dt.Columns.Add("SizeID", typeof(String));
            }
            if (!dt.Columns.Contains("Unit"))
            {
                dt.Columns.Add("Unit", typeof(String));
            }
            if (!dt.Columns.Contains("Size"))
            {
                dt.Columns.Add("Size", typeof(String));
            }
            if (!dt.Columns.Contains("SizeID"))
            {
                dt.Columns.Add("SizeID", typeof(String));
            }
            if (!dt.Columns.Contains("Color"))
            {
                dt.Columns.Add("Color", typeof(String));
            }
            if (!dt.Columns.Contains("ColorName"))
            {
                dt.Columns.Add("ColorName", typeof(String));
            }
            if (!dt.Columns.Contains("ColorID"))
            {
                dt.Columns.Add("ColorID", typeof(String));
            }
            if (!dt.Columns.Contains("PStandard"))
            {
                dt.Columns.Add("PStandard", typeof(String));
            }
            if (!dt.Columns.Contains("PType"))
            {
                dt.Columns.Add("PType", typeof(String));
            }
            if (!dt.Columns.Contains("BillCode"))
            {
                dt.Columns.Add("BillCode", typeof(String));
            }
            if (!dt.Columns.Contains("BillName"))
            {
                dt.Columns.Add("BillName", typeof(String));
            }
            if (!dt.Columns.Contains("BJSTypeID_"))
            {
                dt.Columns.Add("BJSTypeID_", typeof(String));
            }
            if (!dt.Columns.Contains("BJSTypeCode"))
            {
                dt.Columns.Add("BJSTypeCode", typeof(String));
            }
            if (!dt.Columns.Contains("BJSTypeName"))
            {
                dt.Columns.Add("BJSTypeName", typeof(String));
            }
            if (!dt.Columns.Contains("EtypeID"))
            {
                dt.Columns.Add("EtypeID", typeof(String));
            }
            if (!dt.Columns.Contains("EUserCode"))
            {
                dt.Columns.Add("EUserCode", typeof(String));
            }
            if (!dt.Columns.Contains("EFullname"))
            {
                dt.Columns.Add("EFullname", typeof(String));
            }
            if (!dt.Columns.Contains("Area"))
            {
                dt.Columns.Add("Area", typeof(String));
            }
            if (!dt.Columns.Contains("STtypeId"))
            {
                dt.Columns.Add("STtypeId", typeof(String));
            }
            if (!dt.Columns.Contains("STUserCode"))
            {
                dt.Columns.Add("STUserCode", typeof(String));
            }
            if (!dt.Columns.Contains("STFullName"))
            {
                dt.Columns.Add("STFullName", typeof(String));
            }

            // Needed because BTypeID_ is read for every row below.
            if (!dt.Columns.Contains("BTypeID_"))
            {
                dt.Columns.Add("BTypeID_", typeof(String));
            }

            // Row count used for the early return and the clamp.
            int CountNubAll = dt.Rows.Count;//表中总数数据
            // The 1-based page number; int.Parse throws if CountNub is not numeric.
            int CountTop = int.Parse(CountNub);//显示第几页
            int j, k;//截取数据段
            // Same window as every method here: page 1 is 18 rows, and page n > 1 is rows
            // 20(n−1)−2 up to 20n−2, exclusive.
            if (CountTop == 1)
            {
                j = 0;
                k = 18;
            }
            else
            {
                j = (20 * (CountTop - 1) - 1) - 1; k = (20 * CountTop) - 1 - 1;
            }
            // Returns empty when the page start lies past the data.
            if (j > CountNubAll)
            {
                return list;
            }
            // With 45 rows, page 3's end of 58 is cut to 45, giving rows 38 to 44.
            if (k > CountNubAll)
                k = CountNubAll;
            for (int i = j; i < k; i++)
            {
                // Same mapping as GetFZList, reading busercode into BuserCode and unit1 into Unit.
                list.Add(
                    new SaleDetailReport()
                    {
                        BillCode = dt.Rows[i]["BillCode"].ToString().Trim(),
                        BillName = dt.Rows[i]["BillName"].ToString().Trim(),
                        BTypeID_ = dt.Rows[i]["BTypeID_"].ToString().Trim(),
                        BTypeName = dt.Rows[i]["bfullname"].ToString().Trim(),
                        BuserCode = dt.Rows[i]["busercode"].ToString().Trim(),
                        EtypeID = dt.Rows[i]["EtypeID"].ToString().Trim(),
                        EUserCode = dt.Rows[i]["EUserCode"].ToString().Trim(),
                        EFullname = dt.Rows[i]["EFullname"].ToString().Trim(),
                        STtypeId = dt.Rows[i]["STtypeId"].ToString().Trim(),
                        STUserCode = dt.Rows[i]["STUserCode"].ToString().Trim(),
                        STFullName = dt.Rows[i]["STFullName"].ToString().Trim(),
                        BillDate = dt.Rows[i]["date"].ToString().Trim(),
                        PTypeID_ = dt.Rows[i]["PTypeID_"].ToString().Trim(),
                        PTypeCode = dt.Rows[i]["PTypeCode"].ToString().Trim(),
                        Area = dt.Rows[i]["Area"].ToString().Trim(),
                        PStandard = dt.Rows[i]["PStandard"].ToString().Trim(),
                        PType = dt.Rows[i]["PType"].ToString().Trim(),
                        PTypeName = dt.Rows[i]["PTypeName"].ToString().Trim(),
                        Type = dt.Rows[i]["Type"].ToString().Trim(),
                        SizeID = dt.Rows[i]["SizeID"].ToString().Trim(),
                        SizeName = dt.Rows[i]["Size"].ToString().Trim(),
                        ColorID = dt.Rows[i]["ColorID"].ToString().Trim(),
                        ColorName = dt.Rows[i]["ColorName"].ToString().Trim(),
                        Qty = dt.Rows[i]["Qty"].ToString().Trim(),
                        Price = dt.Rows[i]["Price"].ToString().Trim(),
                        Unit = dt.Rows[i]["unit1"].ToString().Trim(),
                        Total = dt.Rows[i]["Total"].ToString().Trim()

                    });
            }
            // Returns the page of rows.
            return list;

        }

        /// <summary>
        /// 要货汇总 
        /// </summary>
        public class yaohuoSaleDetailReport
        {
            /// <summary>
            /// Filled from the vchcode column by GetFZFZGetBillCourse.
            /// </summary>
            public string BillNumberId { get; set; }
            /// <summary>
            /// Filled from the date column, as text.
            /// </summary>
            public string BillDate { get; set; }
            /// <summary>
            /// Filled from the number column.
            /// </summary>
            public string BillCode { get; set; }
            /// <summary>
            /// Filled from VCHTYPE.
            /// </summary>
            public string BillTypeID { get; set; }
            /// <summary>
            /// Filled from vchname.
            /// </summary>
            public string BillTypeName { get; set; }
            /// <summary>
            /// Filled from phname.
            /// </summary>
            public string BillType { get; set; }
            /// <summary>
            /// Filled from InputNO1, which is read without a guard.
            /// </summary>
            public string InputNO1 { get; set; }
            /// <summary>
            /// Filled from inputname1, also read without a guard.
            /// </summary>
            public string InputName1 { get; set; }
            /// <summary>
            /// Filled from InputNO2.
            /// </summary>
            public string InputNO2 { get; set; }
            /// <summary>
            /// Filled from inputname2.
            /// </summary>
            public string InputName2 { get; set; }
            /// <summary>
            /// Filled from InputNO3, which the list method adds when absent, so this can be empty.
            /// </summary>
            public string InputNO3 { get; set; }
            /// <summary>
            /// Filled from inputname3, guarded like InputNO3.
            /// </summary>
            public string InputName3 { get; set; }
            /// <summary>
            /// Filled from the etypeid column rather than a column named InputNO4.
            /// </summary>
            public string InputNO4 { get; set; }
            /// <summary>
            /// Filled from efullname; empty when the query lacks it, because that column is added
            /// first.
            /// </summary>
            public string InputName4 { get; set; }
            /// <summary>
            /// Filled from ktypeid.
            /// </summary>
            public string KtypeID { get; set; }
            /// <summary>
            /// Filled from KTypeName.
            /// </summary>
            public string KFullname { get; set; }
            /// <summary>
            /// Filled from InputNO.
            /// </summary>
            public string InputNO { get; set; }
            /// <summary>
            /// Filled from inputname.
            /// </summary>
            public string InputName { get; set; }
            /// <summary>
            /// Filled from ktypeid2.
            /// </summary>
            public string KtypeID2 { get; set; }
            /// <summary>
            /// Filled from KType2Name.
            /// </summary>
            public string KFullname2 { get; set; }
            /// <summary>
            /// Filled from the lowercase qty column, as text.
            /// </summary>
            public string Qty { get; set; }
            /// <summary>
            /// Filled from Total, as text.
            /// </summary>
            public string Total { get; set; }
            /// <summary>
            /// Filled from COMMENT, which is added when missing.
            /// </summary>
            public string COMMENT { get; set; }
            /// <summary>
            /// Filled from Summary, read without a guard.
            /// </summary>
            public string Summary { get; set; }

            /// <summary>
            /// Filled from the BcTypeId column.
            /// </summary>
            public string STypeID_ { get; set; }
            /// <summary>
            /// Filled from stypename.
            /// </summary>
            public string STypeName { get; set; }
            /// <summary>
            /// No method in this class assigns it, so it is null in every returned row.
            /// </summary>
            public string SaveDate { get; set; }


        }
        /// <summary>
        /// Passes every filter straight through to GetFZFZGetBillCourse, including the save-date
        /// range, LoginID and StypeID_. It then pages the bill rows into yaohuoSaleDetailReport
        /// with the same 18-then-20 window as the sale-detail lists.
        /// </summary>
        public List<yaohuoSaleDetailReport> GetFZFZGetBillCourse(string EditionName, string BeginDate, string EndDate, string State
           , string EtypeID_, string BillCode, string KtypeID_, string KtypeID2_, string PtypeID_, string SaveBeginDate, string SaveEnddate, string CountNub, string LoginID, string StypeID_, string DbName)
        {
            // Chooses the interface implementation by EditionName, as the other methods do.
            BasePhoneInterface phoneIn = PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            // Empty when the requested page is past the last row.
            List<yaohuoSaleDetailReport> list = new List<yaohuoSaleDetailReport>();

            DataTable dt = new DataTable();
            // Unlike the sale-detail queries, no fixed "1" arguments are passed here; every filter
            // value comes from the caller.
            dt = phoneIn.GetFZFZGetBillCourse(DbName, BeginDate, EndDate, State, EtypeID_, BillCode, KtypeID_, KtypeID2_, PtypeID_, SaveBeginDate, SaveEnddate, LoginID, StypeID_);

            // Guards cover STFullName, COMMENT, inputname3, efullname, etypeid and InputNO3. Every
            // other column read below, such as vchcode, VCHTYPE, vchname, date, number, phname,
            // ktypeid, KTypeName, ktypeid2, KType2Name, qty, Total, Summary, BcTypeId and
            // stypename, must be in the query result.
            if (!dt.Columns.Contains("STFullName"))
            {
                dt.Columns.Add("STFullName", typeof(String));
            }
            if (!dt.Columns.Contains("COMMENT"))
            {
                dt.Columns.Add("COMMENT", typeof(String));
            }
            if (!dt.Columns.Contains("inputname3"))
            {
                dt.Columns.Add("inputname3", typeof(String));
            }
            if (!dt.Columns.Contains("efullname"))
            {
                dt.Columns.Add("efullname", typeof(String));
            }
            // etypeid and efullname fill InputNO4 and InputName4 below, so a query without them
            // yields empty fourth input fields.
            if (!dt.Columns.Contains("etypeid"))
            {
                dt.Columns.Add("etypeid", typeof(String));
            }
            if (!dt.Columns.Contains("InputNO3"))
            {
                dt.Columns.Add("InputNO3", typeof(String));
            }
          
            // Number of bills returned, used for the early return and the clamp.
            int CountNubAll = dt.Rows.Count;//表中总数数据
            // Page number from CountNub; it must parse as an integer of 1 or more.
            int CountTop = int.Parse(CountNub);//显示第几页
            int j, k;//截取数据段
            // Page 1 covers bills 0 to 17; page 2 gives j = 18 and k = 38, the same window as the
            // sale-detail lists.
            if (CountTop == 1)
            {
                j = 0;
                k = 18;
            }
            else
            {
                j = (20 * (CountTop - 1) - 1) - 1; k = (20 * CountTop) - 1 - 1;
            }
            // Returns the empty list when the page starts past the last bill.
            if (j > CountNubAll)
            {
                return list;
            }
            // With 20 bills, page 2 covers only indexes 18 and 19.
            if (k > CountNubAll)
                k = CountNubAll;
            for (int i = j; i < k; i++)
            {
                // SaveDate is not assigned here, so it stays null. STypeID_ comes from BcTypeId,
                // and the two warehouse names come from KTypeName and KType2Name.
                list.Add(
                    new yaohuoSaleDetailReport()
                    {
                        BillNumberId = dt.Rows[i]["vchcode"].ToString().Trim(),
                        BillTypeID = dt.Rows[i]["VCHTYPE"].ToString().Trim(),
                        BillTypeName = dt.Rows[i]["vchname"].ToString().Trim(),
                        BillDate = dt.Rows[i]["date"].ToString().Trim(),
                        BillCode = dt.Rows[i]["number"].ToString().Trim(),
                        BillType = dt.Rows[i]["phname"].ToString().Trim(),
                        InputNO1 = dt.Rows[i]["InputNO1"].ToString().Trim(),
                        InputName1 = dt.Rows[i]["inputname1"].ToString().Trim(),
                        InputNO2 = dt.Rows[i]["InputNO2"].ToString().Trim(),
                        InputName2 = dt.Rows[i]["inputname2"].ToString().Trim(),
                        InputNO3 = dt.Rows[i]["InputNO3"].ToString().Trim(),
                        InputName3 = dt.Rows[i]["inputname3"].ToString().Trim(),
                        InputNO4 = dt.Rows[i]["etypeid"].ToString().Trim(),
                        InputName4 = dt.Rows[i]["efullname"].ToString().Trim(),
                        KtypeID = dt.Rows[i]["ktypeid"].ToString().Trim(),
                        KFullname = dt.Rows[i]["KTypeName"].ToString().Trim(),
                        InputNO = dt.Rows[i]["InputNO"].ToString().Trim(),
                        InputName = dt.Rows[i]["inputname"].ToString().Trim(),
                        KtypeID2 = dt.Rows[i]["ktypeid2"].ToString().Trim(),
                        KFullname2 = dt.Rows[i]["KType2Name"].ToString().Trim(),
                        Qty = dt.Rows[i]["qty"].ToString().Trim(),
                        Total = dt.Rows[i]["Total"].ToString().Trim(),
                        COMMENT = dt.Rows[i]["COMMENT"].ToString().Trim(),
                        Summary = dt.Rows[i]["Summary"].ToString().Trim(),
                        STypeID_ = dt.Rows[i]["BcTypeId"].ToString().Trim(),
                        STypeName = dt.Rows[i]["stypename"].ToString().Trim(),

                    });
            }
            // Returns the page of bill rows.
            return list;
        }
        /// <summary>
        /// 商品明细 FZFZGetBillCourse
        /// </summary>
        public class yaohuodetailSaleDetailReport
        {
            /// <summary>
            /// Filled from DlyOrder, read without a guard.
            /// </summary>
            public string DlyOrder { get; set; }
            /// <summary>
            /// Filled from the Vchcode column of the detail query.
            /// </summary>
            public string Vchcode { get; set; }
            /// <summary>
            /// Filled from the PtypeId column.
            /// </summary>
            public string PtypeID_ { get; set; }
            /// <summary>
            /// Filled from pusercode.
            /// </summary>
            public string PUserCode { get; set; }
            /// <summary>
            /// Filled from pfullname.
            /// </summary>
            public string Pfullname { get; set; }
            /// <summary>
            /// Filled from ColorID.
            /// </summary>
            public string ColorId { get; set; }
            /// <summary>
            /// Filled from colorname.
            /// </summary>
            public string colorname { get; set; }
            /// <summary>
            /// Filled from the SizeId column.
            /// </summary>
            public string SizeID { get; set; }
            /// <summary>
            /// Filled from sizename.
            /// </summary>
            public string sizename { get; set; }
            /// <summary>
            /// Filled from Qty, as text.
            /// </summary>
            public string Qty { get; set; }
            /// <summary>
            /// Filled from the lowercase price column.
            /// </summary>
            public string Price { get; set; }
            /// <summary>
            /// Filled from RetailPrice.
            /// </summary>
            public string RetailPrice { get; set; }
            /// <summary>
            /// Filled from RetailTotal.
            /// </summary>
            public string RetailTotal { get; set; }
            /// <summary>
            /// Filled from Total.
            /// </summary>
            public string Total { get; set; }
            /// <summary>
            /// Filled from the Comment column.
            /// </summary>
            public string Comment { get; set; }
            /// <summary>
            /// Read from SumRetailTotal, which is added when absent, so it is empty for queries
            /// that do not return it.
            /// </summary>
            public string SumRetailTotal { get; set; }
            /// <summary>
            /// Read from SumQty, which is also added when missing, so it may be empty.
            /// </summary>
            public string SumQty { get; set; }
        }
        /// <summary>
        /// Fetches the line items of one bill by Vchcode and pages them like every other method
        /// here: 18 rows on page 1 and 20 on each later page.
        /// </summary>
        public List<yaohuodetailSaleDetailReport> GetFZFZGetBillCourseDetail(string EditionName, string Vchcode, string CountNub, string DbName)
        {
           
            // Picks the edition-specific interface that runs the detail query.
            BasePhoneInterface phoneIn = PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            // Empty when the page begins beyond the returned lines.
            List<yaohuodetailSaleDetailReport> list = new List<yaohuodetailSaleDetailReport>();
            DataTable dt = new DataTable();
            // DataTable.Copy clones the returned table's schema and rows, so the columns added
            // below change only this local table, not the one the interface returned.
            dt = phoneIn.GetFZFZGetBillCourseDetail(DbName, Vchcode).Copy();
            // Guards cover STFullName, COMMENT, SumQty and SumRetailTotal. DlyOrder, Vchcode,
            // PtypeId, pusercode, pfullname, ColorID, colorname, SizeId, sizename, Qty, price,
            // RetailPrice, RetailTotal and Total are read without guards and must come from the
            // query.
            if (!dt.Columns.Contains("STFullName"))
            {
                dt.Columns.Add("STFullName", typeof(String));
            }
            if (!dt.Columns.Contains("COMMENT"))
            {
                dt.Columns.Add("COMMENT", typeof(String));
            }
            // Lets SumQty read as an empty string when the query does not return that column.
            if (!dt.Columns.Contains("SumQty"))
            {
                dt.Columns.Add("SumQty", typeof(String));
            }
            // Same reason as SumQty: the mapping reads SumRetailTotal on every row.
            if (!dt.Columns.Contains("SumRetailTotal"))
            {
                dt.Columns.Add("SumRetailTotal", typeof(String));
            }

            // Number of line items, used for the early return and the clamp.
            int CountNubAll = dt.Rows.Count;//表中总数数据
            // Page number from CountNub; it must parse as an integer of 1 or more.
            int CountTop = int.Parse(CountNub);//显示第几页
            int j, k;//截取数据段
            // Page 1 is rows 0 to 17; page 2 gives j = 18 and k = 38, matching the list methods.
            if (CountTop == 1)
            {
                j = 0;
                k = 18;
            }
            else
            {
                j = (20 * (CountTop - 1) - 1) - 1; k = (20 * CountTop) - 1 - 1;
            }
            // Returns the empty list when the page begins after the last line item.
            if (j > CountNubAll)
            {
                return list;
            }
            // With 10 line items, page 1's end of 18 is cut to 10, so all ten are returned.
            if (k > CountNubAll)
                k = CountNubAll;
            for (int i = j; i < k; i++)
            {
                // Values are trimmed strings. PtypeID_ comes from PtypeId, SizeID from SizeId and
                // Price from price, so the query's column names must stay in step with these keys.
                list.Add(
                    new yaohuodetailSaleDetailReport()
                    {
                        DlyOrder = dt.Rows[i]["DlyOrder"].ToString().Trim(),
                        Vchcode = dt.Rows[i]["Vchcode"].ToString().Trim(),
                        PtypeID_ = dt.Rows[i]["PtypeId"].ToString().Trim(),
                        PUserCode = dt.Rows[i]["pusercode"].ToString().Trim(),
                        Pfullname = dt.Rows[i]["pfullname"].ToString().Trim(),
                        ColorId = dt.Rows[i]["ColorID"].ToString().Trim(),
                        colorname = dt.Rows[i]["colorname"].ToString().Trim(),
                        SizeID = dt.Rows[i]["SizeId"].ToString().Trim(),
                        sizename = dt.Rows[i]["sizename"].ToString().Trim(),
                        Qty = dt.Rows[i]["Qty"].ToString().Trim(),
                        Price = dt.Rows[i]["price"].ToString().Trim(),
                        RetailPrice = dt.Rows[i]["RetailPrice"].ToString().Trim(),
                        RetailTotal = dt.Rows[i]["RetailTotal"].ToString().Trim(),
                        SumQty = dt.Rows[i]["SumQty"].ToString().Trim(),
                        SumRetailTotal = dt.Rows[i]["SumRetailTotal"].ToString().Trim(),
                        Total = dt.Rows[i]["Total"].ToString().Trim(),
                        Comment = dt.Rows[i]["Comment"].ToString().Trim(),

                    });
            }
            // Returns the page of line items.
            return list;
        }

        /// <summary>
        /// Does nothing, since the class keeps no state to set up.
        /// </summary>
        public GetSaleDetailReport()
        {
        }
    }
}
