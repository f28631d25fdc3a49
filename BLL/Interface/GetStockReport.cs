/*
 * Turns the result tables of an edition-specific phone interface into stock, sales and account
 * reports, returned either as lists of flat row objects or as paged DataTables. Each public method
 * resolves a BasePhoneInterface from EditionName through PhoneInterfaceManger and runs one query
 * on it. It then adds any expected column the result lacks, so that later reads give empty text,
 * and copies one page of rows into a nested class with each value trimmed to a string. Most
 * methods share a paging scheme driven by CountNub: page 1 covers row indexes 0 to 17, and page n
 * (n ≥ 2) covers 20n−22 up to but not including 20n−2. The two account detail methods that call
 * GetBillTypeName first label the raw rows through it and then carry a running balance across
 * pages. No state is kept between calls, and each call builds its own table and list.
 */
using System;
using System.Collections.Generic;
using DBUtility;
using DBUtility.PhoneInterface;
using PhoneInterface = DBUtility.PhoneInterface;
using System.Data;
namespace BLL.Interface
{
    /// <summary>
    /// 获取库存报表
    /// </summary>
    public class GetStockReport : BaseInterfaceBLL
    {
        #region 库存报表
        /// <summary>
        /// Returns one page of the stock report as StockReport objects. The interface query returns
        /// every matching row, and the page is cut from that full table in memory. SortID,
        /// KTypeID_, PTypeID_, STypeID_, j, UserId and NotZreo are passed to the interface
        /// unchanged and are not read here. DbName names the database that the interface queries.
        /// </summary>
        public List<StockReport> GetList(string EditionName, string DbName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, int j, string UserId, string CountNub, int NotZreo)
        {
            List<StockReport> list = new List<StockReport>();
            // The edition name picks the BasePhoneInterface implementation that runs the query.
            // Every method in this class begins this way, so the same EditionName must be valid
            // for PhoneInterfaceManger.
            BasePhoneInterface Version = PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            DataTable dt = new DataTable();

            // The returned table replaces the empty one created just above. The code below assumes
            // it is not null, because it reads Columns and Rows straight away.
            dt = Version.GetStockReport(DbName, SortID, KTypeID_, PTypeID_, STypeID_, j, UserId, NotZreo);

            // Columns that a given edition's query may not return are added as empty string
            // columns. Their cells hold DBNull, and DBNull.ToString() gives an empty string. The
            // row reads below therefore produce "" for these fields instead of throwing
            // ArgumentException for an unknown column. Columns not guarded here (PTypeCode,
            // PTypeID_, ParID_, Sonnum, PTypeName, Unit, Qty, Price, Total) must come back from
            // the query.
            if (!dt.Columns.Contains("PStandard"))
            {
                dt.Columns.Add("PStandard", typeof(string));
            }
            if (!dt.Columns.Contains("BarCode"))
            {
                dt.Columns.Add("BarCode", typeof(string));
            }
            if (!dt.Columns.Contains("AveTotal"))
            {
                dt.Columns.Add("AveTotal", typeof(string));
            }
            if (!dt.Columns.Contains("PType"))
            {
                dt.Columns.Add("PType", typeof(string));
            }
            if (!dt.Columns.Contains("RetailPrice"))
            {
                dt.Columns.Add("RetailPrice", typeof(string));
            }
            if (!dt.Columns.Contains("Unit1"))
            {
                dt.Columns.Add("Unit1", typeof(string));
            }
            if (!dt.Columns.Contains("Qty1"))
            {
                dt.Columns.Add("Qty1", typeof(string));
            }
            // The row count is taken after the columns are added, but adding columns never changes
            // the number of rows.
            int len = dt.Rows.Count;

            // CountNub is a 1-based page number carried as text. int.Parse throws
            // ArgumentNullException for null and FormatException for non-numeric text. A value
            // below 1 gives negative start and end indexes, so callers must send 1 or more.
            int num = int.Parse(CountNub);
            int startstr = 0;
            int endstr = 0;
            // The first page is special-cased to indexes 0 up to 18, which is 18 rows (0 to 17).
            // Every later page holds 20 rows and starts exactly where the one before ended, so no
            // row is skipped or shown twice.
            if (num == 1)
            {
                startstr = 0;
                endstr = 18;
            }
            else
            {
                // Worked example. For page 2, start = 20·1−2 = 18 and end = 20·2−2 = 38, giving
                // indexes 18 to 37. For page 3, start is 38 and end is 58, giving indexes 38 to
                // 57.
                startstr = 20 * (num - 1) - 1 - 1;
                endstr = 20 * num - 1 - 1;
            }
            // A start beyond the row count means the page lies past the data, and an empty list is
            // returned. When start equals the count, the clamp below sets end to that same value
            // and the loop adds nothing, so this also yields an empty list.
            if (startstr > len)
            {
                return list;
            }
            else
            { 
                // Clamping end to the row count keeps a last, partial page in range. With 45 rows,
                // page 3 would be 38 to 57 and is cut to indexes 38 to 44.
                if (endstr > len)
                {
                    endstr = len;
                }
            }
            for (int i = startstr; i < endstr; i++)
            {
                StockReport h = new StockReport();
                // UserCode is filled from the PTypeCode column. The property name and the column
                // name differ, so a rename on either side must keep this mapping.
                h.UserCode = dt.Rows[i]["PTypeCode"].ToString().Trim();
                h.PTypeID_ = dt.Rows[i]["PTypeID_"].ToString().Trim();
                h.ParID_ = dt.Rows[i]["ParID_"].ToString().Trim();
                // Sonnum is the only field parsed to a number. Because this column is not guarded
                // above, a missing column throws ArgumentException, and an empty cell or
                // non-integer text throws FormatException from int.Parse.
                h.Sonnum = int.Parse(dt.Rows[i]["Sonnum"].ToString().Trim());
                h.PStandard = dt.Rows[i]["PStandard"].ToString().Trim();
                h.PType = dt.Rows[i]["PType"].ToString().Trim();
                h.PTypeName = dt.Rows[i]["PTypeName"].ToString().Trim();
                h.Unit = dt.Rows[i]["Unit"].ToString().Trim();
                h.Qty = dt.Rows[i]["Qty"].ToString().Trim();
                h.Unit1 = dt.Rows[i]["Unit1"].ToString().Trim();
                h.Qty1 = dt.Rows[i]["Qty1"].ToString().Trim();
                h.Price = dt.Rows[i]["Price"].ToString().Trim();
                h.AveTotal = dt.Rows[i]["AveTotal"].ToString().Trim();
                h.RetailPrice = dt.Rows[i]["RetailPrice"].ToString().Trim();
                h.Total = dt.Rows[i]["Total"].ToString().Trim();
                list.Add(h);
            }
            return list;
        }
        /// <summary>
        /// StockReport is the row shape shared by GetList and GetLinearList. Every property is a
        /// trimmed string except Sonnum, which is held as an int. Numeric values such as Qty, Price
        /// and Total are kept as text, in whatever format the query's ToString produced.
        /// </summary>
        public class StockReport
        {
            public string UserCode { get; set; }
            public string PTypeID_ { get; set; }
            public string ParID_ { get; set; }
            public int Sonnum { get; set; }
            public string PStandard { get; set; }
            public string PType { get; set; }
            public string PTypeName { get; set; }
            public string BarCode { get; set; }
            public string Unit { get; set; }
            public string Qty { get; set; }
            public string Unit1 { get; set; }
            public string Qty1 { get; set; }
            public string Price { get; set; }
            public string AveTotal { get; set; }
            public string RetailPrice { get; set; }
            public string Total { get; set; }
        }
        #endregion

