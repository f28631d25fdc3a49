/*
 * Answers report queries for sales detail, per-warehouse sales, client balances and bill lists,
 * returning each result as a DataTable. Most methods build SQL text: they call getUserPower first,
 * because the PNum, BNum and KNum flags it returns by ref decide whether permission-table joins
 * and user filters are added. They then double apostrophes in the filter values with
 * EscapeSqlLiteral and concatenate the values into prefix LIKE and date conditions. The other
 * methods fill a name-to-value dictionary and run a stored procedure through the helper that
 * SQLDBManger.getDbHelper(DbName) returns. The receivable and payable lists make two procedure
 * calls, handing the first result back through a ref table.
 */
using DBUtility.DBManager;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace DBUtility.PhoneInterface
{
    partial class FZSIIV80 : FZSIIV30
    {
        /// <summary>
        /// Runs pr_belratorFZGetBillCourse_CS through sql_table_erpfzyaohuo with the caller's
        /// filters passed as named parameters, and returns the procedure's table unchanged.
        /// </summary>
        public override DataTable GetFZFZGetBillCourse(string DbName, string BeginDate, string EndDate, string State, string EtypeID_, string BillCode, string KtypeID_, string KtypeID2_, string PtypeID_, string SaveBeginDate, string SaveEnddate, string LoginID, string StypeID_)
        {
            DataTable ds = new DataTable();
            StringBuilder builder = new StringBuilder();
            string str2 = "";

            if (BeginDate.Trim().Length != 0)
            {
                str2 = str2 + "  and  a.date >= '" + BeginDate + "' ";

            }
            if (EndDate.Trim().Length != 0)
            {
                str2 = str2 + "  and  a.date <= '" + EndDate + "' ";

            }
            if (SaveBeginDate.Trim().Length != 0)
            {
                str2 += "  and  a.accounttime >= ''  ";
            }
            if (SaveEnddate.Trim().Length != 0)
            {
                str2 += "  and  a.accounttime <= '' ";

            }
            if (EtypeID_.Trim().Length != 0)
            {
                str2 = str2 + "  and  a.EtypeId like '" + EtypeID_ + "%' ";

            }
            if (BillCode.Trim().Length != 0)
            {
                str2 = str2 + "  and  a.number like '%" + BillCode + "%' ";

            }
            if (KtypeID_.Trim().Length != 0)
            {
                str2 = str2 + "  and  a.KtypeId like '" + KtypeID_ + "%' ";

            }
            if (KtypeID2_.Trim().Length != 0)
            {
                str2 = str2 + "  and  a.KtypeId2 like '" + KtypeID2_ + "%' ";
            }
            if (KtypeID2_.Trim().Length != 0)
            {
                str2 = str2 + "  and  b.PtypeID_ like '" + KtypeID2_ + "%' ";
            }
            // Each key must appear only once, because Dictionary.Add throws ArgumentException on a
            // duplicate name.
            Dictionary<string, object> ParamList = new Dictionary<string, object>();

            ParamList.Add("BillCenterType", "3");
            ParamList.Add("vchtype", "0");
            ParamList.Add("begindate", BeginDate);
            ParamList.Add("enddate", EndDate);
            ParamList.Add("BranchId", StypeID_);
            ParamList.Add("Ktypeid", KtypeID_);
            // Parameters that this method takes no argument for are sent as fixed literals or
            // empty strings, so every name in the list still carries a value.
            ParamList.Add("Btypeid", "");
            ParamList.Add("BillState", State);
            ParamList.Add("Ptypeid", PtypeID_);
            ParamList.Add("Etypeid", EtypeID_);
            ParamList.Add("InputNo", "");
            ParamList.Add("Atypeid", "");
            ParamList.Add("number", BillCode);
            ParamList.Add("summary", "");
            ParamList.Add("Comment", "");
            ParamList.Add("CustField", "");
            ParamList.Add("InputNo2", "");
            ParamList.Add("InputNo3", "");
            ParamList.Add("InputNo4", "");
            ParamList.Add("InputNo5", "");
            ParamList.Add("PHID", "0");
            ParamList.Add("ExpandId", "-1");
            ParamList.Add("CurrOperatorID", "00000");
            ParamList.Add("AuditStatus", "100");
            ParamList.Add("dlyndxcomment", "");
            ParamList.Add("savebegindate", SaveBeginDate);
            // An empty SaveEnddate is replaced by the literal upper bound "9999-12-12", so the
            // procedure never gets an empty end of the save-time range; a non-empty value passes
            // through as given.
            ParamList.Add("saveenddate", SaveEnddate.Trim().Length != 0 ? SaveEnddate : "9999-12-12");
            ParamList.Add("accounttime", "");
            return SQLDBManger.getDbHelper(DbName).sql_table_erpfzyaohuo("pr_belratorFZGetBillCourse_CS", ds, ParamList);
        }
        /// <summary>
        /// Builds one grouped sales query with a row per bill, product, size, colour and client,
        /// and runs it through sql_table.
        /// </summary>
        public override DataTable GetFZSaleDetailReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum)
        {
            // Runs before any flag is read and receives the unescaped UserId; PNum, BNum and ENum
            // come back by ref and can replace what the caller passed.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // From here on every value spliced into the SQL has each ' doubled, so a value such as
            // ab'c is written as 'ab''c' and stays inside its quoted literal.
            STypeID_ = EscapeSqlLiteral(STypeID_);
            BeginDate = EscapeSqlLiteral(BeginDate);
            EndDate = EscapeSqlLiteral(EndDate);
            KTypeID_ = EscapeSqlLiteral(KTypeID_);
            PTypeID_ = EscapeSqlLiteral(PTypeID_);
            ETypeID = EscapeSqlLiteral(ETypeID);
            BTypeID_ = EscapeSqlLiteral(BTypeID_);
            UserId = EscapeSqlLiteral(UserId);
            DataTable ds = new DataTable();
            StringBuilder strSql = new StringBuilder();
            // Rows come out sorted by colour id only, so rows for different bills and products can
            // interleave.
            string sort = " order by d.colorid ";
            string PTyp = "";
            string Btyp = "";
            string PTypw = "";
            string BTypw = "";
            string SSTypw = string.Empty;

            // PNum "1" adds no product-rights join. Any other value left-joins Belrator_PRight and
            // filters W.Etypeid to the user in WHERE. That filter removes products with no rights
            // row for this user, because their W columns are NULL.
            if (PNum == "1")
            {
                PTyp = "   ";
                PTypw = " ";
            }
            else
            {
                PTyp = " left join Belrator_PRight W  on W.RightID=P.typeId ";
                PTypw = " and w.Etypeid='" + UserId + "'  ";
            }
            // The same scheme for clients: BNum "1" leaves BType unfiltered, and any other value
            // keeps only clients that have a Belrator_BRight row for this user.
            if (BNum == "1")
            {
                Btyp = "   ";
                BTypw = "";
            }
            else
            {
                Btyp = "  left join  Belrator_BRight wb on BT.typeId=wb.RightID  ";
                BTypw = " and wb.Etypeid='" + UserId + "'";
            }

            // Builds the branch condition. An empty STypeID_ gives LIKE '%', which matches any
            // non-null BranchID. A single id gives a prefix match. A comma list becomes one
            // parenthesised OR group, so "01,02,03" yields (a.BranchID like '01%' or a.BranchID
            // like '02%' or a.BranchID like '03%' ).
            string SqlString1 = "";
            if (STypeID_.ToString().Trim() == "")
            {
                SqlString1 = "  And a.BranchID like '" + STypeID_ + "%'  ";
            }
            else
            {
                string[] ch2 = STypeID_.Split(',');
                if (ch2.Length == 1)
                {
                    SqlString1 = "  And a.BranchID like '" + STypeID_ + "%'  ";
                }
                else
                {
                    // The first piece opens the parenthesis and the last piece closes it, so a
                    // list needs at least two pieces; the outer Length == 1 check guarantees that
                    // here. An empty piece, as from a trailing comma, becomes LIKE '%'.
                    for (int i = 0; i < ch2.Length; i++)
                    {
                        if (i == 0)
                        {
                            SqlString1 = SqlString1 + "  And (a.BranchID like '" + ch2[i] + "%'  ";
                        }
                        else if (i == (ch2.Length - 1))
                        {
                            SqlString1 = SqlString1 + "  or a.BranchID like '" + ch2[i] + "%' ) ";
                        }
                        else
                        {
                            SqlString1 = SqlString1 + "  or a.BranchID like '" + ch2[i] + "%'  ";
                        }
                    }
                }
            }
            strSql.Append(@" Select  a.number BillCode,p.unit1,bt.usercode busercode,bt.fullname bfullname,a.date,P.TypeID AS PTypeID_,P.UserCode as PTypeCode,P.FullName as PTypeName,e.sizeid SizeID,e.name Size, d.colorid ColorID,d.name ColorName,    ");
            // Type is always returned as an empty string, so the column exists in the result
            // without carrying data.
            strSql.Append("   '' Type,    ");

            // Quantity is the negated sum of the detail rows, so stored -3 contributes 3. A whole
            // result is shown with two decimals (5 gives '5.00'); any other is rounded to one
            // decimal (2.56 gives '2.6'). The value comes back as varchar, not as a number.
            strSql.Append(@" CASE WHEN Cast(SUM(-c.Qty)  as int)=SUM(-c.Qty)    THEN Cast(Cast(SUM(-c.Qty) as decimal(18,2)) as varchar(20))    ");
            strSql.Append(@" ELSE Cast(Cast(SUM(-c.Qty)    as decimal(18,1)) as varchar(20)) END  as Qty,     ");
            // Average price is line money over line quantity, taken from DlyData (B) rather than
            // from the size/colour detail rows (C). A zero quantity yields '0' so the division is
            // never run. Whole prices get two decimals and others get one, as with Qty.
            strSql.Append(" case when sum(-b.qty)=0  then '0' else case WHEN Cast(sum(-B.SaleMoney)/sum(-B.qty) as int)=sum(-B.SaleMoney)/sum(-B.qty) THEN Cast(Cast(sum(-B.SaleMoney)/sum(-B.qty) as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(sum(-B.SaleMoney)/sum(-B.qty) as decimal(18,1)) as varchar(20)) end END as Price,  ");

            // Total follows the same formatting rule as Qty, applied to the negated detail
            // SaleMoney.
            strSql.Append(@" CASE WHEN Cast(sum(-c.SaleMoney) as int)=sum(-c.SaleMoney)    ");
            strSql.Append(@" THEN Cast(Cast(sum(-c.SaleMoney)  as decimal(18,2)) as varchar(20))     ");
            strSql.Append(@" ELSE Cast(Cast(sum(-c.SaleMoney)  as decimal(18,1)) as varchar(20)) END as Total      ");

            // The tables are comma-joined, and the join conditions sit in WHERE. The permission
            // join text is placed directly after PType p and after BType BT, so each LEFT JOIN
            // binds to the table it references.
            strSql.Append(@" From Dlyndx A,DlyData B,DlyDataDetail C,Color D,Size E,PType p " + PTyp + " ,BType BT  " + Btyp);
            // Only vouchers whose vchtype is in this list, with Redold 'F' and Draft '2', are
            // counted.
            strSql.Append(@" Where A.vchcode=B.vchcode and (A.vchtype='11' Or A.vchtype='12' Or A.vchtype='45' Or A.vchtype='24'  or A.vchtype='222' Or A.vchtype='224' ) and A.Redold='F' and A.Draft='2'    ");
            strSql.Append(@" and  B.PTypeID=P.TypeID    ");
            strSql.Append(@"AND B.Vchcode =C.Vchcode  AND B.DlyOrder =C.DlyOrder    " + PTypw + BTypw + SSTypw);
            strSql.Append(@" AND C.SizeID =E.SizeId AND C.ColorID=D.ColorID  AND P.Deleted='0' and  BT.TypeID=A.BTypeID   ");
            // Dates are compared against quoted literals and both ends are inclusive. A date
            // column that carries a time part is compared against EndDate as given.
            strSql.Append(@" and A.Date>= '" + BeginDate + "' and A.Date<='" + EndDate + "' " + SqlString1);
            // Each id filter is a prefix LIKE, so an empty argument becomes '%' and leaves every
            // non-null value in.
            strSql.Append(@" and P.TypeID LIKE '" + PTypeID_ + "%'  and BT.TypeID  Like  '" + BTypeID_ + "%'   ");
            strSql.Append(@"  And A.KTypeID like '" + KTypeID_ + "%' and A.ETypeID like  '" + ETypeID + "%'    ");
            // Bill number, date, size and colour are among the grouping columns, so each bill
            // produces separate rows per size and colour of each product.
            strSql.Append(@" GROUP BY  P.TypeID,P.UserCode,P.FullName,a.number ,e.sizeid,p.unit1,d.colorid,e.name,a.date,d.name,bt.usercode,bt.fullname ");
            strSql.Append("  " + sort);
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), ds);
        }
        /// <summary>
        /// Uses the same voucher sources and rights joins as GetFZSaleDetailReport, but groups only
        /// by product. Bill, size, colour, price and total come back as empty strings, so the
        /// result keeps the same column names while carrying only quantity per product.
        /// </summary>
        public override DataTable GetFZSaleDetaillxReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum)
        {
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            BeginDate = EscapeSqlLiteral(BeginDate);
            EndDate = EscapeSqlLiteral(EndDate);
            KTypeID_ = EscapeSqlLiteral(KTypeID_);
            PTypeID_ = EscapeSqlLiteral(PTypeID_);
            ETypeID = EscapeSqlLiteral(ETypeID);
            BTypeID_ = EscapeSqlLiteral(BTypeID_);
            UserId = EscapeSqlLiteral(UserId);
            DataTable ds = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string Fty = "";
            string PTyp;
            string Btyp;
            string PTypw;
            string BTypw;
            string SSTypw = "";
            string _CurrentIDcode = string.Empty;
            // ENum is forced to "1" after getUserPower has set it.
            ENum = "1";
            if (PNum == "1")
            {
                PTyp = "   ";
                PTypw = " ";

            }
            else
            {
                PTyp = " left join Belrator_PRight W  on W.RightID=P.typeId ";
                PTypw = " and w.Etypeid='" + UserId + "'  ";
            }
            if (BNum == "1")
            {
                Btyp = "   ";
                BTypw = "";

            }
            else
            {
                Btyp = "  left join  Belrator_BRight wb on BT.typeId=wb.RightID  ";
                BTypw = " and wb.Etypeid='" + UserId + "'";

            }
            strSql.Append(@" Select '' BillCode,'' unit1,'' busercode,'' bfullname,'' date,P.TypeID AS PTypeID_,P.UserCode as PTypeCode,P.FullName as PTypeName,'' SizeID,'' Size, '' ColorID,'' ColorName,    ");
            strSql.Append("   '' Type,    ");

            strSql.Append(@" CASE WHEN Cast(SUM(-c.Qty)  as int)=SUM(-c.Qty)    THEN Cast(Cast(SUM(-c.Qty) as decimal(18,2)) as varchar(20))    ");
            // Qty keeps the whole-versus-fraction formatting; Price and Total are constant empty
            // strings in this summary.
            strSql.Append(@" ELSE Cast(Cast(SUM(-c.Qty)    as decimal(18,1)) as varchar(20)) END  as Qty, '' Price ,'' Total     ");

            strSql.Append(@" From Dlyndx A,DlyData B,DlyDataDetail C,Color D,Size E,PType p " + PTyp + " ,BType BT  " + Btyp);
            strSql.Append(@" Where A.vchcode=B.vchcode and (A.vchtype='11' Or A.vchtype='12' Or A.vchtype='45' Or A.vchtype='24'  or A.vchtype='222' Or A.vchtype='224' ) and A.RedWord='F' and A.Draft='2'    ");
            strSql.Append(@" and  B.PTypeID=P.TypeID    ");
            strSql.Append(@"AND B.Vchcode =C.Vchcode  AND B.DlyOrder =C.DlyOrder    " + PTypw + BTypw + SSTypw);
            strSql.Append(@" AND C.SizeID =E.SizeId AND C.ColorID=D.ColorID  AND P.Deleted='0' and  BT.TypeID=A.BTypeID   ");
            strSql.Append(@" and A.Date>= '" + BeginDate + "' and A.Date<='" + EndDate + "' ");
            strSql.Append(@" and P.TypeID LIKE '" + PTypeID_ + "%'  and BT.TypeID  Like  '" + BTypeID_ + "%'   ");
            strSql.Append(@"  And A.KTypeID like '" + KTypeID_ + "%' and A.ETypeID like  '" + ETypeID + "%'    ");
            // Grouping by product alone collapses every bill, size and colour into one quantity
            // per product.
            strSql.Append(@"   GROUP BY  P.TypeID,P.UserCode,P.FullName  ");
            strSql.Append("  " + Fty);
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), ds);
        }
        /// <summary>
        /// Lists each client whose Sonnum is '0' with its receivable or payable balance, netted per
        /// client from branchbtype, and runs the query through sql_table.
        /// </summary>
        public override DataTable GetBTypeAPTotalLinerReport(string DbName, string STypeID_, string BTypeID_, int j, string UserId, string BNum)
        {
            // BNum from the arguments can be replaced here, and it decides below which source
            // table and filter are used.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            BTypeID_ = EscapeSqlLiteral(BTypeID_);
            UserId = EscapeSqlLiteral(UserId);
            DataTable ds = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string tablename = "";
            string where = "";
            string whileSql1 = "";

            if (BTypeID_ == "00000")
            {
                j = 0;

            }
            if (UserId == "00001")
            {
                tablename = " BType B ";
                where = " where ";
            }
            if (BNum == "1")
            {
                tablename = " BType B ";
                where = " where ";
            }
            else
            {
                tablename = "Belrator_BRight w left join BType B on w.RightID=b.TypeId and w.Etypeid='" + UserId + "' ";
                where = " ,Belrator_BRight w where  w.RightID=a.btypeid and w.Etypeid='" + UserId + "' and  ";
            }
            // Only an id longer than five characters narrows the list to exactly that client.
            // "00000", or any five-character id, leaves the whole leaf list.
            if (BTypeID_.Length > 5)
            {
                whileSql1 = " AND b.TypeID='" + BTypeID_ + "' ";
            }
            // A NULL balance, from a client with no row in the left-joined subquery, makes the int
            // comparison unknown, so the ELSE branch runs and IsNull turns it into '0.00'. Both
            // branches produce two decimals.
            strSql.Append(@"    Select B.TypeID as BTypeID_,B.ParID,B.Sonnum as Sonnum, B.FullName as BTypeName,  CASE WHEN Cast(BB.ARTotal as int)=BB.ARTotal THEN Cast(Cast(BB.ARTotal as decimal(18,2)) as varchar(20))    ");
            strSql.Append(@" ELSE Cast(Cast(IsNull(BB.ARTotal,'0') as decimal(18,2)) as varchar(20)) END as ARTotal ,  ");
            strSql.Append(@" CASE WHEN Cast(BB.APTotal as int)=BB.APTotal THEN Cast(Cast(BB.APTotal as decimal(18,2)) as varchar(20))   ");
            strSql.Append(@" ELSE Cast(Cast(IsNull(BB.APTotal,'0') as decimal(18,2)) as varchar(20)) END  as APTotal  ");
            strSql.Append(@" From  " + tablename + " left join ( ");
            // Three nested levels are built here. The innermost sums ArTotal and ApTotal per
            // client from branchbtype. The next level nets them into one side. The outer level
            // sums the netted values per btype row, with ISNULL giving 0 to clients that have no
            // rows.
            strSql.Append(@" SELECT  br.btypeid,ArTotal,ApTotal ");
            strSql.Append("\tFROM  \t( \tSELECT a.TypeID btypeid,");
            strSql.Append(@" SUM(ISNULL(b.ArTotal, 0)) ArTotal, ");
            strSql.Append(@" SUM(ISNULL(b.ApTotal, 0)) ApTotal ");
            strSql.Append(@" FROM    btype a  ");
            strSql.Append(" LEFT JOIN  (\tSELECT btypeid, ");
            // Netting keeps only the larger side: ArTotal 500 with ApTotal 200 gives ARTotal 300
            // and APTotal 0, while ArTotal 100 with ApTotal 250 gives ARTotal 0 and APTotal 150.
            strSql.Append(" \tCASE WHEN ArTotal >= ApTotal THEN ArTotal - ApTotal ELSE 0 END AS ARTotal, ");
            strSql.Append(@"  CASE WHEN ArTotal < ApTotal THEN APTotal - ARTotal ELSE 0 END AS APTotal  ");
            strSql.Append(" FROM  (\t\tselect sum(ArTotal) as ArTotal ,sum(ApTotal) as Aptotal,btypeid from branchbtype a " + where);
            // Keeps only branchbtype rows whose btypeid is returned by dbo.FN_GetPowerRangeBList
            // for the requested client id, and skips branches whose id starts with 00004.
            strSql.Append(@"  EXISTS(SELECT 1 FROM (SELECT typeid FROM dbo.FN_GetPowerRangeBList('00000', '" + BTypeID_ + "', '1,2,3,4,5,6,7')) b WHERE a.btypeid = b.typeid)  ");
            strSql.Append(@" AND a.branchid NOT LIKE '00004%' ");
            strSql.Append(@" group by btypeid ");
            strSql.Append("  ) a  ) b  \tON a.TypeID =  b.BTypeID  ");
            // Client ids '00006' and '00007' are left out of the balance totals.
            strSql.Append(@"WHERE   a.typeid NOT IN ( '00006', '00007' ) ");
            strSql.Append("\tGROUP BY a.TypeID  ");
            strSql.Append(@" ) br where 1=1 ");
            strSql.Append(@" )bb on BB.btypeid=B.TypeID    ");
            // Only rows with Deleted '0' and Sonnum '0' are listed, ordered by TypeID.
            strSql.Append(" where B.Deleted='0'    AND  B.sonnum='0'" + whileSql1);
            strSql.Append(@"  ORDER BY b.TypeID ");
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), ds);
        }
        /// <summary>
        /// Makes two procedure calls for one account id. FZGetCurrentTotal is run with starttime as
        /// its end date, and a copy of its table is returned through dtTotal. FZMXZBGetAllList_CS
        /// then lists the movements between starttime and endtime, and that list is the return
        /// value.
        /// </summary>
        public override DataTable GetReceivableListfz(string DbName, string STypeID_, string starttime, string endtime, string BTypeID_, ref DataTable dtTotal)
        {

            Dictionary<string, object> ParamList = new Dictionary<string, object>();
            ParamList.Add("szSelect", "Btype");
            // The same account id goes to both calls, so the total and the list describe one
            // account; GetPayableListfz differs only in this id.
            ParamList.Add("szAtypeid", "0000100005");
            ParamList.Add("szPtypeid", "");
            ParamList.Add("szBtypeid", BTypeID_);
            ParamList.Add("szEtypeid", "");
            ParamList.Add("szKtypeid", "");
            ParamList.Add("Enddate", starttime);
            ParamList.Add("dQty", "");
            ParamList.Add("dTotal", "");
            ParamList.Add("BranchId", STypeID_);
            ParamList.Add("OperatorId", "00000");
            ParamList.Add("IsStop", 0);
            ParamList.Add("includeYS", 0);
            ParamList.Add("includeYF", 0);
            ParamList.Add("ViewAllStock", 0);
            // dtTotal is passed in as the helper's target table, and the caller then gets
            // DataTable.Copy of the result, which holds the same schema and rows in a separate
            // instance.
            dtTotal = SQLDBManger.getDbHelper(DbName).sql_table_fzye("FZGetCurrentTotal", dtTotal, ParamList).Copy();
            DataTable ds = new DataTable();
            Dictionary<string, object> ParamList1 = new Dictionary<string, object>();

            ParamList1.Add("cMode", "BK");
            ParamList1.Add("szAtypeId", "0000100005");
            ParamList1.Add("szPtypeId", "");
            ParamList1.Add("szBtypeId", BTypeID_);
            ParamList1.Add("szEtypeId", "");
            ParamList1.Add("szKtypeId", "");
            ParamList1.Add("szPeriod", "");
            ParamList1.Add("szBeginData", starttime);
            ParamList1.Add("szEndData", endtime);
            ParamList1.Add("ifjs", "0");
            ParamList1.Add("ifstop", "");
            ParamList1.Add("ifdraft", "");
            ParamList1.Add("ifpost", "");
            ParamList1.Add("SaleTraitname", "");
            ParamList1.Add("deptid", "");
            ParamList1.Add("CustType", "");
            ParamList1.Add("Branchid", STypeID_);
            ParamList1.Add("OperatorId", "00000");
            ParamList1.Add("IncludeYSYF", "1");
            ParamList1.Add("attrib", "-1");
            ParamList1.Add("attribTypeid", "-1");
            ParamList1.Add("showDetail", "0");
            ParamList1.Add("IncludeOAP", "");
            ParamList1.Add("AtypeIDRecList", "");
            ParamList1.Add("ViewAllStock", "7276192");
            ds = SQLDBManger.getDbHelper(DbName).sql_table_erpfz("FZMXZBGetAllList_CS", ds, ParamList1);
            // Count is checked first so that Rows[0] is never read on an empty result. When the
            // first cell of the first row is "B", the method returns a new DataTable with no
            // columns and no rows, so callers must handle a table without columns.
            if (ds.Rows.Count > 0 && ds.Rows[0][0].ToString() == "B")
            {
                ds = new DataTable();
            }
            return ds;

        }
        /// <summary>
        /// Sums sales per client, product, colour and size over the date range, with the largest
        /// quantity first.
        /// </summary>
        public override DataTable GetSaleDetaillxReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum)
        {
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            BeginDate = EscapeSqlLiteral(BeginDate);
            EndDate = EscapeSqlLiteral(EndDate);
            KTypeID_ = EscapeSqlLiteral(KTypeID_);
            PTypeID_ = EscapeSqlLiteral(PTypeID_);
            ETypeID = EscapeSqlLiteral(ETypeID);
            BTypeID_ = EscapeSqlLiteral(BTypeID_);
            UserId = EscapeSqlLiteral(UserId);
            DataTable ds = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string _CurrentIDcode = string.Empty;
            string PTyp;
            string PTypw;
            string Btyp;
            string BTypw;
            // PNum other than "1" makes Belrator_PRight the driving table. The Etypeid test sits
            // in the ON clause, so rights rows for other users leave P NULL and are then dropped
            // by B.PTypeID=P.TypeID. PTypw also ties each line's product to the rights row.
            if (PNum == "1")
            {
                PTyp = " PType p ";
                PTypw = " ";
            }
            else
            {
                PTyp = " Belrator_PRight W left join PType P on W.RightID=P.typeId and w.Etypeid='" + UserId + "'";
                PTypw = "AND B.PTypeID=w.rightid";
            }
            // The client fragment starts with a comma because it continues the FROM list after the
            // product source. Any BNum other than "1" keeps only clients that have a rights row
            // for this user.
            if (BNum == "1")
            {
                Btyp = "  ,BType BT";
                BTypw = "";
            }
            else
            {
                Btyp = " ,Belrator_BRight wb left join BType BT on BT.typeId=wb.RightID and wb.Etypeid='" + UserId + "' ";
                BTypw = " and A.BTypeID=wb.RightID ";
            }
            // BillDate and Type are constant empty strings; grouping has no date, so one row
            // covers the whole range.
            strSql.Append(@" Select '' BillDate,BT.TypeId AS BTypeID_,BT.UserCode AS BTypeCode,BT.FullName as BTypeName, P.TypeID AS PTypeID_,P.UserCode as PTypeCode,P.FullName as PTypeName,    ");
            strSql.Append("   '' Type,  P.Unit1 as Unit, D.ColorID,D.Name Color,E.SizeID,E.Name Size,    ");
            strSql.Append(@" CASE WHEN Cast(SUM(-c.Qty)  as int)=SUM(-c.Qty)    THEN Cast(Cast(SUM(-c.Qty) as decimal(18,2)) as varchar(20))    ");
            strSql.Append(@" ELSE Cast(Cast(SUM(-c.Qty)    as decimal(18,1)) as varchar(20)) END  as Qty,     ");
            strSql.Append(" case when sum(-b.qty)=0  then '0' else case WHEN Cast(sum(-B.SaleMoney)/sum(-B.qty) as int)=sum(-B.SaleMoney)/sum(-B.qty) THEN Cast(Cast(sum(-B.SaleMoney)/sum(-B.qty) as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(sum(-B.SaleMoney)/sum(-B.qty) as decimal(18,1)) as varchar(20)) end END as Price,  ");

            strSql.Append(@" CASE WHEN Cast(sum(-c.SaleMoney) as int)=sum(-c.SaleMoney)    ");
            strSql.Append(@" THEN Cast(Cast(sum(-c.SaleMoney)  as decimal(18,2)) as varchar(20))     ");
            strSql.Append(@" ELSE Cast(Cast(sum(-c.SaleMoney)  as decimal(18,1)) as varchar(20)) END as Total      ");

            strSql.Append(@" From Dlyndx A,DlyData B,DlyDataDetail C,Color D,Size E," + PTyp);
            strSql.Append(Btyp+"  ");
            strSql.Append(@" Where A.vchcode=B.vchcode and (A.vchtype='11' Or A.vchtype='12' Or A.vchtype='45' Or A.vchtype='24'  or A.vchtype='222' Or A.vchtype='224' ) and A.RedWord='F' and A.Draft='2'    ");
            strSql.Append(@" and  B.PTypeID=P.TypeID " + PTypw + @" AND B.Vchcode =C.Vchcode  AND B.DlyOrder =C.DlyOrder    ");
            strSql.Append(@" AND C.SizeID =E.SizeId AND C.ColorID=D.ColorID  AND P.Deleted='0' and  BT.TypeID=A.BTypeID " + BTypw + "  ");
            strSql.Append(@" and A.Date>= '" + BeginDate + "' and A.Date<='" + EndDate + "' ");
            strSql.Append(@" and P.TypeID LIKE '" + PTypeID_ + "%'  and BT.TypeID  Like  '" + BTypeID_ + "%'   ");
            strSql.Append(@"  And A.KTypeID like '" + KTypeID_ + "%' and A.ETypeID like  '" + ETypeID + "%'    ");
            strSql.Append(@" GROUP BY  P.TypeID,P.UserCode,P.FullName, ");
            // Ordering by the negated quantity sum in descending order puts the best-selling
            // product, colour and size rows first.
            strSql.Append(@" P.Unit1, D.ColorID,D.Name,E.SizeID,E.Name,  BT.TypeId,BT.UserCode,BT.FullName order by SUM(-c.Qty) desc  ");
            ds = SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), ds);
            return ds;
        }
        /// <summary>
        /// Returns one row for KTypeID_ when its stock row has sonnum 0, and one row for each stock
        /// row whose parid is KTypeID_. Each row carries quantity, average price, total, margin and
        /// margin rate for the sales of every warehouse id that starts with the row's id.
        /// </summary>
        public override DataTable GetKTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId, string Num, string BNum, string DTypeID_, string ENum, string KNum, int NotZreo)
        {
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            STypeID_ = EscapeSqlLiteral(STypeID_);
            BeginDate = EscapeSqlLiteral(BeginDate);
            EndDate = EscapeSqlLiteral(EndDate);
            KTypeID_ = EscapeSqlLiteral(KTypeID_);
            PTypeID_ = EscapeSqlLiteral(PTypeID_);
            ETypeID = EscapeSqlLiteral(ETypeID);
            BTypeID_ = EscapeSqlLiteral(BTypeID_);
            UserId = EscapeSqlLiteral(UserId);
            DataTable ds = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string Ptyp = "";
            string Ptypw = "";
            string sktyp = "";
            string sktypw = "";
            // For "00000", j becomes 0, so sales are grouped by their first five characters only.
            if (KTypeID_ == "00000")
            {
                j = 0;

            }
            string ktyp = "";
            string ktypw = "";
            // UserId "00000" skips every rights join. Otherwise each flag other than "1" adds its
            // own join: product and client joins on the sales rows, and warehouse joins on both
            // the outer stock list (WK) and the inner sales rows (WKk).
            if (UserId == "00000")
            {
                Ptyp = "   ";
                Ptypw = "  ";
            }
            else
            {
                if (PNum == "1")
                {
                    Ptyp = Ptyp + "  ";

                }
                else
                {
                    Ptyp = Ptyp + " left join  Belrator_PRight W   on W.RightID=s.PtypeId ";
                    Ptypw = Ptypw + "  and w.Etypeid='" + UserId + "'";
                }
                if (BNum == "1")
                {
                    Ptyp = Ptyp + "   ";
                }
                else
                {
                    Ptyp = Ptyp + "  left join Belrator_BRight wb on wb.RightID=s.BtypeId    ";
                    Ptypw = Ptypw + "  and wb.Etypeid='" + UserId + "'";
                }
                if (KNum == "1")
                {
                    ktyp = ktyp + "   ";
                    sktyp = "      ";
                }
                else
                {

                    ktyp = ktyp + " left join Belrator_KRight WK    on WK.RightID=stock.typeId  ";
                    ktypw = ktypw + " and WK.Etypeid='" + UserId + "' ";
                    sktyp = "  left join  Belrator_KRight WKk   on WKk.RightID=s.ktypeId  ";
                    sktypw = " and WKk.Etypeid='" + UserId + "' ";
                }
            }
            // The branch filter is built the same way as in GetFZSaleDetailReport, and it applies
            // to the Branch table left-joined on s.BranchID.
            string SqlString1 = "";
            if (STypeID_.ToString().Trim() == "")
            {
                SqlString1 = "  And a.BranchID like '" + STypeID_ + "%'  ";
            }
            else
            {
                string[] ch2 = STypeID_.Split(',');
                if (ch2.Length == 1)
                {
                    SqlString1 = "  And a.BranchID like '" + STypeID_ + "%'  ";
                }
                else
                {
                    for (int i = 0; i < ch2.Length; i++)
                    {
                        if (i == 0)
                        {
                            SqlString1 = SqlString1 + "  And (a.BranchID like '" + ch2[i] + "%'  ";
                        }
                        else if (i == (ch2.Length - 1))
                        {
                            SqlString1 = SqlString1 + "  or a.BranchID like '" + ch2[i] + "%' ) ";
                        }
                        else
                        {
                            SqlString1 = SqlString1 + "  or a.BranchID like '" + ch2[i] + "%'  ";
                        }
                    }
                }
            }
            string sqlw = "";
            // With NotZreo 1, warehouses with zero quantity are dropped. Warehouses with no sales
            // are dropped too, because their kk.Qty is NULL and the <> comparison is unknown.
            if (NotZreo == 1)
            {
                sqlw = " and kk.Qty<>'0'  ";
            }
            // MTotal is total minus cost. MlRate is that margin as a percentage of total and is 0
            // when total is 0; for example Total 200 and CostTotal 150 give MTotal 50.00 and
            // MlRate 25.00.
            strSql.Append("  SELECT stock.FullName kTypeName,STOCK.UserCode KTypeCode, stock.SonNum Sonnum,stock.ParID ParID, kk.KtypeID KTypeID_,kk.price Price,");
            strSql.Append(" CAST(kk.Qty AS DECIMAL(18,2)) Qty,CAST(kk.Total  AS  DECIMAL(18,2) ) Total,CAST(kk.Total-kk.CostTotal AS DECIMAL(18,2) ) MTotal,CASE WHEN kk.Total=0 THEN CAST(0 AS dec(18,2)) ELSE cast((kk.Total-kk.CostTotal)/kk.Total*100 as dec(18,2)) END   AS MlRate FROM  stock " + ktyp + " LEFT JOIN (");

            // Sales are grouped by the first len(KTypeID_)+j characters of Ktypeid; for example, a
            // five-character KTypeID_ with j 5 groups by the first ten characters. Each group is
            // then matched to stock.TypeID, so a listed warehouse collects every sale whose id
            // begins with its own id. Price is the tax-inclusive total over quantity, and 0 when
            // quantity is 0.
            strSql.Append(" SELECT  SubString(S.Ktypeid,1,len('" + KTypeID_ + "')+" + j + ")   AS KtypeID,SUM(-S.[Qty]) AS [Qty] ,CASE WHEN SUM(-S.[Qty])='0' THEN '0' ELSE CAST(SUM(-S.[Tax_Total])/SUM(-S.[Qty]) AS DECIMAL(18,2)) END price, SUM(-S.[Tax_Total]) AS [Total],SUM(-S.total) AS ZQTotal ,");
            strSql.Append("    SUM(-S.[Tax_Total]) AS [Tax_Total] , SUM(-S.[TaxTotal]) AS [TaxTotal] ,SUM(-S.[CostTotal]) AS [CostTotal] , SUM(-s.Total) AS [BeginDiscountTotal]  ");


            strSql.Append(" FROM    DlyData S   " + sktyp);
            // These inner joins drop any sales row whose product, client, employee, warehouse or
            // voucher type has no matching row.
            strSql.Append(" INNER JOIN dbo.Ptype FilterP ON s.PtypeId = FilterP.TypeId");
            strSql.Append(" INNER JOIN dbo.Btype FilterB ON s.BtypeId = FilterB.TypeId");
            strSql.Append(" INNER JOIN dbo.Employee FilterE ON s.EtypeId = FilterE.TypeId");
            strSql.Append(" INNER JOIN dbo.Stock FilterK ON s.ktypeId = Filterk.typeId");
            strSql.Append("  INNER JOIN dbo.VchType FilterV ON s.vchtype = FilterV.vchtype");
            strSql.Append("  LEFT JOIN dbo.Branch a ON a.BranchID=s.BranchID " + Ptyp);
            strSql.Append("    WHERE   s.[date] >='" + BeginDate + "' AND s.[date] <=   '" + EndDate + "'  " + Ptypw + sktypw);
            strSql.Append("     AND s.BtypeId LIKE '" + BTypeID_ + "%' AND s.PtypeId LIKE '" + PTypeID_ + "%' AND s.EtypeId LIKE '" + ETypeID + "%'   " + SqlString1);
            // Only Redold 'F' rows from the listed voucher types are kept, and warehouses whose id
            // starts with 00004 are excluded.
            strSql.Append("    AND s.Redold = 'F' AND FilterK.TypeID NOT LIKE '00004%' AND s.vchtype IN (11,12,24,45,100,222,224) ");
            // Types 222 and 224 count only when usedtype is '1'; the other listed types count
            // regardless.
            strSql.Append(" AND (  s.Vchtype NOT IN (222, 224)  OR usedtype = '1' ) ");

            strSql.Append(" GROUP BY SubString(S.Ktypeid,1,len('" + KTypeID_ + "')+" + j + ")  )kk ON kk.KtypeID=stock.TypeID  ");
            // Stock rows are kept when the row is KTypeID_ itself with sonnum 0, or when its parid
            // is KTypeID_. The LEFT JOIN keeps such warehouses even when they have no sales, with
            // NULL figures.
            strSql.Append(" WHERE  ((stock.typeid = '" + KTypeID_ + "' AND   stock.sonnum = 0 ) OR stock.parid = '" + KTypeID_ + "')  " + ktypw);
            // Warehouses whose id starts with 00004 or 99999 are never listed.
            strSql.Append(" AND     (stock.typeid NOT LIKE '00004%')  AND (stock.typeid  NOT LIKE '99999%') " + sqlw);


            ds = SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), ds);
            return ds;
        }
        /// <summary>
        /// Follows the same two-call sequence as GetReceivableListfz with a different fixed account
        /// id. The total for starttime goes back through dtTotal, and the movement list between the
        /// dates is returned.
        /// </summary>
        public override DataTable GetPayableListfz(string DbName, string STypeID_, string starttime, string endtime, string BTypeID_, ref DataTable dtTotal)
        {
            Dictionary<string, object> ParamList = new Dictionary<string, object>();
            ParamList.Add("szSelect", "Btype");
            ParamList.Add("szAtypeid", "0000200001");
            ParamList.Add("szPtypeid", "");
            ParamList.Add("szBtypeid", BTypeID_);
            ParamList.Add("szEtypeid", "");
            ParamList.Add("szKtypeid", "");
            ParamList.Add("Enddate", starttime);
            ParamList.Add("dQty", "");
            ParamList.Add("dTotal", "");
            ParamList.Add("BranchId", STypeID_);
            ParamList.Add("OperatorId", "00000");
            ParamList.Add("IsStop", 0);
            ParamList.Add("includeYS", 0);
            ParamList.Add("includeYF", 0);
            ParamList.Add("ViewAllStock", 0);
            dtTotal = SQLDBManger.getDbHelper(DbName).sql_table_fzye("FZGetCurrentTotal", dtTotal, ParamList).Copy();
            Dictionary<string, object> ParamList1 = new Dictionary<string, object>();

            ParamList1.Add("cMode", "BK");
            ParamList1.Add("szAtypeId", "0000200001");
            ParamList1.Add("szPtypeId", "");
            ParamList1.Add("szBtypeId", BTypeID_);
            ParamList1.Add("szEtypeId", "");
            ParamList1.Add("szKtypeId", "");
            ParamList1.Add("szPeriod", "");
            ParamList1.Add("szBeginData", starttime);
            ParamList1.Add("szEndData", endtime);
            ParamList1.Add("ifjs", "0");
            ParamList1.Add("ifstop", "");
            ParamList1.Add("ifdraft", "");
            ParamList1.Add("ifpost", "");
            ParamList1.Add("SaleTraitname", "");
            ParamList1.Add("deptid", "");
            ParamList1.Add("CustType", "");
            ParamList1.Add("Branchid", STypeID_);
            ParamList1.Add("OperatorId", "00000");
            ParamList1.Add("IncludeYSYF", "1");
            ParamList1.Add("attrib", "-1");
            ParamList1.Add("attribTypeid", "-1");
            ParamList1.Add("showDetail", "0");
            ParamList1.Add("IncludeOAP", "");
            ParamList1.Add("AtypeIDRecList", "");
            ParamList1.Add("ViewAllStock", "7276192");
            DataTable ds = new DataTable();
            ds = SQLDBManger.getDbHelper(DbName).sql_table_erpfz("FZMXZBGetAllList_CS", ds, ParamList1);
            // As in the receivable list, a first cell of "B" turns the result into an empty table
            // with no columns.
            if (ds.Rows.Count > 0 && ds.Rows[0][0].ToString() == "B")
            {
                ds = new DataTable();
            }
            return ds;
        }

        /// <summary>
        /// Doubles every apostrophe so the value can sit inside a single-quoted SQL literal, for
        /// example ab'c becomes ab''c. A null argument is returned as null and is not changed.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

    }
}
