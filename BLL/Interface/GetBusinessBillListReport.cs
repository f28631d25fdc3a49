/*
 * Serves report queries for a phone client: bill lines, a bill's attachments, goods statistics,
 * trading-partner statistics and detail ledger lines. Each method asks PhoneInterfaceManger for
 * the data-layer object that matches EditionName, runs one query on it, and copies the returned
 * DataTable into a list of nested string-only records. GetList and GetProcurementDetailStat first
 * add any expected column the table lacks, so the per-row lookups by name do not throw. Every
 * method except the attachment query returns only the page that CountNub selects: 18 rows for page
 * 1 and 20 for later pages. Row values are trimmed, and DBNull cells become empty strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;

namespace BLL.Interface
{
    /// <summary>
    /// Holds no fields: each call builds its own data-layer object and table, so one instance can
    /// serve any number of calls.
    /// </summary>
    public class GetBusinessBillListReport
    {
        /// <summary>
        /// 获取业务单据
        /// </summary>
        /// <param name="EditionName">版本</param>
        /// <param name="DbName">数据库</param>
        /// <param name="SortID">单据大类ID ： 全部商品进货：501, 全部商品销售：502, 商品要货：100, 商品调拨：101, 商品报溢：103,商品报损：104,商品盘点：107 ......</param>
        /// <param name="UsedType">单据调出状态  -1：全部 0：未调出 1：已调入</param>
        /// <param name="IsBusiness">单据删除状态  1：正常单据 0：删除单据</param>
        /// <param name="BillTypeID">单据状态  -1: 全部状态,0：未审核 ,系统保留 1 已审核  2 结束; 3: 过帐;4: 传讯 5: 生成付款单;6: 生成收款单: 7：已打印 8 已锁 9: 已审核待验收; 10: 已审核待修理:</param>
        /// <param name="BillNumberID">单据编号为空为全部,输入则查询此编号单据</param>
        /// <returns></returns>
        public List<BusinessBillListReport> GetList(string EditionName, string SortID, string UsedType, string IsBusiness, string BillTypeID, string BillNumberID,string CountNub,string DbName)
        {
            // The data-layer object chosen here by EditionName runs the bill query further down,
            // after the bill state has been resolved.
            DBUtility.PhoneInterface.BasePhoneInterface phoneInterfaceVersion = DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            List<BusinessBillListReport> listall = new List<BusinessBillListReport>();
            DataTable dt = new DataTable();
            dt = null;
            // The caller's bill state is first translated for this edition through
            // Billtype.GetBillTypeid. That lookup takes the same EditionName, so the same state
            // code can map to different values in different editions.
            string BillTypeId = DBUtility.Billtype.GetBillTypeid(BillTypeID, EditionName);
            // When the translation yields an empty or whitespace-only string, the caller's raw
            // BillTypeID is passed to the query unchanged. For example, -1 for all states reaches
            // the query as -1 whenever the lookup returns blank for it.
            if (BillTypeId.Trim() == "")
            {
                BillTypeId = BillTypeID;
            }
            // The query filters by sort class, transfer state, deletion state, resolved bill state
            // and bill number. The remaining checks work on the table it returns.
            dt = phoneInterfaceVersion.GetBusinessBillListReport(DbName, SortID, UsedType, IsBusiness, BillTypeId, BillNumberID);
            // Each missing column is added with type string and no values, so every existing row
            // reads DBNull there, and ToString turns that into an empty string. Without these
            // additions, the per-row lookups below would throw ArgumentException for any name the
            // query did not return. Columns that are already present keep their own type and
            // values.
            if (!dt.Columns.Contains("BargainTotal"))
            {
                dt.Columns.Add("BargainTotal", typeof(string));
            }
            if (!dt.Columns.Contains("Preferential"))
            {
                dt.Columns.Add("Preferential", typeof(string));
            }
            if (!dt.Columns.Contains("DetailType"))
            {
                dt.Columns.Add("DetailType", typeof(string));
            }
            if (!dt.Columns.Contains("Blockno"))
            {
                dt.Columns.Add("Blockno", typeof(string));
            }
            if (!dt.Columns.Contains("Serial"))
            {
                dt.Columns.Add("Serial", typeof(string));
            }
            if (!dt.Columns.Contains("UnitRate"))
            {
                dt.Columns.Add("UnitRate", typeof(string));
            }
            if (!dt.Columns.Contains("PassQty"))
            {
                dt.Columns.Add("PassQty", typeof(string));
            }
            // The comment and Vchcode columns feed Comment and BillID on each record, so a table
            // without them still yields records, with those two fields empty.
            if (!dt.Columns.Contains("comment"))
            {
                dt.Columns.Add("comment", typeof(string));
            }
            if (!dt.Columns.Contains("Vchcode"))
            {
                dt.Columns.Add("Vchcode", typeof(string));
            }
            // dlyorder and UsedType feed Dlyorder and the transfer state field. When added here,
            // both come out as empty strings rather than a default value.
            if (!dt.Columns.Contains("dlyorder"))
            {
                dt.Columns.Add("dlyorder", typeof(string));
            }
            if (!dt.Columns.Contains("UsedType"))
            {
                dt.Columns.Add("UsedType", typeof(string));
            }
            if (!dt.Columns.Contains("Size"))
            {
                dt.Columns.Add("Size", typeof(string));
            }
            if (!dt.Columns.Contains("Color"))
            {
                dt.Columns.Add("Color", typeof(string));
            }
            if (!dt.Columns.Contains("SizeID"))
            {
                dt.Columns.Add("SizeID", typeof(string));
            }
            // The mapping below reads "unitnum". DataTable column lookup ignores case when no
            // exact-case match exists, so the UnitNum column, whether returned or added here,
            // answers that lookup.
            if (!dt.Columns.Contains("UnitNum"))
            {
                dt.Columns.Add("UnitNum", typeof(string));
            }
            if (!dt.Columns.Contains("ColorID"))
            {
                dt.Columns.Add("ColorID", typeof(string));
            }
            if (!dt.Columns.Contains("OrderID"))
            {
                dt.Columns.Add("OrderID", typeof(string));
            }
            if (!dt.Columns.Contains("unitID_"))
            {
                dt.Columns.Add("unitID_", typeof(string));
            }
            if (!dt.Columns.Contains("PStandard"))
            {
                dt.Columns.Add("PStandard", typeof(string));
            }
            if (!dt.Columns.Contains("PType"))
            {
                dt.Columns.Add("PType", typeof(string));
            }
            // The discountmoney property on each record is filled from this distotal column, not
            // from the discountmoney column checked a few lines below.
            if (!dt.Columns.Contains("distotal"))
            {
                dt.Columns.Add("distotal", typeof(string));
            }
            if (!dt.Columns.Contains("discountmoney"))
            {
                dt.Columns.Add("discountmoney", typeof(string));
            }
            if (!dt.Columns.Contains("PayMoneyAccount"))
            {
                dt.Columns.Add("PayMoneyAccount", typeof(string));
            }
            // If Discount is empty, including when the column was added here, the record gets "1"
            // in its place; every other added column stays an empty string.
            if (!dt.Columns.Contains("Discount"))
            {
                dt.Columns.Add("Discount", typeof(string));
            }
            if (!dt.Columns.Contains("DiscountPrice"))
            {
                dt.Columns.Add("DiscountPrice", typeof(string));
            }
            if (!dt.Columns.Contains("DiscountTotal"))
            {
                dt.Columns.Add("DiscountTotal", typeof(string));
            }
            if (!dt.Columns.Contains("Retailprice"))
            {
                dt.Columns.Add("Retailprice", typeof(string));
            }
            if (!dt.Columns.Contains("Remark"))
            {
                dt.Columns.Add("Remark", typeof(string));
            }
            if (!dt.Columns.Contains("BarCode"))
            {
                dt.Columns.Add("BarCode", typeof(string));
            }
            // KTypeID_, KTypeName, KTypeName2 and KTypeID2_ carry the main and second store
            // fields. KTypeCode is not in this list, so it must come from the query itself.
            if (!dt.Columns.Contains("KTypeID_"))
            {
                dt.Columns.Add("KTypeID_", typeof(string));
            }
            if (!dt.Columns.Contains("KTypeName"))
            {
                dt.Columns.Add("KTypeName", typeof(string));
            }
            if (!dt.Columns.Contains("KTypeName2"))
            {
                dt.Columns.Add("KTypeName2", typeof(string));
            }
            if (!dt.Columns.Contains("KTypeID2_"))
            {
                dt.Columns.Add("KTypeID2_", typeof(string));
            }
			// GoodsOrder and ProduceDate are the last columns guarded this way, and they map to
			// record fields of the same names.
			if (!dt.Columns.Contains("GoodsOrder"))
            {
                dt.Columns.Add("GoodsOrder", typeof(string));
            }
			if (!dt.Columns.Contains("ProduceDate"))
            {
                dt.Columns.Add("ProduceDate", typeof(string));
            }
            // The query itself must supply every column that is never added above: PTypeId,
            // PTypeCode, PTypeName, KTypeCode, Unit, UnitQty, Price and Total. Without any one of
            // them, the first row mapped throws.
            int count = dt.Rows.Count;
            // int.Parse throws FormatException on text and ArgumentNullException on null, before
            // any row is read.
            int CountNub1 = int.Parse(CountNub);
            int startCount;
            int endCount;
            // Page 1 takes rows 0 to 17. Page n above 1 starts at 20(n-1)-2 and stops before
            // 20n-2, so page 2 is rows 18 to 37 and page 3 is rows 38 to 57. Consecutive pages
            // therefore neither overlap nor skip a row.
            if (CountNub1 == 1)
            {
                startCount = 0;
                endCount = 18;
            }
            else
            {
                startCount = 20 * (CountNub1 - 1) - 1 - 1;
                endCount = 20 * CountNub1 - 1 - 1;
            }
            // A page whose start lies past the last row returns an empty list. A start exactly
            // equal to the row count passes this test, but the loop then runs zero times, with the
            // same empty result.
            if (startCount > count)
            {
                return listall;
            }
            // The end is clamped so a short last page still returns what exists: with 30 rows,
            // page 2 stops at 30 and yields rows 18 to 29.
            if (endCount > count)
            {
                endCount = count;
            }
            for (int i = startCount; i < endCount; i++)
            {
                // Several fields take their value from a differently named column: BillID from
                // Vchcode, GoodsNumber from Blockno, PreferenTotal from Preferential,
                // discountmoney from distotal and UnitNum from unitnum. All values are trimmed
                // strings.
                listall.Add(new BusinessBillListReport()
                {
                    KTypeID_ = dt.Rows[i]["KTypeID_"].ToString().Trim(),
                    KTypeID2_ = dt.Rows[i]["KTypeID2_"].ToString().Trim(),
                    KTypeName2 = dt.Rows[i]["KTypeName2"].ToString().Trim(),
                    Dlyorder = dt.Rows[i]["dlyorder"].ToString().Trim(),
                    OrderID = dt.Rows[i]["OrderID"].ToString().Trim(),
                    PTypeId = dt.Rows[i]["PTypeId"].ToString().Trim(),
                    PTypeCode = dt.Rows[i]["PTypeCode"].ToString().Trim(),
                    PStandard = dt.Rows[i]["PStandard"].ToString().Trim(),
                    PType = dt.Rows[i]["PType"].ToString().Trim(),
                    DetailType = dt.Rows[i]["DetailType"].ToString().Trim(),
                    PTypeName = dt.Rows[i]["PTypeName"].ToString().Trim(),
                    KTypeCode = dt.Rows[i]["KTypeCode"].ToString().Trim(),
                    KTypeName = dt.Rows[i]["KTypeName"].ToString().Trim(),
                    Unit = dt.Rows[i]["Unit"].ToString().Trim(),
                    UnitQty = dt.Rows[i]["UnitQty"].ToString().Trim(),
                    Price = dt.Rows[i]["Price"].ToString().Trim(),
                    Total = dt.Rows[i]["Total"].ToString().Trim(),
                    Discount = dt.Rows[i]["Discount"].ToString().Trim() == "" ? "1" : dt.Rows[i]["Discount"].ToString().Trim(),
                    DiscountPrice = dt.Rows[i]["DiscountPrice"].ToString().Trim(),
                    ColorID = dt.Rows[i]["ColorID"].ToString().Trim(),
                    SizeID = dt.Rows[i]["SizeID"].ToString().Trim(),
                    Color = dt.Rows[i]["Color"].ToString().Trim(),
                    Size = dt.Rows[i]["Size"].ToString().Trim(),
                    UnitNum = dt.Rows[i]["unitnum"].ToString().Trim(),
                    discountmoney = dt.Rows[i]["distotal"].ToString().Trim(),
                    PayMoneyAccount = dt.Rows[i]["PayMoneyAccount"].ToString().Trim(),
                    DiscountTotal = dt.Rows[i]["DiscountTotal"].ToString().Trim(),
                    Retailprice = dt.Rows[i]["Retailprice"].ToString().Trim(),
                    Remark = dt.Rows[i]["Remark"].ToString().Trim(),
                    BarCode = dt.Rows[i]["BarCode"].ToString().Trim(),
                    unitID_ = dt.Rows[i]["unitID_"].ToString().Trim(),
                    UsedType = dt.Rows[i]["UsedType"].ToString().Trim(),
                    BillID = dt.Rows[i]["Vchcode"].ToString().Trim(),
                    Comment = dt.Rows[i]["comment"].ToString().Trim(),
                    PassQty = dt.Rows[i]["PassQty"].ToString().Trim(),
                    GoodsNumber = dt.Rows[i]["Blockno"].ToString().Trim(),
                    Serial = dt.Rows[i]["Serial"].ToString().Trim(),
                    UnitRate = dt.Rows[i]["UnitRate"].ToString().Trim(),
                    PreferenTotal = dt.Rows[i]["Preferential"].ToString().Trim(),
                    BargainTotal = dt.Rows[i]["BargainTotal"].ToString().Trim(),
					GoodsOrder = dt.Rows[i]["GoodsOrder"].ToString().Trim(),
					ProduceDate = dt.Rows[i]["ProduceDate"].ToString().Trim()
                });
            }
            // The list keeps table order and may be empty, but it is never null on any return
            // path.
            return listall;
        }

        /// <summary>
        /// 单据查看里的附件查看
        /// </summary>
        /// <param name="EditionName"></param>
        /// <param name="DbName"></param>
        /// <param name="BillNumberID"></param>
        /// <returns></returns>
        public List<GetBillLookFujinList> GetBillLookFujin(string EditionName, string DbName, string BillNumberID)
        {
            // This method takes no page number: every attachment row returned for the bill is
            // converted.
            DBUtility.PhoneInterface.BasePhoneInterface phoneInterfaceVersion = DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            List<GetBillLookFujinList> listall = new List<GetBillLookFujinList>();
            DataTable dt = new DataTable();
            // Copy gives a separate table with the same schema and rows, and the loop reads that
            // copy. No columns are added, so FileName, Size, Uploadid, Uploadfullname, Uploaddate,
            // Comment and Data must all be present, or the first lookup throws ArgumentException.
            dt = phoneInterfaceVersion.GetBillLookFujin(DbName, BillNumberID).Copy();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // The file bytes are Base64-encoded so they travel as text. A Data cell that is
                // not a byte array, such as DBNull, falls back to an empty array and yields an
                // empty string instead of an exception.
                listall.Add(new GetBillLookFujinList()
                {
                    FileName = dt.Rows[i]["FileName"].ToString().Trim(),
                    Size=dt.Rows[i]["Size"].ToString().Trim(),
                    Uploadid=dt.Rows[i]["Uploadid"].ToString().Trim(),
                    Uploadfullname=dt.Rows[i]["Uploadfullname"].ToString().Trim(),
                    Uploaddate=dt.Rows[i]["Uploaddate"].ToString().Trim(),
                    Comment=dt.Rows[i]["Comment"].ToString().Trim(),
                    Data=Convert.ToBase64String(dt.Rows[i]["Data"] as byte[] ?? new byte[0])
                });
            }
            // With no attachment rows, this is an empty list.
            return listall;
        }

        /// <summary>
        /// 商品统计
        /// </summary>
        public List<GetProcurementGoods> GetProcurementGoodsStat(string EditionName, string DbName, string StartDate, string EndDate, string PTypeId, string BTypeId, string ETypeId, string KTypeId, string stypeId, string STypeID_, int ShowType, string CountNub, string UserId)
        {
            // The goods statistics query takes the date range, goods, partner, staff and store
            // filters and the two stype values exactly as given, plus ShowType as an integer. None
            // of them is checked or converted here.
            DBUtility.PhoneInterface.BasePhoneInterface phoneInterfaceVersion = DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            List<GetProcurementGoods> listall = new List<GetProcurementGoods>();
            DataTable dt = new DataTable();
            // Nothing is added to this copy, so every column mapped below must come from the
            // query, or the first row mapped throws ArgumentException.
            dt = phoneInterfaceVersion.GetProcurementGoodsStat(DbName, StartDate, EndDate, PTypeId, BTypeId, ETypeId, KTypeId, stypeId, STypeID_, ShowType, UserId).Copy();
            int count = dt.Rows.Count;
            int CountNub1 = int.Parse(CountNub);
            int startCount;
            int endCount;
            // Paging works the same way as in GetList. For 50 rows, page 1 is rows 0 to 17, page 2
            // is rows 18 to 37, and page 3 starts at 38 with its end clamped to 50, giving rows 38
            // to 49.
            if (CountNub1 == 1)
            {
                startCount = 0;
                endCount = 18;
            }
            else
            {
                startCount = 20 * (CountNub1 - 1) - 1 - 1;
                endCount = 20 * CountNub1 - 1 - 1;
            }
            // Page 4 for those 50 rows starts at 58, which is past the row count, so the list
            // comes back empty.
            if (startCount > count)
            {
                return listall;
            }
            if (endCount > count)
            {
                endCount = count;
            }
            for (int i = startCount; i < endCount; i++)
            {
                // ParID fills ParID_, and the lower-case ptypecode and unit columns fill UserCode
                // and Unit. The remaining columns fill the properties of the same names.
                listall.Add(new GetProcurementGoods()
                {
                    PTypeID_ = dt.Rows[i]["PTypeID_"].ToString().Trim(),
                    PTypeName = dt.Rows[i]["PTypeName"].ToString().Trim(),
                    ParID_ = dt.Rows[i]["ParID"].ToString().Trim(),
                    Sonnum = dt.Rows[i]["Sonnum"].ToString().Trim(),
                    UserCode = dt.Rows[i]["ptypecode"].ToString().Trim(),
                    Qty = dt.Rows[i]["Qty"].ToString().Trim(),
                    Price = dt.Rows[i]["Price"].ToString().Trim(),
                    Total = dt.Rows[i]["Total"].ToString().Trim(),
                    Unit = dt.Rows[i]["unit"].ToString().Trim(),
                    PStandard = dt.Rows[i]["PStandard"].ToString().Trim(),
                    PType = dt.Rows[i]["PType"].ToString().Trim()
                });
            }
            return listall;
        }

        /// <summary>
        /// 往来账
        /// </summary>
        public List<GetProcurementSupplier> GetProcurementSupplierStat(string EditionName, string DbName, string stypeId, string StartDate, string EndDate, string KTypeId, string PTypeId, string ETypeId, string BTypeId, string DTypeId, int ShowType, string CountNub, string UserId)
        {
            // Same shape as the goods statistics method, but for trading partners and with an
            // extra DTypeId filter. The partner name lands in the record's PTypeName field.
            List<GetProcurementSupplier> listall = new List<GetProcurementSupplier>();
            DataTable dt = new DataTable();
            // The query result is copied and read as is. No columns are added, so every name
            // mapped below must exist in it.
            dt = DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).GetProcurementSupplierStat(DbName, stypeId, StartDate, EndDate, KTypeId, PTypeId, ETypeId, BTypeId, DTypeId, ShowType, UserId).Copy();
            int count = dt.Rows.Count;
            int CountNub1 = int.Parse(CountNub);
            int startCount;
            int endCount;
            // With exactly 18 rows, page 1 returns all 18. Page 2 then starts at 18, which is not
            // above 18, so the loop runs zero times and the list is empty.
            if (CountNub1 == 1)
            {
                startCount = 0;
                endCount = 18;
            }
            else
            {
                startCount = 20 * (CountNub1 - 1) - 1 - 1;
                endCount = 20 * CountNub1 - 1 - 1;
            }
            if (startCount > count)
            {
                return listall;
            }
            // With 30 rows, page 2 would end at 38 and is cut back to 30, so it holds rows 18 to
            // 29.
            if (endCount > count)
            {
                endCount = count;
            }
            for (int i = startCount; i < endCount; i++)
            {
                // BTypeName fills PTypeName, btypecode fills UserCode and ParID fills ParID_.
                // Unlike the goods version, no PStandard or PType is read.
                listall.Add(new GetProcurementSupplier()
                {
                    BTypeID_ = dt.Rows[i]["BTypeID_"].ToString().Trim(),
                    PTypeName = dt.Rows[i]["BTypeName"].ToString().Trim(),
                    ParID_ = dt.Rows[i]["ParID"].ToString().Trim(),
                    Sonnum = dt.Rows[i]["Sonnum"].ToString().Trim(),
                    UserCode = dt.Rows[i]["btypecode"].ToString().Trim(),
                    Qty = dt.Rows[i]["Qty"].ToString().Trim(),
                    Price = dt.Rows[i]["Price"].ToString().Trim(),
                    Total = dt.Rows[i]["Total"].ToString().Trim(),
                    Unit = dt.Rows[i]["unit"].ToString().Trim()
                });
            }
            return listall;
        }

        /// <summary>
        /// 明细账
        /// </summary>
        public List<ProcurementDetail> GetProcurementDetailStat(string EditionName, string DbName, string sortid, string stypeid_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string CountNub, string UserId)
        {
            // The detail ledger query passes sortid and stypeid_ ahead of the date, store, goods,
            // staff and partner filters and the user id. Unlike the statistics methods, it takes
            // no ShowType.
            List<ProcurementDetail> listall = new List<ProcurementDetail>();
            DataTable dt = new DataTable();
            // The result is copied before any column is added, so the additions below change only
            // the copy.
            dt = DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).GetProcurementDetailStat(DbName, sortid, stypeid_, BeginDate, EndDate, KTypeID_, PTypeID_, ETypeID, BTypeID_, UserId).Copy();
            // Each absent column is added empty with type string, so the lookups below find it,
            // and every row reads it as an empty string.
            if (!dt.Columns.Contains("SizeID"))
            {
                dt.Columns.Add("SizeID", typeof(string));
            }
            if (!dt.Columns.Contains("Size"))
            {
                dt.Columns.Add("Size", typeof(string));
            }
            if (!dt.Columns.Contains("SizeID"))
            {
                dt.Columns.Add("SizeID", typeof(string));
            }
            if (!dt.Columns.Contains("Color"))
            {
                dt.Columns.Add("Color", typeof(string));
            }
            // The ColorName column is guarded here, but the ColorName property is filled from
            // Color and SizeName from Size.
            if (!dt.Columns.Contains("ColorName"))
            {
                dt.Columns.Add("ColorName", typeof(string));
            }
            if (!dt.Columns.Contains("ColorID"))
            {
                dt.Columns.Add("ColorID", typeof(string));
            }
            if (!dt.Columns.Contains("PStandard"))
            {
                dt.Columns.Add("PStandard", typeof(string));
            }
            if (!dt.Columns.Contains("PType"))
            {
                dt.Columns.Add("PType", typeof(string));
            }
            if (!dt.Columns.Contains("BillCode"))
            {
                dt.Columns.Add("BillCode", typeof(string));
            }
            if (!dt.Columns.Contains("BillName"))
            {
                dt.Columns.Add("BillName", typeof(string));
            }
            // These three BJS columns carry the settlement object's id, code and name onto the
            // record.
            if (!dt.Columns.Contains("BJSTypeID_"))
            {
                dt.Columns.Add("BJSTypeID_", typeof(string));
            }
            if (!dt.Columns.Contains("BJSTypeCode"))
            {
                dt.Columns.Add("BJSTypeCode", typeof(string));
            }
            if (!dt.Columns.Contains("BJSTypeName"))
            {
                dt.Columns.Add("BJSTypeName", typeof(string));
            }
            // EtypeID, EUserCode and EFullname supply the staff member fields, and they come out
            // empty when added here.
            if (!dt.Columns.Contains("EtypeID"))
            {
                dt.Columns.Add("EtypeID", typeof(string));
            }
            if (!dt.Columns.Contains("EUserCode"))
            {
                dt.Columns.Add("EUserCode", typeof(string));
            }
            if (!dt.Columns.Contains("EFullname"))
            {
                dt.Columns.Add("EFullname", typeof(string));
            }
            if (!dt.Columns.Contains("Area"))
            {
                dt.Columns.Add("Area", typeof(string));
            }
            // STtypeId, STUserCode and STFullName supply the delivery state fields.
            if (!dt.Columns.Contains("STtypeId"))
            {
                dt.Columns.Add("STtypeId", typeof(string));
            }
            if (!dt.Columns.Contains("STUserCode"))
            {
                dt.Columns.Add("STUserCode", typeof(string));
            }
            if (!dt.Columns.Contains("STFullName"))
            {
                dt.Columns.Add("STFullName", typeof(string));
            }
            // The query itself must supply every column that is never added above: BillDate,
            // BTypeID_, BTypeCode, BTypeName, PTypeID_, PTypeCode, PTypeName, Type, Unit, Qty,
            // Price and Total.
            int count = dt.Rows.Count;
            int CountNub1 = int.Parse(CountNub);
            int startCount;
            int endCount;
            // Paging follows the same formula as GetList: page 4 starts at 58 and stops before 78,
            // so it holds rows 58 to 77, clamped to the row count.
            if (CountNub1 == 1)
            {
                startCount = 0;
                endCount = 18;
            }
            else
            {
                startCount = 20 * (CountNub1 - 1) - 1 - 1;
                endCount = 20 * CountNub1 - 1 - 1;
            }
            // If the start is past the row count, the method returns before touching any row; if
            // the start equals the count, the loop runs zero times.
            if (startCount > count)
            {
                return listall;
            }
            if (endCount > count)
            {
                endCount = count;
            }
            for (int i = startCount; i < endCount; i++)
            {
                // BTypeCode fills UserCode, Color fills ColorName and Size fills SizeName. Records
                // follow the table's row order.
                listall.Add(new ProcurementDetail()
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
            // Returns an empty list rather than null when the page holds no rows.
            return listall;
        }

        /// <summary>
        /// String-only record for one bill line as GetList fills it. Several property names differ
        /// from their source columns, as the mapping in GetList shows, so renaming either side must
        /// be done in both places.
        /// </summary>
        public class BusinessBillListReport
        {
            /// <summary>
            /// 单据编号
            /// </summary>
            public string BillNumberID { get; set; }
            /// <summary>
            /// 换算率
            /// </summary>
            public string UnitRate { get; set; }
            /// <summary>
            /// 库存序列号
            /// </summary>
            public string StockUniqueID { get; set; }
            /// <summary>
            /// 商品编号
            /// </summary>
            public string GoodsOrder { get; set; }
            /// <summary>
            /// 批号
            /// </summary>
            public string GoodsNumber { get; set; }
            /// <summary>
            /// 生产日期
            /// </summary>
            public string ProduceDate { get; set; }
            /// <summary>
            /// 有效日期
            /// </summary>
            public string ValidDate { get; set; }
            /// <summary>
            /// 序列号
            /// </summary>
            public string Serial { get; set; }
            /// <summary>
            /// 商品ID
            /// </summary>
            public string OrderID { get; set; }
            /// <summary>
            /// 商品  ID
            /// </summary>
            public string PTypeId { get; set; }
            /// <summary>
            /// 商品编号
            /// </summary>
            public string PTypeCode { get; set; }
            /// <summary>
            /// 商品规格
            /// </summary>
            public string PStandard { get; set; }
            /// <summary>
            /// 商品型号
            /// </summary>
            public string PType { get; set; }
            /// <summary>
            /// 商品名称
            /// </summary>
            public string PTypeName { get; set; }
            /// <summary>
            /// 主仓库编号
            /// </summary>
            public string KTypeCode { get; set; }
            /// <summary>
            /// 主仓库名称
            /// </summary>
            public string KTypeName { get; set; }
            /// <summary>
            /// 单位
            /// </summary>
            public string Unit { get; set; }
            /// <summary>
            /// 折扣金额
            /// </summary>
            public string discountmoney { get; set; }
            /// <summary>
            /// 数量
            /// </summary>
            public string UnitQty { get; set; }
            /// <summary>
            /// 单价
            /// </summary>
            public string Price { get; set; }
            /// <summary>
            /// 小计
            /// </summary>
            public string Total { get; set; }
            /// <summary>
            /// 折扣 【BJDTL.Discount】
            /// </summary>
            public string Discount { get; set; }
            /// <summary>
            /// 折扣单价 【BJDTL.DiscountPrice】
            /// </summary>
            public string DiscountPrice { get; set; }
            /// <summary>
            /// 实付欠款【BJDTL.PayMoneyAccount】
            /// </summary>
            public string PayMoneyAccount { get; set; }
            /// <summary>
            /// 折后小计 【BJDTL.DiscountTotal】
            /// </summary>
            public string DiscountTotal { get; set; }
            /// <summary>
            /// 零售价
            /// </summary>
            public string Retailprice { get; set; }
            /// <summary>
            /// 备注
            /// </summary>
            public string Remark { get; set; }
            /// <summary>
            /// 条码
            /// </summary>
            public string BarCode { get; set; }
            /// <summary>
            /// 基本单位
            /// </summary>
            public string unitID_ { get; set; }
            /// <summary>
            /// 排序
            /// </summary>
            public string Dlyorder { get; set; }
            /// <summary>
            /// 调出状态
            /// </summary>
            public string UsedType { get; set; }
            /// <summary>
            /// 颜色ID
            /// </summary>
            public string ColorID { get; set; }
            /// <summary>
            /// 尺码ID
            /// </summary>
            public string SizeID { get; set; }
            /// <summary>
            /// 颜色
            /// </summary>
            public string Color { get; set; }
            /// <summary>
            /// 尺码
            /// </summary>
            public string Size { get; set; }
            /// <summary>
            /// 单据编号
            /// </summary>
            public string BillID { get; set; }
            /// <summary>
            /// 备注
            /// </summary>
            public string Comment { get; set; }
            /// <summary>
            /// 单位数量
            /// </summary>
            public string UnitNum { get; set; }
            /// <summary>
            /// 备注
            /// </summary>
            public string PassQty { get; set; }
            /// <summary>
            /// 业务明细状态
            /// </summary>
            public string DetailType { get; set; }
            /// <summary>
            /// 优惠金额
            /// </summary>
            public string PreferenTotal { get; set; }
            /// <summary>
            /// 还价金额
            /// </summary>
            public string BargainTotal { get; set; }

            /// <summary>
            /// 仓库ID
            /// </summary>
            public string KTypeID_ { get; set; }

            /// <summary>
            /// 第二仓库ID
            /// </summary>
            public string KTypeID2_ { get; set; }
            /// <summary>
            /// 第二仓库名称
            /// </summary>
            public string KTypeName2 { get; set; }

        }

        /// <summary>
        /// 往来账
        /// </summary>
        public class GetProcurementSupplier
        {
            /// <summary>
            /// 往来单位ID
            /// </summary>
            public string BTypeID_ { get; set; }
            /// <summary>
            /// 上级ID
            /// </summary>
            public string ParID_ { get; set; }
            /// <summary>
            /// 名称
            /// </summary>
            public string PTypeName { get; set; }
            /// <summary>
            /// 是否有下级 （0：无，1：有）
            /// </summary>
            public string Sonnum { get; set; }
            /// <summary>
            /// 编号
            /// </summary>
            public string UserCode { get; set; }
            /// <summary>
            /// 数量
            /// </summary>
            public string Qty { get; set; }
            /// <summary>
            /// 单价
            /// </summary>
            public string Price { get; set; }
            /// <summary>
            /// 金额
            /// </summary>
            public string Total { get; set; }
            /// <summary>
            /// 单位
            /// </summary>
            public string Unit { get; set; }
        }
        /// <summary>
        /// 商品统计
        /// </summary>
        public class GetProcurementGoods
        {
            /// <summary>
            /// 商品ID
            /// </summary>
            public string PTypeID_ { get; set; }
            /// <summary>
            /// 上级ID
            /// </summary>
            public string ParID_ { get; set; }
            /// <summary>
            /// 名称
            /// </summary>
            public string PTypeName { get; set; }
            /// <summary>
            /// 是否有下级 （0：无，1：有）
            /// </summary>
            public string Sonnum { get; set; }
            /// <summary>
            /// 编号
            /// </summary>
            public string UserCode { get; set; }
            /// <summary>
            /// 数量
            /// </summary>
            public string Qty { get; set; }
            /// <summary>
            /// 单价
            /// </summary>
            public string Price { get; set; }
            /// <summary>
            /// 金额
            /// </summary>
            public string Total { get; set; }
            /// <summary>
            /// 单位
            /// </summary>
            public string Unit { get; set; }
            /// <summary>
            /// 型号
            /// </summary>
            public string PStandard { get; set; }
            /// <summary>
            /// 规格
            /// </summary>
            public string PType { get; set; }
        }
        /// <summary>
        /// 明细账
        /// </summary>
        public class ProcurementDetail
        {
            /// <summary>
            /// 单据编号
            /// </summary>
            public string BillCode { get; set; }
            /// <summary>
            /// 单据名称
            /// </summary>
            public string BillName { get; set; }
            /// <summary>
            /// 备注(结算对象id)
            /// </summary>
            public string BJSTypeID_ { get; set; }
            /// <summary>
            /// 备注(结算对象编号)
            /// </summary>
            public string BJSTypeCode { get; set; }
            /// <summary>
            /// 备注(结算对象名称)
            /// </summary>
            public string BJSTypeName { get; set; }
            /// <summary>
            /// 经办人id
            /// </summary>
            public string EtypeID { get; set; }
            /// <summary>
            /// 经办人编号
            /// </summary>
            public string EUserCode { get; set; }
            /// <summary>
            /// 经办人名称
            /// </summary>
            public string EFullname { get; set; }
            /// <summary>
            /// 区域
            /// </summary>
            public string Area { get; set; }
            /// <summary>
            /// 商品送货状态Id
            /// </summary>
            public string STtypeId { get; set; }
            /// <summary>
            /// 商品送货状态编号
            /// </summary>
            public string STUserCode { get; set; }
            /// <summary>
            /// 商品送货状态名称
            /// </summary>
            public string STFullName { get; set; }
            /// <summary>
            /// 颜色id
            /// </summary>
            public string ColorID { get; set; }
            /// <summary>
            /// 规格id
            /// </summary>
            public string SizeID { get; set; }
            /// <summary>
            /// 颜色
            /// </summary>
            public string ColorName { get; set; }
            /// <summary>
            /// 规格
            /// </summary>
            public string SizeName { get; set; }
            /// <summary>
            ///  开单日期
            /// </summary>
            public string BillDate { get; set; }
            /// <summary>
            /// 往来单位ID
            /// </summary>
            public string BTypeID_ { get; set; }
            /// <summary>
            /// 用户编号
            /// </summary>
            public string BuserCode { get; set; }
            /// <summary>
            /// 编号
            /// </summary>
            public string UserCode { get; set; }
            /// <summary>
            /// 用户名称
            /// </summary>
            public string BTypeName { get; set; }
            /// <summary>
            /// 商品ID
            /// </summary>
            public string PTypeID_ { get; set; }
            /// <summary>
            /// 商品编号
            /// </summary>
            public string PTypeCode { get; set; }
            /// <summary>
            /// 型号
            /// </summary>
            public string PStandard { get; set; }
            /// <summary>
            /// 规格
            /// </summary>
            public string PType { get; set; }
            /// <summary>
            /// 商品名称
            /// </summary>
            public string PTypeName { get; set; }
            /// <summary>
            /// 明细行属性
            /// </summary>
            public string Type { get; set; }
            /// <summary>
            /// 单位名称
            /// </summary>
            public string Unit { get; set; }
            /// <summary>
            /// 数量
            /// </summary>
            public string Qty { get; set; }
            /// <summary>
            /// 单价
            /// </summary>
            public string Price { get; set; }
            /// <summary>
            /// 金额
            /// </summary>
            public string Total { get; set; }
        }

        /// <summary>
        /// 业务单据查看里的附件查看
        /// </summary>
        public class GetBillLookFujinList
        {
            /// <summary>
            /// 附件名称
            /// </summary>
            public string FileName { get; set; }
            /// <summary>
            /// 大小
            /// </summary>
            public string Size { get; set; }
            /// <summary>
            /// 上传人编号
            /// </summary>
            public string Uploadid { get; set; }
            /// <summary>
            /// 上传人姓名
            /// </summary>
            public string Uploadfullname { get; set; }
            /// <summary>
            /// 上传日期
            /// </summary>
            public string Uploaddate { get; set; }
            /// <summary>
            /// 备注
            /// </summary>
            public string Comment { get; set; }
            /// <summary>
            /// 文件二进制数据
            /// </summary>
            public string Data { get; set; }
        }
    }
}