        #region 库存明细报表
        /// <summary>
        /// Returns one page of stock movement rows for the given filters and date range as
        /// StockDetailReport objects, using the same paging scheme as GetList. BeginDate and
        /// EndDate are passed through as text, and their format is left to the interface. Each
        /// row's bill type code is turned into a label, with the raw code used as a fallback.
        /// </summary>
        public List<StockDetailReport> GetStockDetailReport(string EditionName, string DbName, string SortID, string BeginDate, string EndDate, string PTypeID_, string BTypeID_, string ETypeID_, string KTypeID_, string STypeID_, string CountNub, string UserId)
        {
            List<StockDetailReport> list = new List<StockDetailReport>();
            DataTable dt = new DataTable();
            BasePhoneInterface Version = PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            dt = null;
            // The interface's table is used directly, without Copy(), so the columns added below
            // are added to the same table object the interface returned.
            dt = Version.GetStockDetailReport(DbName, SortID, BeginDate, EndDate, PTypeID_, BTypeID_, ETypeID_, KTypeID_, STypeID_, UserId);
            // Only PStandard, PType and BeforeData are guarded. Every other column read in the
            // loop (billtype, BillNumberId, BillDate, BillName, rqty, cqty, CostPrice, BillCode,
            // comment, ptypeid, puserCode, pfullname, stypeid, susercode, sfullname) must be
            // present in the query result.
            if (!dt.Columns.Contains("PStandard"))
            {
                dt.Columns.Add("PStandard", typeof(string));
            }
            if (!dt.Columns.Contains("PType"))
            {
                dt.Columns.Add("PType", typeof(string));
            }
            if (!dt.Columns.Contains("BeforeData"))
            {
                dt.Columns.Add("BeforeData", typeof(string));
            }
            int len = dt.Rows.Count;

            int num = int.Parse(CountNub);
            int startstr = 0;
            int endstr = 0;

            if (num == 1)
            {
                startstr = 0;
                // 19 − 1 is 18, the same first-page end used by the other paged methods, so page 1
                // again covers indexes 0 to 17.
                endstr = 19 - 1;
            }
            else
            {
                startstr = 20 * (num - 1) - 1 - 1;
                endstr = 20 * num - 1 - 1;
            }
            if (startstr > len)
            {
                return list;
            }
            else
            {
                if (endstr > len)
                {
                    endstr = len;
                }
            }
            for (int i = startstr; i < endstr; i++)
            {
                string BillType = "";
                // Billtype.GetBillType maps the raw code for this edition to a label. If the label
                // comes back blank after trimming, the raw billtype text is shown instead, so an
                // unmapped code still shows something in the report.
                BillType = Billtype.GetBillType(EditionName, dt.Rows[i]["billtype"].ToString().Trim());
                if (BillType.Trim() == "")
                {
                    BillType = dt.Rows[i]["billtype"].ToString().Trim();
                }
                StockDetailReport h = new StockDetailReport();
                h.BillType = BillType;
                h.BillNumberId = dt.Rows[i]["BillNumberId"].ToString().Trim();
                h.BillDate = dt.Rows[i]["BillDate"].ToString().Trim();
                // BillTypeID keeps the raw code while BillType holds the label chosen above. This
                // lets callers still filter or branch on the code itself.
                h.BillTypeID = dt.Rows[i]["billtype"].ToString().Trim();
                h.BillName = dt.Rows[i]["BillName"].ToString().Trim();
                h.Rqty = dt.Rows[i]["rqty"].ToString().Trim();
                h.Cqty = dt.Rows[i]["cqty"].ToString().Trim();
                h.CostPrice = dt.Rows[i]["CostPrice"].ToString().Trim();
                h.BillCode = dt.Rows[i]["BillCode"].ToString().Trim();
                h.Comment = dt.Rows[i]["comment"].ToString().Trim();
                h.Ptypeid = dt.Rows[i]["ptypeid"].ToString().Trim();
                h.PuserCode = dt.Rows[i]["puserCode"].ToString().Trim();
                h.Pfullname = dt.Rows[i]["pfullname"].ToString().Trim();
                h.Stypeid = dt.Rows[i]["stypeid"].ToString().Trim();
                h.Susercode = dt.Rows[i]["susercode"].ToString().Trim();
                h.Sfullname = dt.Rows[i]["sfullname"].ToString().Trim();
                h.BeforeData = dt.Rows[i]["BeforeData"].ToString().Trim();
                h.PStandard = dt.Rows[i]["PStandard"].ToString().Trim();
                h.PType = dt.Rows[i]["PType"].ToString().Trim(); ;
                list.Add(h);
            }
            return list;

        }
        /// <summary>
        /// StockDetailReport is the row shape for GetStockDetailReport, with every value held as
        /// trimmed text. BillTypeID is the raw code and BillType the display label. Rqty and Cqty
        /// come from the rqty and cqty columns.
        /// </summary>
        public class StockDetailReport
        {
            public string BillNumberId { get; set; }
            public string BillDate { get; set; }
            public string BillTypeID { get; set; }
            public string BillType { get; set; }
            public string BillName { get; set; }
            public string Rqty { get; set; }
            public string Cqty { get; set; }
            public string CostPrice { get; set; }
            public string BillCode { get; set; }
            public string Comment { get; set; }
            public string Ptypeid { get; set; }
            public string PuserCode { get; set; }
            public string Pfullname { get; set; }
            public string Stypeid { get; set; }
            public string Susercode { get; set; }
            public string PStandard { get; set; }
            public string PType { get; set; }
            public string Sfullname { get; set; }
            public string BeforeData { get; set; }
        }
        #endregion 

        #region 库存余额统计
        /// <summary>
        /// Returns every row of the stock balance totals query, with no paging. None of the columns
        /// it reads is guarded, so Qty, Total, AccountTotal, ARTotal and APTotal must all be in the
        /// result or the read throws ArgumentException. An empty result gives an empty list.
        /// </summary>
        public List<GetStockARTotalReports> GetStockARTotalReport(string EditionName, string DbName, string stypeid, string KTypeID_, string Loginid)
        {
            List<GetStockARTotalReports> list = new List<GetStockARTotalReports>();
            BasePhoneInterface Version = PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            DataTable dt = new DataTable();
            dt = Version.GetStockARTotalReport(DbName, stypeid, KTypeID_, Loginid);
            // The loop covers every row of the result, because this report takes no CountNub.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                GetStockARTotalReports h = new GetStockARTotalReports();
                h.Qty = dt.Rows[i]["Qty"].ToString().Trim();
                h.Total = dt.Rows[i]["Total"].ToString().Trim();
                h.AccountTotal = dt.Rows[i]["AccountTotal"].ToString().Trim();
                h.ARTotal = dt.Rows[i]["ARTotal"].ToString().Trim();
                h.APTotal = dt.Rows[i]["APTotal"].ToString().Trim();
                list.Add(h);
            }
            return list;
        }
        /// <summary>
        /// GetStockARTotalReports holds one row of the totals query. All five values are kept as
        /// trimmed text.
        /// </summary>
        public class GetStockARTotalReports
        {
            public string Qty { get; set; }
            public string Total { get; set; }
            public string AccountTotal { get; set; }
            public string ARTotal { get; set; }
            public string APTotal { get; set; }
        }
        #endregion 

