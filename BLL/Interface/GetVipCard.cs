/*
 * Turns member-card queries into lists of plain string models for the phone interface. Each query
 * method gets a data-access object from PhoneInterfaceManger.getPhoneInterfaceVersion by
 * EditionName and receives a DataTable. Where the source may lack a column the method reads, it
 * adds that column empty. It then cuts one page out by the CountNub page number and copies each
 * row's cells as strings into one of the nested model classes. VipCardRecharge only forwards to
 * the same versioned object, and GetGetBillCodeFromGrasp reads a result table by column position.
 * No state is kept between calls: every method builds its own table and list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
namespace BLL.Interface
{
    /// <summary>
    /// Has no fields, so one instance can serve any number of calls. The nested model classes are
    /// named from outside as GetVipCard.VipCard and so on.
    /// </summary>
    public class GetVipCard
    {
        /// <summary>
        /// Returns one page of member cards that match the filters, or every match when CountNub is
        /// not a valid integer. Rows are taken in the order the source table returns them, so page
        /// boundaries follow that order.
        /// </summary>
        public List<VipCard> GetList(string DbName, string EditionName, string VipCardCode, string VipCardName, string VipCardPhone, string BeginDate, string EndDate, string STypeID_, string CardType, string CardZT, string CountNub)
        {
            List<VipCard> list = new List<VipCard>();
            // The data-access object is chosen per call from EditionName, and the table it returns
            // is changed in place below.
            DataTable dt = DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).GetVipCard(DbName, VipCardCode, VipCardName, VipCardPhone, BeginDate, EndDate, STypeID_, CardType, CardZT);
            // The row count is taken once here. Adding columns below does not change it, so the
            // paging limits stay valid.
            int Nub = dt.Rows.Count;
            // Columns that some editions may not return are added empty so the named row reads
            // below find them. Reading an absent column name throws, while an added column yields
            // DBNull, whose ToString is an empty string.
            if (!dt.Columns.Contains("STypeName"))
            {
                dt.Columns.Add("STypeName");
            }
            if (!dt.Columns.Contains("IFZhuzhi"))
            {
                dt.Columns.Add("IFZhuzhi");
            }
            if (!dt.Columns.Contains("STypeID_"))
            {
                dt.Columns.Add("STypeID_");
            }
            if (!dt.Columns.Contains("Graph"))
            {
                dt.Columns.Add("Graph");
            }
            if (!dt.Columns.Contains("Discount"))
            {
                dt.Columns.Add("Discount");
            }
            if (!dt.Columns.Contains("Birthday"))
            {
                dt.Columns.Add("Birthday");
            }
            if (!dt.Columns.Contains("VipCardPhone"))
            {
                dt.Columns.Add("VipCardPhone");
            }
            if (!dt.Columns.Contains("CardActivateDate"))
            {
                dt.Columns.Add("CardActivateDate");
            }
            if (!dt.Columns.Contains("CardState"))
            {
                dt.Columns.Add("CardState");
            }
            if (!dt.Columns.Contains("CardStateName"))
            {
                dt.Columns.Add("CardStateName");
            }
            // Beginnub is the first row index of the page (inclusive) and zhindnub the end index
            // (exclusive).
            int Beginnub;
            int zhindnub;
            try
            {
                // A null, non-numeric or out-of-range CountNub makes Parse throw, and the catch
                // below then returns every row instead of one page.
                int countnub = Int32.Parse(CountNub);
                // Page 1 covers row indices 0 to 17, which is 18 rows.
                if (countnub == 1)
                {
                    Beginnub = 0;
                    zhindnub = 18;
                }
                else
                {
                    // Later pages are 20-row windows shifted back by two. Page 2 gives indices 18
                    // to 37 and page 3 gives 38 to 57, so they follow page 1 with no gap or
                    // overlap.
                    Beginnub = 20 * (countnub - 1) - 1 - 1;
                    zhindnub = 20 * countnub - 1 - 1;
                }
                // A start past the last row returns the empty list at once. A start equal to Nub
                // passes this test, but the loop then runs zero times, so the result is also
                // empty.
                if (Beginnub > Nub)
                {
                    return list;
                }
                else
                {
                    // The end is clamped so a short last page stops at the final row. With 25
                    // rows, page 2 reads indices 18 to 24.
                    if (zhindnub > Nub)
                    {
                        zhindnub = Nub;
                    }
                }
            }
            catch
            {
                Beginnub = 0;
                zhindnub = dt.Rows.Count;
            }
            // The label is declared outside the loop, so a CardState other than 0 to 3 keeps the
            // previous row's label in this page, or the empty string if no earlier row matched.
            string zhuangt = "";
            for (int i = Beginnub; i < zhindnub; i++)
            {
                // CardState text maps to a display label: 0 is disabled, 1 enabled, 2 reported
                // lost and 3 voided.
                if (dt.Rows[i]["CardState"].ToString() == "0")
                {
                    zhuangt = "停用";
                }
                else if (dt.Rows[i]["CardState"].ToString() == "1")
                {
                    zhuangt = "启用";
                }
                else if (dt.Rows[i]["CardState"].ToString() == "2")
                {
                    zhuangt = "挂失";
                }
                else if (dt.Rows[i]["CardState"].ToString() == "3")
                {
                    zhuangt = "作废";
                }
                // Every value is a trimmed string. Jf is read from UndoIntegral and Total from
                // SaveMoney. IFZhuzhi becomes "1" only when the cell reads True, and "0"
                // otherwise, including an empty added column. Columns not added above, such as
                // VipCardCode, TypeName, BName, Deleted and CardID, must come back from the
                // source.
                list.Add(new VipCard
                {
                    VipCardCode = dt.Rows[i]["VipCardCode"].ToString().Trim(),
                    TypeName = dt.Rows[i]["TypeName"].ToString().Trim(),
                    BName = dt.Rows[i]["BName"].ToString().Trim(),
                    Deleted = dt.Rows[i]["Deleted"].ToString().Trim(),
                    FullName = dt.Rows[i]["FullName"].ToString().Trim(),
                    LjTotal = dt.Rows[i]["LjTotal"].ToString().Trim(),
                    LjJf = dt.Rows[i]["LjJf"].ToString().Trim(),
                    Comment = dt.Rows[i]["Comment"].ToString().Trim(),
                    BeginMoney = dt.Rows[i]["BeginMoney"].ToString().Trim(),
                    CardState = dt.Rows[i]["CardState"].ToString().Trim(),
                    CardStateName = zhuangt,
                    BeginCent = dt.Rows[i]["BeginCent"].ToString().Trim(),
                    Jf = dt.Rows[i]["UndoIntegral"].ToString().Trim(),
                    Total = dt.Rows[i]["SaveMoney"].ToString().Trim(),
                    CardID = dt.Rows[i]["CardID"].ToString().Trim(),
                    Graph = dt.Rows[i]["Graph"].ToString().Trim(),
                    IFZhuzhi = dt.Rows[i]["IFZhuzhi"].ToString().Trim() == "True" ? "1" : "0",
                    CardActivateDate = dt.Rows[i]["CardActivateDate"].ToString().Trim(),
                    VipCardPhone = dt.Rows[i]["VipCardPhone"].ToString().Trim(),
                    Birthday = dt.Rows[i]["Birthday"].ToString().Trim(),
                    Discount = dt.Rows[i]["Discount"].ToString().Trim(),
                    STypeID_ = dt.Rows[i]["STypeID_"].ToString().Trim(),
                    STypeName = dt.Rows[i]["STypeName"].ToString().Trim()
                });
            }
            return list;
        }
        /// <summary>
        /// Forwards the recharge request to the edition's data-access object and returns its string
        /// result as is. No paging, parsing or mapping happens here.
        /// </summary>
        public string VipCardRecharge(string DbName, string EditionName, string CardNO, string ETypeID_, string STypeID_, string PayAtypeID_, string PayMoney, string Preferential, string Comment, string LoginID, string BillCode)
        {
            return DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).VipCardRecharge(DbName, CardNO, ETypeID_, STypeID_, PayAtypeID_, PayMoney, Preferential, Comment, LoginID, BillCode);
        }
        /// <summary>
        /// 会员充值查询
        /// </summary>
        public List<GetVipCardRechargeModel> GetVipCardRecharge(string DbName, string EditionName, string VipCardCode, string LoginId, string StratDate, string EndDate, string CountNub)
        {
            List<GetVipCardRechargeModel> list = new List<GetVipCardRechargeModel>();
            // No columns are added for this query, so every column read below (cardno, cardType,
            // billdate, cztotal, total, comment) must be in the returned table.
            DataTable dt = DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).GetVipCardRecharge(DbName, VipCardCode, LoginId, StratDate, EndDate);
            int Nub = dt.Rows.Count;
            int Beginnub;
            int zhindnub;
            try
            {
                // Paging matches GetList: page 1 is rows 0 to 17, and page n is rows 20n-22 to
                // 20n-3, clamped to the row count. An unparsable CountNub returns every row.
                int countnub = Int32.Parse(CountNub);
                if (countnub == 1)
                {
                    Beginnub = 0;
                    zhindnub = 18;
                }
                else
                {
                    Beginnub = 20 * (countnub - 1) - 1 - 1;
                    zhindnub = 20 * countnub - 1 - 1;
                }
                if (Beginnub > Nub)
                {
                    return list;
                }
                else
                {
                    if (zhindnub > Nub)
                    {
                        zhindnub = Nub;
                    }
                }
            }
            catch
            {
                Beginnub = 0;
                zhindnub = dt.Rows.Count;
            }
            for (int i = Beginnub; i < zhindnub; i++)
            {
                // Values are copied untrimmed, unlike in GetList.
                list.Add(new GetVipCardRechargeModel()
                {
                    cardno = dt.Rows[i]["cardno"].ToString(),
                    CardType = dt.Rows[i]["cardType"].ToString(),
                    billdate = dt.Rows[i]["billdate"].ToString(),
                    cztotal = dt.Rows[i]["cztotal"].ToString(),
                    total = dt.Rows[i]["total"].ToString(),
                    comment = dt.Rows[i]["comment"].ToString()
                });
            }
            return list;
        }
        /// <summary>
        /// 会员消费查询
        /// </summary>
        public List<GetVipCardConsumptionModel> GetVipCardConsumption(string DbName, string EditionName, string VipCardCode, string LoginId, string StratDate, string EndDate, string CardType, string VipCardName, string VipCardPhone, string CountNub)
        {
            List<GetVipCardConsumptionModel> list = new List<GetVipCardConsumptionModel>();
            DBUtility.PhoneInterface.BasePhoneInterface server = DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            // The raw consumption table passes through Billtype.GetBillTypeName for the edition
            // before any mapping. The BillType field below is read from its BillTypeName column,
            // which is not among the columns added here, so that step's output must carry it.
            DataTable dt = DBUtility.Billtype.GetBillTypeName(EditionName, server.GetVipCardConsumption(DbName, VipCardCode, LoginId, StratDate, EndDate, CardType, VipCardName, VipCardPhone));
            // Optional columns are added before Nub is taken. An edition that omits any of them
            // yields empty strings for those fields instead of an exception.
            if (!dt.Columns.Contains("VipCardName"))
            {
                dt.Columns.Add("VipCardName");
            }
            if (!dt.Columns.Contains("CZTotal"))
            {
                dt.Columns.Add("CZTotal");
            }
            if (!dt.Columns.Contains("SumTotal"))
            {
                dt.Columns.Add("SumTotal");
            }
            if (!dt.Columns.Contains("CardTypename"))
            {
                dt.Columns.Add("CardTypename");
            }
            if (!dt.Columns.Contains("BillID"))
            {
                dt.Columns.Add("BillID");
            }
            if (!dt.Columns.Contains("BillType"))
            {
                dt.Columns.Add("BillType");
            }
            int Nub = dt.Rows.Count;
            int Beginnub;
            int zhindnub;
            try
            {
                // Same paging as GetList: page 1 is rows 0 to 17, page 2 is rows 18 to 37, and an
                // unparsable CountNub returns every row.
                int countnub = Int32.Parse(CountNub);
                if (countnub == 1)
                {
                    Beginnub = 0;
                    zhindnub = 18;
                }
                else
                {
                    Beginnub = 20 * (countnub - 1) - 1 - 1;
                    zhindnub = 20 * countnub - 1 - 1;
                }
                if (Beginnub > Nub)
                {
                    return list;
                }
                else
                {
                    if (zhindnub > Nub)
                    {
                        zhindnub = Nub;
                    }
                }
            }
            catch
            {
                Beginnub = 0;
                zhindnub = dt.Rows.Count;
            }
            for (int i = Beginnub; i < zhindnub; i++)
            {
                // Values are copied untrimmed, and each model field takes the cell of the column
                // named beside it.
                list.Add(new GetVipCardConsumptionModel()
                {
                    BillID = dt.Rows[i]["BillID"].ToString(),
                    BillType = dt.Rows[i]["BillTypeName"].ToString(),
                    cardno = dt.Rows[i]["cardno"].ToString(),
                    CardType = dt.Rows[i]["cardType"].ToString(),
                    billdate = dt.Rows[i]["billDate"].ToString(),
                    billname = dt.Rows[i]["billName"].ToString(),
                    billcode = dt.Rows[i]["billCode"].ToString(),
                    CardTypeName = dt.Rows[i]["CardTypename"].ToString(),
                    qty = dt.Rows[i]["qty"].ToString(),
                    total = dt.Rows[i]["total"].ToString(),
                    VipCardName = dt.Rows[i]["VipCardName"].ToString(),
                    CZTotal = dt.Rows[i]["CZTotal"].ToString(),
                    SumTotal = dt.Rows[i]["SumTotal"].ToString(),
                    comment = dt.Rows[i]["comment"].ToString()
                });
            }
            return list;
        }
        /// <summary>
        /// 会员生日查询
        /// </summary>
        public List<GetVipCardBirthdayModel> GetVipCardBirthday(string DbName, string EditionName, string STypeID_, string BeginDate, string EndDate, string CountNub)
        {
            List<GetVipCardBirthdayModel> list = new List<GetVipCardBirthdayModel>();
            // Only STypeID_ and the date range filter this query. The table comes from the
            // edition's object chosen by EditionName.
            DataTable dt = DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).GetVipCardBirthday(DbName, STypeID_, BeginDate, EndDate);
            int Nub = dt.Rows.Count;
            int Beginnub;
            int zhindnub;
            try
            {
                // Paging is worked out before the optional columns are added. The order is
                // harmless because adding columns leaves the row count unchanged.
                int countnub = Int32.Parse(CountNub);
                if (countnub == 1)
                {
                    Beginnub = 0;
                    zhindnub = 18;
                }
                else
                {
                    Beginnub = 20 * (countnub - 1) - 1 - 1;
                    zhindnub = 20 * countnub - 1 - 1;
                }
                if (Beginnub > Nub)
                {
                    return list;
                }
                else
                {
                    if (zhindnub > Nub)
                    {
                        zhindnub = Nub;
                    }
                }
            }
            catch
            {
                Beginnub = 0;
                zhindnub = dt.Rows.Count;
            }
            // VipCardName is added when missing, so the mapping gets an empty name instead of an
            // exception. Columns such as CardState, CardholderID, CardholderAddress and Birthday
            // are not guarded and must be present.
            if (!dt.Columns.Contains("VipCardName"))
            {
                dt.Columns.Add("VipCardName");
            }
            if (!dt.Columns.Contains("CZTotal"))
            {
                dt.Columns.Add("CZTotal");
            }
            if (!dt.Columns.Contains("SumTotal"))
            {
                dt.Columns.Add("SumTotal");
            }
            // Same state-to-label mapping as GetList, with the same carry-over for values outside
            // 0 to 3.
            string zhuangt = "";
            for (int i = Beginnub; i < zhindnub; i++)
            {
                if (dt.Rows[i]["CardState"].ToString() == "0")
                {
                    zhuangt = "停用";
                }
                else if (dt.Rows[i]["CardState"].ToString() == "1")
                {
                    zhuangt = "启用";
                }
                else if (dt.Rows[i]["CardState"].ToString() == "2")
                {
                    zhuangt = "挂失";
                }
                else if (dt.Rows[i]["CardState"].ToString() == "3")
                {
                    zhuangt = "作废";
                }
                list.Add(new GetVipCardBirthdayModel()
                {
                    VipCardCode = dt.Rows[i]["VipCardCode"].ToString(),
                    CardActivateDate = dt.Rows[i]["CardActivateDate"].ToString(),
                    VipCardName = dt.Rows[i]["VipCardName"].ToString(),
                    VipCardPhone = dt.Rows[i]["VipCardPhone"].ToString(),
                    CardType = dt.Rows[i]["CardType"].ToString(),
                    CardState = dt.Rows[i]["CardState"].ToString(),
                    CardholderAddress = dt.Rows[i]["CardholderAddress"].ToString(),
                    CardholderID = dt.Rows[i]["CardholderID"].ToString(),
                    Birthday = dt.Rows[i]["Birthday"].ToString(),
                    CardStateName = zhuangt,
                    CardholderOrganization = dt.Rows[i]["CardholderOrganization"].ToString()
                });
            }
            return list;
        }
        /// <summary>
        /// 会员消费明细折扣换款查询
        /// </summary>
        public List<GetFZVipCardConsumptionModel> GetFZVipCardConsumptionDetail(string DbName, string EditionName, string LoginID, string BillType, string BillID, string CountNub)
        {
            List<GetFZVipCardConsumptionModel> list = new List<GetFZVipCardConsumptionModel>();
            DBUtility.PhoneInterface.BasePhoneInterface server = DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            // The incoming bill type is translated by Billtype.GetBillTypeid with the edition, and
            // only the translated value reaches the detail query.
            string BillTypeid = DBUtility.Billtype.GetBillTypeid(BillType, EditionName);
            DataTable dt = server.GetFZVipCardConsumptionDetail(DbName, LoginID, BillTypeid, BillID);
            // DataTable column lookup falls back to a case-insensitive match. Adding VipCardName
            // here therefore also lets the later read of vipcardname succeed when the source lacks
            // that column.
            if (!dt.Columns.Contains("VipCardName"))
            {
                dt.Columns.Add("VipCardName");
            }
            if (!dt.Columns.Contains("CZTotal"))
            {
                dt.Columns.Add("CZTotal");
            }
            if (!dt.Columns.Contains("SumTotal"))
            {
                dt.Columns.Add("SumTotal");
            }
            if (!dt.Columns.Contains("CardTypename"))
            {
                dt.Columns.Add("CardTypename");
            }
            int Nub = dt.Rows.Count;
            int Beginnub;
            int zhindnub;
            try
            {
                // Same paging as GetList: page 1 is rows 0 to 17, then 20-row pages starting at
                // index 18, with an unparsable CountNub returning all rows.
                int countnub = Int32.Parse(CountNub);
                if (countnub == 1)
                {
                    Beginnub = 0;
                    zhindnub = 18;
                }
                else
                {
                    Beginnub = 20 * (countnub - 1) - 1 - 1;
                    zhindnub = 20 * countnub - 1 - 1;
                }
                if (Beginnub > Nub)
                {
                    return list;
                }
                else
                {
                    if (zhindnub > Nub)
                    {
                        zhindnub = Nub;
                    }
                }
            }
            catch
            {
                Beginnub = 0;
                zhindnub = dt.Rows.Count;
            }
            for (int i = Beginnub; i < zhindnub; i++)
            {
                // Source columns are renamed into the model. vchcode becomes BillID, cardno
                // VipCardCode, vipcardname CardHolder, typeid PTypeID_, usercode PTypeCode and
                // fullname PTypeName.
                list.Add(new GetFZVipCardConsumptionModel()
                {
                    BillID = dt.Rows[i]["vchcode"].ToString(),
                    BillType = dt.Rows[i]["billname"].ToString(),
                    BillDate = dt.Rows[i]["billdate"].ToString(),
                    VipCardCode = dt.Rows[i]["cardno"].ToString(),
                    CardHolder = dt.Rows[i]["vipcardname"].ToString(),
                    PTypeID_ = dt.Rows[i]["typeid"].ToString(),
                    PTypeCode = dt.Rows[i]["usercode"].ToString(),
                    PTypeName = dt.Rows[i]["fullname"].ToString(),
                    Unit = dt.Rows[i]["unit"].ToString(),
                    ColorID = dt.Rows[i]["colorid"].ToString(),
                    ColorName = dt.Rows[i]["ColorName"].ToString(),
                    SizeID = dt.Rows[i]["SizeID"].ToString(),
                    SizeName = dt.Rows[i]["SizeName"].ToString(),
                    Qty = dt.Rows[i]["qty"].ToString(),
                    Price = dt.Rows[i]["Price"].ToString(),
                    Total = dt.Rows[i]["Total"].ToString()
                });
            }
            return list;
        }

        /// <summary>
        /// Asks the edition's object for a bill code and returns one item per result row. Column 0
        /// becomes ReturnType and column 1 ReturnValue, so the result table needs at least two
        /// columns.
        /// </summary>
        public List<GetGetBillCode> GetGetBillCodeFromGrasp(string DbName, string EditionName, string LoginID, string nWork, string BillType, string oldBillCode, string BillDate)
        {
            List<GetGetBillCode> list = new List<GetGetBillCode>();
            DBUtility.PhoneInterface.BasePhoneInterface server = DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            DBUtility.Billtype.GetBillTypeid(BillType, EditionName);
            DataTable dt = new DataTable();
            string ex = "";
            try
            {
                // Copy gives a separate table with the same schema and rows. An exception from the
                // query or the copy leaves dt as the empty table made above, so the loop adds
                // nothing and an empty list is returned.
                dt = server.GetGetBillCodeFromGrasp(DbName, LoginID, nWork, BillType, oldBillCode, BillDate).Copy();

            }
            catch (Exception e)
            {
                ex = e.Message;
            }
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                list.Add(new GetGetBillCode()
                {
                    ReturnType = dt.Rows[i][0].ToString(),
                    ReturnValue = dt.Rows[i][1].ToString(),
                    ReturnMsg = ex
                });
            }
            return list;
        }


        #region 会员卡列表
        /// <summary>
        /// One member card from GetList. CardStateName holds the display label for CardState, and
        /// IFZhuzhi is "1" or "0".
        /// </summary>
        public class VipCard
        {
            public string CardID { get; set; }

            public string VipCardCode { get; set; }

            public string TypeName { get; set; }

            public string BName { get; set; }

            public string Deleted { get; set; }

            public string FullName { get; set; }

            public string LjTotal { get; set; }

            public string LjJf { get; set; }

            public string Comment { get; set; }

            public string BeginMoney { get; set; }

            public string BeginCent { get; set; }

            public string Jf { get; set; }

            public string Total { get; set; }

            public string CardState { get; set; }

            public string CardStateName { get; set; }

            public string CardActivateDate { get; set; }

            public string VipCardPhone { get; set; }

            public string Birthday { get; set; }

            public string Discount { get; set; }

            public string STypeID_ { get; set; }

            public string STypeName { get; set; }

            public string Graph { get; set; }

            public string IFZhuzhi { get; set; }
        }
        #endregion

        #region 会员生日查询
        /// <summary>
        /// One row of GetVipCardBirthday, copied untrimmed. CardStateName uses the same labels as
        /// VipCard.
        /// </summary>
        public class GetVipCardBirthdayModel
        {
            public string VipCardCode { get; set; }

            public string CardActivateDate { get; set; }

            public string VipCardName { get; set; }

            public string VipCardPhone { get; set; }

            public string CardType { get; set; }

            public string CardState { get; set; }

            public string CardStateName { get; set; }

            public string CardholderAddress { get; set; }

            public string CardholderID { get; set; }

            public string Birthday { get; set; }

            public string CardholderOrganization { get; set; }
        }
        #endregion

        #region 会员充值实体
        /// <summary>
        /// One recharge row from GetVipCardRecharge, with amounts kept as the source's text.
        /// </summary>
        public class GetVipCardRechargeModel
        {
            public string cardno { get; set; }

            public string CardType { get; set; }

            public string cztotal { get; set; }

            public string total { get; set; }

            public string comment { get; set; }

            public string billname { get; set; }

            public string billdate { get; set; }
        }
        #endregion

        #region 会员消费实体
        /// <summary>
        /// One consumption row from GetVipCardConsumption. BillType holds the text of the
        /// BillTypeName column, and BillID the source BillID cell.
        /// </summary>
        public class GetVipCardConsumptionModel
        {
            public string BillID { get; set; }

            public string BillType { get; set; }

            public string cardno { get; set; }

            public string CardType { get; set; }

            public string billdate { get; set; }

            public string billname { get; set; }

            public string billcode { get; set; }

            public string qty { get; set; }

            public string total { get; set; }

            public string comment { get; set; }

            public string VipCardName { get; set; }

            public string CZTotal { get; set; }

            public string SumTotal { get; set; }

            public string CardTypeName { get; set; }
        }
        #endregion

        #region 获取单据编码
        /// <summary>
        /// One result row of GetGetBillCodeFromGrasp, filled by column position, not by column
        /// name.
        /// </summary>
        public class GetGetBillCode
        {
            public string ReturnType { get; set; }

            public string ReturnValue { get; set; }

            public string ReturnMsg { get; set; }
        }
        #endregion

        #region 会员消费明细折扣换款查询
        /// <summary>
        /// One line of a consumption bill's detail, with product, unit, color and size fields.
        /// BillID holds the source vchcode.
        /// </summary>
        public class GetFZVipCardConsumptionModel
        {
            public string BillID { get; set; }

            public string BillType { get; set; }

            public string BillDate { get; set; }

            public string VipCardCode { get; set; }

            public string CardHolder { get; set; }

            public string PTypeID_ { get; set; }

            public string PTypeCode { get; set; }

            public string PTypeName { get; set; }

            public string Unit { get; set; }

            public string ColorID { get; set; }

            public string ColorName { get; set; }

            public string SizeID { get; set; }

            public string SizeName { get; set; }

            public string Qty { get; set; }

            public string Price { get; set; }

            public string Total { get; set; }
        }
        #endregion
    }
}
