/*
 * Builds paged lists of bill rows for a phone client. GetList and DealersGetList each turn the
 * caller's bill type into an ID through Billtype.GetBillTypeid, fetch a result table from the
 * interface object that PhoneInterfaceManger returns for the edition, and attach bill type names.
 * They then add any optional columns the table lacks, so every later row read finds its column,
 * choose one page of row indexes from CountNub, and copy each row into a BusinessInReport as
 * trimmed strings. GetList names bill types through Billtype.GetBillTypeName, while DealersGetList
 * uses this class's own GetBillTypeName, which maps the edition name and a numeric BillTypeID to
 * an English key such as Sale or CashBill. No state is kept between calls, and each call loads the
 * whole result set but converts only the requested page.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using DBUtility.PhoneInterface;
using System.Collections.Generic;

namespace BLL.Interface
{
    /// <summary>
    /// Loads bill documents through the edition-specific phone interface, fills in report columns
    /// that some editions do not return, names each bill type by edition, and returns one page of
    /// rows per call.
    /// </summary>
    public class GetBusinessInReport
    {
        /// <summary>
        /// One report row, returned to the phone client. Every property is a trimmed string, and a
        /// column missing from the source row comes back as "".
        /// </summary>
        public class BusinessInReport
        {
            /// <summary>
            /// Copied from the BillNumberID column. Neither method adds that column, so the table
            /// from the edition interface must already have it. The same holds for BillCode,
            /// BillType, BillDate, BTypeCode, BTypeName, ETypeCode, ETypeName, KTypeCode,
            /// KTypeName, UserName, Comment and Total, because the row reads throw
            /// ArgumentException for any of them that is missing.
            /// </summary>
            public string BillNumberID { get; set; }
            public string BillCode { get; set; }
            /// <summary>
            /// Holds the trimmed ID. GetBillTypeName compares the untrimmed value, so a padded ID
            /// such as "11 " still shows here as "11" but gets no name in BillType.
            /// </summary>
            public string BillTypeID { get; set; }
            /// <summary>
            /// Filled from the BillTypeName column, which holds the key written by the naming step.
            /// Under DealersGetList, for example, FZPJ55 with ID 11 gives Sale. An edition or ID
            /// that matched nothing gives an empty string.
            /// </summary>
            public string BillType{ get; set; }
            /// <summary>
            /// Carries the source value's ToString text. If the column holds DateTime values, the
            /// text follows the current culture of the server thread, not a fixed pattern.
            /// </summary>
            public string BillDate{ get; set; }
            public string BTypeCode{ get; set; }
            public string BTypeName { get; set; }
            public string ETypeCode{ get; set; }
            public string ETypeName { get; set; }
            public string KTypeCode{ get; set; }
            public string KTypeName { get; set; }
            /// <summary>
            /// KTypeCode2 and KTypeName2 are assigned only by GetList. DealersGetList never sets
            /// them, so in dealer results they stay null rather than empty.
            /// </summary>
            public string KTypeCode2 { get; set; }
            public string KTypeName2 { get; set; }
            /// <summary>
            /// 结算方式编码
            /// </summary>
            public string STypeCode { get; set; }
            /// <summary>
            /// 结算方式名称
            /// </summary>
            public string STypeName { get; set; }
            public string DTypeCode{ get; set; }
            public string DTypeName{ get; set; }
            public string UserName{ get; set; }
            public string Comment{ get; set; }
            public string Summary { get; set; }
            /// <summary>
            /// The text of the source total, not a number. Formatting such as the trailing zeros of
            /// a decimal is whatever the value's ToString produces.
            /// </summary>
            public string Total{ get; set; }
            /// <summary>
            /// Filled from the source BillType column, while BillType above is filled from
            /// BillTypeName. The two properties take their values crosswise from the like-named
            /// columns.
            /// </summary>
            public string BillTypeName{ get; set; }
            /// <summary>
            /// Read from the lowercase btypeid column. When the fill-in step had to add that
            /// column, every row gives an empty string here.
            /// </summary>
            public string BTypeID_{ get; set; }
            /// <summary>
            /// 商品规格
            /// </summary>
            public string PStandard{ get; set; }
            public string PType{ get; set; }
            /// <summary>
            /// Taken from the AtypeId column, which both methods add when it is missing.
            /// </summary>
            public string AtypeID { get; set; }
            /// <summary>
            /// Taken from the UserCode column, not from a column named after this property.
            /// </summary>
            public string AtypeUserCode { get; set; }
            /// <summary>
            /// Taken from the FullName column. Under that name the fill-in step adds it empty when
            /// it is absent.
            /// </summary>
            public string AtypeName { get; set; }
            /// <summary>
            /// Taken from the column spelled atyeptotal. A source column named after this property
            /// is not read.
            /// </summary>
            public string AtypeTotal { get; set; }
            /// <summary>
            /// Copied as text from the Ifaudit column with no yes/no conversion, so the client gets
            /// the source value as written.
            /// </summary>
            public string Ifaudit { get; set; }
            #region 回款计划新字段
            /// <summary>
            /// 是否核销
            /// </summary>
            public string IsOver { get; set; }
            /// <summary>
            /// 达成日期
            /// </summary>
            public string ToDate { get; set; }
            #endregion

            #region 零售出库/入库字段
            public string UsedType { get; set; }
            #endregion
        }
        #region 单据查询
        /// <summary>
        /// 单据查询
        /// </summary>
        /// <param name="EditionName"></param>
        /// <param name="SortID"></param>
        /// <param name="STypeID_"></param>
        /// <param name="IsBusiness"></param>
        /// <param name="BTypeID_"></param>
        /// <param name="ETypeID_"></param>
        /// <param name="ETypeID2_"></param>
        /// <param name="KTypeID_"></param>
        /// <param name="DTypeID_"></param>
        /// <param name="BillCode"></param>
        /// <param name="BillType"></param>
        /// <param name="Comment"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="JHBeginDate"></param>
        /// <param name="JHEndDate"></param>
        /// <param name="ZT"></param>
        /// <param name="DJTQ"></param>
        /// <param name="CountNub"></param>
        /// <param name="UserID"></param>
        /// <param name="PTypeID_"></param>
        /// <returns></returns>
        public List<BusinessInReport> GetList(string EditionName, string SortID, string STypeID_, string IsBusiness, string BTypeID_, string ETypeID_
            , string ETypeID2_, string KTypeID_, string DTypeID_, string BillCode, string BillType, string Comment, string BeginDate, string EndDate
            , string JHBeginDate, string JHEndDate, string ZT, string DJTQ, string CountNub, string UserID, string PTypeID_,string DbName)
        {
            //取版本空间
            var PhoneInterface = DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
        
            // The same list is returned on every path, so callers get an empty list rather than
            // null when the page has no rows.
            List<BusinessInReport> datalist = new List<BusinessInReport>();
            DataTable dt = new DataTable();
            dt = null;
            
            // A blank result from the edition lookup means the caller's BillType is passed on
            // unchanged as the ID filter.
            string billtypeid = Billtype.GetBillTypeid(BillType, EditionName);
            if (billtypeid.Trim() == "")
            {
                // The untrimmed BillType goes through, because only the lookup result was trimmed
                // for the blank test.
                billtypeid = BillType;
            }
            // The table from the edition interface goes through Billtype.GetBillTypeName before
            // any columns are added. Every column read in the loop below must exist afterwards, or
            // the DataRow indexer throws ArgumentException.
            dt =  Billtype.GetBillTypeName(EditionName, PhoneInterface.GetBusinessInReport(DbName,SortID, STypeID_, IsBusiness, BTypeID_, ETypeID_, ETypeID2_, KTypeID_,
                               DTypeID_, BillCode, billtypeid, Comment,
                               BeginDate, EndDate, JHBeginDate, JHEndDate, ZT, DJTQ, UserID, PTypeID_));

            //以下判断在判断中有些调用该方法穿过来的表头可能没有，为了方法能统一，所以需要加该判断
            if (!dt.Columns.Contains("FullName"))
            {
                // A column added here is DBNull in every existing row, and DBNull.ToString() is
                // the empty string. A missing optional column therefore turns into "" in the
                // matching property instead of an exception.
                dt.Columns.Add("FullName", typeof(string));
            }
            if (!dt.Columns.Contains("UserCode"))
            {
                dt.Columns.Add("UserCode", typeof(string));
            }
            // The loop reads this exact name, so the fill-in and the read must keep the same
            // spelling. A source column spelled any other way is not matched, and AtypeTotal comes
            // back empty.
            if (!dt.Columns.Contains("atyeptotal"))
            {
                dt.Columns.Add("atyeptotal", typeof(string));
            }
            // STypeCode and STypeName are checked one at a time, so a table that has only one of
            // them gets the other added empty.
            if (!dt.Columns.Contains("STypeCode"))
            {
                dt.Columns.Add("STypeCode", typeof(string));
            }
            if (!dt.Columns.Contains("STypeName"))
            {
                dt.Columns.Add("STypeName", typeof(string));
            }
            if (!dt.Columns.Contains("ToDate"))
            {
                dt.Columns.Add("ToDate", typeof(string));
            }
            // Only the presence of the column is checked. An existing AtypeId column keeps
            // whatever type the interface gave it, and only added columns are typed as string.
            if (!dt.Columns.Contains("AtypeId"))
            {
                dt.Columns.Add("AtypeId", typeof(string));
            }
            if (!dt.Columns.Contains("IsOver"))//核销状态显示
            {
                dt.Columns.Add("IsOver", typeof(string));
            }
            // Like the settlement pair above, DTypeCode and DTypeName are added independently. A
            // source with only a code column shows the code and an empty name.
            if (!dt.Columns.Contains("DTypeCode"))
            {
                dt.Columns.Add("DTypeCode", typeof(string));
            }
            if (!dt.Columns.Contains("DTypeName"))
            {
                dt.Columns.Add("DTypeName", typeof(string));
            }
            if (!dt.Columns.Contains("Summary"))//摘要
            {
                dt.Columns.Add("Summary", typeof(string));
            }
            // The lowercase btypeid column is what BTypeID_ is filled from in the loop. DataTable
            // column lookup ignores case when there is only one match, so an existing BTypeID
            // column also satisfies the Contains check.
            if (!dt.Columns.Contains("btypeid"))//往来单位ID，因为表里主键客户端跟编辑器的不一样，所以要加该字段
            {
                dt.Columns.Add("btypeid", typeof(string));
            }
            //以上判断是之前加的
            if (!dt.Columns.Contains("PStandard"))
            {
                dt.Columns.Add("PStandard", typeof(string));
            }
            if (!dt.Columns.Contains("PType"))
            {
                dt.Columns.Add("PType", typeof(string));
            }
            // Adding a column never changes the row count, so none of these steps affects the
            // paging below.
            if (!dt.Columns.Contains("Ifaudit"))
            {
                dt.Columns.Add("Ifaudit", typeof(string));
            }
            #region 零售出库/入库
            // KTypeName2 and KTypeCode2 are read into every row of GetList, so they are needed
            // even for bill types that have no second warehouse.
            if (!dt.Columns.Contains("KTypeName2")) //调出仓库
            {
                dt.Columns.Add("KTypeName2", typeof(string));
            }
            if (!dt.Columns.Contains("KTypeCode2")) //调出仓库
            {
                dt.Columns.Add("KTypeCode2", typeof(string));
            }
            #endregion
            // dtCount is taken after the fill-in, so it counts every row of the full result, not
            // one page. Example: 45 rows from the interface means dtCount is 45 whatever CountNub
            // asks for.
            int dtCount = dt.Rows.Count; //获得全部行数
            // int.Parse throws if CountNub is null or not an integer. The value is the 1-based
            // page number.
            int Count = int.Parse(CountNub);
            int nextNumber, backrowindex;
            // Page 1 covers row indexes 0 to 17, which is 18 rows, because the loop stops before
            // backrowindex. Page n > 1 covers indexes 20(n-1)-2 up to 20n-3. Page 2 is 18 to 37
            // and page 3 is 38 to 57, so each later page holds 20 rows and continues straight on
            // from the one before.
            if (Count == 1) //如果是第一页
            {
                //进行判定……算出翻前的19行和翻后所在的19行 dtCount 为总行数
                nextNumber = 0; //起始行
                backrowindex = 18; //结束行数
            }
            else
            {
                //进行判定……算出翻前的19行和翻后所在的19行 dtCount 为总行数
                nextNumber = 20 * (Count - 1) - 1 - 1; //起始行， 
                // A CountNub of 0 or below also lands here and gives a negative range. For 0 the
                // range is -22 up to -2. Neither guard below catches it, so the first dt.Rows[-22]
                // read throws.
                backrowindex = 20 * Count - 1 - 1; //结束行数
            }


            // Only a start beyond the row count returns at once. A start equal to dtCount still
            // runs, and the loop body never executes, so the result is also an empty list.
            // Example: 38 rows, page 3, start 38.
            if (nextNumber > dtCount)
            {
                return datalist;
            }

            // Clamps the exclusive end to the row count so a short last page stops at the final
            // row. Example: 45 rows, page 3 runs from index 38 up to 45, which is 7 rows.
            if (backrowindex > dtCount)
            {
                backrowindex = dtCount;
            }

            // backrowindex is exclusive here, so the row at that index belongs to the next page.
            for (int i = nextNumber; i < backrowindex; i++) //这里控制页，就是起始行数和结束行数
            {
                string strBillTypeName = Billtype.GetBillType(EditionName, dt.Rows[i]["BillTypeID"].ToString().Trim());

                // Every value goes through ToString().Trim(), so DBNull and all-space cells both
                // become "". Only 18 or 20 rows are converted for each call, even though the full
                // result set has already been loaded and named.
                datalist.Add(new BusinessInReport()
                {
                    BillNumberID = dt.Rows[i]["BillNumberID"].ToString().Trim(),
                    BillCode = dt.Rows[i]["BillCode"].ToString().Trim(),
                    BillTypeID = dt.Rows[i]["BillTypeID"].ToString().Trim(),
                    BillTypeName = dt.Rows[i]["BillType"].ToString().Trim(),
                    BillDate = dt.Rows[i]["BillDate"].ToString().Trim(),
                    STypeCode = dt.Rows[i]["STypeCode"].ToString().Trim(),
                    STypeName = dt.Rows[i]["STypeName"].ToString().Trim(),//结算方式名称
                    IsOver = dt.Rows[i]["IsOver"].ToString().Trim(),
                    ToDate = dt.Rows[i]["ToDate"].ToString().Trim(),
                    BTypeCode = dt.Rows[i]["BTypeCode"].ToString().Trim(),
                    BTypeName = dt.Rows[i]["BTypeName"].ToString().Trim(),
                    ETypeCode = dt.Rows[i]["ETypeCode"].ToString().Trim(),
                    ETypeName = dt.Rows[i]["ETypeName"].ToString().Trim(),
                    KTypeCode = dt.Rows[i]["KTypeCode"].ToString().Trim(),
                    KTypeName = dt.Rows[i]["KTypeName"].ToString().Trim(),
                    KTypeCode2 = dt.Rows[i]["KTypeCode2"].ToString().Trim(),
                    KTypeName2 = dt.Rows[i]["KTypeName2"].ToString().Trim(),
                    DTypeCode = dt.Rows[i]["DTypeCode"].ToString().Trim(),
                    DTypeName = dt.Rows[i]["DTypeName"].ToString().Trim(),
                    UserName = dt.Rows[i]["UserName"].ToString().Trim(),
                    Comment = dt.Rows[i]["Comment"].ToString().Trim(),
                    Summary = dt.Rows[i]["Summary"].ToString().Trim(),
                    Total = dt.Rows[i]["Total"].ToString().Trim(),
                    BillType = dt.Rows[i]["BillTypeName"].ToString().Trim(),
                    BTypeID_ = dt.Rows[i]["btypeid"].ToString().Trim(),//往来单位ID
                    AtypeID = dt.Rows[i]["AtypeId"].ToString().Trim(),
                    AtypeName = dt.Rows[i]["FullName"].ToString().Trim(),
                    AtypeUserCode = dt.Rows[i]["UserCode"].ToString().Trim(),
                    AtypeTotal = dt.Rows[i]["atyeptotal"].ToString().Trim(),
                    Ifaudit = dt.Rows[i]["Ifaudit"].ToString().Trim()
                });
            }
            // The table is local to this call, and only the built list leaves the method.
            dt.Dispose();
            // Worked example: with 30 rows, page 1 returns 18 items for indexes 0 to 17, and page
            // 2 returns the remaining 12 for indexes 18 to 29, because its end of 38 is clamped to
            // 30.
            return datalist;
        }
        /// <summary>
        /// 经销商查询单据
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="EditionName"></param>
        /// <param name="SortID"></param>
        /// <param name="STypeID_"></param>
        /// <param name="IsBusiness"></param>
        /// <param name="BTypeID_"></param>
        /// <param name="ETypeID_"></param>
        /// <param name="ETypeID2_"></param>
        /// <param name="KTypeID_"></param>
        /// <param name="DTypeID_"></param>
        /// <param name="BillCode"></param>
        /// <param name="BillType"></param>
        /// <param name="Comment"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="JHBeginDate"></param>
        /// <param name="JHEndDate"></param>
        /// <param name="ZT"></param>
        /// <param name="DJTQ"></param>
        /// <param name="CountNub"></param>
        /// <param name="UserID"></param>
        /// <param name="PTypeID_"></param>
        /// <returns></returns>
        public List<BusinessInReport> DealersGetList(string DbName, string EditionName, string SortID, string STypeID_, string IsBusiness, string BTypeID_, string ETypeID_
            , string ETypeID2_, string KTypeID_, string DTypeID_, string BillCode, string BillType, string Comment, string BeginDate, string EndDate
            , string JHBeginDate, string JHEndDate, string ZT, string DJTQ, string CountNub, string UserID, string PTypeID_)
        {
            // Dealer-side variant of GetList. It uses the same paging and the same column fill-in,
            // with this class's own GetBillTypeName. It does not add or read IsOver, ToDate,
            // KTypeCode2 or KTypeName2.
            List<BusinessInReport> datalist = new List<BusinessInReport>();
            //取版本空间
            var PhoneInterface = DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
       
            DataTable dt = new DataTable();
            // billtypeid is the bill type filter the dealer interface receives. It is the
            // looked-up ID, or the raw BillType argument when the lookup comes back blank.
            string billtypeid = Billtype.GetBillTypeid(BillType, EditionName);
            if (billtypeid.Trim() == "")
            {
                billtypeid = BillType;
            }
            // Copy() makes a separate table, so the columns added below and by GetBillTypeName
            // never touch the table the interface returned. That table must not already contain
            // BillTypeName, because GetBillTypeName adds it without a check.
            dt = GetBillTypeName(EditionName, PhoneInterface.GetDealersBusinessInReport(DbName, SortID, STypeID_, IsBusiness, BTypeID_, ETypeID_, ETypeID2_, KTypeID_,
                               DTypeID_, BillCode, billtypeid, Comment,
                               BeginDate, EndDate, JHBeginDate, JHEndDate, ZT, DJTQ, UserID, PTypeID_).Copy());
            //以下判断在判断中有些调用该方法穿过来的表头可能没有，为了方法能统一，所以需要加该判断
            if (!dt.Columns.Contains("AtypeId"))
            {
                // These columns are appended after the BillTypeID and BillTypeName columns that
                // GetBillTypeName may already have added. Each new column is DBNull in every row
                // and reads back as "".
                dt.Columns.Add("AtypeId", typeof(string));
            }
            if (!dt.Columns.Contains("FullName"))
            {
                dt.Columns.Add("FullName", typeof(string));
            }
            if (!dt.Columns.Contains("UserCode"))
            {
                dt.Columns.Add("UserCode", typeof(string));
            }
            if (!dt.Columns.Contains("atyeptotal"))
            {
                dt.Columns.Add("atyeptotal", typeof(string));
            }
            if (!dt.Columns.Contains("STypeCode"))
            {
                dt.Columns.Add("STypeCode", typeof(string));
            }
            if (!dt.Columns.Contains("STypeName"))
            {
                dt.Columns.Add("STypeName", typeof(string));
            }
       
            // DTypeCode and DTypeName are checked separately, so a dealer table with only one of
            // the pair still gets the other added empty.
            if (!dt.Columns.Contains("DTypeCode"))
            {
                dt.Columns.Add("DTypeCode", typeof(string));
            }
            if (!dt.Columns.Contains("DTypeName"))
            {
                dt.Columns.Add("DTypeName", typeof(string));
            }
            if (!dt.Columns.Contains("Summary"))//摘要
            {
                dt.Columns.Add("Summary", typeof(string));
            }
            if (!dt.Columns.Contains("btypeid"))//往来单位ID，因为表里主键客户端跟编辑器的不一样，所以要加该字段
            {
                dt.Columns.Add("btypeid", typeof(string));
            }//以上判断是之前加的
            if (!dt.Columns.Contains("PStandard"))
            {
                dt.Columns.Add("PStandard", typeof(string));
            }
            if (!dt.Columns.Contains("PType"))
            {
                dt.Columns.Add("PType", typeof(string));
            }
            if (!dt.Columns.Contains("Ifaudit"))
            {
                dt.Columns.Add("Ifaudit", typeof(string));
            }
            // The copy holds the same rows as the interface result, so dtCount is the size of the
            // full dealer result, not one page.
            int dtCount = dt.Rows.Count; //获得全部行数

            // int.Parse throws on a null or non-numeric page. The row ranges match GetList: page 1
            // is indexes 0 to 17, and page n > 1 starts at 20(n-1)-2 with 20 rows.
            int Count = int.Parse(CountNub);
            int nextNumber, backrowindex;
            // Count == 1 is the only special case. Any other value, including 0 or a negative
            // page, goes to the else branch.
            if (Count == 1) //如果是第一页
            {
                //进行判定……算出翻前的19行和翻后所在的19行 dtCount 为总行数
                nextNumber = 0; //起始行
                backrowindex = 18; //结束行数
            }
            else
            {
                //进行判定……算出翻前的19行和翻后所在的19行 dtCount 为总行数
                nextNumber = 20 * (Count - 1) - 1 - 1; //起始行， 
                // For page 4 the range is indexes 58 up to 78, exclusive, which is 20 rows if the
                // table has at least 78.
                backrowindex = 20 * Count - 1 - 1; //结束行数
            }

            // A start past the row count returns the empty list. A start equal to it also gives an
            // empty list, because the loop never runs.
            if (nextNumber > dtCount)
            {
                return datalist;
            }

            // The end index is exclusive, so clamping it to dtCount makes the last partial page
            // stop at the final row.
            if (backrowindex > dtCount)
            {
                backrowindex = dtCount;
            }
            // Each step builds one BusinessInReport from row i. With 45 rows, page 3 yields items
            // for indexes 38 to 44.
            for (int i = nextNumber; i < backrowindex; i++) //这里控制页，就是起始行数和结束行数
            {
                string strBillTypeName = Billtype.GetBillType(EditionName, dt.Rows[i]["BillTypeID"].ToString().Trim());

                // Besides the columns filled in above, this read needs BillTypeID and
                // BillTypeName, which GetBillTypeName guarantees. Every other column read here
                // that neither step adds must come from the dealer interface.
                datalist.Add(new BusinessInReport()
                {
                    BillNumberID = dt.Rows[i]["BillNumberID"].ToString().Trim(),
                    BillCode = dt.Rows[i]["BillCode"].ToString().Trim(),
                    BillTypeID = dt.Rows[i]["BillTypeID"].ToString().Trim(),
                    BillTypeName = dt.Rows[i]["BillType"].ToString().Trim(),
                    BillDate = dt.Rows[i]["BillDate"].ToString().Trim(),
                    
                    STypeCode = dt.Rows[i]["STypeCode"].ToString().Trim(),
                    STypeName = dt.Rows[i]["STypeName"].ToString().Trim(),//结算方式名称
                    BTypeCode = dt.Rows[i]["BTypeCode"].ToString().Trim(),
                    BTypeName = dt.Rows[i]["BTypeName"].ToString().Trim(),
                    ETypeCode = dt.Rows[i]["ETypeCode"].ToString().Trim(),
                    ETypeName = dt.Rows[i]["ETypeName"].ToString().Trim(),
                    KTypeCode = dt.Rows[i]["KTypeCode"].ToString().Trim(),
                    KTypeName = dt.Rows[i]["KTypeName"].ToString().Trim(),
                    DTypeCode = dt.Rows[i]["DTypeCode"].ToString().Trim(),
                    DTypeName = dt.Rows[i]["DTypeName"].ToString().Trim(),
                    UserName = dt.Rows[i]["UserName"].ToString().Trim(),
                    Comment = dt.Rows[i]["Comment"].ToString().Trim(),
                    Summary = dt.Rows[i]["Summary"].ToString().Trim(),
                    Total = dt.Rows[i]["Total"].ToString().Trim(),
                    BillType = dt.Rows[i]["BillTypeName"].ToString().Trim(),
                    BTypeID_ = dt.Rows[i]["btypeid"].ToString().Trim(),//往来单位ID
                    AtypeID = dt.Rows[i]["AtypeId"].ToString().Trim(),
                    AtypeName = dt.Rows[i]["FullName"].ToString().Trim(),
                    AtypeUserCode = dt.Rows[i]["UserCode"].ToString().Trim(),
                    AtypeTotal = dt.Rows[i]["atyeptotal"].ToString().Trim(),
                    Ifaudit = dt.Rows[i]["Ifaudit"].ToString().Trim()
                });
            }
            dt.Dispose();
            // Same shape as the GetList result: an empty list for a page past the end, never null.
            return datalist;
        }
        #endregion

        #region 给单据编号设置值，判断值来判断出单据名称
        /// <summary>
        /// 给单据名称设置值
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public DataTable GetBillTypeName(string EditionName, DataTable dt)
        {   
            // Every branch below reads BillTypeID, so the column is made to exist first. A column
            // added here is DBNull in every row, its ToString is "", and no ID matches.
            if (!dt.Columns.Contains("BillTypeID"))
            {
                dt.Columns.Add("BillTypeID", typeof(string));
            }
            // Added without a Contains check, so the incoming table must not already hold a
            // BillTypeName column, or DataColumnCollection.Add throws DuplicateNameException. Rows
            // whose edition or ID matches nothing keep DBNull here, which later reads back as an
            // empty string.
            dt.Columns.Add("BillTypeName", typeof(string));


            // The switch sits inside the loop, so EditionName is tested again for each row.
            // Because it is the same for every row, all rows of one call are named by the same
            // group. An empty table still gets both columns and comes back with no rows.
            foreach (DataRow dr in dt.Rows)
            {
                // EditionName is matched exactly and is case-sensitive. An edition missing from
                // every case list falls to default, so the whole table is returned with
                // BillTypeName left empty.
                switch (EditionName)
                {
                    // In this FZ group twelve IDs are named: 34 Buy, 6 BuyBack, 11 Sale, 45
                    // SaleBack, 7 BuyOrder, 8 SaleOrder, 17 SameMove, 4 CollectionBill, 35
                    // CashBill, 24 SaleBackChange, 211 SendOrder and 12 Retail. Any other ID stays
                    // unnamed.
                    case "FZSIIV54":
                    case "FZPJ55":
                    case "FZSIIV30":
                    case "FZSIIV80":
                    case "FZPJ58":
                    case "FZBANV58":
                    case "FZBANV30":
                    case "FZBANV55":
                    case "FZSIIV87":
                    case "FZSIIV88":
                        // IDs are compared as untrimmed strings, so a value such as "34 " or " 34"
                        // matches none of the branches.
                        if (dr["BillTypeID"].ToString() == "34")
                        {
                            dr["BillTypeName"] = "Buy";
                        }
                        else if (dr["BillTypeID"].ToString() == "6")
                        {
                            dr["BillTypeName"] = "BuyBack";
                        }
                        else if (dr["BillTypeID"].ToString() == "11")
                        {
                            dr["BillTypeName"] = "Sale";
                        }
                        else if (dr["BillTypeID"].ToString() == "45")
                        {
                            dr["BillTypeName"] = "SaleBack";
                        }
                        else if (dr["BillTypeID"].ToString() == "7")
                        {
                            dr["BillTypeName"] = "BuyOrder";
                        }
                        else if (dr["BillTypeID"].ToString() == "8")
                        {
                            dr["BillTypeName"] = "SaleOrder";
                        }
                        else if (dr["BillTypeID"].ToString() == "17")
                        {
                            dr["BillTypeName"] = "SameMove";
                        }
                        else if (dr["BillTypeID"].ToString() == "4")
                        {
                            dr["BillTypeName"] = "CollectionBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "35")
                        {
                            dr["BillTypeName"] = "CashBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "24")
                        {
                            dr["BillTypeName"] = "SaleBackChange";
                        }
                        else if (dr["BillTypeID"].ToString() == "211")
                        {
                            dr["BillTypeName"] = "SendOrder";
                        }
                        else if (dr["BillTypeID"].ToString() == "12")
                        {
                            dr["BillTypeName"] = "Retail";
                        }
                        // Every group ends in break, so a row is named by at most one group and a
                        // name is never overwritten within one call.
                        break;
                    // In this group 11 and 12 both map to Sale, and 45 and 234 both map to
                    // SaleBack. The if-chain takes the first match, so an ID listed in two
                    // branches gets the name from the earlier one.
                    case "FZNetII64":
                    case "FZNetII66":
                    case "FZNetII81":
                    case "FZNetII90":
                    case "FZNetII93":
                    case "FZNetII95":
                    case "FZNetII96":
                    case "FZNetII97":
                        // Only this group maps 222 to DistinctPick and 234 to SaleBack. Example:
                        // FZNetII81 with ID 12 gives Sale, because the combined 11/12 check comes
                        // first.
                        if (dr["BillTypeID"].ToString() == "34")
                        {
                            dr["BillTypeName"] = "Buy";
                        }
                        else if (dr["BillTypeID"].ToString() == "6")
                        {
                            dr["BillTypeName"] = "BuyBack";
                        }
                        else if (dr["BillTypeID"].ToString() == "11" || dr["BillTypeID"].ToString() == "12")
                        {
                            dr["BillTypeName"] = "Sale";
                        }
                        else if (dr["BillTypeID"].ToString() == "45" || dr["BillTypeID"].ToString() == "234")
                        {
                            dr["BillTypeName"] = "SaleBack";
                        }
                        else if (dr["BillTypeID"].ToString() == "222")
                        {
                            dr["BillTypeName"] = "DistinctPick";
                        }
                        else if (dr["BillTypeID"].ToString() == "7")
                        {
                            dr["BillTypeName"] = "BuyOrder";
                        }
                        else if (dr["BillTypeID"].ToString() == "8")
                        {
                            dr["BillTypeName"] = "SaleOrder";
                        }
                        else if (dr["BillTypeID"].ToString() == "17")
                        {
                            dr["BillTypeName"] = "SameMove";
                        }
                        else if (dr["BillTypeID"].ToString() == "4")
                        {
                            dr["BillTypeName"] = "CollectionBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "35")
                        {
                            dr["BillTypeName"] = "CashBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "24")
                        {
                            dr["BillTypeName"] = "SaleBackChange";
                        }
                        else if (dr["BillTypeID"].ToString() == "211")
                        {
                            dr["BillTypeName"] = "SendOrder";
                        }
                        else if (dr["BillTypeID"].ToString() == "12")
                        {
                            dr["BillTypeName"] = "Retail";
                        }
                        break;
                    // The ERP, Food and QP groups use 301/300 for purchase and sale orders and 158
                    // for CashBill, where the FZ and HH groups use 7/8 and 35.
                    case "ERPA8Top82":
                    case "ERPA8Top90":
                    case "ERPA8Top91":
                    case "ERPA8Top92":
                    case "ERPA8Top97":
                    case "ERPA8Top98":
                    case "ERPA8Top981":
                    case "ERPA8Top94":
                    case "ERPA8Top95":
                    case "ERPA8Top96":
                        // Example: ERPA8Top90 with ID 301 gives BuyOrder. The same ID under FZPJ55
                        // stays unnamed, because that group uses only 7 for purchase orders.
                        if (dr["BillTypeID"].ToString() == "34")
                        {
                            dr["BillTypeName"] = "Buy";
                        }
                        else if (dr["BillTypeID"].ToString() == "36")
                        {
                            dr["BillTypeName"] = "MoneyBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "201")
                        {
                            dr["BillTypeName"] = "OtherInBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "202")
                        {
                            dr["BillTypeName"] = "OtherOutBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "21")
                        {
                            dr["BillTypeName"] = "DistinctMove";
                        }
                        else if (dr["BillTypeID"].ToString() == "6")
                        {
                            dr["BillTypeName"] = "BuyBack";
                        }
                        else if (dr["BillTypeID"].ToString() == "66")
                        {
                            dr["BillTypeName"] = "PayBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "11")
                        {
                            dr["BillTypeName"] = "Sale";
                        }
                        else if (dr["BillTypeID"].ToString() == "45")
                        {
                            dr["BillTypeName"] = "SaleBack";
                        }
                        else if (dr["BillTypeID"].ToString() == "301")
                        {
                            dr["BillTypeName"] = "BuyOrder";
                        }
                        else if (dr["BillTypeID"].ToString() == "300")
                        {
                            dr["BillTypeName"] = "SaleOrder";
                        }
                        else if (dr["BillTypeID"].ToString() == "17")
                        {
                            dr["BillTypeName"] = "SameMove";
                        }
                        else if (dr["BillTypeID"].ToString() == "4")
                        {
                            dr["BillTypeName"] = "CollectionBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "158")
                        {
                            dr["BillTypeName"] = "CashBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "160")
                        {
                            dr["BillTypeName"] = "SaleBackChange";
                        }
                        else if (dr["BillTypeID"].ToString() == "305")
                        {
                            dr["BillTypeName"] = "Retail";
                        }
                        break;
                    // Unlike the FZ groups, this group maps 139 and 126 to the other-out and
                    // other-in bills and 142 to SaleBackChange.
                    case "LanriRix":
                    case "IxreDex125":
                    case "IxreDex126":
                    case "IxreDex102":
                    case "IxreDex103":
                    case "IxreDex105":
                    case "IxreDex106":
                    case "IxreDexOnline103":
                    case "IxreDex107":
                    case "IxreDex110":
                    case "IxreDex120":
                    case "TellaVo120":
                    case "IxreDexOnline100":
                    case "HH366系列92":
                    case "TellaVo916":
                    case "HH366系列81":
                    case "HH2008V60":
                    case "HH2005J45":
                        // This group has no Retail branch, so ID 12, which the FZ and CMB groups
                        // call Retail, gets no name here. The other-in and other-out bills are 126
                        // and 139, not 201 and 202.
                        if (dr["BillTypeID"].ToString() == "34")
                        {
                            dr["BillTypeName"] = "Buy";
                        }
                        else if (dr["BillTypeID"].ToString() == "6")
                        {
                            dr["BillTypeName"] = "BuyBack";
                        }
                        else if (dr["BillTypeID"].ToString() == "66")
                        {
                            dr["BillTypeName"] = "PayBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "139")
                        {
                            dr["BillTypeName"] = "OtherOutBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "126")
                        {
                            dr["BillTypeName"] = "OtherInBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "36")
                        {
                            dr["BillTypeName"] = "MoneyBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "21")
                        {
                            dr["BillTypeName"] = "DistinctMove";
                        }
                        else if (dr["BillTypeID"].ToString() == "11")
                        {
                            dr["BillTypeName"] = "Sale";
                        }
                        else if (dr["BillTypeID"].ToString() == "45")
                        {
                            dr["BillTypeName"] = "SaleBack";
                        }
                        else if (dr["BillTypeID"].ToString() == "7")
                        {
                            dr["BillTypeName"] = "BuyOrder";
                        }
                        else if (dr["BillTypeID"].ToString() == "8")
                        {
                            dr["BillTypeName"] = "SaleOrder";
                        }
                        else if (dr["BillTypeID"].ToString() == "17")
                        {
                            dr["BillTypeName"] = "SameMove";
                        }
                        else if (dr["BillTypeID"].ToString() == "4")
                        {
                            dr["BillTypeName"] = "CollectionBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "35")
                        {
                            dr["BillTypeName"] = "CashBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "142")
                        {
                            dr["BillTypeName"] = "SaleBackChange";
                        }
                        break;
                    case "ERPV3IITop90":
                    case "ERPV3IITop91":
                    case "ERPV3IITop92":
                    case "ERPV3IITop94":
                    case "ERPV3IITop95":
                    case "ERPV3IITop97":
                    case "ERPV3IITop98":
                    case "ERPV3IITop981":
                    case "ERPV3IITop96":
                    case "ERPV3IITop815":
                    case "ERPV3IITop82":
                    case "ERPV3II60":
                        // The sixteen ID checks in this group match the ERPA8Top group one for
                        // one, so an edition moved from one list to the other keeps the same
                        // names.
                        if (dr["BillTypeID"].ToString() == "34")
                        {
                            dr["BillTypeName"] = "Buy";
                        }
                        else if (dr["BillTypeID"].ToString() == "36")
                        {
                            dr["BillTypeName"] = "MoneyBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "201")
                        {
                            dr["BillTypeName"] = "OtherInBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "202")
                        {
                            dr["BillTypeName"] = "OtherOutBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "21")
                        {
                            dr["BillTypeName"] = "DistinctMove";
                        }
                        else if (dr["BillTypeID"].ToString() == "6")
                        {
                            dr["BillTypeName"] = "BuyBack";
                        }
                        else if (dr["BillTypeID"].ToString() == "66")
                        {
                            dr["BillTypeName"] = "PayBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "11")
                        {
                            dr["BillTypeName"] = "Sale";
                        }
                        else if (dr["BillTypeID"].ToString() == "45")
                        {
                            dr["BillTypeName"] = "SaleBack";
                        }
                        else if (dr["BillTypeID"].ToString() == "301")
                        {
                            dr["BillTypeName"] = "BuyOrder";
                        }
                        else if (dr["BillTypeID"].ToString() == "300")
                        {
                            dr["BillTypeName"] = "SaleOrder";
                        }
                        else if (dr["BillTypeID"].ToString() == "17")
                        {
                            dr["BillTypeName"] = "SameMove";
                        }
                        else if (dr["BillTypeID"].ToString() == "4")
                        {
                            dr["BillTypeName"] = "CollectionBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "158")
                        {
                            dr["BillTypeName"] = "CashBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "160")
                        {
                            dr["BillTypeName"] = "SaleBackChange";
                        }
                        else if (dr["BillTypeID"].ToString() == "305")
                        {
                            dr["BillTypeName"] = "Retail";
                        }
                        break;
                    case "SyraNixV81":
                    case "SyraNixV82":
                    case "SyraNixV85":
                    case "SyraNixV94":
                    case "SYLSV90":
                    case "PELTEZA":
                    case "CALVATIA80":
                        // This group pairs 301/300 for the orders with 35 for CashBill and uses
                        // 1511 for Retail. It has no MoneyBill, PayBill, DistinctMove or
                        // other-in/out branches, so those IDs stay unnamed.
                        if (dr["BillTypeID"].ToString() == "34")
                        {
                            dr["BillTypeName"] = "Buy";
                        }
                        else if (dr["BillTypeID"].ToString() == "6")
                        {
                            dr["BillTypeName"] = "BuyBack";
                        }
                        else if (dr["BillTypeID"].ToString() == "11")
                        {
                            dr["BillTypeName"] = "Sale";
                        }
                        else if (dr["BillTypeID"].ToString() == "45")
                        {
                            dr["BillTypeName"] = "SaleBack";
                        }
                        else if (dr["BillTypeID"].ToString() == "301")
                        {
                            dr["BillTypeName"] = "BuyOrder";
                        }
                        else if (dr["BillTypeID"].ToString() == "300")
                        {
                            dr["BillTypeName"] = "SaleOrder";
                        }
                        else if (dr["BillTypeID"].ToString() == "17")
                        {
                            dr["BillTypeName"] = "SameMove";
                        }
                        else if (dr["BillTypeID"].ToString() == "4")
                        {
                            dr["BillTypeName"] = "CollectionBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "35")
                        {
                            dr["BillTypeName"] = "CashBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "1511")
                        {
                            dr["BillTypeName"] = "Retail";
                        }
                        break;
                    // Two IDs, 48 and 21, both become SameMove in this group.
                    case "CMBV111PLUSPLUS":
                    case "CMBV111PLUS":
                    case "CMBV111":
                    case "CMBV88":
                    case "CMBV12":
                    case "CMBV13":
                    case "CMBNETV135":
                    case "GMBV13":
                    case "GMBV148":
                    case "CMBV145":
                    case "CMBV148":
                    case "CMBV151":
                    case "CMBV155":
                    case "CMBV158":
                    case "CMBV160":
                    case "CMBV165":
                    case "CMBV170":
                    case "CMBV145J":
                    case "CMNET148":
                        // The CMB editions use 150 and 151 for the purchase and sale orders, 140
                        // and 141 for the other-out and other-in bills, and 12 for Retail.
                        if (dr["BillTypeID"].ToString() == "34")
                        {
                            dr["BillTypeName"] = "Buy";
                        }
                        else if (dr["BillTypeID"].ToString() == "6")
                        {
                            dr["BillTypeName"] = "BuyBack";
                        }
                        else if (dr["BillTypeID"].ToString() == "11")
                        {
                            dr["BillTypeName"] = "Sale";
                        }
                        else if (dr["BillTypeID"].ToString() == "45")
                        {
                            dr["BillTypeName"] = "SaleBack";
                        }
                        else if (dr["BillTypeID"].ToString() == "150")
                        {
                            dr["BillTypeName"] = "BuyOrder";
                        }
                        else if (dr["BillTypeID"].ToString() == "151")
                        {
                            dr["BillTypeName"] = "SaleOrder";
                        }
                        else if (dr["BillTypeID"].ToString() == "48")
                        {
                            dr["BillTypeName"] = "SameMove";
                        }
                        else if (dr["BillTypeID"].ToString() == "21")
                        {
                            dr["BillTypeName"] = "SameMove";
                        }
                        else if (dr["BillTypeID"].ToString() == "4")
                        {
                            dr["BillTypeName"] = "CollectionBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "66")
                        {
                            dr["BillTypeName"] = "PayBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "35")
                        {
                            dr["BillTypeName"] = "CashBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "36")
                        {
                            dr["BillTypeName"] = "MoneyBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "140")
                        {
                            dr["BillTypeName"] = "OtherOutBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "141")
                        {
                            dr["BillTypeName"] = "OtherInBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "12")
                        {
                            dr["BillTypeName"] = "Retail";
                        }
                        break;
                    case "QPTopV40":
                        // Only QPTopV40 uses this list. It has ten IDs in the ERP numbering, with
                        // no MoneyBill, PayBill, DistinctMove, other-in/out or SaleBackChange
                        // branches.
                        if (dr["BillTypeID"].ToString() == "34")
                        {
                            dr["BillTypeName"] = "Buy";
                        }
                        else if (dr["BillTypeID"].ToString() == "6")
                        {
                            dr["BillTypeName"] = "BuyBack";
                        }
                        else if (dr["BillTypeID"].ToString() == "11")
                        {
                            dr["BillTypeName"] = "Sale";
                        }
                        else if (dr["BillTypeID"].ToString() == "45")
                        {
                            dr["BillTypeName"] = "SaleBack";
                        }
                        else if (dr["BillTypeID"].ToString() == "301")
                        {
                            dr["BillTypeName"] = "BuyOrder";
                        }
                        else if (dr["BillTypeID"].ToString() == "300")
                        {
                            dr["BillTypeName"] = "SaleOrder";
                        }
                        else if (dr["BillTypeID"].ToString() == "17")
                        {
                            dr["BillTypeName"] = "SameMove";
                        }
                        else if (dr["BillTypeID"].ToString() == "4")
                        {
                            dr["BillTypeName"] = "CollectionBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "158")
                        {
                            dr["BillTypeName"] = "CashBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "305")
                        {
                            dr["BillTypeName"] = "Retail";
                        }
                        break;
                    // A null EditionName also ends here, because a switch on a null string matches
                    // none of the case labels.
                    default:
                        break;
                }
            }
            // Returns the same DataTable it was given, now holding BillTypeName. A caller that
            // passes in a shared table sees the added columns in that table too.
            return dt;
        }
        #endregion
    }
}
