/*
 * Creates customers and runs the business bill, photo, approval and monthly sales queries for
 * QPTopV40, each against the database chosen by DbName through DBManager.SQLDBManger.getDbHelper.
 * AddBtype inserts a customer through the Gp_InsertB procedure and looks up the new typeid. It
 * then passes that id to the phone interface picked by editionname, which adds or updates its
 * follow-up record, and it saves coordinates and a route link. GetBusinessInReport and
 * GetPhotoList build SQL text from escaped filter values. GetBusinessInReport first calls
 * getUserPower, which sets the rights fields PNum, BNum, KNum and ENum that decide its joins later
 * in the same call. GetNoApproved remaps bill type codes and passes its arguments as SqlParameters
 * to a procedure. GetMonthSaleInfo calls ExecQPProcedureM twice and merges the first row of each
 * result.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using DBUtility.DBManager;
using Model;

namespace DBUtility.PhoneInterface
{

    public partial class QPTopV40 : BasePhoneInterface
    {

        /// <summary>
        /// 添加客户
        /// </summary>
        /// <param name="UserCode"></param>
        /// <param name="FullName"></param>
        /// <param name="TelAndAddress"></param>
        /// <param name="LinkMan1"></param>
        /// <param name="LinkMobile1"></param>
        /// <param name="LinkTel1"></param>
        /// <param name="LinkComment1"></param>
        /// <param name="ETypeID"></param>
        /// <param name="UpdateReason"></param>
        /// <param name="Image1"></param>
        /// <param name="Image2"></param>
        /// <param name="Image3"></param>
        /// <param name="Longitude"></param>
        /// <param name="Latitude"></param>
        /// <param name="Distance"></param>
        /// <param name="LineID"></param>
        /// <returns></returns>
        public override string AddBtype(string DbName,string editionname, string Parid, string UserCode, string FullName, string TelAndAddress, string LinkMan1, string LinkMobile1, string LinkTel1,
            string LinkComment1, string pricetype, string ETypeID, string UpdateReason, string Image1, string Image2, string Image3,
            string Longitude, string Latitude, string Distance, string LineID, string loginid, string GatherBTypeID)
        {
            // Builds one named-parameter dictionary for Gp_InsertB, mostly fixed defaults. Only
            // whether the returned table has rows matters: rows lead to a typeid lookup and
            // follow-up steps, and no rows returns "-1". The DbName argument picks the database,
            // while the dictionary's own "DbName" entry is always "Btype".
            Dictionary<string, object> prams = new Dictionary<string, object>();
            DataTable dt = new DataTable();
            prams.Add("Parid", Parid);// Parid
            prams.Add("DbName", "Btype");//Btype
            prams.Add("UserCode", UserCode);
            prams.Add("FullName", FullName);
            // Name keeps at most the first six characters of FullName: "ABCDEFGHIJ" gives
            // "ABCDEF", and a name of six or fewer goes in whole. A null FullName throws here,
            // before anything is written.
            prams.Add("Name", FullName.Length > 6 ? (FullName.Substring(0,6)) : (FullName));
            prams.Add("Area", string.Empty);
            prams.Add("TelAndAddress", TelAndAddress);
            prams.Add("PostCode", string.Empty);
            prams.Add("Person", string.Empty);
            prams.Add("TaxNumber", string.Empty);
            prams.Add("bankandacount", string.Empty);
            prams.Add("Artotal00", "0");
            prams.Add("Aptotal00", "0");
            // Comment takes LinkComment1 while the LinkComment1 entry below stays empty; in the
            // same way Tel1 takes LinkTel1 and the LinkTel1 entry is blank.
            prams.Add("Comment", LinkComment1);
            prams.Add("Client", "1");
            // The zero credit limit and the "9999" credit and payment periods are fixed for every
            // customer created here; the caller cannot set them.
            prams.Add("ARLimit", "0");
            prams.Add("ARLimitTime", "9999");
            prams.Add("PaymentLTime", "9999");
            prams.Add("Tel1", LinkTel1);
            prams.Add("Tel2", string.Empty);
            prams.Add("Tel3", string.Empty);
            prams.Add("WWW", string.Empty);
            prams.Add("Email", string.Empty);
            prams.Add("Fax", string.Empty);
            prams.Add("Bank", string.Empty);
            prams.Add("BankName", string.Empty);
            prams.Add("LinkMan1", LinkMan1);
            prams.Add("LinkManPycode1", string.Empty);
            prams.Add("LinkSex1", "1");//性别男=1 女=2
            prams.Add("LinkBirthDay1", string.Empty);
            prams.Add("LinkJob1", string.Empty);
            prams.Add("LinkCall1", string.Empty);
            prams.Add("LinkTel1", string.Empty);
            prams.Add("LinkMobile1", LinkMobile1);
            prams.Add("LinkEMail1", string.Empty);
            prams.Add("LinkPost1", string.Empty);
            prams.Add("LinkAddress1", string.Empty);
            prams.Add("LinkComment1", string.Empty);
            prams.Add("LinkMan2", string.Empty);
            prams.Add("LinkManPycode2", string.Empty);
            prams.Add("LinkSex2", "1");//性别男=1 女=2
            // Only the second contact gets a fixed birthday text; the first contact's birthday is
            // empty.
            prams.Add("LinkBirthDay2", "1980-01-01 00:00:00");
            prams.Add("LinkJob2", string.Empty);
            prams.Add("LinkCall2", string.Empty);
            prams.Add("LinkTel2", string.Empty);
            prams.Add("LinkMobile2", string.Empty);
            prams.Add("LinkEMail2", string.Empty);
            prams.Add("LinkPost2", string.Empty);
            prams.Add("LinkAddress2", string.Empty);
            prams.Add("LinkComment2", string.Empty);
            // DateTime.Now.ToString() formats with the current culture, so the stored creation
            // text follows the server's regional settings.
            prams.Add("CreateDate", DateTime.Now.ToString());
            prams.Add("SaleZeKou", "1");
            prams.Add("BuyZeKou", "1");
            // PyCode is derived from FullName by GetChineseSpell.Convert and is never supplied by
            // the caller.
            prams.Add("PyCode", GetChineseSpell.Convert(FullName));
            prams.Add("Price", "0");
            prams.Add("AreaTypeID", "");
            prams.Add("ifStype", "0");
            prams.Add("etypeid", "");
            prams.Add("buyprice", "0");
            prams.Add("consignee", "");//收货人
            prams.Add("consigneetel", "");//收货人电话
            prams.Add("consigneeaddress", "");//收货人地址
            prams.Add("LimitDate", "");
            prams.Add("Papers", string.Empty);
            string btypeid = string.Empty;
            // sql_table_cm runs Gp_InsertB with the dictionary; the result is copied into dt and
            // only its row count is used.
            dt = DBManager.SQLDBManger.getDbHelper(DbName).sql_table_cm(@"Gp_InsertB", dt, prams).Copy();
            if (dt.Rows.Count > 0)
            {
                // The new id is not read from the procedure result but looked up by UserCode and
                // FullName together, so an existing btype row with the same code and name can also
                // match. Both values pass through EscapeSqlLiteral before going inside the quotes.
                btypeid = DBManager.SQLDBManger.getDbHelper(DbName).sqltoname(@"select typeid from btype where usercode='" + EscapeSqlLiteral(UserCode) + "' and fullname='" + EscapeSqlLiteral(FullName) + "' ", 0);
                // The empty catch drops any failure in the follow-up steps and btypeid is still
                // returned, so a caller can get an id even when the extra record, coordinates or
                // route link were not saved.
                try
                {
                    // A "-1" from the lookup skips all follow-up work and is returned unchanged,
                    // the same value as the empty-result path.
                    if (btypeid != "-1")
                    {
                        // The follow-up calls go through the interface that editionname selects,
                        // not through this instance, so that edition's implementations of these
                        // methods run here.
                        BasePhoneInterface ipp = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);
                        // If UpdateCustomerifexists reports a record for this btypeid, it is
                        // updated; otherwise a new one is inserted. In both calls TelAndAddress
                        // and LinkMobile1 each fill two argument positions.
                        if (ipp.UpdateCustomerifexists(DbName, btypeid))
                        {
                            if (ipp.UpdateCustomerupdate(DbName, btypeid, loginid, TelAndAddress, TelAndAddress,
                         UpdateReason, LinkMan1, LinkMobile1,
                         Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, FullName, LinkMobile1, pricetype))
                            { }
                        }
                        else
                        {
                            // The insert call differs from the update: it starts with an empty
                            // string argument, passes loginid in two positions and gets no
                            // pricetype.
                            ipp.UpdateCustomerinsertdatashenhe(DbName, "", btypeid, loginid, TelAndAddress, TelAndAddress,
                    UpdateReason, LinkMan1, LinkMobile1,
                    Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, loginid, FullName, LinkMobile1);
                        }
                        // Coordinates are saved only when Longitude is non-empty, and Latitude is
                        // not checked. A null Longitude throws on ToString. The empty catch
                        // absorbs that, so savedata and the route step are skipped while btypeid
                        // is still returned.
                        if (Longitude.ToString() != "")
                        {
                            savedata(DbName, btypeid, Longitude, Latitude);
                        }
                        // insertnewbtypeid links the new customer to LineID under loginid, and
                        // only when a line is given; null or empty skips it.
                        if (!string.IsNullOrEmpty(LineID))
                        {
                            insertnewbtypeid(DbName, btypeid, LineID, loginid);
                        }
                    }
                }
                catch
                {
                }

                return btypeid;
            }
            // Reached only when Gp_InsertB returned no rows; no lookup or follow-up runs in that
            // case.
            return "-1";
        }

        /// <summary>
        /// 分析表
        /// </summary>
        public override DataTable GetBusinessInReport(string DbName,
            string SortID,
            string STypeID_,
            string IsBusiness,
            string BTypeID_,
            string ETypeID_,
            string ETypeID2_,
            string KTypeID_,
            string DTypeID_,
            string BillCode,
            string BillType,
            string Comment,
            string BeginDate,
            string EndDate,
            string JHBeginDate,
            string JHEndDate,
            string ZT,
            string DJTQ,
            string UserID,
            string PTypeID_)
        {
            // Builds one SQL string for a bill list and runs it with sql_table. IsBusiness
            // "Woolorder" lists order bills from OrderIndex and OrderBill, and any other value
            // lists BillIndex bills filtered by draft state. getUserPower must run first because
            // it sets, through ref, the rights fields both branches read.
            getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // Each value later placed inside a quoted SQL literal first goes through
            // EscapeSqlLiteral. SortID, IsBusiness and DJTQ are only compared in C# and never
            // enter the SQL text.
            BTypeID_ = EscapeSqlLiteral(BTypeID_);
            ETypeID_ = EscapeSqlLiteral(ETypeID_);
            ETypeID2_ = EscapeSqlLiteral(ETypeID2_);
            KTypeID_ = EscapeSqlLiteral(KTypeID_);
            DTypeID_ = EscapeSqlLiteral(DTypeID_);
            BillCode = EscapeSqlLiteral(BillCode);
            BillType = EscapeSqlLiteral(BillType);
            Comment = EscapeSqlLiteral(Comment);
            BeginDate = EscapeSqlLiteral(BeginDate);
            EndDate = EscapeSqlLiteral(EndDate);
            JHBeginDate = EscapeSqlLiteral(JHBeginDate);
            JHEndDate = EscapeSqlLiteral(JHEndDate);
            ZT = EscapeSqlLiteral(ZT);
            UserID = EscapeSqlLiteral(UserID);
            PTypeID_ = EscapeSqlLiteral(PTypeID_);
            StringBuilder strSql = new StringBuilder();
            string order = "";
            // SortID "3" and "4" sort by Total cast to DECIMAL(10,2), descending and ascending.
            // "5" sorts by BillDate descending, and null or any other value leaves order empty.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "3")
                {
                    order = " order by cast(Total as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    order = " order by cast(Total as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    order = " order by BillDate   desc  ";
                }
            }

            string EtypeWhere = "";
            string EtypeWheretoo = "";
            string JHDateWhere = "";
            string ZTWhere = "";
            string checkedate = string.Empty;
            string BillTypeWhere = "";
            string KTypeWhere = "";
            string BTypeWhere = "";
            string qxBTypeWhere = "";
            string qxKTypeWhere = "";


            // The names "SaleOrder" and "BuyOrder" become codes "300" and "301"; any other
            // non-empty value is used as given. An empty BillType adds no bill type filter at this
            // point.
            if (BillType != "")
            {
                if (BillType == "SaleOrder")
                {
                    BillType = "300";
                }
                else if (BillType == "BuyOrder")
                {
                    BillType = "301";
                }
                BillTypeWhere = " and a.BillType = '" + BillType + "'";
            }
            // These remaps run after BillTypeWhere is built, so each branch rebuilds
            // BillTypeWhere from the remapped value.
            if (BillType == "7")
            {
                BillType = "301";
            }
            if (BillType == "8")
            {
                BillType = "300";
            }
            if (BillType == "35")
            {
                BillType = "158";
            }
            // Order branch: bill headers come from OrderIndex, joined to a per-bill total computed
            // from OrderBill, with optional reach-date, order-state, checker and product filters.
            if (IsBusiness.Trim() == "Woolorder")
            {
                if (BillType != "")
                {
                    BillTypeWhere = " and a.BillType = '" + BillType + "'";
                }
                string strOrder = "";
                string EtypeWhereOrder = "";
                string PinLeiOrder = "";
                // The reach-date filter applies only when JHBeginDate and JHEndDate are both
                // given, and either one alone is ignored. Both bounds are inclusive comparisons
                // against the quoted text.
                if (JHBeginDate != "" && JHEndDate != "")
                {
                    JHDateWhere = " and a.ReachDate>='" + JHBeginDate + "' and a.ReachDate<='" + JHEndDate + "'";
                }
                if (ZT != "")
                {
                    ZTWhere = " and OrderState='" + ZT + "' ";
                }
                // DJTQ "0" keeps only bills whose checke equals ETypeID2_; any other DJTQ, null
                // included, adds nothing.
                if (DJTQ == "0")
                {
                    checkedate = " and a.checke='" + ETypeID2_ + "' ";
                }

                string EtypeWhereInwset = "";
                // The product subquery strOrder is built only when PTypeID_ is non-empty; if
                // PTypeID_ is still null here, ToString throws.
                if (PTypeID_.ToString() != "")
                {
                    // User "00001" gets no rights joins. Every other user gets joins chosen from
                    // the rights fields, where "1" means no restriction for that kind.
                    if (UserID == "00001")
                    {
                        EtypeWhereOrder = "  "; ;
                        PinLeiOrder = "   ";
                    }
                    else
                    {
                        if (BNum == "1")
                        {
                            EtypeWhereOrder = "  ";
                        }
                        else
                        {
                            // A left join paired with a where condition on the joined table keeps
                            // only rows that have a matching rights row, so it works as a filter:
                            // the bill's customer needs a Belrator_BRight row for UserID. When
                            // KNum is also not "1", both strings are replaced so that customer and
                            // stock rights are required together.
                            EtypeWhereOrder = "  left join Belrator_BRight wb on a.btypeid=wb.RightID   ";
                            EtypeWhereInwset = "  and wb.Etypeid='" + UserID + "' ";

                            if (KNum != "1")
                            {
                                EtypeWhereOrder = "  left join Belrator_BRight wb on a.btypeid=wb.RightID   left join Belrator_KRight k on a.ktypeid=k.RightID   ";
                                EtypeWhereInwset = "  and wb.Etypeid='" + UserID + "'  and k.Etypeid='" + UserID + "'  ";
                            }
                        }
                        if (PNum == "1")
                        {
                            PinLeiOrder = "  ";
                        }
                        else
                        {
                            // PinLeiOrder joins on b, the OrderBill alias inside the subquery, and
                            // its product-rights condition is appended to any customer and stock
                            // conditions set above.
                            PinLeiOrder = " left join Belrator_pRight kk on b.PtypeId=kk.RightID   ";
                            EtypeWhereInwset = EtypeWhereInwset + " and kk.Etypeid='" + UserID + "'  ";
                        }

                        if (ENum == "1")// 订单无经手人权限
                        {
                            EtypeWhere = "";
                        }
                        else
                        {
                            EtypeWhere = " LEFT JOIN  Belrator_ERight kE on a.EtypeId=kE.RightID ";
                            EtypeWheretoo = " and kE.Etypeid='" + UserID + "' ";
                        }
                    }
                    // strOrder adds a condition to the outer query: a bill number qualifies when
                    // at least one of its OrderBill lines has a PtypeId starting with PTypeID_ and
                    // its index row passes the same prefix, date, rights and audit filters. Group
                    // by returns each bill number once. Each filter is LIKE 'value%', so BTypeID_
                    // "0001" matches "0001" and "00012", and an empty value matches any non-null
                    // id.
                    strOrder = " and " +
                        " a.billnumberid in (    select a.billnumberid from ORDERINDEX a " + EtypeWhere + EtypeWhereOrder + " ,  orderbill b  " + PinLeiOrder + " where a.billnumberid=b.billnumberid and  b.PtypeId like '" + PTypeID_ + "%'    and  a.etypeid like '" + ETypeID_ + "%'  " + JHDateWhere + ZTWhere + EtypeWheretoo + checkedate + EtypeWhereInwset + " and  a.dtypeid like '" + DTypeID_ + "%'  and  (a.billtype='300'  or  a.billtype='301' ) "
                        + "   and a.billcode like '" + BillCode + "%' and a.btypeid like '" + BTypeID_ + "%' and a.ktypeid like '" + KTypeID_ + "%'     and a.comment like '" + Comment + "%'  and a.billdate>='" + BeginDate + "' and  a.billdate<='" + EndDate + "'   AND a.billNumberId NOT IN    \t( SELECT\tA.billNumberId  FROM\tAuditingBill A INNER JOIN AuditingFlowSet F ON A.AuditingID = F.AuditingID INNER JOIN SType S ON S.TypeID = F.Stypeid\t   \tWHERE\tBillIndexType = 0\t\t ) "
                        + " and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "'     group by a.billnumberid ) ";
                }

                // Same rights scheme for the outer query. User "00001" joins btype and Stock with
                // no rights join. Otherwise BNum, KNum and ENum each keep the plain join or add a
                // rights join, with the UserID condition held in qxBTypeWhere, qxKTypeWhere or
                // EtypeWheretoo.
                if (UserID == "00001")
                {
                    BTypeWhere = " left join  btype c on a.btypeid=c.typeId";
                    qxBTypeWhere = "";
                    KTypeWhere = " left join Stock d on a.ktypeid=d.typeId ";
                    qxKTypeWhere = "";
                }
                else
                {
                    if (BNum == "1")
                    {
                        BTypeWhere = " left join  btype c on a.btypeid=c.typeId";
                        qxBTypeWhere = "";
                    }
                    else
                    {
                        BTypeWhere = " left join  btype c on a.btypeid=c.typeId  left join Belrator_BRight wb on c.typeid=wb.RightID    ";
                        qxBTypeWhere = " and wb.Etypeid='" + UserID + "' ";
                    }
                    if (KNum == "1")
                    {
                        KTypeWhere = " left join Stock d on a.ktypeid=d.typeId ";
                        qxKTypeWhere = "";
                    }
                    else
                    {
                        KTypeWhere = " left join Stock d on a.ktypeid=d.typeId left join Belrator_KRight k on d.typeid=k.RightID   ";
                        qxKTypeWhere = " and k.Etypeid='" + UserID + "'   ";
                    }
                    if (ENum == "1")// 订单无经手人权限
                    {
                        EtypeWhere = "";
                    }
                    else
                    {
                        EtypeWhere = " LEFT JOIN  Belrator_ERight kE on a.EtypeId=kE.RightID ";
                        EtypeWheretoo = " and kE.Etypeid='" + UserID + "' ";
                    }
                }

                strSql.Append(" select a. BillOver IsOver,a.BillNumberID as BillNumberID,a.BillCode,c.typeId btypeid, a.BillType BillTypeID,n.BillName BillType, CONVERT(varchar(10),a.BillDate,121) BillDate,  ");
                strSql.Append(" c.usercode BTypeCode,c.fullname BTypeName,f.usercode ETypeCode,f.fullname ETypeName,'' DTypeCode,'' DTypeName,d.usercode KTypeCode,  ");
                strSql.Append(" d.fullname KTypeName,g.fullname UserName,a.Comment,  ");
                // Both CASE arms produce the same text, the value rounded to two decimals as
                // varchar: 14 becomes "14.00" and 3.456 becomes "3.46".
                strSql.Append(@" CASE WHEN Cast( b.Total as int)= b.Total THEN Cast(Cast( b.Total as decimal(18,2)) as varchar(20))  ELSE Cast(Cast( b.Total as decimal(18,2)) as varchar(20)) END as Total   ");
                strSql.Append("  from (select b.BillNumberID,SUM(b.Price * b.qty)as Total FROM OrderIndex a,OrderBill b where a.BillNumberID=b.BillNumberID group by b.BillNumberID ) b,OrderIndex a " + KTypeWhere + " left join employee f on f.typeid=a.etypeid left join employee g on g.typeid=a.etypeid2  " + EtypeWhere);
                strSql.Append(" " + BTypeWhere + " left join BillName n on a.billtype=n.billtype " + EtypeWheretoo);
                // c, f and d come from left joins but are tested with LIKE in the where clause. A
                // bill with no matching customer, handler or stock row is therefore excluded even
                // when the filter value is empty, because NULL LIKE '%' is not true.
                strSql.Append(" where a.BillNumberID=b.BillNumberID " + checkedate + " and c.typeid like '" + BTypeID_ + "%'  ");
                strSql.Append(" and f.typeid like '" + ETypeID_ + "%' and d.typeid like '" + KTypeID_ + "%'   ");
                strSql.Append(" and a.BillCode like '" + BillCode + "%' " + BillTypeWhere + " and a.Comment like '" + Comment + "%' ");
                // The NOT IN subquery excludes any bill that has an AuditingBill row whose flow in
                // AuditingFlowSet has BillIndexType 0.
                strSql.Append(" and a.BillDate>='" + BeginDate + "' and a.BillDate<='" + EndDate + "' " + JHDateWhere + ZTWhere + " and  ( 1=1 " + BillTypeWhere + " )  AND a.billNumberId NOT IN  ");
                strSql.Append("\t( SELECT\tA.billNumberId  FROM\tAuditingBill A INNER JOIN AuditingFlowSet F ON A.AuditingID = F.AuditingID  ");
                // The rights conditions and the product subquery come last, and this branch always
                // sorts by BillNumberID descending.
                strSql.Append("\tWHERE\tBillIndexType = 0\t\t )  " + qxBTypeWhere + qxKTypeWhere + strOrder + "  order by BillNumberID desc  ");
            }
            else
            {


                // Non-order branch: a UNION ALL of up to three selects over BillIndex, each
                // limited to its own fixed list of bill type codes and wrapped as AA so that one
                // sort covers all rows.
                if (BillType != "")
                {
                    BillTypeWhere = " and a.BillType = '" + BillType + "'";
                }
                string EtypeWhere2 = "";
                string EtypeWhere3 = "";
                // IsBusiness "Woolprocess" filters on draft '0' and "Wooldraft" on draft '1'; any
                // other value keeps this initial text in the draft comparison.
                string Draft = "asaa";
                if (IsBusiness.Trim() == "Woolprocess")
                {
                    Draft = "0";
                }
                else if (IsBusiness.Trim() == "Wooldraft")
                {
                    Draft = "1";
                }

                // Same checker filter as in the order branch, driven by DJTQ "0".
                if (DJTQ == "0")
                {
                    checkedate = " and a.checke='" + ETypeID2_ + "' ";
                }

                // Same rights choices as in the order branch, kept in the same variables, so each
                // select below can take the conditions for the joins it has.
                if (UserID == "00001")
                {
                    BTypeWhere = " left join  btype c on a.btypeid=c.typeId";
                    qxBTypeWhere = "";
                    KTypeWhere = " left join Stock d on a.ktypeid=d.typeId ";
                    qxKTypeWhere = "";
                }
                else
                {
                    if (BNum == "1")
                    {
                        BTypeWhere = " left join  btype c on a.btypeid=c.typeId";
                        qxBTypeWhere = "";
                    }
                    else
                    {
                        BTypeWhere = " left join  btype c on a.btypeid=c.typeId  left join Belrator_BRight wb on c.typeid=wb.RightID   ";
                        qxBTypeWhere = "  and wb.Etypeid='" + UserID + "' ";
                    }
                    if (KNum == "1")
                    {
                        KTypeWhere = " left join Stock d on a.ktypeid=d.typeId ";
                        qxKTypeWhere = "";
                    }
                    else
                    {
                        KTypeWhere = " left join Stock d on a.ktypeid=d.typeId left join Belrator_KRight k on d.typeid=k.RightID   ";
                        qxKTypeWhere = "  and k.Etypeid='" + UserID + "' ";
                    }

                    if (ENum == "1")// 订单无经手人权限
                    {
                        EtypeWhere = "";
                    }
                    else
                    {
                        EtypeWhere = " LEFT JOIN  Belrator_ERight kE on a.EtypeId=kE.RightID ";
                        EtypeWheretoo = " and kE.Etypeid='" + UserID + "' ";
                    }
                }

                // The sort depends only on IsBusiness: Wooldraft sorts by billdate then billcode,
                // descending, and the others by AA.Billdate then posttime, descending.
                if (IsBusiness.Trim() == "Wooldraft")
                {
                    order = " order by billdate desc,billcode  desc ";
                }
                else
                {
                    order = " Order By  AA.Billdate desc,AA.posttime desc  ";
                }
                // UNION ALL needs all three selects to list the same columns in the same order. A
                // part with no customer or stock join returns empty strings in those columns.
                strSql.Append(" SELECT * FROM( ");
                strSql.Append(" select a.posttime,a.BillNumberID as BillNumberID,a.btypeid btypeid,a.BillCode,a.BillType BillTypeID,n.BillName BillType, CONVERT(varchar(10),a.BillDate,121) BillDate,  ");
                strSql.Append(" c.usercode BTypeCode,c.fullname BTypeName,f.usercode ETypeCode,f.fullname ETypeName,d.usercode KTypeCode,  ");
                strSql.Append(" d.fullname KTypeName,DE.usercode DTypeCode,DE.fullname DTypeName,g.fullname UserName,a.Comment,a.comment as Summary,   ");
                strSql.Append(@" CASE WHEN Cast( a.totalmoney as int)= a.totalmoney THEN Cast(Cast( a.totalmoney as decimal(18,2)) as varchar(20))  ELSE Cast(Cast( a.totalmoney as decimal(18,2)) as varchar(20)) END as Total   ");

                strSql.Append("  from BillIndex a " + EtypeWhere + KTypeWhere + " left join employee f on f.typeid=a.etypeid left join employee g on g.typeid=a.checke  ");
                strSql.Append(" " + BTypeWhere + " left join BillName n on a.billtype=n.billtype left join Department DE on a.Dtypeid=DE.typeId ");
                // Every part filters on draft, RedWord '0', the date range and the prefix filters.
                // Here the id prefixes test the bill's own columns, such as a.btypeid, not joined
                // rows, so an empty value still matches any non-null id.
                strSql.Append(" where draft='" + Draft + "'  and a.btypeid like '" + BTypeID_ + "%'  AND a.Dtypeid like '" + DTypeID_ + "%' ");
                strSql.Append(" and a.etypeid like '" + ETypeID_ + "%'  " + checkedate + EtypeWheretoo + BillTypeWhere + " and a.ktypeid like '" + KTypeID_ + "%' AND a.dtypeid like '" + DTypeID_ + "%'  ");
                strSql.Append(" and a.BillCode like '" + BillCode + "%'  and a.RedWord='0' " + BillTypeWhere + " and a.Comment like '" + Comment + "%' ");
                // The first part joins both customer and stock and applies both rights conditions.
                // The trailing union all requires another select to follow, which the last part
                // always provides.
                strSql.Append(" and a.BillDate>='" + BeginDate + "' and a.BillDate<='" + EndDate + "' and  (a.BillType='34' or a.BillType='45' or a.BillType='305' or a.BillType='11' or a.BillType='160' or a.BillType='6' or  a.BillType='305' ) " + qxBTypeWhere + qxKTypeWhere + EtypeWhere2 + " union all ");

                // The second part has customer data but no stock, is added only when PTypeID_ is
                // empty, returns blank KTypeCode and KTypeName, and applies only the customer
                // rights condition.
                if (PTypeID_.ToString() == "")
                {
                    strSql.Append(" select a.posttime,a.BillNumberID as BillNumberID,a.btypeid btypeid,a.BillCode,a.BillType BillTypeID,n.BillName BillType, CONVERT(varchar(10),a.BillDate,121) BillDate,  ");
                    strSql.Append(" c.usercode BTypeCode,c.fullname BTypeName,f.usercode ETypeCode,f.fullname ETypeName,'' KTypeCode,  ");
                    strSql.Append(" '' KTypeName,DE.usercode DTypeCode,DE.fullname DTypeName,g.fullname UserName,a.Comment,a.comment as Summary,   ");
                    strSql.Append(@" CASE WHEN Cast( a.totalmoney as int)= a.totalmoney THEN Cast(Cast( a.totalmoney as decimal(18,2)) as varchar(20))  ELSE Cast(Cast( a.totalmoney as decimal(18,2)) as varchar(20)) END as Total   ");
                    strSql.Append("  from BillIndex a  " + EtypeWhere + "   left join employee f on f.typeid=a.etypeid left join employee g on g.typeid=a.checke  ");
                    strSql.Append(" " + BTypeWhere + " left join BillName n on a.billtype=n.billtype left join Department DE on a.Dtypeid=DE.typeId ");
                    strSql.Append(" where draft='" + Draft + "'  and a.btypeid like '" + BTypeID_ + "%'  AND a.Dtypeid like '" + DTypeID_ + "%' ");
                    strSql.Append(" and a.etypeid like '" + ETypeID_ + "%'  " + checkedate + EtypeWheretoo + " and a.ktypeid like '" + KTypeID_ + "%' AND a.dtypeid like '" + DTypeID_ + "%'  ");
                    strSql.Append(" and a.BillCode like '" + BillCode + "%'  and a.RedWord='0' " + BillTypeWhere + " and a.Comment like '" + Comment + "%' ");
                    strSql.Append(" and a.BillDate>='" + BeginDate + "' and a.BillDate<='" + EndDate + "' and  ( a.BillType='66' or a.BillType='201' or a.BillType='4' or a.BillType='36' or a.BillType='158') " + qxBTypeWhere + " union all ");
                }


                // The third part has stock but no customer: it drops the btype join and the
                // btypeid filter, blanks BTypeCode and BTypeName, and applies only the stock
                // rights condition.
                strSql.Append(" select a.posttime,a.BillNumberID as BillNumberID,a.btypeid btypeid,a.BillCode,a.BillType BillTypeID,n.BillName BillType, CONVERT(varchar(10),a.BillDate,121) BillDate,  ");
                strSql.Append(" '' BTypeCode,'' BTypeName,f.usercode ETypeCode,f.fullname ETypeName,d.usercode KTypeCode,  ");
                strSql.Append(" d.fullname KTypeName,DE.usercode DTypeCode,DE.fullname DTypeName,g.fullname UserName,a.Comment,a.comment as Summary,   ");
                strSql.Append(@" CASE WHEN Cast( a.totalmoney as int)= a.totalmoney THEN Cast(Cast( a.totalmoney as decimal(18,2)) as varchar(20))  ELSE Cast(Cast( a.totalmoney as decimal(18,2)) as varchar(20)) END as Total   ");
                strSql.Append("  from BillIndex a " + EtypeWhere + KTypeWhere + " left join employee f on f.typeid=a.etypeid left join employee g on g.typeid=a.checke  ");
                strSql.Append(" left join BillName n on a.billtype=n.billtype left join Department DE on a.Dtypeid=DE.typeId ");
                strSql.Append(" where draft='" + Draft + "'    AND a.Dtypeid like '" + DTypeID_ + "%' ");
                strSql.Append(" and a.etypeid like '" + ETypeID_ + "%'  " + checkedate + EtypeWheretoo + " and a.ktypeid like '" + KTypeID_ + "%'  AND a.dtypeid like '" + DTypeID_ + "%' ");
                strSql.Append(" and a.BillCode like '" + BillCode + "%'  and a.RedWord='0' " + BillTypeWhere + " and a.Comment like '" + Comment + "%' ");
                strSql.Append(" and a.BillDate>='" + BeginDate + "' and a.BillDate<='" + EndDate + "'   and ( a.BillType='9' or a.BillType='14' or a.BillType='17' or  a.BillType='139' or  a.BillType='202'  )  " + EtypeWhere3 + qxKTypeWhere);
                // order goes after the closing alias, so it sorts the combined union result.
                strSql.Append(" )AA " + order);
            }
            DataTable dt = new DataTable();
            // sql_table fills dt with the result of the assembled text and returns it.
            return DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }

        /// <summary>
        /// 查看照片列表
        /// </summary>
        /// <param name="bdate"></param>
        /// <param name="edate"></param>
        /// <param name="imagetype"></param>
        /// <param name="userid"></param>
        /// <param name="btypeid"></param>
        /// <param name="sortid"></param>
        /// <returns></returns>
        public override DataTable GetPhotoList(string DbName, string bdate, string edate, string imagetype, string userid, string btypeid, string sortid)
        {
            // Lists photo upload records from Belrator_UpLoadImage with optional date, customer,
            // user and image-type filters. Each row adds the image count per type, the image type
            // name, the customer's full name and the uploader's login name.
            DataTable dt = new DataTable();
            string sql = "";
            string wheretype = "";
            string whereOne = "";
            bdate = EscapeSqlLiteral(bdate);
            edate = EscapeSqlLiteral(edate);
            imagetype = EscapeSqlLiteral(imagetype);
            userid = EscapeSqlLiteral(userid);
            btypeid = EscapeSqlLiteral(btypeid);

            // Each date bounds the range only when it is given.
            // substring(billdate,0,11) in SQL Server returns the first 10 characters, so
            // 'yyyy-MM-dd HH:mm:ss' text becomes 'yyyy-MM-dd'.
            if (bdate.Trim() != "")
            {
                whereOne += " and substring(u.billdate,0,11) >= '" + bdate + "' ";
            }
            if (edate.Trim() != "")
            {
                whereOne += " and substring(u.billdate,0,11) <= '" + edate + "' ";
            }
            if (btypeid.Trim() != "")
            {
                // Customer and user filters are exact matches on the upload row, unlike the prefix
                // filters used in GetBusinessInReport.
                whereOne += " and u.Btypeid='" + btypeid + "' ";
            }
            if (userid.Trim() != "")
            {
                whereOne += " and u.etypeid ='" + userid + "' ";
            }
            // The image-type filter tests l, the left-joined list summary, so setting it also
            // drops bills with no list rows: a null ImageTypeID fails the comparison.
            if (imagetype.Trim() != "")
            {
                wheretype = " and l.ImageTypeID='" + imagetype + "' ";
            }

            // Belrator_UpLoadImage_list is grouped first by BillId, ImageTypeID, Times and ImgIn,
            // so num counts list rows per combination. dbo.FN_UpLoadImageGroup supplies ImgIn per
            // bill and image type. A user row joins only when it is neither deleted nor stopped;
            // otherwise fullname is null but the row stays. Deleted uploads are excluded, and rows
            // sort by billdate, then image type.
            sql = "  select u.BillId,u.GPS,l.ImageTypeID,U.address,u.billdate Times,dbo.FN_UpLoadImageGroup(u.BillId,l.ImageTypeID) ImgIn,Belrator_ImageType.Typename, u.Btypeid,u.billdate billdate,u.DeviceID,u.etypeid ,u.COMMENT, btype .fullname cusname,e.LoginName fullname,l.num from Belrator_UpLoadImage u left join (  select BillId,count(*) num,ImageTypeID,Times,ImgIn from Belrator_UpLoadImage_list group by BillId,ImageTypeID,Times,ImgIn)l on l.BillId=u.BillId  left join btype on btype.typeid=u.Btypeid  left join Belrator_ImageType on Belrator_ImageType.TypelId=l.ImageTypeID left join belrator_user e on e.loginid =u.etypeid and e.deleted!='1'   and e.isstop!='1' where 1=1 " + wheretype + whereOne + "  and u.deleted!='1'  GROUP BY u.BillId,u.GPS,Belrator_ImageType.Typename,l.ImageTypeID,U.address,  u.Btypeid,u.billdate ,u.DeviceID,u.etypeid ,u.COMMENT,btype .fullname ,e.LoginName ,l.num  order by u.billdate,l.ImageTypeID  ";

            return DBManager.SQLDBManger.getDbHelper(DbName).sql_table(sql, dt);
        }

        /// <summary>
        /// 审批
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_"></param>
        /// <param name="OperatorId"></param>
        /// <param name="StartDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="BillCode"></param>
        /// <param name="BillTypeID"></param>
        /// <param name="Comment"></param>
        /// <param name="AudState"></param>
        /// <returns></returns>
        public override DataTable GetNoApproved(string DbName,
       string STypeID_,
       string OperatorId,
       string StartDate,
       string EndDate,
       string BillCode,
       string BillTypeID,
       string Comment,
       string AudState)
        {
            // BillTypeID becomes empty only when it is null and GetBillTypeid, called with it and
            // EditionName, returns blank. GetBillTypeid runs first on every call, whatever the
            // input.
            if (Billtype.GetBillTypeid(BillTypeID, EditionName).Trim() == "" && BillTypeID == null)
            {
                BillTypeID = "";
            }
            // Codes 35, 8, 7, 141 and 145 become 158, 300, 301, 201 and 202, and 66 and 34 stay as
            // they are. Any other code reaches the procedure unchanged.
            if (BillTypeID == "35")
            {
                BillTypeID = "158";
            }
            if (BillTypeID == "8")
            {
                BillTypeID = "300";
            }
            if (BillTypeID == "66")
            {
                BillTypeID = "66";
            }
            if (BillTypeID == "34")
            {
                BillTypeID = "34";
            }
            if (BillTypeID == "7")
            {
                BillTypeID = "301";
            }
            if (BillTypeID == "141")
            {
                BillTypeID = "201";
            }

            if (BillTypeID == "145")
            {
                BillTypeID = "202";
            }

            // All arguments go to the procedure as SqlParameter values, not as SQL text. Each name
            // must match the one the procedure declares; STypeID_ is sent as @sTypeId.
            IDataParameter[] prams = new IDataParameter[]{
                                                             new SqlParameter("@OperatorId",OperatorId),
                                                             new SqlParameter("@StartDate",StartDate),
                                                             new SqlParameter("@EndDate",EndDate),
                                                             new SqlParameter("@BillCode",BillCode),
                                                             new SqlParameter("@BillTypeID",BillTypeID),
                                                             new SqlParameter("@sTypeId",STypeID_),
                                                             new SqlParameter("@Comment",Comment),
                                                             new SqlParameter("@AudState",AudState)
                                                         };
            DataTable dtResult = new DataTable();
            // RunProcedure runs PR_Belratorsql_tableDraft and returns its result through dtResult.
            return DBManager.SQLDBManger.getDbHelper(DbName).RunProcedure(@"PR_Belratorsql_tableDraft", prams, dtResult);
        }


        /// <summary>
        /// 销售统计
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="StypeId"></param>
        /// <param name="Cmode"></param>
        /// <param name="Operatorid"></param>
        /// <returns></returns>
        public override DataTable GetMonthSaleInfo(string DbName, string StypeId, string Cmode, string Operatorid)
        {
            // Returns at most two rows for the current month. The first row of the "Qty" result is
            // tagged MonthmAX "1" and the first row of the "TOTAL" result is tagged "0". A call
            // that returns nothing leaves its row out, so a caller can get zero, one or two rows,
            // always in that order.
            DataTable dtqrf = new DataTable();

            DataTable dtnummx = new DataTable();

            dtnummx = ExecQPProcedureM(DbName, StypeId, Cmode, Operatorid, "Qty").Copy();
            dtnummx.Columns.Add("MonthmAX", typeof(string));
            foreach (DataRow dr in dtnummx.Rows)
            {
                dr["MonthmAX"] = "1";
            }
            // Copy followed by Clear keeps dtnummx's columns, MonthmAX included, with no rows, and
            // that gives the result table its layout.
            dtqrf = dtnummx.Copy();
            dtqrf.Clear();
            if (dtnummx.Rows.Count > 0)
            {
                dtqrf.Rows.Add(dtnummx.Rows[0].ItemArray);
            }
            DataTable dtnum2mx = new DataTable();



            dtnum2mx = ExecQPProcedureM(DbName, StypeId, Cmode, Operatorid, "TOTAL").Copy();
            dtnum2mx.Columns.Add("MonthmAX", typeof(string));
            foreach (DataRow dr in dtnum2mx.Rows)
            {
                dr["MonthmAX"] = "0";
            }

            if (dtnum2mx.Rows.Count > 0)
            {
                // ItemArray values are added by position, so the TOTAL result must have the same
                // column order as the Qty one. Its MonthmAX lines up because both tables add that
                // column last. A row with more values than the table has columns would throw.
                dtqrf.Rows.Add(dtnum2mx.Rows[0].ItemArray);
            }
            return dtqrf;
        }

        /// <summary>
        /// Runs pr_TodaySale for the current calendar month with most filters blank. Cmode goes in
        /// as inputType and also picks parid: "p" gives "00000" and anything else "00001". StypeId
        /// is passed as Comment and StrWhere as orderby, which GetMonthSaleInfo sets to "Qty" or
        /// "TOTAL".
        /// </summary>
        public DataTable ExecQPProcedureM(string DbName, string StypeId, string Cmode, string Operatorid, string StrWhere)
        {

            DataTable dt = new DataTable();
            Dictionary<string, object> prams = new Dictionary<string, object>();
            // date1 is midnight on the first day of this month, and date2 is one month later less
            // one day: day 1 to day 30 in a 30-day month, and day 1 to day 29 in a leap-year
            // February.
            DateTime date1 = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            DateTime date2 = date1.AddMonths(1).AddDays(-1);
            prams.Add("inputType", Cmode);
            // chkDiscountQuery is given the char '0', not a string.
            prams.Add("chkDiscountQuery", '0');
            prams.Add("startDate", date1);
            prams.Add("endDate", date2);
            if (Cmode == "p")
            {
                prams.Add("parid", "00000");
            }
            else
            {
                prams.Add("parid", "00001");
            }
            prams.Add("ptypeid", "");
            prams.Add("btypeid", "");
            prams.Add("etypeid", "");
            prams.Add("ktypeid", "");
            prams.Add("userCode", "");
            prams.Add("fullName", "");
            prams.Add("sortfield", "");
            prams.Add("sorttype", "");
            // Page 1 with page size 1 is requested, which fits GetMonthSaleInfo reading only the
            // first row of each result.
            prams.Add("intPageNo", 1);
            prams.Add("intPageSize", 1);
            prams.Add("chvOperatorID", Operatorid);

            prams.Add("delView", "");
            prams.Add("chkDx", "");
            prams.Add("chkXs", "");
            prams.Add("chkPf", "");
            prams.Add("chkPe", "");
            prams.Add("chkRed", "");
            // The sale bill types are fixed here, so callers cannot widen or narrow them.
            prams.Add("billType", "11,305,45,141,160");
            prams.Add("PriceMode", "");
            prams.Add("dtypeid", "");
            prams.Add("atypeid", "");
            prams.Add("chrFlag", "1");

            prams.Add("stypeid", "00001");
            prams.Add("Explain", "");
            prams.Add("Comment", StypeId);
            prams.Add("orderby", StrWhere);

            // sql_table_erpv runs the procedure with the dictionary, and the returned table is
            // copied before it is handed back.
            dt = DBManager.SQLDBManger.getDbHelper(DbName).sql_table_erpv(@"pr_TodaySale", dt, prams).Copy();
            return dt;
        }


    }


}
