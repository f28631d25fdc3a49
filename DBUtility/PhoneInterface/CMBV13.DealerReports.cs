/*
 * Builds SQL Server query text for dealer reports and returns each result as a DataTable from
 * SQLDBManger.getDbHelper(DbName).sql_table. The reports cover customer sign-in records, customer
 * notes, bill lists, and receivable/payable totals per customer. Each method first doubles single
 * quotes in its string inputs. It then turns each optional filter into a string fragment and joins
 * the fragments into one command. GetDealersBusinessInReport loads the permission fields (PNum,
 * BNum and others) through getUserPower and then sets BNum, KNum and ENum to "1". The two BType
 * total reports only read BNum, so their FROM clause depends on what that shared instance state
 * holds when they run.
 */
namespace DBUtility.PhoneInterface
{
    using DBUtility;
    using DBUtility.DBManager;
    using System;
    using System.Data;
    using System.Text;

    internal partial class CMBV13 : BasePhoneInterface
    {
        /// <summary>
        /// Returns sign-in rows with QianType '1' from Belrator_Signing inside a date window. Each
        /// row is joined to its customer (BTYPE) and route (Belrator_BtypeLode) names and belongs
        /// to a user that is neither deleted nor stopped. An empty loginid applies no employee
        /// restriction. Any other loginid, including null, adds the employee filter built below.
        /// </summary>
        public override DataTable GetBtypeSignData(string DbName, string BeginTime, string EndTime, string EtypeId, string BtypeId, string loginid)
        {
            // Doubling quotes turns O'Neil into O''Neil, so the value stays inside its quoted SQL
            // literal. A null value stays null, and C# string concatenation later writes it as
            // empty text.
            BeginTime = BeginTime == null ? null : BeginTime.Replace("'", "''");
            EndTime = EndTime == null ? null : EndTime.Replace("'", "''");
            EtypeId = EtypeId == null ? null : EtypeId.Replace("'", "''");
            BtypeId = BtypeId == null ? null : BtypeId.Replace("'", "''");
            loginid = loginid == null ? null : loginid.Replace("'", "''");
            DataTable dataSet = new DataTable();
            StringBuilder cmdText = new StringBuilder();
            string str = "";
            string str2 = "";
            string str3 = "";
            // There are three cases for a non-empty login. Example with loginid "U1": if EtypeId
            // is "U1", the report shows U1's own rows or rows whose RightID is U1. If EtypeId is
            // "E2", it shows E2's rows only when belrator_userright grants E2 to U1. If EtypeId is
            // empty, it shows U1's own rows plus every employee granted to U1.
            if (loginid != "")
            {
                if (EtypeId != "")
                {
                    if (EtypeId == loginid)
                    {
                        str3 = " and  RightID='" + EtypeId + "' ";
                        str2 = "  and (a.employeeid='" + loginid + "'    or    a.EmployeeId in (select RightID from belrator_userright where LoginID ='" + loginid + "' " + str3 + ")     )  ";
                    }
                    else
                    {
                        str3 = " and  RightID='" + EtypeId + "' ";
                        str2 = "  and      a.EmployeeId in (select RightID from belrator_userright where LoginID ='" + loginid + "' " + str3 + ")       ";
                    }
                }
                else
                {
                    str2 = "  and (a.employeeid='" + loginid + "'    or  a.EmployeeId in (select RightID from belrator_userright where LoginID ='" + loginid + "' " + str3 + ") )      ";
                }
            }
            if (loginid != "")
            {
                str = str + "  ";
            }
            // An exact customer match is added only when a customer id is given; an empty id
            // leaves all customers.
            if (BtypeId != "")
            {
                str = str + " and b.TYPEID='" + BtypeId + "'";
            }
            // The inner query e gathers sign records with Mileage, DayMileage, BetweenTime and
            // LoadTime cast to decimal(10,2). InTime and OutTime are returned as empty columns.
            // The outer query starts from Belrator_User and left-joins e. Because the final WHERE
            // tests e.QianType, users without matching sign records drop out of the result.
            cmdText.Append("  SELECT DISTINCT e.*,d.LoginName EName FROM dbo.Belrator_User d left join (select TOP 100 PERCENT a.EmployeeId,a.LeaveAddress,cast(a.Mileage as decimal(10,2)) Mileage,cast(a.DayMileage as decimal(10,2)) DayMileage ,cast(a.BetweenTime as decimal(10,2)) BetweenTime ,cast(a.LoadTime as decimal(10,2)) LoadTime ,a.BtypeId,a.QianType, a.longitude,a.latitude, c.fullname LName,b.fullname BName,a.Time,a.EndTime,'' InTime,'' OutTime,A.ADDRESS,A.ACCURACY  from dbo.Belrator_Signing a left join  BTYPE b  on  a.btypeid=b.TYPEID  left join  BELRATOR_BTYPECUSLODE  FF on  FF.BTYPEID=b.TYPEID  AND A.LODEID=FF.LODEID   left join  ");
            cmdText.Append("  Belrator_BtypeLode c on   FF.LODEID=c.Num");
            // The date window compares the first 10 characters of a.Time as text, and both bounds
            // are inclusive. BeginTime and EndTime must therefore be written in the same
            // 10-character format as the start of a.Time. The final order is by sign time across
            // all employees.
            cmdText.Append(" WHERE substring(a.Time,1,10) >='" + BeginTime + "' and substring(a.Time,1,10)<='" + EndTime + "' " + str + str2 + " order by a.employeeid,a.Time)e on d.LoginID=e.EmployeeID  WHERE d.deleted='0' and d.IsStop='0'  and   e.QianType='1'   order by e.Time ");
            return SQLDBManger.getDbHelper(DbName).sql_table(cmdText.ToString(), dataSet);
        }