        #region 销售额统计
        /// <summary>
        /// Returns every row of the sales totals query for the date range, with no paging and no
        /// column guards. SaleProfit, PayTotal, CollectionTotal, SaleTotal, SaleQty and SaleCount
        /// must all be present in the result. An empty result gives an empty list.
        /// </summary>
        public List<GetSaleTotalReports> GetSaleTotalReport(string EditionName, string DbName, string stypeid, string BeginDate, string EndDate)
        {
            List<GetSaleTotalReports> list = new List<GetSaleTotalReports>();
            BasePhoneInterface Version = PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            DataTable dt = new DataTable();
            dt = Version.GetSaleTotalReport(DbName, stypeid, BeginDate, EndDate);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                GetSaleTotalReports h = new GetSaleTotalReports();
                h.SaleProfit = dt.Rows[i]["SaleProfit"].ToString().Trim();
                h.PayTotal = dt.Rows[i]["PayTotal"].ToString().Trim();
                h.CollectionTotal = dt.Rows[i]["CollectionTotal"].ToString().Trim();
                h.SaleTotal = dt.Rows[i]["SaleTotal"].ToString().Trim();
                h.SaleQty = dt.Rows[i]["SaleQty"].ToString().Trim();
                h.SaleCount = dt.Rows[i]["SaleCount"].ToString().Trim();
                list.Add(h);
            }
            return list;
        }
        /// <summary>
        /// GetSaleTotalReports holds one row of the sales totals query as trimmed strings. The
        /// property order here differs from the order in which the loop above fills them, which has
        /// no effect.
        /// </summary>
        public class GetSaleTotalReports
        {
            public string SaleCount { get; set; }
            public string SaleQty { get; set; }
            public string SaleTotal { get; set; }
            public string CollectionTotal { get; set; }
            public string PayTotal { get; set; }
            public string SaleProfit { get; set; }
        }
        #endregion

        #region 批次库存报表
        /// <summary>
        /// Returns one page of the linear stock report as StockReport objects, using the same
        /// paging and field mapping as GetList. Its parameter order differs from GetList (CountNub
        /// and UserId come before DbName), so positional calls must follow this signature.
        /// EditionName is also passed on to the interface query itself.
        /// </summary>
        public List<StockReport> GetLinearList(string EditionName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, int j, string CountNub, string UserId, string DbName, int NotZreo)
        {
            List<StockReport> list = new List<StockReport>();
            BasePhoneInterface Version = PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            DataTable dt = new DataTable();
            // Copy() duplicates the structure and the data of the returned table. The columns
            // added below therefore change only this local copy and not the table the interface
            // handed back.
            dt = Version.GetLinearList(EditionName, SortID, KTypeID_, PTypeID_, STypeID_, j, UserId, DbName, NotZreo).Copy();
            // These guards use the same column set as GetList. A second Contains check for a name
            // that was just added is simply false, so repeated checks have no effect.
            if (!dt.Columns.Contains("PStandard"))
            {
                dt.Columns.Add("PStandard", typeof(string));
            }
            if (!dt.Columns.Contains("PType"))
            {
                dt.Columns.Add("PType", typeof(string));
            }
            if (!dt.Columns.Contains("PStandard"))
            {
                dt.Columns.Add("PStandard", typeof(string));
            }
            if (!dt.Columns.Contains("BarCode"))
            {
                dt.Columns.Add("BarCode", typeof(string));
            }
            if (!dt.Columns.Contains("AveTotal"))
            {
                dt.Columns.Add("AveTotal", typeof(string));
            }
            if (!dt.Columns.Contains("PType"))
            {
                dt.Columns.Add("PType", typeof(string));
            }
            if (!dt.Columns.Contains("RetailPrice"))
            {
                dt.Columns.Add("RetailPrice", typeof(string));
            }
            if (!dt.Columns.Contains("Unit1"))
            {
                dt.Columns.Add("Unit1", typeof(string));
            }
            if (!dt.Columns.Contains("Qty1"))
            {
                dt.Columns.Add("Qty1", typeof(string));
            }
            int len = dt.Rows.Count;

            // CountNub must parse to an integer of 1 or more. Paging then follows the same formula
            // as GetList: page 1 gives indexes 0 to 17, and page n starts at 20n−22.
            int num = int.Parse(CountNub);
            int startstr = 0;
            int endstr = 0;
            if (num == 1)
            {
                startstr = 0;
                endstr = 18;
            }
            else
            {
                startstr = 20 * (num - 1) - 1 - 1;
                endstr = 20 * num - 1 - 1;
            }
            if (startstr > len)
            {
                return list;
            }
            else
            {
                if (endstr > len)
                {
                    endstr = len;
                }
            }
            for (int i = startstr; i < endstr; i++)
            {
                StockReport h = new StockReport();
                h.UserCode = dt.Rows[i]["PTypeCode"].ToString().Trim();
                h.PTypeID_ = dt.Rows[i]["PTypeID_"].ToString().Trim();
                h.ParID_ = dt.Rows[i]["ParID_"].ToString().Trim();
                // As in GetList, Sonnum is parsed with int.Parse, and the column is not guarded,
                // so it must exist and hold integer text on every row of the page.
                h.Sonnum = int.Parse(dt.Rows[i]["Sonnum"].ToString().Trim());
                h.PStandard = dt.Rows[i]["PStandard"].ToString().Trim();
                h.PType = dt.Rows[i]["PType"].ToString().Trim();
                h.PTypeName = dt.Rows[i]["PTypeName"].ToString().Trim();
                h.Unit = dt.Rows[i]["Unit"].ToString().Trim();
                h.Qty = dt.Rows[i]["Qty"].ToString().Trim();
                h.Unit1 = dt.Rows[i]["Unit1"].ToString().Trim();
                h.Qty1 = dt.Rows[i]["Qty1"].ToString().Trim();
                h.Price = dt.Rows[i]["Price"].ToString().Trim();
                h.Total = dt.Rows[i]["Total"].ToString().Trim();
                h.AveTotal = dt.Rows[i]["AveTotal"].ToString().Trim();
                h.RetailPrice = dt.Rows[i]["RetailPrice"].ToString().Trim();
                list.Add(h);
            }
            return list;

        }
        #endregion 

        #region 库位统计报表
        /// <summary>
        /// Returns one page of the cargo stock report as GetStockCargo objects. No columns are
        /// guarded, so every column read in the loop must come back from the query for the given
        /// KTypeID_, LoginID and CargoID.
        /// </summary>
        public List<GetStockCargo> GetStockCargoReport(string EditionName, string DbName, string KTypeID_, string CountNub, string LoginID, string CargoID)
        {
            List<GetStockCargo> list = new List<GetStockCargo>();
            DataTable dt = new DataTable();
            BasePhoneInterface Version = PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            dt = null;
            // The interface result is copied, so the paging and reads below work on a private
            // table.
            dt = Version.GetStockCargoReport(DbName, KTypeID_, LoginID, CargoID).Copy();
            int len = dt.Rows.Count;

            int num = int.Parse(CountNub);
            int startstr = 0;
            int endstr = 0;

            // Same page bounds as the other methods: 19 − 1 = 18 for page 1, and 20n−22 up to
            // 20n−2 for later pages.
            if (num == 1)
            {
                startstr = 0;
                endstr = 19 - 1;
            }
            else
            {
                startstr = 20 * (num - 1) - 1 - 1;
                endstr = 20 * num - 1 - 1;
            }
            if (startstr > len)
            {
                return list;
            }
            else
            {
                if (endstr > len)
                {
                    endstr = len;
                }
            }
            // Each cell is converted with ToString().Trim(), so DBNull cells become "" and
            // surrounding spaces are removed from every value.
            for (int i = startstr; i < endstr; i++)
            {
                GetStockCargo h = new GetStockCargo();
                h.CargoID = dt.Rows[i]["CargoID"].ToString().Trim();
                h.CargoName = dt.Rows[i]["CargoName"].ToString().Trim();
                h.PTypeID_ = dt.Rows[i]["PTypeID_"].ToString().Trim();
                h.PTypeCode = dt.Rows[i]["PTypeCode"].ToString().Trim();
                h.PTypeName = dt.Rows[i]["PTypeName"].ToString().Trim();
                h.Standard = dt.Rows[i]["Standard"].ToString().Trim();
                h.Type = dt.Rows[i]["Type"].ToString().Trim();
                h.Area = dt.Rows[i]["Area"].ToString().Trim();
                h.PerMitNo = dt.Rows[i]["PerMitNo"].ToString().Trim();
                h.Vendor = dt.Rows[i]["Vendor"].ToString().Trim();
                h.Qty = dt.Rows[i]["Qty"].ToString().Trim();
                h.Unit = dt.Rows[i]["Unit"].ToString().Trim();
                h.UQty = dt.Rows[i]["UQty"].ToString().Trim();
                list.Add(h);
            }
            return list;

        }
        /// <summary>
        /// GetStockCargo holds one cargo stock row, with every value as trimmed text. PTypeCode is
        /// kept under its own name here, unlike StockReport, which stores it as UserCode.
        /// </summary>
        public class GetStockCargo
        {
            public string CargoID { get; set; }
            public string CargoName { get; set; }
            public string PTypeID_ { get; set; }
            public string PTypeCode { get; set; }
            public string PTypeName { get; set; }
            public string Standard { get; set; }
            public string Type { get; set; }
            public string Area { get; set; }
            public string PerMitNo { get; set; }
            public string Vendor { get; set; }
            public string Qty { get; set; }
            public string Unit { get; set; }
            public string UQty { get; set; }
        }
        #endregion 

        #region 批次库位统计报表
        /// <summary>
        /// Returns one page of the area stock report as StockAreaReport objects. The interface is
        /// always called with the literal "1" in its sixth argument position, so callers have no
        /// way to vary that value. DbName and CargoID are passed to the query.
        /// </summary>
        public List<StockAreaReport> GetStockAreaReport(string EditionName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, string CountNub, string UserId, string DbName, string CargoID)
        {
            List<StockAreaReport> list = new List<StockAreaReport>();
            BasePhoneInterface Version = PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            DataTable dt = new DataTable();
            // The result is copied before columns are added, which leaves the interface's own
            // table unchanged.
            dt = Version.GetStockAreaReport(DbName, SortID, KTypeID_, PTypeID_, STypeID_, "1", UserId, CargoID).Copy();

            // Eleven columns are guarded here, covering every field read below except PTypeID_,
            // PTypeName, KTypeID_, KTypeName, Unit, Qty, Price and Total. Those eight must be in
            // the query result.
            if (!dt.Columns.Contains("AveTotal"))
            {
                dt.Columns.Add("AveTotal", typeof(string));
            }

            if (!dt.Columns.Contains("RetailPrice"))
            {
                dt.Columns.Add("RetailPrice", typeof(string));
            }

            if (!dt.Columns.Contains("SizeId"))
            {
                dt.Columns.Add("SizeId", typeof(string));
            }

            if (!dt.Columns.Contains("SizeName"))
            {
                dt.Columns.Add("SizeName", typeof(string));
            }

            if (!dt.Columns.Contains("ColorName"))
            {
                dt.Columns.Add("ColorName", typeof(string));
            }
            if (!dt.Columns.Contains("ColorID"))
            {
                dt.Columns.Add("ColorID", typeof(string));
            }
            if (!dt.Columns.Contains("BarCode"))
            {
                dt.Columns.Add("BarCode", typeof(string));
            }
            if (!dt.Columns.Contains("ParID_"))
            {
                dt.Columns.Add("ParID_", typeof(string));
            }

            // Sonnum is added as a string column here and read as a string below, so a missing or
            // empty Sonnum gives "" instead of a parse error as in StockReport.
            if (!dt.Columns.Contains("Sonnum"))
            {
                dt.Columns.Add("Sonnum", typeof(string));
            }

            if (!dt.Columns.Contains("PStandard"))
            {
                dt.Columns.Add("PStandard", typeof(string));
            }

            if (!dt.Columns.Contains("PType"))
            {
                dt.Columns.Add("PType", typeof(string));
            }

            int len = dt.Rows.Count;

            // CountNub must parse to 1 or more. Page 1 gives indexes 0 to 17, and page n gives
            // 20n−22 up to 20n−2, clamped to the row count.
            int num = int.Parse(CountNub);
            int startstr = 0;
            int endstr = 0;
            if (num == 1)
            {
                startstr = 0;
                endstr = 18;
            }
            else
            {
                startstr = 20 * (num - 1) - 1 - 1;
                endstr = 20 * num - 1 - 1;
            }
            if (startstr > len)
            {
                return list;
            }
            else
            {
                if (endstr > len)
                {
                    endstr = len;
                }
            }
            for (int i = startstr; i < endstr; i++)
            {
                // Every guarded column that is missing from the result produces "" in its
                // property, so callers cannot tell a missing column from an empty value.
                StockAreaReport h = new StockAreaReport();
                h.PTypeID_ = dt.Rows[i]["PTypeID_"].ToString().Trim();
                h.ColorID = dt.Rows[i]["ColorID"].ToString().Trim();
                h.ColorName = dt.Rows[i]["ColorName"].ToString().Trim();
                h.SizeId = dt.Rows[i]["SizeId"].ToString().Trim();
                h.SizeName = dt.Rows[i]["SizeName"].ToString().Trim();
                h.ParID_ = dt.Rows[i]["ParID_"].ToString().Trim();
                h.Sonnum = dt.Rows[i]["Sonnum"].ToString().Trim();
                h.BarCode = dt.Rows[i]["BarCode"].ToString().Trim();
                h.PTypeName = dt.Rows[i]["PTypeName"].ToString().Trim();
                h.KTypeID_ = dt.Rows[i]["KTypeID_"].ToString().Trim();
                h.KTypeName = dt.Rows[i]["KTypeName"].ToString().Trim();
                h.Unit = dt.Rows[i]["Unit"].ToString().Trim();
                h.Qty = dt.Rows[i]["Qty"].ToString().Trim();
                h.Price = dt.Rows[i]["Price"].ToString().Trim();
                h.Total = dt.Rows[i]["Total"].ToString().Trim();
                h.AveTotal = dt.Rows[i]["AveTotal"].ToString().Trim();
                h.RetailPrice = dt.Rows[i]["RetailPrice"].ToString().Trim();
                h.PStandard = dt.Rows[i]["PStandard"].ToString().Trim();
                h.PType = dt.Rows[i]["PType"].ToString().Trim();
                list.Add(h);
            }
            return list;

        }
        /// <summary>
        /// StockAreaReport is shared by GetStockAreaReport and GetDelarsList. All properties are
        /// strings, including Sonnum, which is parsed to int in StockReport and GetXNStockReportt
        /// but kept as text here.
        /// </summary>
        public class StockAreaReport
        {
            public string PTypeID_ { get; set; }
            public string PTypeName { get; set; }
            public string KTypeID_ { get; set; }
            public string KTypeName { get; set; }
            public string Unit { get; set; }
            public string Qty { get; set; }
            public string Price { get; set; }
            public string Total { get; set; }
            public string PStandard { get; set; }
            public string PType { get; set; }
            public string ParID_ { get; set; }
            public string Sonnum { get; set; }
            public string BarCode { get; set; }
            public string ColorID { get; set; }
            public string ColorName { get; set; }
            public string SizeId { get; set; }
            public string SizeName { get; set; }
            public string AveTotal { get; set; }
            public string RetailPrice { get; set; }
        }
        #endregion 

        #region 经销商批次
        /// <summary>
        /// Returns one page of dealer stock rows as StockAreaReport objects. It uses the same
        /// column guards, paging and field mapping as GetStockAreaReport, but sends its own
        /// argument list (EditionName, SortID, KTypeID_, PTypeID_, STypeID_, LoginID, DbName) to
        /// the interface.
        /// </summary>
        public List<StockAreaReport> GetDelarsList(string EditionName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, string CountNub, string LoginID, string DbName)
        {
            List<StockAreaReport> list = new List<StockAreaReport>();
            BasePhoneInterface Version = PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            DataTable dt = new DataTable();
            // The copied table isolates the added columns from the interface's result.
            dt = Version.GetDelarsList(EditionName, SortID, KTypeID_, PTypeID_, STypeID_, LoginID, DbName).Copy();
            if (!dt.Columns.Contains("AveTotal"))
            {
                dt.Columns.Add("AveTotal", typeof(string));
            }
            if (!dt.Columns.Contains("RetailPrice"))
            {
                dt.Columns.Add("RetailPrice", typeof(string));
            }
            if (!dt.Columns.Contains("SizeId"))
            {
                dt.Columns.Add("SizeId", typeof(string));
            }
            if (!dt.Columns.Contains("SizeName"))
            {
                dt.Columns.Add("SizeName", typeof(string));
            }
            if (!dt.Columns.Contains("ColorName"))
            {
                dt.Columns.Add("ColorName", typeof(string));
            }
            if (!dt.Columns.Contains("ColorID"))
            {
                dt.Columns.Add("ColorID", typeof(string));
            }
            if (!dt.Columns.Contains("BarCode"))
            {
                dt.Columns.Add("BarCode", typeof(string));
            }
            if (!dt.Columns.Contains("ParID_"))
            {
                dt.Columns.Add("ParID_", typeof(string));
            }
            if (!dt.Columns.Contains("Sonnum"))
            {
                dt.Columns.Add("Sonnum", typeof(string));
            }
            if (!dt.Columns.Contains("PStandard"))
            {
                dt.Columns.Add("PStandard", typeof(string));
            }
            if (!dt.Columns.Contains("PType"))
            {
                dt.Columns.Add("PType", typeof(string));
            }
            int len = dt.Rows.Count;

            // Page bounds are identical to the other methods. For example, page 2 reads indexes 18
            // to 37 when at least 38 rows exist.
            int num = int.Parse(CountNub);
            int startstr = 0;
            int endstr = 0;
            if (num == 1)
            {
                startstr = 0;
                endstr = 18;
            }
            else
            {
                startstr = 20 * (num - 1) - 1 - 1;
                endstr = 20 * num - 1 - 1;
            }
            if (startstr > len)
            {
                return list;
            }
            else
            {
                if (endstr > len)
                {
                    endstr = len;
                }
            }
            for (int i = startstr; i < endstr; i++)
            {
                StockAreaReport h = new StockAreaReport();
                h.PTypeID_ = dt.Rows[i]["PTypeID_"].ToString().Trim();
                h.ColorID = dt.Rows[i]["ColorID"].ToString().Trim();
                h.ColorName = dt.Rows[i]["ColorName"].ToString().Trim();
                h.SizeId = dt.Rows[i]["SizeId"].ToString().Trim();
                h.SizeName = dt.Rows[i]["SizeName"].ToString().Trim();
                h.ParID_ = dt.Rows[i]["ParID_"].ToString().Trim();
                h.Sonnum = dt.Rows[i]["Sonnum"].ToString().Trim();
                h.BarCode = dt.Rows[i]["BarCode"].ToString().Trim();
                h.PTypeName = dt.Rows[i]["PTypeName"].ToString().Trim();
                h.KTypeID_ = dt.Rows[i]["KTypeID_"].ToString().Trim();
                h.KTypeName = dt.Rows[i]["KTypeName"].ToString().Trim();
                h.Unit = dt.Rows[i]["Unit"].ToString().Trim();
                h.Qty = dt.Rows[i]["Qty"].ToString().Trim();
                h.Price = dt.Rows[i]["Price"].ToString().Trim();
                h.Total = dt.Rows[i]["Total"].ToString().Trim();
                h.AveTotal = dt.Rows[i]["AveTotal"].ToString().Trim();
                h.RetailPrice = dt.Rows[i]["RetailPrice"].ToString().Trim();
                h.PStandard = dt.Rows[i]["PStandard"].ToString().Trim();
                h.PType = dt.Rows[i]["PType"].ToString().Trim();
                list.Add(h);
            }
            return list;

        }
        #endregion 

        #region 虚拟库存报表
        /// <summary>
        /// Returns one page of the XN stock report as GetXNStockReportt objects. The interface is
        /// called with the literal "1" in both of its last two argument positions, and j is passed
        /// through unchanged.
        /// </summary>
        public List<GetXNStockReportt> GetXNStockReport(string EditionName, string DbName, string SortID, string STypeID_, string KTypeID_, string PTypeID_, int j, string CountNub, string UserId)
        {
            List<GetXNStockReportt> list = new List<GetXNStockReportt>();
            BasePhoneInterface Version = PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            DataTable dt = new DataTable();
            // The interface's table is used without Copy(), so the guarded columns below are added
            // to that same object.
            dt = Version.GetXNStockReport(DbName, SortID, STypeID_, KTypeID_, PTypeID_, j, UserId, "1", "1");
            if (!dt.Columns.Contains("PStandard"))
            {
                dt.Columns.Add("PStandard", typeof(string));
            }
            if (!dt.Columns.Contains("PType"))
            {
                dt.Columns.Add("PType", typeof(string));
            }
            if (!dt.Columns.Contains("Unit1"))
            {
                dt.Columns.Add("Unit1", typeof(string));
            }
            if (!dt.Columns.Contains("Qty1"))
            {
                dt.Columns.Add("Qty1", typeof(string));
            }
            if (!dt.Columns.Contains("Unit2"))
            {
                dt.Columns.Add("Unit2", typeof(string));
            }
            // Unlike the other stock reports, Price is guarded here too, so a result without Price
            // yields "" for every row's Price.
            if (!dt.Columns.Contains("Price"))
            {
                dt.Columns.Add("Price", typeof(string));
            }
            int len = dt.Rows.Count;

            int num = int.Parse(CountNub);
            int startstr = 0;
            int endstr = 0;

            if (num == 1)
            {
                startstr = 0;
                endstr = 18;
            }
            else
            {
                startstr = 20 * (num - 1) - 1 - 1;
                endstr = 20 * num - 1 - 1;
            }
            if (startstr > len)
            {
                return list;
            }
            else
            {
                if (endstr > len)
                {
                    endstr = len;
                }
            }
            for (int i = startstr; i < endstr; i++)
            {
                GetXNStockReportt h = new GetXNStockReportt();
                h.UserCode = dt.Rows[i]["PTypeCode"].ToString().Trim();
                h.PTypeID_ = dt.Rows[i]["PTypeID_"].ToString().Trim();
                h.ParID_ = dt.Rows[i]["ParID_"].ToString().Trim();
                // Sonnum is parsed with int.Parse and not guarded. A missing column throws
                // ArgumentException, and an empty or non-numeric cell throws FormatException.
                h.Sonnum = int.Parse(dt.Rows[i]["Sonnum"].ToString().Trim());
                h.PStandard = dt.Rows[i]["PStandard"].ToString().Trim();
                h.PType = dt.Rows[i]["PType"].ToString().Trim();
                h.PTypeName = dt.Rows[i]["PTypeName"].ToString().Trim();
                h.Unit = dt.Rows[i]["Unit"].ToString().Trim();
                h.Qty = dt.Rows[i]["Qty"].ToString().Trim();
                h.Unit1 = dt.Rows[i]["Unit1"].ToString().Trim();
                h.Qty1 = dt.Rows[i]["Qty1"].ToString().Trim();
                h.Price = dt.Rows[i]["Price"].ToString().Trim();
                h.Total = dt.Rows[i]["Total"].ToString().Trim();
                list.Add(h);
            }
            return list;
        }
        /// <summary>
        /// GetXNStockReportt mirrors StockReport without BarCode, AveTotal and RetailPrice. Sonnum
        /// is an int, and every other value is trimmed text.
        /// </summary>
        public class GetXNStockReportt
        {
            public string UserCode { get; set; }
            public string PTypeID_ { get; set; }
            public string ParID_ { get; set; }
            public int Sonnum { get; set; }
            public string PStandard { get; set; }
            public string PType { get; set; }
            public string PTypeName { get; set; }
            public string Unit { get; set; }
            public string Qty { get; set; }
            public string Unit1 { get; set; }
            public string Qty1 { get; set; }
            public string Price { get; set; }
            public string Total { get; set; }
        }
        #endregion 

        #region 虚拟库位报表
        /// <summary>
        /// Returns one page of the XN area report as GetXNStockAreaReportt objects. The interface
        /// is called with the literal "1" in its sixth and seventh argument positions and with
        /// LoginID last.
        /// </summary>
        public List<GetXNStockAreaReportt> GetXNStockAreaReport(string EditionName, string SortID, string STypeID_, string KTypeID_, string PTypeID_, string CountNub, string LoginID, string DbName)
        {
            List<GetXNStockAreaReportt> list = new List<GetXNStockAreaReportt>();
            BasePhoneInterface Version = PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            DataTable dt = new DataTable();
            // The table from the interface is modified in place by the guards below, because no
            // Copy() is taken.
            dt = Version.GetXNStockAreaReport(DbName, SortID, STypeID_, KTypeID_, PTypeID_, "1", "1", LoginID);
            if (!dt.Columns.Contains("PStandard"))
            {
                dt.Columns.Add("PStandard", typeof(string));
            }
            if (!dt.Columns.Contains("PType"))
            {
                dt.Columns.Add("PType", typeof(string));
            }
            if (!dt.Columns.Contains("Unit1"))
            {
                dt.Columns.Add("Unit1", typeof(string));
            }
            if (!dt.Columns.Contains("Qty1"))
            {
                dt.Columns.Add("Qty1", typeof(string));
            }
            if (!dt.Columns.Contains("Unit2"))
            {
                dt.Columns.Add("Unit2", typeof(string));
            }
            int len = dt.Rows.Count;

            int num = int.Parse(CountNub);
            int startstr = 0;
            int endstr = 0;
            if (num == 1)
            {
                startstr = 0;
                endstr = 18;
            }
            else
            {
                startstr = 20 * (num - 1) - 1 - 1;
                endstr = 20 * num - 1 - 1;
            }
            if (startstr > len)
            {
                return list;
            }
            else
            {
                if (endstr > len)
                {
                    endstr = len;
                }
            }
            // Paging uses the same clamped bounds, so the loop reads at most 18 rows on page 1 and
            // 20 on later pages.
            for (int i = startstr; i < endstr; i++)
            {
                GetXNStockAreaReportt h = new GetXNStockAreaReportt();
                h.PTypeID_ = dt.Rows[i]["PTypeID_"].ToString().Trim();
                h.PTypeName = dt.Rows[i]["PTypeName"].ToString().Trim();
                h.KTypeID_ = dt.Rows[i]["KTypeID_"].ToString().Trim();
                h.KTypeName = dt.Rows[i]["KTypeName"].ToString().Trim();
                h.Unit = dt.Rows[i]["Unit"].ToString().Trim();
                h.Qty = dt.Rows[i]["Qty"].ToString().Trim();
                h.Price = dt.Rows[i]["Price"].ToString().Trim();
                h.Total = dt.Rows[i]["Total"].ToString().Trim();
                // PStandard and PType are set to empty strings on every row whatever the table
                // holds, even though both columns are guarded above.
                h.PStandard = "";
                h.PType = "";
                list.Add(h);
            }
            return list;
        }
        /// <summary>
        /// GetXNStockAreaReportt is the row shape for GetXNStockAreaReport. All values are trimmed
        /// strings, and PStandard and PType are always "" when built by that method.
        /// </summary>
        public class GetXNStockAreaReportt
        {
            public string PTypeID_ { get; set; }
            public string PTypeName { get; set; }
            public string KTypeID_ { get; set; }
            public string KTypeName { get; set; }
            public string Unit { get; set; }
            public string PStandard { get; set; }
            public string PType { get; set; }
            public string Qty { get; set; }
            public string Price { get; set; }
            public string Total { get; set; }
        }
        #endregion 

        #region 库存预警
        /// <summary>
        /// Returns one page of the GetXuyifang query as a DataTable rather than a list. The bounds
        /// use the same CountNub formula and are handed to getTable, which builds the returned
        /// table.
        /// </summary>
        public DataTable GetXuyifang(string EditionName, string ename, string edate, string CountNub, string DbName)
        {
            BasePhoneInterface Version = PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            DataTable dt = new DataTable();
            dt = Version.GetXuyifang(ename, edate, DbName);

            int len = dt.Rows.Count;
            // CountNub must parse to 1 or more. Bounds are page 1 → 0 to 18 and page n → 20n−22 to
            // 20n−2.
            int num = int.Parse(CountNub);
            int startstr = 0;
            int endstr = 0;
            if (num == 1)
            {
                startstr = 0;
                endstr = 18;
            }
            else
            {
                startstr = 20 * (num - 1) - 1 - 1;
                endstr = 20 * num - 1 - 1;
            }
            if (startstr > len)
            {
                // Past the last page this method returns null, not an empty table, so callers must
                // check for null before reading the result.
                return null;
            }
            else
            {
                if (endstr > len)
                {
                    endstr = len;
                }
            }
            // The clamped start and end are passed to getTable. For 45 rows and page 3, that is
            // start 38 and end 45.
            return getTable(dt, startstr, endstr);
        }
        /// <summary>
        /// 呆滞商品
        /// </summary>
        /// <param name="EditionName"></param>
        /// <param name="ename"></param>
        /// <param name="edate"></param>
        /// <param name="CountNub"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public DataTable GetWeifang(string EditionName, string ename, string edate, string CountNub, string DbName)
        {
            // Works like GetXuyifang but on the GetWeifang query. It takes the same ename, edate
            // and DbName arguments and pages with the same CountNub bounds.
            BasePhoneInterface Version = PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            DataTable dt = new DataTable();
            dt = Version.GetWeifang(ename, edate, DbName);
            int len = dt.Rows.Count;
            int num = int.Parse(CountNub);
            int startstr = 0;
            int endstr = 0;
            if (num == 1)
            {
                startstr = 0;
                endstr = 18;
            }
            else
            {
                startstr = 20 * (num - 1) - 1 - 1;
                endstr = 20 * num - 1 - 1;
            }
            if (startstr > len)
            {
                // Returns null when the requested page starts beyond the row count, exactly as
                // GetXuyifang does.
                return null;
            }
            else
            {
                if (endstr > len)
                {
                    endstr = len;
                }
            }
            return getTable(dt, startstr, endstr);
        }
        #endregion 

        #region 往来 欠款金额报表
        /// <summary>
        /// Returns one page of per-business-type account totals as BTypeAPTotalReport objects.
        /// CountNub is passed on to the interface query and also drives the local paging below, so
        /// both use the same page value.
        /// </summary>
        public List<BTypeAPTotalReport> GetBTypeAPTotalReport(string EditionName, string STypeID_, string BTypeID_, int j, string CountNub, string UserId, string BNum, string DbName)
        {
            List<BTypeAPTotalReport> list = new List<BTypeAPTotalReport>();
            BasePhoneInterface Version = PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            DataTable dt = new DataTable();
            dt = null;
            // The interface's table is used directly, and the four guarded columns are added to
            // it.
            dt = Version.GetBTypeAPTotalReport(DbName, STypeID_, BTypeID_, j, CountNub, UserId, BNum);
            // ARTotal, APTotal, YPTotal and YRTotal are guarded. BTypeID_, ParID, Sonnum and
            // BTypeName must be present in the result.
            if (!dt.Columns.Contains("ARTotal"))
            {
                dt.Columns.Add("ARTotal", typeof(string));
            }
            if (!dt.Columns.Contains("APTotal"))
            {
                dt.Columns.Add("APTotal", typeof(string));
            }
            if (!dt.Columns.Contains("YPTotal"))
            {
                dt.Columns.Add("YPTotal", typeof(string));
            }
            if (!dt.Columns.Contains("YRTotal"))
            {
                dt.Columns.Add("YRTotal", typeof(string));
            }
            int len = dt.Rows.Count;

            // CountNub must parse to 1 or more. The same bounds formula yields 0 to 17 for page 1
            // and 18 to 37 for page 2.
            int num = int.Parse(CountNub);
            int startstr = 0;
            int endstr = 0;
            if (num == 1)
            {
                startstr = 0;
                endstr = 18;
            }
            else
            {
                startstr = 20 * (num - 1) - 1 - 1;
                endstr = 20 * num - 1 - 1;
            }
            if (startstr > len)
            {
                return list;
            }
            else
            {
                if (endstr > len)
                {
                    endstr = len;
                }
            }
            for (int i = startstr; i < endstr; i++)
            {
                BTypeAPTotalReport h = new BTypeAPTotalReport();
                h.BTypeID_ = dt.Rows[i]["BTypeID_"].ToString().Trim();
                // ParID_ is read from the column named ParID, without the trailing underscore,
                // unlike the stock reports, which read ParID_.
                h.ParID_ = dt.Rows[i]["ParID"].ToString().Trim();
                h.Sonnum = dt.Rows[i]["Sonnum"].ToString().Trim();
                h.BTypeName = dt.Rows[i]["BTypeName"].ToString().Trim();
                h.ARTotal = dt.Rows[i]["ARTotal"].ToString().Trim();
                h.APTotal = dt.Rows[i]["APTotal"].ToString().Trim();
                h.YPTotal = dt.Rows[i]["YPTotal"].ToString().Trim();
                h.YRTotal = dt.Rows[i]["YRTotal"].ToString().Trim();
                list.Add(h);
            }
            return list;

        }
        /// <summary>
        /// BTypeAPTotalReport is shared by GetBTypeAPTotalReport and GetBTypeAPTotalLinerReport.
        /// Every value, including Sonnum, is trimmed text.
        /// </summary>
        public class BTypeAPTotalReport
        {
            public string BTypeID_ { get; set; }
            public string ParID_ { get; set; }
            public string Sonnum { get; set; }
            public string BTypeName { get; set; }
            public string ARTotal { get; set; }
            public string APTotal { get; set; }
            public string YPTotal { get; set; }
            public string YRTotal { get; set; }
        }

        #endregion 

        #region 往来 欠款金额明细(最近20笔账)
        /// <summary>
        /// Returns one page of account rows as BTypeAPTotalReport objects, filtered by stypeid_ and
        /// BTypeID_. The interface gets the literal "1" as its last argument. ARTotal and APTotal
        /// are not guarded here, so the query must return them.
        /// </summary>
        public List<BTypeAPTotalReport> GetBTypeAPTotalLinerReport(string EditionName, string stypeid_, string BTypeID_, int j, string CountNub, string UserId, string DbName)
        {
            List<BTypeAPTotalReport> list = new List<BTypeAPTotalReport>();
            BasePhoneInterface Version = PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            DataTable dt = new DataTable();
            // The returned table is copied before YPTotal and YRTotal are added.
            dt = Version.GetBTypeAPTotalLinerReport(DbName, stypeid_, BTypeID_, j, UserId, "1").Copy();
            // The row count is taken before the columns are added. Adding columns never changes
            // the number of rows, so the count stays valid.
            int len = dt.Rows.Count;
            if (!dt.Columns.Contains("YPTotal"))
            {
                dt.Columns.Add("YPTotal", typeof(string));
            }

            if (!dt.Columns.Contains("YRTotal"))
            {
                dt.Columns.Add("YRTotal", typeof(string));
            }

            if (!dt.Columns.Contains("YPTotal"))
            {
                dt.Columns.Add("YPTotal", typeof(string));
            }

            if (!dt.Columns.Contains("YRTotal"))
            {
                dt.Columns.Add("YRTotal", typeof(string));
            }
            // CountNub must parse to 1 or more. Page 1 ends at 19 − 1 = 18, which matches the
            // other methods.
            int num = int.Parse(CountNub);
            int startstr = 0;
            int endstr = 0;
            if (num == 1)
            {
                startstr = 0;
                endstr = 19 - 1;
            }
            else
            {
                startstr = 20 * (num - 1) - 1 - 1;
                endstr = 20 * num - 1 - 1;
            }
            if (startstr > len)
            {
                return list;
            }
            else
            {
                if (endstr > len)
                {
                    endstr = len;
                }
            }
            for (int i = startstr; i < endstr; i++)
            {
                BTypeAPTotalReport h = new BTypeAPTotalReport();
                h.BTypeID_ = dt.Rows[i]["BTypeID_"].ToString().Trim();
                h.ParID_ = dt.Rows[i]["ParID"].ToString().Trim();
                h.Sonnum = dt.Rows[i]["Sonnum"].ToString().Trim();
                h.BTypeName = dt.Rows[i]["BTypeName"].ToString().Trim();
                h.ARTotal = dt.Rows[i]["ARTotal"].ToString().Trim();
                h.APTotal = dt.Rows[i]["APTotal"].ToString().Trim();
                h.YPTotal = dt.Rows[i]["YPTotal"].ToString().Trim();
                h.YRTotal = dt.Rows[i]["YRTotal"].ToString().Trim();
                list.Add(h);
            }
            return list;
        }
        #endregion 

        #region 往来 客户明细报表
        /// <summary>
        /// Returns one page of the receivables detail as BTypeDetailReport objects for the date
        /// range and BTypeID_. It returns null, not an empty list, when the page starts past the
        /// last row.
        /// </summary>
        public List<BTypeDetailReport> GetReceivableList(string EditionName, string STypeID_, string BeginDate, string EndDate, string BTypeID_, string CountNub, string DbName)
        {
            BasePhoneInterface Version = PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            DataTable dt = new DataTable();
            List<BTypeDetailReport> list = new List<BTypeDetailReport>();
            dt = Version.GetReceivableList(DbName, STypeID_, BeginDate, EndDate, BTypeID_);
            // Missing columns are added with type decimal, but their cells are DBNull, so
            // ToString() still gives "" in the loop. naddtotal, BillNumberId, BillDate, UserCode,
            // FullName, BillCode, BillName, Comment and BtypeId are not guarded and must be
            // present.
            if (!dt.Columns.Contains("nystotal"))
            {
                dt.Columns.Add("nystotal", typeof(decimal));
            }
            if (!dt.Columns.Contains("addtotal"))
            {
                dt.Columns.Add("addtotal", typeof(decimal));
            }
            if (!dt.Columns.Contains("rate"))
            {
                dt.Columns.Add("rate", typeof(decimal));
            }
            if (!dt.Columns.Contains("RedWord"))
            {
                dt.Columns.Add("RedWord", typeof(decimal));
            }
            if (!dt.Columns.Contains("cfullname"))
            {
                dt.Columns.Add("cfullname", typeof(decimal));
            }
            if (!dt.Columns.Contains("rectotal"))
            {
                dt.Columns.Add("rectotal", typeof(decimal));
            }
            if (!dt.Columns.Contains("BeforeData"))
            {
                dt.Columns.Add("BeforeData", typeof(decimal));
            }

            if (!dt.Columns.Contains("BilllTypeName"))
            {
                dt.Columns.Add("BilllTypeName", typeof(decimal));
            }

            if (!dt.Columns.Contains("BillType"))
            {
                dt.Columns.Add("BillType", typeof(decimal));
            }
            int len = dt.Rows.Count;

            // CountNub must parse to 1 or more, and the usual bounds apply: page 1 is 0 to 17, and
            // page n starts at 20n−22.
            int num = int.Parse(CountNub);
            int startstr = 0;
            int endstr = 0;

            if (num == 1)
            {
                startstr = 0;
                endstr = 18;
            }
            else
            {
                startstr = 20 * (num - 1) - 1 - 1;
                endstr = 20 * num - 1 - 1;
            }
            if (startstr > len)
            {
                // Callers must handle this null return, which differs from the stock reports,
                // which return an empty list.
                return null;
            }
            else
            {
                if (endstr > len)
                {
                    endstr = len;
                }
            }
            for (int i = startstr; i < endstr; i++)
            {
                BTypeDetailReport h = new BTypeDetailReport();
                h.BillNumberId = dt.Rows[i]["BillNumberId"].ToString().Trim();
                h.BillDate = dt.Rows[i]["BillDate"].ToString().Trim();

                h.UserCode = dt.Rows[i]["UserCode"].ToString().Trim();
                h.FullName = dt.Rows[i]["FullName"].ToString().Trim();
                h.BillCode = dt.Rows[i]["BillCode"].ToString().Trim();
                // The label from Billtype.GetBillType is stored as it is, with no fallback to the
                // raw code as GetStockDetailReport has. If the lookup yields an empty string,
                // BillType stays empty.
                h.BillType = Billtype.GetBillType(EditionName, dt.Rows[i]["BillType"].ToString().Trim());
                h.BillName = dt.Rows[i]["BillName"].ToString().Trim();
                h.Comment = dt.Rows[i]["Comment"].ToString().Trim();
                h.BtypeId = dt.Rows[i]["BtypeId"].ToString().Trim();
                h.Addtotal = dt.Rows[i]["addtotal"].ToString().Trim();
                h.Naddtotal = dt.Rows[i]["naddtotal"].ToString().Trim();
                h.Rectotal = dt.Rows[i]["rectotal"].ToString().Trim();
                h.Nystotal = dt.Rows[i]["nystotal"].ToString().Trim();
                h.Rate = dt.Rows[i]["rate"].ToString().Trim();
                h.RedWord = dt.Rows[i]["RedWord"].ToString().Trim();
                h.Cfullname = dt.Rows[i]["cfullname"].ToString().Trim();
                h.BeforeData = dt.Rows[i]["BeforeData"].ToString().Trim();
                list.Add(h);
            }
            return list;
        }
        /// <summary>
        /// BTypeDetailReport is the row shape for the four account detail methods below it. Every
        /// value is a string, so balances computed as double in the _fz methods are turned into
        /// text with double.ToString().
        /// </summary>
        public class BTypeDetailReport
        {
            public string BillNumberId { get; set; }
            public string BillDate { get; set; }
            public string STypeID { get; set; }
            public string UserCode { get; set; }
            public string FullName { get; set; }
            public string BillCode { get; set; }
            public string BillType { get; set; }
            public string BillName { get; set; }
            public string Comment { get; set; }
            public string BtypeId { get; set; }
            public string Addtotal { get; set; }
            public string Naddtotal { get; set; }
            public string Rectotal { get; set; }
            public string Nystotal { get; set; }
            public string BeforeData { get; set; }
            public string Rate { get; set; }
            public string RedWord { get; set; }
            public string Cfullname { get; set; }
            public string YPTotal { get; set; }
            public string YRTotal { get; set; }
        }
        #endregion

        #region 往来 供应商明细报表
        /// <summary>
        /// Returns one page of the payables detail as BTypeDetailReport objects. It pages like
        /// GetReceivableList and also returns null past the last row. Rate, RedWord and Cfullname
        /// are never set here.
        /// </summary>
        public List<BTypeDetailReport> GetPayableListReport(string EditionName, string STypeID_, string BeginDate, string EndDate, string BTypeID_, string CountNub, string DbName)
        {
            List<BTypeDetailReport> list = new List<BTypeDetailReport>();
            BasePhoneInterface Version = PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            DataTable dt = new DataTable();
            dt = Version.GetPayableList(DbName, STypeID_, BeginDate, EndDate, BTypeID_);
            // nystotal is added as a string column here but as decimal in the other detail
            // methods. In both cases the added cells are DBNull and read as "". rectotal and
            // BeforeData are not guarded in this method, so the query must return them.
            if (!dt.Columns.Contains("nystotal"))
            {
                dt.Columns.Add("nystotal", typeof(string));
            }
            if (!dt.Columns.Contains("addtotal"))
            {
                dt.Columns.Add("addtotal", typeof(decimal));
            }
            if (!dt.Columns.Contains("rate"))
            {
                dt.Columns.Add("rate", typeof(decimal));
            }
            if (!dt.Columns.Contains("RedWord"))
            {
                dt.Columns.Add("RedWord", typeof(decimal));
            }
            if (!dt.Columns.Contains("cfullname"))
            {
                dt.Columns.Add("cfullname", typeof(decimal));
            }

            if (!dt.Columns.Contains("BilllTypeName"))
            {
                dt.Columns.Add("BilllTypeName", typeof(decimal));
            }

            if (!dt.Columns.Contains("BillType"))
            {
                dt.Columns.Add("BillType", typeof(decimal));
            }
            int len = dt.Rows.Count;

            int num = int.Parse(CountNub);
            int startstr = 0;
            int endstr = 0;

            if (num == 1)
            {
                startstr = 0;
                endstr = 18;
            }
            else
            {
                startstr = 20 * (num - 1) - 1 - 1;
                endstr = 20 * num - 1 - 1;
            }
            if (startstr > len)
            {
                // Past the last page the result is null, the same contract as GetReceivableList.
                return null;
            }
            else
            {
                if (endstr > len)
                {
                    endstr = len;
                }
            }
            for (int i = startstr; i < endstr; i++)
            {
                BTypeDetailReport h = new BTypeDetailReport();
                h.BillNumberId = dt.Rows[i]["BillNumberId"].ToString().Trim();
                h.BillDate = dt.Rows[i]["BillDate"].ToString().Trim();

                h.UserCode = dt.Rows[i]["UserCode"].ToString().Trim();
                h.FullName = dt.Rows[i]["FullName"].ToString().Trim();
                h.BillCode = dt.Rows[i]["BillCode"].ToString().Trim();
                h.BillType = Billtype.GetBillType(EditionName, dt.Rows[i]["BillType"].ToString().Trim());
                h.BillName = dt.Rows[i]["BillName"].ToString().Trim();
                h.Comment = dt.Rows[i]["Comment"].ToString().Trim();
                h.BtypeId = dt.Rows[i]["BtypeId"].ToString().Trim();
                h.Addtotal = dt.Rows[i]["addtotal"].ToString().Trim();
                // naddtotal is not guarded, so a result without it throws ArgumentException on the
                // first row read.
                h.Naddtotal = dt.Rows[i]["naddtotal"].ToString().Trim();
                h.Rectotal = dt.Rows[i]["rectotal"].ToString().Trim();
                h.Nystotal = dt.Rows[i]["nystotal"].ToString().Trim();
                h.BeforeData = dt.Rows[i]["BeforeData"].ToString().Trim();
                list.Add(h);
            }
            return list;
        }
        #endregion

        #region 往来 客户明细报表_new
        /// <summary>
        /// Builds one page of the receivables detail with a running balance. The interface fills
        /// dt_ysye through ref and returns the detail rows, which are passed through
        /// GetBillTypeName before anything else. Each returned row carries the balance after that
        /// row, so later pages continue from earlier ones.
        /// </summary>
        public List<BTypeDetailReport> GetReceivableListfz(string EditionName, string STypeID_, string BeginDate, string EndDate, string BTypeID_, string CountNub, string DbName)
        {
            BasePhoneInterface Version = PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            DataTable dt = new DataTable();
            List<BTypeDetailReport> list = new List<BTypeDetailReport>();
            DataTable dt_ysye = new DataTable();
            // The order matters. GetBillTypeName adds the BillTypeName column unconditionally, so
            // it must run before the guard below, and the query result must not already contain
            // that column.
            dt = GetBillTypeName(EditionName, Version.GetReceivableListfz(DbName, STypeID_, BeginDate, EndDate, BTypeID_, ref dt_ysye));
            if (!dt.Columns.Contains("nystotal"))
            {
                dt.Columns.Add("nystotal", typeof(decimal));
            }
            if (!dt.Columns.Contains("addtotal"))
            {
                dt.Columns.Add("addtotal", typeof(decimal));
            }
            if (!dt.Columns.Contains("rate"))
            {
                dt.Columns.Add("rate", typeof(decimal));
            }
            if (!dt.Columns.Contains("RedWord"))
            {
                dt.Columns.Add("RedWord", typeof(decimal));
            }
            if (!dt.Columns.Contains("cfullname"))
            {
                dt.Columns.Add("cfullname", typeof(decimal));
            }
            if (!dt.Columns.Contains("rectotal"))
            {
                dt.Columns.Add("rectotal", typeof(decimal));
            }
            if (!dt.Columns.Contains("BeforeData"))
            {
                dt.Columns.Add("BeforeData", typeof(decimal));
            }

            if (!dt.Columns.Contains("BillTypeName"))
            {
                dt.Columns.Add("BillTypeName", typeof(decimal));
            }
            int len = dt.Rows.Count;

            // CountNub must parse to 1 or more. The bounds match the other methods, and null is
            // returned when the page starts past the last row.
            int num = int.Parse(CountNub);

            int startstr = 0;
            int endstr = 0;

            if (num == 1)
            {
                startstr = 0;
                endstr = 18;
            }
            else
            {
                startstr = 20 * (num - 1) - 1 - 1;
                endstr = 20 * num - 1 - 1;
            }
            if (startstr > len)
            {
                return null;
            }
            else
            {
                if (endstr > len)
                {
                    endstr = len;
                }
            }
            // BeforeData holds the opening balance and stays the same for every row of the page.
            // nystotal is the running balance that the loops update.
            double BeforeData = 0;
            double nystotal = 0;
            if (dt_ysye.Rows.Count > 0)
            {
                // Only the first cell of dt_ysye is read. A blank value counts as 0, and the
                // parsed number is negated, so a cell of "250" makes BeforeData −250. An empty
                // dt_ysye leaves the opening balance at 0.
                BeforeData = -double.Parse(dt_ysye.Rows[0][0].ToString().Trim() == "" ? "0" : dt_ysye.Rows[0][0].ToString().Trim());
            }
            nystotal = BeforeData;
            // This loop reads every row before the page. For page 2 it sums indexes 0 to 17, so
            // increase and reduce must parse as numbers on those rows too, not only on the rows
            // shown.
            for (int k = 0; k < startstr; k++)
            {
                nystotal = nystotal + double.Parse(dt.Rows[k]["increase"].ToString().Trim() == "" ? "0" : dt.Rows[k]["increase"].ToString().Trim()) - double.Parse(dt.Rows[k]["reduce"].ToString().Trim() == "" ? "0" : dt.Rows[k]["reduce"].ToString().Trim());
            }
            // The running balance starts from the opening balance and carries over the rows of
            // earlier pages. It adds increase and subtracts reduce. Example: from 0, increase
            // 100 and reduce 30 give 70. Then increase 0 and reduce 20 give 50.
            for (int i = startstr; i < endstr; i++)
            {
                // A blank or DBNull cell becomes "0" before parsing, so rows without a value add
                // nothing. Any other non-numeric text makes double.Parse throw FormatException.
                double increase = double.Parse(dt.Rows[i]["increase"].ToString().Trim() == "" ? "0" : dt.Rows[i]["increase"].ToString().Trim());
                double reduce = double.Parse(dt.Rows[i]["reduce"].ToString().Trim() == "" ? "0" : dt.Rows[i]["reduce"].ToString().Trim());
                nystotal = nystotal + increase - reduce;
                // The vchtype code is passed without Trim(), unlike the other reads, so
                // surrounding spaces reach Billtype.GetBillType as they are.
                string BillType = Billtype.GetBillType(EditionName, dt.Rows[i]["vchtype"].ToString());
                BTypeDetailReport h = new BTypeDetailReport();
                h.BillNumberId = dt.Rows[i]["vchcode"].ToString().Trim();
                h.BillDate = dt.Rows[i]["date"].ToString().Trim();
                h.BillCode = dt.Rows[i]["number"].ToString().Trim();
                h.Comment = dt.Rows[i]["Comment"].ToString().Trim();
                // Naddtotal gets the row's increase and Rectotal its reduce, both formatted from
                // double. Nystotal is the balance after this row is applied.
                h.Naddtotal = increase.ToString();
                // BillName comes from the BillTypeName column that GetBillTypeName filled. Rows
                // whose edition or vchtype it does not map read as "".
                h.BillName = dt.Rows[i]["BillTypeName"].ToString().Trim();
                h.BillType = BillType;

                h.Rectotal = reduce.ToString();
                h.Nystotal = nystotal.ToString();
                // Every row on the page repeats the same opening balance. It is not changed by the
                // rows.
                h.BeforeData = BeforeData.ToString();
                list.Add(h);
            }
            return list;
        }
        #endregion

        #region 往来 供应商明细报表_new
        /// <summary>
        /// Builds one page of the payables detail with a running balance, following the same steps
        /// as GetReceivableListfz but with opposite signs. Rows pass through GetBillTypeName first,
        /// dt_ysye supplies the opening balance, and null is returned past the last row.
        /// </summary>
        public List<BTypeDetailReport> GetPayableListfz(string EditionName, string STypeID_, string BeginDate, string EndDate, string BTypeID_, string CountNub, string DbName)
        {
            List<BTypeDetailReport> list = new List<BTypeDetailReport>();
            BasePhoneInterface Version = PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            DataTable dt = new DataTable();
            DataTable dt_ysye = new DataTable();
            // GetBillTypeName must run before the guards, because it adds BillTypeName without
            // checking whether the column already exists.
            dt = GetBillTypeName(EditionName, Version.GetPayableListfz(DbName, STypeID_, BeginDate, EndDate, BTypeID_, ref dt_ysye));

            if (!dt.Columns.Contains("nystotal"))
            {
                dt.Columns.Add("nystotal", typeof(decimal));
            }
            if (!dt.Columns.Contains("addtotal"))
            {
                dt.Columns.Add("addtotal", typeof(decimal));
            }
            if (!dt.Columns.Contains("rate"))
            {
                dt.Columns.Add("rate", typeof(decimal));
            }
            if (!dt.Columns.Contains("RedWord"))
            {
                dt.Columns.Add("RedWord", typeof(decimal));
            }
            if (!dt.Columns.Contains("cfullname"))
            {
                dt.Columns.Add("cfullname", typeof(decimal));
            }
            if (!dt.Columns.Contains("rectotal"))
            {
                dt.Columns.Add("rectotal", typeof(decimal));
            }
            if (!dt.Columns.Contains("BeforeData"))
            {
                dt.Columns.Add("BeforeData", typeof(decimal));
            }

            if (!dt.Columns.Contains("BillTypeName"))
            {
                dt.Columns.Add("BillTypeName", typeof(decimal));
            }
            int len = dt.Rows.Count;

            int num = int.Parse(CountNub);
            int startstr = 0;
            int endstr = 0;

            if (num == 1)
            {
                startstr = 0;
                endstr = 18;
            }
            else
            {
                startstr = 20 * (num - 1) - 1 - 1;
                endstr = 20 * num - 1 - 1;
            }
            if (startstr > len)
            {
                return null;
            }
            else
            {
                if (endstr > len)
                {
                    endstr = len;
                }
            }
            double BeforeData = 0;
            double nystotal = 0;
            if (dt_ysye.Rows.Count > 0)
            {
                // The first cell of dt_ysye is negated just as for receivables. A blank cell or an
                // empty table gives an opening balance of 0.
                BeforeData = -double.Parse(dt_ysye.Rows[0][0].ToString().Trim() == "" ? "0" : dt_ysye.Rows[0][0].ToString().Trim());
            }
            nystotal = BeforeData;
            // For payables, increase lowers the balance and reduce raises it, the reverse of
            // GetReceivableListfz. Starting from 0, a row with increase 100 and reduce 30 gives
            // −70.
            for (int k = 0; k < startstr; k++)
            {
                nystotal = nystotal - double.Parse(dt.Rows[k]["increase"].ToString().Trim() == "" ? "0" : dt.Rows[k]["increase"].ToString().Trim()) + double.Parse(dt.Rows[k]["reduce"].ToString().Trim() == "" ? "0" : dt.Rows[k]["reduce"].ToString().Trim());
            }
            for (int i = startstr; i < endstr; i++)
            {

                double increase = double.Parse(dt.Rows[i]["increase"].ToString().Trim() == "" ? "0" : dt.Rows[i]["increase"].ToString().Trim());
                double reduce = double.Parse(dt.Rows[i]["reduce"].ToString().Trim() == "" ? "0" : dt.Rows[i]["reduce"].ToString().Trim());
                // The same reversed signs apply on the page rows. The running value keeps going
                // from where the earlier-page loop left it.
                nystotal = nystotal - increase + reduce;
                string BillType = Billtype.GetBillType(EditionName, dt.Rows[i]["vchtype"].ToString());
                BTypeDetailReport h = new BTypeDetailReport();
                h.BillNumberId = dt.Rows[i]["vchcode"].ToString().Trim();
                h.BillDate = dt.Rows[i]["date"].ToString().Trim();
                h.BillCode = dt.Rows[i]["number"].ToString().Trim();
                h.Comment = dt.Rows[i]["Comment"].ToString().Trim();
                // Naddtotal and Rectotal are swapped compared with the receivables method:
                // Naddtotal shows reduce and Rectotal shows increase.
                h.Naddtotal = reduce.ToString();
                h.BillName = dt.Rows[i]["BillTypeName"].ToString().Trim();
                h.BillType = BillType;

                h.Rectotal = increase.ToString();
                h.Nystotal = nystotal.ToString();
                h.BeforeData = BeforeData.ToString();
                list.Add(h);
            }
            return list;
        }
        #endregion

        #region
        /// <summary>
        /// Adds a string column BillTypeName to the given table and fills it from each row's
        /// vchtype code for the listed editions. The table is changed in place and the same object
        /// is returned. Columns.Add throws DuplicateNameException if BillTypeName already exists,
        /// and the table must have a vchtype column.
        /// </summary>
        public DataTable GetBillTypeName(string EditionName, DataTable dt)
        {
            dt.Columns.Add("BillTypeName", typeof(string));
            foreach (DataRow dr in dt.Rows)
            {
                // The edition check is repeated for each row, but EditionName is the same for all
                // of them, so either every row is labelled or none is.
                switch (EditionName)
                {
                    case "FZNetII64":
                    case "FZNetII66":
                    case "FZNetII81":
                    case "FZNetII90":
                    case "FZNetII92":
                    case "FZNetII93":
                    case "FZNetII95":
                    case "FZNetII96":
                    case "FZNetII97":
                    case "FZBANV30":
                    case "FZBANV55":
                    case "FZBANV58":
                    case "FZPJ55":
                    case "FZPJ58":
                    case "FZSIIV30":
                    case "FZSIIV54":
                    case "FZSIIV80":
                    case "FZSIIV87":
                    case "FZSIIV88":
                        // Codes are compared as the cell's string form, so the value must match
                        // exactly. A vchtype of 34, numeric or text, matches "34", but " 34" with
                        // a space does not.
                        if (dr["vchtype"].ToString() == "34")
                        {
                            dr["BillTypeName"] = "采购入库单";
                        }
                        else if (dr["vchtype"].ToString() == "6")
                        {
                            dr["BillTypeName"] = "采购退货单";
                        }
                        else if (dr["vchtype"].ToString() == "11")
                        {
                            dr["BillTypeName"] = "销售出库单";
                        }
                        else if (dr["vchtype"].ToString() == "45")
                        {
                            dr["BillTypeName"] = "销售退货单";
                        }
                        else if (dr["vchtype"].ToString() == "7")
                        {
                            dr["BillTypeName"] = "采购订单";
                        }
                        else if (dr["vchtype"].ToString() == "8")
                        {
                            dr["BillTypeName"] = "销售订单";
                        }
                        else if (dr["vchtype"].ToString() == "17")
                        {
                            dr["BillTypeName"] = "同价调拨单";
                        }
                        else if (dr["vchtype"].ToString() == "4")
                        {
                            dr["BillTypeName"] = "收款单";
                        }
                        else if (dr["vchtype"].ToString() == "35")
                        {
                            dr["BillTypeName"] = "现金费用单";
                        }
                        else if (dr["vchtype"].ToString() == "36")
                        {
                            dr["BillTypeName"] = "一般费用单";
                        }
                        else if (dr["vchtype"].ToString() == "24")
                        {
                            dr["BillTypeName"] = "销售换货单";
                        }
                        // Codes not in this chain, and every row of an edition not listed above,
                        // keep DBNull in BillTypeName. Later reads then turn that into "".
                        break;

                }
            }
            return dt;
        }
        #endregion
    }
}