        /// <summary>
        /// Lists customer notes with the names of the writing user (UserID) and the second user
        /// (UserID2), newest NoteDate first. Each filter argument must be non-null, because null
        /// reaches ToString and throws a NullReferenceException. An empty string skips that filter.
        /// </summary>
        public override DataTable LookBTypeNote(string DbName, string LoginID, string BTypeID, string BeginDate, string EndDate, string State, string UserID)
        {
            BTypeID = BTypeID == null ? null : BTypeID.Replace("'", "''");
            BeginDate = BeginDate == null ? null : BeginDate.Replace("'", "''");
            EndDate = EndDate == null ? null : EndDate.Replace("'", "''");
            State = State == null ? null : State.Replace("'", "''");
            UserID = UserID == null ? null : UserID.Replace("'", "''");
            DataTable dataSet = new DataTable();
            string str = "";
            if (BTypeID.ToString() != "")
            {
                str = " and  Belrator_BTypeNote.BTypeID='" + BTypeID + "' ";
            }
            if (UserID.ToString() != "")
            {
                str = str + " and UserID='" + UserID + "' ";
            }
            // The date range is applied only when BeginDate is non-empty. EndDate is then used as
            // given, so an empty EndDate with a BeginDate compares NoteDate<='' as well.
            if (BeginDate.ToString() != "")
            {
                str = str + " and  NoteDate>='" + BeginDate + "' and  NoteDate<='" + EndDate + "'  ";
            }
            if (State.ToString() != "")
            {
                str = str + "   and  State='" + State + "' ";
            }
            // The user1 and user2 status checks sit in the WHERE clause. A note whose UserID2 has
            // no active user row therefore gets nulls from the left join and is excluded.
            string cmdText = " select  NoteID,UserID ,user1.loginname UserIDname,Belrator_BTypeNote.BTypeID ,btype.fullname bfullname,Belrator_BTypeNote.NoteDate,Belrator_BTypeNote.Content,Belrator_BTypeNote.State,Belrator_BTypeNote.Comment,UserID2,user2.loginname UserID2name ,CompleteDate from Belrator_BTypeNote       left join belrator_user user1 on user1.loginid=UserID left join belrator_user user2 on user2.loginid=UserID2 left join btype on btype.typeid=Belrator_BTypeNote.BTypeID   where  1=1 " + str + "   and    user1.Deleted='0' and user1.IsStop='0' and user2.Deleted='0' and user2.IsStop='0'   order by notedate desc  ";
            return SQLDBManger.getDbHelper(DbName).sql_table(cmdText, dataSet);
        }

        /// <summary>
        /// Returns a bill list filtered by customer, employee, stock, department, bill number and
        /// summary prefixes, a date range and optional product. IsBusiness "Woolorder" reads the
        /// order tables (DlyndxOrder, voucher types 150/151, draft '2'). Every other value reads
        /// Dlyndx, with the draft value chosen from IsBusiness further down. IsBusiness must be
        /// non-null, since it is trimmed before any check. The id filters use LIKE 'value%', so an
        /// empty value matches every row with a non-null column.
        /// </summary>
        public override DataTable GetDealersBusinessInReport(string DbName, string SortID, string STypeID_, string IsBusiness, string BTypeID_, string ETypeID_, string ETypeID2_, string KTypeID_, string DTypeID_, string BillCode, string BillType, string Comment, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string ZT, string DJTQ, string UserID, string PTypeID_)
        {
            // getUserPower runs before UserID has its quotes doubled, so it receives the raw
            // value. It fills the shared permission fields by reference. The next lines then force
            // BNum, KNum and ENum to "1", so of those values only PNum changes the product-right
            // join below.
            getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            BTypeID_ = BTypeID_ == null ? null : BTypeID_.Replace("'", "''");
            ETypeID_ = ETypeID_ == null ? null : ETypeID_.Replace("'", "''");
            ETypeID2_ = ETypeID2_ == null ? null : ETypeID2_.Replace("'", "''");
            KTypeID_ = KTypeID_ == null ? null : KTypeID_.Replace("'", "''");
            DTypeID_ = DTypeID_ == null ? null : DTypeID_.Replace("'", "''");
            BillCode = BillCode == null ? null : BillCode.Replace("'", "''");
            BillType = BillType == null ? null : BillType.Replace("'", "''");
            Comment = Comment == null ? null : Comment.Replace("'", "''");
            BeginDate = BeginDate == null ? null : BeginDate.Replace("'", "''");
            EndDate = EndDate == null ? null : EndDate.Replace("'", "''");
            UserID = UserID == null ? null : UserID.Replace("'", "''");
            PTypeID_ = PTypeID_ == null ? null : PTypeID_.Replace("'", "''");
            BNum = "1";
            KNum = "1";
            ENum = "1";
            StringBuilder sb = new StringBuilder();
            string str = "";
            // SortID "3" sorts by total descending, "4" ascending, and "5" by bill date
            // descending. Null or any other value gives no ORDER BY. Total is cast back to
            // DECIMAL(10,2) because the select returns it as varchar(20). A text sort would put
            // "9.00" after "10.00".
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "3")
                {
                    str = " order by cast(Total as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    str = " order by cast(Total as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    str = " order by BillDate   desc  ";
                }
            }
            string str4 = "";
            string str5 = "";
            string editionName = this.EditionName;
            string str6 = "";
            string str7 = "";
            string str8 = string.Empty;
            string str9 = "";
            // Caller codes "7" and "8" are mapped to voucher types 150 and 151 before filtering.
            // An empty BillType adds no voucher-type filter.
            if (BillType == "7")
            {
                BillType = "150";
            }
            if (BillType == "8")
            {
                BillType = "151";
            }
            if (BillType != "")
            {
                str9 = " and a.vchtype = '" + BillType + "'";
            }
            string str10 = "";
            if (IsBusiness.Trim() == "Woolorder")
            {
                string str11 = "";
                string str12 = "";
                string str13 = "";
                // A non-empty product prefix limits the list to bills with at least one detail
                // line in BakDlyOrder whose PtypeId starts with it. The user "00000", or a PNum of
                // "1", adds no product-right join. Any other user is joined to
                // Belrator_DealerspRight, so only products granted to that UserID count.
                if (PTypeID_.ToString() != "")
                {
                    if (UserID == "00000")
                    {
                        str12 = "  ";
                        str13 = "   ";
                    }
                    else
                    {
                        if (BNum == "1")
                        {
                            str12 = "  ";
                        }
                        if (PNum == "1")
                        {
                            str13 = "  ";
                        }
                        else
                        {
                            str13 = " left join Belrator_DealerspRight kk on b.PtypeId=kk.RightID   ";
                            str11 = str11 + " and kk.Etypeid='" + UserID + "'  ";
                        }
                    }
                    // The subquery repeats the header filters from the main query, adds
                    // AuditState='-1', and groups by Vchcode. Each bill therefore appears once in
                    // the IN list, however many matching lines it has.
                    str10 = " and  a.vchcode in (   select a.Vchcode from BakDlyOrder b " + str13 + ",DlyNdxOrder a " + str4 + str12 + " where a.Vchcode=b.Vchcode and b.PtypeId like '" + PTypeID_ + "%'   and  a.etypeid like '" + ETypeID_ + "%'  and  a.projectid like '" + DTypeID_ + "%'  and  (a.VchType='150'  or  a.VchType='151' )  and a.Number like '" + BillCode + "%' and a.btypeid like '" + BTypeID_ + "%' and a.ktypeid like '" + KTypeID_ + "%'    " + str11 + str5 + " and a.summary like '" + Comment + "%'  and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "' and a.AuditState='-1' group by a.Vchcode) ";
                }
                // ZT "0" keeps orders where both orderover and userover are '0'. ZT "1" keeps
                // orders where either flag is '1'. Any other value adds no status filter.
                if (ZT != "")
                {
                    if (ZT == "0")
                    {
                        str7 = " and a.orderover='0' and a.userover='0' ";
                    }
                    else if (ZT == "1")
                    {
                        str7 = " and (a.orderover='1' or a.userover='1') ";
                    }
                }
                if ((editionName == "CMNET148") || (editionName == "CMBV145J") || (editionName == "CMBNETV135") || (editionName == "GMBV148") || (editionName == "CMBV145") || (editionName == "CMBV148") || (editionName == "CMBV151") || (editionName == "CMBV155") || (editionName == "CMBV158") || (editionName == "CMBV160") || (editionName == "CMBV165") || (editionName == "CMBV170"))
                {
                    if (ZT != "")
                    {
                        if (ZT == "0")
                        {
                            str7 = " and a.orderover='0' and a.userover='0' ";
                        }
                        else if (ZT == "1")
                        {
                            str7 = " and (a.orderover='1' or a.userover='1') ";
                        }
                    }
                }
                // Vchtype and employee are inner-joined through the WHERE clause, so a bill whose
                // InputNo has no employee row is left out. Both CASE branches yield the same text.
                // The total is rounded to two decimals, for example 12.345 becomes "12.35".
                sb.Append(" select  a.auditleveal Ifaudit, a.vchcode BillNumberID,a.btypeid btypeid,a.Number BillCode,a.vchtype BillTypeID,e.name BillType,c.typeId btypeid,  CONVERT(varchar(10),a.date,121) BillDate,    ");
                sb.Append(" isnull(c.usercode,'')as BTypeCode,isnull(c.fullname,'')as BTypeName,  isnull(f.usercode,'') as ETypeCode,isnull(f.fullname,'') as ETypeName,DE.usercode DTypeCode,DE.fullname DTypeName,isnull(d.usercode,'') as KTypeCode, isnull(d.fullname,'')as KTypeName,g.fullname UserName,a.summary Comment,    ");
                sb.Append(" CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(18,2)) as varchar(20))  ELSE Cast(Cast( a.Total as decimal(18,2)) as varchar(20)) END as Total    ");
                sb.Append(" from Vchtype e ,employee g,DlyndxOrder a  " + str4 + " left join employee f on  f.typeid=a.etypeid left join  btype c on  a.btypeid=c.typeId left join Department DE on a.projectid=DE.typeId ");
                sb.Append(" left join Stock d on  d.typeid=a.ktypeId   ");
                sb.Append(" where  a.vchtype=e.vchtype  and g.typeid=a.InputNo   and  a.btypeid like '" + BTypeID_ + "%' ");
                sb.Append(" and a.ktypeid like '" + KTypeID_ + "%'   AND a.projectid like '" + DTypeID_ + "%' ");
                sb.Append(" and a.etypeid like '" + ETypeID_ + "%'  and a.Number like '" + BillCode + "%' " + str5 + str9 + " and a.summary like '" + Comment + "%'    ");
                // Only order bills with draft '2' and voucher type 150 or 151 are listed. The
                // product subquery, the status filter and the sort clause are appended last.
                sb.Append(" and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "' and (a.vchtype='150' or a.vchtype='151') and  A.draft='2'     " + str10 + str6 + str7);
                sb.Append("  " + str);
            }
            else
            {
                // This holds the value compared with draft in the WHERE clause. It changes only
                // for "Woolprocess" (to "2") or "Wooldraft" (to "1"); otherwise the initial text
                // stays in the comparison.
                string str15 = "aabbccdd";
                string str16 = "";
                string str17 = "";
                string str18 = "";
                string str19 = "";
                string str20 = "";
                string str21 = "";
                if (PTypeID_.ToString() != "")
                {
                    string str22 = "";
                    if (UserID == "00000")
                    {
                        str17 = "  ";
                        str16 = "   ";
                    }
                    else
                    {
                        if (BNum == "1")
                        {
                            str17 = "  ";
                        }
                        if (PNum == "1")
                        {
                            str16 = "  ";
                        }
                        else
                        {
                            str16 = " left join Belrator_DealerspRight kk on b.PtypeId=kk.RightID   ";
                            str22 = str22 + "  and kk.Etypeid='" + UserID + "'   ";
                        }
                    }
                    // For "Woolprocess", the product check is a union of three detail tables.
                    // Dlybuy is matched for types 34/6, Dlysale for 45/11, and DlyOther for
                    // 17/12/21. A bill qualifies if any one of them has a matching product line.
                    if (IsBusiness.Trim() == "Woolprocess")
                    {
                        str15 = "2";
                        str10 = " and  a.vchcode in (   select a.Vchcode from Dlybuy b " + str16 + ",DlyNdx a " + str4 + str17 + " where a.Vchcode=b.Vchcode and b.PtypeId like '" + PTypeID_ + "%'   and  a.etypeid like '" + ETypeID_ + "%'  and  a.projectid like '" + DTypeID_ + "%'  and  (a.vchtype='34' or  a.vchtype='6'      )  and a.Number like '" + BillCode + "%' and a.btypeid like '" + BTypeID_ + "%' and a.ktypeid like '" + KTypeID_ + "%'     and a.summary like '" + Comment + "%'  and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "'   " + str22 + str5 + "   group by a.Vchcode      union all   select a.Vchcode from Dlysale b " + str16 + ",DlyNdx a " + str4 + str17 + " where a.Vchcode=b.Vchcode and b.PtypeId like '" + PTypeID_ + "%'   and  a.etypeid like '" + ETypeID_ + "%'  and  a.projectid like '" + DTypeID_ + "%'  and  (  a.vchtype='45' or a.vchtype='11' or a.vchtype='45'     )  and a.Number like '" + BillCode + "%' and a.btypeid like '" + BTypeID_ + "%' and a.ktypeid like '" + KTypeID_ + "%'     and a.summary like '" + Comment + "%'  and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "'   " + str22 + str5 + "  group by a.Vchcode       union all   select a.Vchcode from DlyOther b " + str16 + ",DlyNdx a " + str4 + str17 + " where a.Vchcode=b.Vchcode and b.PtypeId like '" + PTypeID_ + "%'   and  a.etypeid like '" + ETypeID_ + "%'  and  a.projectid like '" + DTypeID_ + "%'  and  (  a.vchtype='17' or a.vchtype='12' or a.vchtype='21' )  and a.Number like '" + BillCode + "%' and a.btypeid like '" + BTypeID_ + "%' and a.ktypeid like '" + KTypeID_ + "%'     and a.summary like '" + Comment + "%'  and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "'   " + str22 + str5 + "   group by a.Vchcode    ) ";
                    }
                    else if (IsBusiness.Trim() == "Wooldraft")
                    {
                        str15 = "1";
                        // For "Wooldraft", the product check reads BakDly across the full
                        // voucher-type list and also requires AuditState='-1', as the order branch
                        // does.
                        str10 = " and  a.vchcode in (   select a.Vchcode from BakDly b " + str16 + ",DlyNdx a " + str4 + str17 + " where a.Vchcode=b.Vchcode and b.PtypeId like '" + PTypeID_ + "%'   and  a.etypeid like '" + ETypeID_ + "%'  and  a.projectid like '" + DTypeID_ + "%'  and  (a.vchtype='34' or a.vchtype='45' or a.vchtype='11' or a.vchtype='17' or a.vchtype='12' or a.vchtype='6' or a.vchtype='12' or a.vchtype='21'  or a.vchtype='140'  or a.vchtype='141' )  and a.Number like '" + BillCode + "%' and a.btypeid like '" + BTypeID_ + "%' and a.ktypeid like '" + KTypeID_ + "%'     and a.summary like '" + Comment + "%'  and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "'   " + str22 + str5 + " and a.AuditState='-1' group by a.Vchcode) ";
                    }
                }
                // This repeats the draft choice so that it also applies when no product prefix was
                // given and the block above was skipped.
                if (IsBusiness.Trim() == "Woolprocess")
                {
                    str15 = "2";
                }
                else if (IsBusiness.Trim() == "Wooldraft")
                {
                    str15 = "1";
                }
                // DJTQ "0" limits the list to bills whose InputNo equals ETypeID2_. Other values
                // leave the input user unrestricted.
                if (DJTQ == "0")
                {
                    str8 = " and a.InputNo='" + ETypeID2_ + "' ";
                }
                str18 = " left join  btype c on  a.btypeid=c.typeId ";
                str20 = "";
                str19 = " left join Stock d on  d.typeid=a.ktypeId ";
                str21 = "";
                // The whole result is wrapped as derived table AA. The ORDER BY in str then sorts
                // the union as one set instead of only its last part.
                sb.Append(" SELECT * FROM( ");
                sb.Append(" select a.vchcode BillNumberID,a.btypeid btypeid,a.Number BillCode,a.vchtype BillTypeID,e.name BillType,  CONVERT(varchar(10),a.date,121) BillDate,    ");
                sb.Append(" isnull(c.usercode,'')as BTypeCode,isnull(c.fullname,'')as BTypeName,  isnull(f.usercode,'') as ETypeCode,isnull(f.fullname,'') as ETypeName,DE.usercode DTypeCode,DE.fullname DTypeName,isnull(d.usercode,'') as KTypeCode, isnull(d.fullname,'')as KTypeName,g.fullname UserName,a.summary Comment,    ");
                sb.Append(" CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(18,2)) as varchar(20))  ELSE Cast(Cast( a.Total as decimal(18,2)) as varchar(20)) END as Total    ");
                sb.Append(" from Vchtype e ,employee g,Dlyndx a " + str4 + "  left join employee f on  f.typeid=a.etypeid " + str18 + str19 + " left join Department DE on a.projectid=DE.typeId ");
                sb.Append(" where  a.vchtype=e.vchtype  and g.typeid=a.InputNo   and  a.btypeid like '" + BTypeID_ + "%' " + str5);
                sb.Append(" and draft='" + str15 + "'   and a.ktypeid like '" + KTypeID_ + "%'   AND a.projectid like '" + DTypeID_ + "%' ");
                sb.Append(" and a.etypeid like '" + ETypeID_ + "%' " + str8 + "  and a.Number like '" + BillCode + "%'  and a.RedWord='F' " + str9 + " and a.summary like '" + Comment + "%' " + str20 + str21);
                // The first part covers voucher types that carry a stock column. It also applies
                // RedWord='F' and the optional product IN list.
                sb.Append(" and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "'   and (  a.vchtype='34' or a.vchtype='45' or a.vchtype='11' or a.vchtype='6' or a.vchtype='21'  or a.vchtype='140' or a.vchtype='12' or a.vchtype='141' or a.vchtype='17' ) " + str10 + "   ");
                // When no product prefix is given, types 66, 4, 36 and 35 are added. They have no
                // stock join, so KTypeCode and KTypeName come back empty. With a product prefix
                // these types are not listed at all.
                if (PTypeID_.ToString() == "")
                {
                    sb.Append("  union all   select a.vchcode BillNumberID,a.btypeid btypeid,a.Number BillCode,a.vchtype BillTypeID,e.name BillType,  CONVERT(varchar(10),a.date,121) BillDate,    ");
                    sb.Append(" isnull(c.usercode,'')as BTypeCode,isnull(c.fullname,'')as BTypeName,  isnull(f.usercode,'') as ETypeCode,isnull(f.fullname,'') as ETypeName,DE.usercode DTypeCode,DE.fullname DTypeName,'' as KTypeCode, '' as KTypeName,g.fullname UserName,a.summary Comment,    ");
                    sb.Append(" CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(18,2)) as varchar(20))  ELSE Cast(Cast( a.Total as decimal(18,2)) as varchar(20)) END as Total    ");
                    sb.Append(" from Vchtype e ,employee g,Dlyndx a  " + str4 + " left join employee f on  f.typeid=a.etypeid " + str18 + " left join Department DE on a.projectid=DE.typeId ");
                    sb.Append(" where  a.vchtype=e.vchtype  and g.typeid=a.InputNo   and  a.btypeid like '" + BTypeID_ + "%' " + str5);
                    sb.Append(" and draft='" + str15 + "'   and a.ktypeid like '" + KTypeID_ + "%'  AND a.projectid like '" + DTypeID_ + "%'  ");
                    sb.Append(" and a.etypeid like '" + ETypeID_ + "%' " + str8 + "  and a.Number like '" + BillCode + "%'  and a.RedWord='F' " + str9 + " and a.summary like '" + Comment + "%' " + str20 + str21);
                    sb.Append(" and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "'   and (a.vchtype='66' or a.vchtype='4' or a.vchtype='36' or a.vchtype='35')    ");
                }
                sb.Append(" )AA   " + str);
            }
            DataTable dataSet = new DataTable();
            return SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dataSet);
        }

        /// <summary>
        /// Returns one level of the customer tree with receivable (ARTotal), payable (APTotal) and
        /// the pre-period totals YRTotal (from preartotal) and YPTotal (from preaptotal). Rows are
        /// grouped on a typeId prefix of length Len(BTypeID_)+j. Example: BTypeID_ "00001" with j 5
        /// groups on the first 10 characters. A row "000010000100003" is then added into
        /// "0000100001".
        /// </summary>
        public override DataTable GetDealersBTypeAPTotalReport(string DbName, string STypeID_, string BTypeID_, int j, string UserId)
        {
            BTypeID_ = BTypeID_ == null ? null : BTypeID_.Replace("'", "''");
            DataTable dataSet = new DataTable();
            StringBuilder sb = new StringBuilder();
            string str = "";
            string str2 = "";
            // The FROM table and the inner WHERE keyword are filled only when UserId is "00000" or
            // BNum is "1". BNum is instance state; in this file it is set to "1" inside
            // GetDealersBusinessInReport after getUserPower.
            if (UserId == "00000")
            {
                str = " BType B ";
                str2 = " where ";
            }
            if (BNum == "1")
            {
                str = " BType B ";
                str2 = " where ";
            }
            sb.Append(" Select B.typeId as BTypeID_,B.parid,B.sonnum as Sonnum, B.FullName as BTypeName,  ");
            // Each CASE returns the total as decimal(18,2), whichever branch runs. A whole number
            // such as 40 is returned as 40.00.
            sb.Append(" CASE WHEN Cast(BB.ARTotal as int)=BB.ARTotal THEN Cast(Cast(BB.ARTotal as decimal(18,2)) as  decimal(18,2))  ELSE Cast(Cast(BB.ARTotal as decimal(18,2)) as  decimal(18,2)) END as ARTotal ,  ");
            sb.Append("  CASE WHEN Cast(BB.APTotal as int)=BB.APTotal THEN Cast(Cast(BB.APTotal as decimal(18,2)) as  decimal(18,2)) ELSE Cast(BB.APTotal as decimal(18,2))  END  as APTotal,  ");
            sb.Append("  CASE WHEN Cast(BB.YPTotal as int)=BB.YPTotal THEN Cast(Cast(BB.YPTotal as decimal(18,2)) as  decimal(18,2)) ELSE Cast(BB.YPTotal as decimal(18,2))  END  as YPTotal,  ");
            sb.Append("  CASE WHEN Cast(BB.YRTotal as int)=BB.YRTotal THEN Cast(Cast(BB.YRTotal as decimal(18,2)) as  decimal(18,2)) ELSE Cast(BB.YRTotal as decimal(18,2))  END  as YRTotal  ");
            sb.Append("  From " + str + " Left Join (  ");
            // typeId Like '%' matches every non-null typeId, so all non-deleted customers feed the
            // prefix sums.
            sb.Append("  Select SubString(typeId,1,Len('" + BTypeID_ + "')+" + j + ") as BTypeID,Sum(ARTotal) as ARTotal,Sum(APTotal) as APTotal,Sum(preartotal) as YRTotal,Sum(preaptotal) as YPTotal   From Btype " + str2 + " Deleted='0' and typeId Like '%'  ");
            sb.Append("  Group By SubString(typeId,1,Len('" + BTypeID_ + "')+" + j + ") ) BB  On BB.BTypeID =B.typeId  ");
            // The result holds the direct children of BTypeID_ (ParID match) and BTypeID_ itself,
            // but the latter only when it has no children (sonnum '0'). A leaf customer therefore
            // still gets a row.
            sb.Append(" Where B.Deleted='0' and (B.ParID ='" + BTypeID_ + "' Or (B.typeId='" + BTypeID_ + "' and B.sonnum='0'))  ");
            return SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dataSet);
        }

        /// <summary>
        /// Returns every leaf customer (sonnum '0'), each with its own totals instead of sums over
        /// a prefix. BTypeID_ "00000" lists the whole tree. Any other value limits it to typeIds
        /// that start with it, for example "00001" matches "000010000300002".
        /// </summary>
        public override DataTable GetDealersBTypeAPTotalLinearReport(string DbName, string STypeID_, string BTypeID_, int j, string UserId)
        {
            BTypeID_ = BTypeID_ == null ? null : BTypeID_.Replace("'", "''");
            DataTable dataSet = new DataTable();
            StringBuilder sb = new StringBuilder();
            string str = "";
            string str2 = "";
            string str3 = "";
            string str4 = "";
            if (BTypeID_ == "00000")
            {
                str4 = "  ";
            }
            else
            {
                str4 = " and B.typeId like '" + BTypeID_ + "%' ";
            }
            // As in the tree report, the FROM table and the inner WHERE are set only for user
            // "00000" or when the shared BNum is "1".
            if (UserId == "00000")
            {
                str = " BType B ";
                str2 = " where ";
            }
            if (BNum == "1")
            {
                str = " BType B ";
                str2 = " where ";
            }
            sb.Append(" Select B.typeId as BTypeID_,B.parid,B.sonnum as Sonnum, B.FullName as BTypeName,  ");
            sb.Append(" CASE WHEN Cast(BB.ARTotal as int)=BB.ARTotal THEN Cast(Cast(BB.ARTotal as decimal(18,2)) as  decimal(18,2))  ELSE Cast(Cast(BB.ARTotal as decimal(18,2)) as  decimal(18,2)) END as ARTotal ,  ");
            sb.Append("  CASE WHEN Cast(BB.APTotal as int)=BB.APTotal THEN Cast(Cast(BB.APTotal as decimal(18,2)) as  decimal(18,2)) ELSE Cast(Cast(BB.APTotal as decimal(18,2)) as  decimal(18,2)) END  as APTotal,  ");
            sb.Append("  CASE WHEN Cast(BB.YPTotal as int)=BB.YPTotal THEN Cast(Cast(BB.YPTotal as decimal(18,2)) as  decimal(18,2)) ELSE Cast(Cast(BB.YPTotal as decimal(18,2)) as  decimal(18,2)) END  as YPTotal,  ");
            sb.Append("  CASE WHEN Cast(BB.YRTotal as int)=BB.YRTotal THEN Cast(Cast(BB.YRTotal as decimal(18,2)) as  decimal(18,2)) ELSE Cast(Cast(BB.YRTotal as decimal(18,2)) as  decimal(18,2)) END  as YRTotal  ");
            sb.Append("  From " + str + " Left Join (  ");
            // Grouping by the full typeId gives each customer its own ARTotal, APTotal, YRTotal
            // and YPTotal, so the left join matches one aggregate row per customer.
            sb.Append("  Select typeId as BTypeID,Sum(ARTotal) as ARTotal,Sum(APTotal) as APTotal,Sum(preartotal) as YRTotal,Sum(preaptotal) as YPTotal   From Btype " + str2 + " Deleted='0' and typeId Like '%'  ");
            sb.Append("  Group By typeId ) BB  On BB.BTypeID =B.typeId  ");
            sb.Append(" Where B.Deleted='0' " + str4 + str3 + " and B.sonnum='0'  ");
            return SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dataSet);
        }
    }
}
