/*
 * Builds sales, stock and account-total reports for the phone interface from the bill, stock and
 * type tables, and passes bill auditing and bill-detail lookups to stored procedures. Most report
 * methods first call getUserPower with the right flags passed by reference, then double the single
 * quotes in their text filters, then build T-SQL text with a StringBuilder. Unless the user id is
 * "00000", those flags decide which Belrator_*Right tables are joined to limit rows to the user's
 * rights. Every query runs on the helper that SQLDBManger.getDbHelper returns for DbName, and the
 * resulting DataTable goes back to the caller.
 */
namespace DBUtility.PhoneInterface
{
    using System;
    using System.Data;
    using Model;
    using System.Text;
    using DBUtility;
    using System.Data.SqlClient;
    using DBUtility.PhoneInterface;
    using DBUtility.DBManager;
    using System.Linq;
    public partial class PELTEZA : BasePhoneInterface
    {
        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted T-SQL literal, for example
        /// O'Neil becomes O''Neil; null stays null.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns one row per product class directly under PTypeID_, or for PTypeID_ itself when
        /// it has no children, with the quantity, average price, amount and MTotal sold in the date
        /// range. The filters on store, department, employee and customer match as prefixes.
        /// </summary>
        public override DataTable GetPTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId, string Num, string BNum, string DTypeID_, string ENum, string KNum, int NotZreo)
        {


            // Runs before the escaping below, so getUserPower gets the raw UserId; the flags are
            // passed by reference so that this call can set them before the rights checks below
            // read them.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            UserId = EscapeSqlLiteral(UserId);
            BeginDate = EscapeSqlLiteral(BeginDate);
            EndDate = EscapeSqlLiteral(EndDate);
            KTypeID_ = EscapeSqlLiteral(KTypeID_);
            PTypeID_ = EscapeSqlLiteral(PTypeID_);
            ETypeID = EscapeSqlLiteral(ETypeID);
            BTypeID_ = EscapeSqlLiteral(BTypeID_);
            DTypeID_ = EscapeSqlLiteral(DTypeID_);
            DataTable dt = new DataTable();
            StringBuilder sbStr = new StringBuilder();

            string tableName = "";
            string wstr = "";
            string order = "";

            // A null or unknown SortID leaves order empty, so the rows come back in whatever order
            // the server returns them.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    // Qty, Total and Price here are the column aliases of the outer select, which
                    // ORDER BY may use.
                    order = " order by cast(Qty as DECIMAL(10,2)) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    order = " order by cast(Qty as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    order = " order by cast(Total as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    order = " order by cast(Total as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    order = " order by cast(Price as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    order = " order by cast(Price as DECIMAL(10,2)) asc  ";
                }
            }
            // WR repeats the user filter in the outer WHERE whenever the product-rights table is
            // the outer source; it stays empty otherwise.
            string WR = "";
            // The user id "00000" skips every rights join, so all products and all bills in range
            // are counted.
            if (UserId == "00000")
            {
                tableName = " PType P ";
                wstr = " where ";
            }
            else
            {
                if (Num == "1")
                {
                    tableName = " PType P ";
                }
                else
                {
                    tableName = " Belrator_PRight W left join PType P on W.RightID=P.typeId and w.Etypeid='" + UserId + "' ";
                    WR = "   and w.Etypeid='" + UserId + "'    ";
                }
                // wstr is spliced right after the table list of the inner query, so every branch
                // ends in "where" or "and" for the bill-type condition that follows it; the
                // comma-joined right tables restrict bills by customer, product and employee
                // rights in turn.
                if (BNum == "1")
                {
                    wstr = " where ";
                }
                else if (Num == "1")
                {
                    wstr = " ,Belrator_BRight w where w.RightID=BT.TypeID and w.Etypeid='" + UserId + "' and ";
                }
                else if (ENum == "1")
                {
                    wstr = " ,Belrator_PRight wp,Belrator_BRight w where wp.RightID=P.TypeID and w.RightID=BT.TypeID and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and ";
                }
                else
                {
                    wstr = " ,Belrator_PRight wp,Belrator_BRight w,Belrator_ERight we where we.RightID=e.TypeID and wp.RightID=P.TypeID and w.RightID=BT.TypeID and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and we.Etypeid='" + UserId + "' and ";
                }
            }


            sbStr.Append(" Select P.TypeID AS PTypeID_,P.ParID as ParID,P.Standard PStandard  , P.Type  PType,P.Sonnum as Sonnum, P.UserCode as PTypeCode,P.FullName as PTypeName,P.Unit1 as Unit,  ");
            sbStr.Append(" cast( b.qty as decimal(18,2))  as Qty,  ");
            // Price and Total come back as text with two decimals, and as '0' when a product class
            // had no matching sales, because ISNULL covers the left-join gaps.
            sbStr.Append(" CASE WHEN Cast( ISNULL(CAST(B.Price AS DECIMAL(18,2)),'0') as bigint)= ISNULL(CAST(B.Price AS DECIMAL(18,2)),'0') THEN Cast(Cast(ISNULL(CAST(B.Price AS DECIMAL(18,2)),'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast( ISNULL(CAST(B.Price AS DECIMAL(18,2)),'0') as decimal(18,2)) as varchar(20)) END as Price,  ");
            // MTotal adds the absolute amount to the absolute cost; if the class has no sales,
            // CostPrice is null and so is MTotal.
            sbStr.Append(" CASE WHEN Cast( ISNULL(CAST(B.Total AS DECIMAL(18,2)),'0') as bigint)= ISNULL(CAST(B.Total AS DECIMAL(18,2)),'0') THEN Cast(Cast(ISNULL(CAST(B.Total AS DECIMAL(18,2)),'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast( ISNULL(CAST(B.Total AS DECIMAL(18,2)),'0') as decimal(18,2)) as varchar(20)) END as Total,Cast( Cast( ISNULL(CAST(abs(B.Total) AS DECIMAL(18,2)),'0') as decimal(18,2))+cast(abs(b.CostPrice) AS DECIMAL(18,2)) as varchar(20)) MTotal  ");
            sbStr.Append(" From " + tableName + " Left Join  (  ");


            // Groups bill lines by the first len(PTypeID_)+j characters of the product TypeID. For
            // example, with PTypeID_ "00001" and j 5 the key is ten characters long, so product
            // "000010000200007" is counted under class "0000100002".
            sbStr.Append(" Select SubString(P.TypeID,1,len('" + PTypeID_ + "')+" + j + ")  as PTypeID,   -Sum(B.Qty) as Qty,  ");
            // The average price is total over quantity, e.g. Qty -4 and Total -100 give 25; a zero
            // quantity gives '0' so there is no division by zero.
            sbStr.Append(" Case When Sum(B.Qty)<>'0' Then IsNull(Sum(B.Total)/Sum(B.Qty),'0') Else '0' End as Price,  ");
            // Quantity and amount are summed and then negated, so the stored signs are flipped in
            // the report. Drafts and red-word bills are left out.
            sbStr.Append(" -Sum(B.Total) as Total,sum( b.costtotal) CostPrice From billindex A,InOutstocktable B,Btype BT,Employee E,Stock K,Ptype P " + wstr + " (A.BillType='11' Or A.BillType='45' or  A.BillType='203'  or  A.BillType='707'  or  A.BillType='151' or  A.BillType='152') and A.Draft='0' and A.RedWord='0' ");
            sbStr.Append(" and A.billId=B.billId And A.ERec=E.Rec And A.BRec=BT.Rec And A.KRec=K.Rec And B.PRec=P.Rec ");
            // Both date bounds are inclusive and compared against the text given.
            sbStr.Append(" and A.BillDate>='" + BeginDate + "'  and A.BillDate<='" + EndDate + "'  and BT.TypeID LIKE  '" + BTypeID_ + "%'  ");
            sbStr.Append(" And K.TypeID like '" + KTypeID_ + "%' AND A.Department like  '" + DTypeID_ + "%'  and E.TypeID like  '" + ETypeID + "%'");
            sbStr.Append(" Group By SubString(P.TypeID,1,len('" + PTypeID_ + "')+" + j + ")  ");
            // Groups with a zero quantity do not match, so their class still appears through the
            // left join, but with empty figures.
            sbStr.Append(" ) B On SubString(B.PTypeID,1,len('" + PTypeID_ + "')+" + j + ")=P.TypeID and B.Qty<>0   ");
            sbStr.Append(" Where  P.Deleted='0'  ");
            // Lists the direct children of PTypeID_, or PTypeID_ itself when it is a leaf (sonnum
            // '0'), so a leaf class reports on itself.
            sbStr.Append(" and (P.ParID ='" + PTypeID_ + "'  Or (P.TypeID='" + PTypeID_ + "'  and P.sonnum='0'))    " + WR + "  " + order);


            return SQLDBManger.getDbHelper(DbName).sql_table(sbStr.ToString(), dt);
        }

        /// <summary>
        /// Runs the auditing procedure on one bill and returns true when the helper reports
        /// success.
        /// </summary>
        public override bool GetReview(string DbName, string STypeID_, string OperatorId, string nBillID, string AudStat, string AudExplain, string BillIndexType, string strReturnBillCode)
        {

            Billtype.GetBillTypeid(BillIndexType, EditionName).Trim();
            // The procedure gets only two type codes: "0" for the listed types and "2" for every
            // other.
            if (BillIndexType == "300" || BillIndexType == "301" || BillIndexType == "0")  //如果是调拨单
            {
                BillIndexType = "0";
            }
            else
            {
                BillIndexType = "2";
            }
            // All values go in as SqlParameter objects, so none of them is quoted by hand here.
            IDataParameter[] para = new IDataParameter[] { 
                    new SqlParameter("@OperatorId", OperatorId),
            new SqlParameter("@nBillID",nBillID),
            new SqlParameter("@AudStat",AudStat),
            new SqlParameter("@AudExplain",AudExplain),
            new SqlParameter("@BillIndexType",BillIndexType), //单据类型
            new SqlParameter("@strReturnBillCode",strReturnBillCode)
            
                    };

            if (SQLDBManger.getDbHelper(DbName).IsRunProcedure("PR_BelratorBillAuditingDeal", para))
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Lists each sale or return line in the date range, newest first, with customer, product,
        /// quantity, price and amount per line. Rows are limited to the caller's product, customer
        /// and employee rights unless the user id is "00000".
        /// </summary>
        public override DataTable GetSaleDetailReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum, int NotZreo)
        {
            // Here PNum, BNum and ENum are the parameters, so getUserPower can overwrite what the
            // caller passed; KNum, ANum and SNum are members.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            UserId = EscapeSqlLiteral(UserId);
            BeginDate = EscapeSqlLiteral(BeginDate);
            EndDate = EscapeSqlLiteral(EndDate);
            KTypeID_ = EscapeSqlLiteral(KTypeID_);
            PTypeID_ = EscapeSqlLiteral(PTypeID_);
            ETypeID = EscapeSqlLiteral(ETypeID);
            BTypeID_ = EscapeSqlLiteral(BTypeID_);
            DataTable dt = new DataTable();
            StringBuilder sbStr = new StringBuilder();

            string tableName = "";
            string ex = "";
            string temp = "";
            string WereStr = "";
            string EStr;
            string wstr;
            string estr;


            // tableName is the outer row source; wstr is the join condition to the sales subquery
            // BB, and WereStr is the outer filter. Both compare BB.TypeID, so products without a
            // matching line are dropped and only sold lines remain.
            if (UserId == "00000")
            {
                tableName = " PType W ";
                wstr = " BB.TypeID=w.typeId";
                WereStr = "BB.TypeID=W.typeId";
                EStr = "  ";
                estr = "";
            }
            else
            {
                if (PNum == "1")
                {
                    tableName = " PType W ";
                    wstr = " BB.TypeID=w.typeId";
                    WereStr = "BB.TypeID=W.typeId";
                }
                else
                {
                    tableName = " Belrator_PRight W left join PType P on W.RightID=P.typeId and w.Etypeid='" + UserId + "'";
                    wstr = " BB.TypeID=w.rightid";
                    WereStr = "BB.TypeID=p.typeId";
                }

                // EStr comma-joins the customer-rights table onto the join clause, and estr keeps
                // only lines whose customer is among them.
                if (BNum == "1")
                {
                    EStr = "  ";
                    estr = "";
                }
                else
                {
                    EStr = " ,Belrator_BRight wb left join btype bbb on bbb.typeId=wb.RightID and wb.Etypeid='" + UserId + "' ";
                    estr = " and bb.BTypeID=bbb.typeId";
                }

                // ex left-joins employee rights inside the subquery and temp keeps only lines for
                // employees listed for this user.
                if (ENum == "1")
                {
                    ex = "";
                    temp = "";
                }
                else
                {
                    ex = " left join Belrator_eRight we  on e.typeId=we.RightID  ";
                    temp = "  and we.Etypeid='" + UserId + "' ";
                }
            }

            sbStr.Append(" Select CONVERT(varchar(10),BB.BillDate,121) AS BillDate,BB.BTypeID AS BTypeID_,BB.BUserCode as BTypeCode,BB.BFullName as BTypeName, bb.PStandard,bb.PType,  ");
            sbStr.Append(" BB.TypeID AS PTypeID_,BB.UserCode as PTypeCode,BB.FullName as PTypeName,   ");
            sbStr.Append(" BB.Type, BB.Unit1 as Unit,BB.Qty,BB.Price,BB.Total  From " + tableName);
            sbStr.Append(" left join  ( select A.BillDate,BT.TypeID AS BTypeID,BT.UserCode AS BUserCode,BT.FullName AS BFullName,p.Standard AS PStandard,p.Type AS PType,P.TypeID,P.UserCode,P.FullName,    ");
            // Bill types 11 and 12 get the first label and every other selected type gets the
            // second one.
            sbStr.Append(" Case A.BillType  When '11' Then '销售' When '12' Then '销售'  Else '退货' End as Type,  P.Unit1,  ");
            // Quantity and amount are negated per line while price keeps its stored sign; each is
            // then rendered as text with two decimals.
            sbStr.Append(" CASE WHEN Cast(-B.Qty  as int)=-B.Qty  THEN Cast(Cast(-B.Qty  as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(-B.Qty  as decimal(18,2)) as varchar(20)) END  as Qty,  ");
            sbStr.Append(" CASE WHEN Cast(b.Price  as bigint)=b.Price  THEN Cast(Cast(b.Price  as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(b.Price  as decimal(18,2)) as varchar(20)) END as Price, ");
            sbStr.Append(" CASE WHEN Cast(-b.Total  as bigint)=-b.Total  THEN Cast(Cast(-b.Total  as decimal(18,2))as varchar(20))  ELSE Cast(Cast(-b.Total  as decimal(18,2)) as varchar(20)) END as Total ");
            sbStr.Append("  from billindex A,InOutstocktable B,PType P,BType BT ,Stock S ,Employee E " + ex);
            // Bill types 11, 12, 45, 24 and 242 are selected; red-word and draft bills are
            // excluded.
            sbStr.Append(" Where (A.BillType='11' Or A.BillType='12' Or A.BillType='45' Or A.BillType='24'  Or A.BillType='242' )  ");
            sbStr.Append(" and A.RedWord='0' and A.Draft='0'   and A.billId=B.billId  " + temp);
            sbStr.Append(" and B.PRec=P.Rec And P.Deleted='0'   and  BT.Rec=A.BRec And A.KRec=S.Rec and A.ERec=E.Rec");
            sbStr.Append(" and A.BillDate>= '" + BeginDate + "' and A.BillDate<='" + EndDate + "' ");
            sbStr.Append(" and P.TypeID LIKE '" + PTypeID_ + "%'  and BT.TypeID  Like  '" + BTypeID_ + "%'   ");
            sbStr.Append("  And S.TypeID like '" + KTypeID_ + "%' and E.TypeID like  '" + ETypeID + "%'   ");
            sbStr.Append(" ) BB  on " + wstr + EStr);
            sbStr.Append(" where " + WereStr + estr + "     order by BB.BillDate desc ");





            return SQLDBManger.getDbHelper(DbName).sql_table(sbStr.ToString(), dt);
        }

        /// <summary>
        /// Returns one row of company-wide totals for the date range: the count, quantity, amount
        /// and profit of type-11 bills, a collection total summed over five bill types, and a
        /// payment total summed over three. It reads no rights flags, so every user sees the same
        /// figures.
        /// </summary>
        public override DataTable GetSaleTotalReport(string DbName, string stypeid, string BeginDate, string EndDate)
        {
            BeginDate = EscapeSqlLiteral(BeginDate);
            EndDate = EscapeSqlLiteral(EndDate);
            DataTable dt = new DataTable();
            StringBuilder sbStr = new StringBuilder();
            // The three derived tables each return one row and are cross-joined, so grouping by
            // saleCount yields a single result row; ISNULL turns empty sums into '0'.
            sbStr.Append("   selecT fffg.saleCount,isnull( cast( sum(fffg.saleqty) as DECIMAL(10,2)),'0') saleqty,  ");
            sbStr.Append("   isnull(cast(sum(fffg.saletotal) as DECIMAL(10,2)),'0') saletotal,   ");
            sbStr.Append("   isnull(cast(sum(ffff.CollectionTotal) as DECIMAL(10,2)) ,'0') CollectionTotal,   ");
            sbStr.Append("   isnull(cast( sum(ggg.payTotal) as DECIMAL(10,2))  ,'0')  payTotal  ");
            sbStr.Append("   ,isnull(cast(sum(fffg.SaleProfit) as DECIMAL(10,2)) ,'0')  SaleProfit    from (   ");
            sbStr.Append("    selecT count(*) saleCount,isnull( cast( sum(ff.saleqty) as DECIMAL(10,2)),'0') saleqty,   ");
            sbStr.Append("   isnull(cast(sum(ff.saletotal) as DECIMAL(10,2)),'0') saletotal ,isnull(cast(sum(ff.SaleProfit) as DECIMAL(10,2)) ,'0')  SaleProfit  from(   ");
            // One row per sale bill: quantity and amount are taken as absolute values, and profit
            // is amount minus absolute cost. For example, amount 120 with 2 units at cost 40 gives
            // cost 80 and profit 40.
            sbStr.Append("   select BillIndex.BillID  Vchcode, sum(abs(Qty)) saleqty,sum(abs(totalmoney)) saletotal,sum(abs(totalmoney)-abs(CostTotal)) SaleProfit from   ");
            // Collapses SaleBill to one row per BillID first, so the join with BillIndex does not
            // repeat a bill's amount once per line.
            sbStr.Append("     BillIndex,(select BillID ,SUM(qty) qty,sum(costprice*Qty) CostTotal from SaleBill group by BillID) list where   ");
            sbStr.Append("     BillIndex.BillID=list.BillID   ");
            sbStr.Append("    and  draft='0' and RedWord ='0' and BillType='11'  AND billdate>='" + BeginDate + "' and billdate<='" + EndDate + "'   ");
            sbStr.Append("    GROUP by BillIndex.BillID)ff)fffg,   ");
            // Collection totals take the absolute amount of non-draft bills of types 4, 11, 142, 6
            // and 93; unlike the sales part, red-word bills are not filtered out here.
            sbStr.Append("    (select sum(total) CollectionTotal from (    ");
            sbStr.Append("  select isnull(sum(abs(totalmoney)),'0') total from BillIndex  where    billtype='4' and  draft='0'   AND billdate>='" + BeginDate + "' and billdate<='" + EndDate + "'   ");
            sbStr.Append("  union all  ");
            sbStr.Append("  select isnull(sum(abs(totalmoney)) ,'0') total from BillIndex where billtype='11' and  draft='0'   AND billdate>='" + BeginDate + "' and billdate<='" + EndDate + "'  ");
            sbStr.Append("  union all  ");
            sbStr.Append("  select isnull(sum(abs(totalmoney)) ,'0') total from BillIndex where billtype='142' and  draft='0'    AND billdate>='" + BeginDate + "' and billdate<='" + EndDate + "'   ");
            sbStr.Append("  union all  ");
            sbStr.Append("  select isnull(sum(abs(totalmoney)),'0') total from BillIndex where billtype='6'  and  draft='0'   AND billdate>='" + BeginDate + "' and billdate<='" + EndDate + "'   ");
            sbStr.Append("  union all  ");
            sbStr.Append("  select isnull(sum(abs(totalmoney)),'0') total from BillIndex where billtype='93' and  draft='0'    AND billdate>='" + BeginDate + "' and billdate<='" + EndDate + "'  ");
            sbStr.Append("  )fff)ffff,   ");
            // Payment totals sum the absolute amount of non-draft bills of types 66, 34 and 45 in
            // the same date range.
            sbStr.Append("  (select sum(total) payTotal from (   ");
            sbStr.Append("  select isnull(sum(abs(totalmoney)),'0') total from BillIndex where billtype='66'  and  draft='0'    AND billdate>='" + BeginDate + "' and billdate<='" + EndDate + "'  ");
            sbStr.Append("   union all  ");
            sbStr.Append("    select isnull(sum(abs(totalmoney)),'0') total from BillIndex where billtype='34' and  draft='0'    AND billdate>='" + BeginDate + "' and billdate<='" + EndDate + "'  ");
            sbStr.Append("   union all  ");
            sbStr.Append("   select isnull(sum(abs(totalmoney)),'0') total from BillIndex where billtype='45' and  draft='0'   AND billdate>='" + BeginDate + "' and billdate<='" + EndDate + "'  ");
            sbStr.Append("   )gg)ggg group by fffg.saleCount ");




            return SQLDBManger.getDbHelper(DbName).sql_table(sbStr.ToString(), dt);
        }
        /// <summary>
        /// Fetches the detail rows of one bill through a stored procedure. BillIndexType is passed
        /// as given, without the mapping GetReview applies.
        /// </summary>
        public override DataTable GetSplit(string DbName, string STYPEID_, string OperatorId, string BillNumberId, string BillIndexType, string jj)
        {
            Billtype.GetBillTypeid(BillIndexType, EditionName).Trim();
            DataTable dt = new DataTable();
            IDataParameter[] para = new IDataParameter[] { 
                    new SqlParameter("@OperatorId", OperatorId),
            new SqlParameter("@BillNumberId",BillNumberId),
            new SqlParameter("@BillIndexType",BillIndexType) //单据类型
          
                    };



            return SQLDBManger.getDbHelper(DbName).RunProcedure("PR_BelratorAuditingBillDetails", para, dt);
        }



        /// <summary>
        /// Returns stock on hand grouped by product and store for products and stores whose TypeID
        /// starts with the given prefixes, optionally limited to a storage area, with quantity,
        /// average price and amount as two-decimal text.
        /// </summary>
        public override DataTable GetStockAreaReport(string DbName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, string KNum, string LoginID, string CargoID)
        {
            getUserPower(DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            KTypeID_ = EscapeSqlLiteral(KTypeID_);
            PTypeID_ = EscapeSqlLiteral(PTypeID_);
            CargoID = EscapeSqlLiteral(CargoID);
            DataTable dt = new DataTable();
            StringBuilder sbStr = new StringBuilder();
            string order = "";
            // The sort keys repeat the aggregate expressions because the query is grouped; a null
            // or unknown SortID leaves the order empty.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    order = " order by cast(Sum(GS.Qty) as DECIMAL(10,2)) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    order = " order by cast(Sum(GS.Qty) as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    order = " order by cast(Sum(Total) as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    order = " order by cast(Sum(Total) as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    order = " order by cast(Sum(Total)/Sum(GS.Qty) as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    order = " order by cast(Sum(Total)/Sum(GS.Qty) as DECIMAL(10,2)) asc  ";
                }
            }

            string KStr = "";
            string wstr = "";
            // A null CargoID makes ToString throw, and the empty catch then leaves both KStr and
            // wstr empty, so no area filter is applied.
            try
            {
                if (CargoID.ToString() != "")
                {
                    // KStr is spliced between PType P and Stock S in the comma list, so this join
                    // can refer to P.Area.
                    KStr = "    Left Join Cstype CT On CT.Rec=P.Area    ";
                    wstr = " and  CT.typeid like '" + CargoID.ToString() + "%' ";
                }
            }
            catch
            {

            }

            sbStr.Append("   Select  P.TypeID as PTypeID_,P.FullName as PTypeName, s.TypeID as KTypeID_,s.FullName as KTypeName,P.Standard PStandard  , P.Type  PType,p.unit1  as Unit,   ");
            sbStr.Append("  CASE WHEN Cast(Sum(GS.Qty)  as int)=Sum(GS.Qty)  THEN Cast(Cast(Sum(GS.Qty)  as decimal(18,2)) as varchar(20))   ");
            // Price is Sum(Total)/Sum(GS.Qty) per group; lines with zero quantity are excluded by
            // the WHERE clause before grouping.
            sbStr.Append("  ELSE Cast(Cast(Sum(GS.Qty)  as decimal(18,2)) as varchar(20)) END as Qty,    CASE WHEN Cast(Sum(Total)/Sum(GS.Qty) as int)=Sum(Total)/Sum(GS.Qty)  ");
            sbStr.Append("  THEN Cast(Cast(Sum(Total)/Sum(GS.Qty) as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(Sum(Total)/Sum(GS.Qty) as decimal(18,2)) as varchar(20)) END as Price,   ");
            sbStr.Append("  CASE WHEN Cast(Sum(Total) as int)=Sum(Total)  THEN Cast(Cast(Sum(Total) as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(Sum(Total) as decimal(18,2)) as varchar(20)) END  as Total    ");
            sbStr.Append("  From GoodsStocks GS,PType P " + KStr + ",Stock S  ");
            sbStr.Append("  Where GS.PRec=P.Rec and GS.KRec=s.Rec And P.Deleted='0' " + wstr + "  and ((P.TypeID Like '" + PTypeID_ + "%' and P.sonnum='0')   ");
            sbStr.Append("  Or (P.TypeID Like '" + PTypeID_ + "%' and P.sonnum<>'0')) and s.TypeID Like  '" + KTypeID_ + "%'  and GS.Qty!='0'   ");
            sbStr.Append("  Group By P.TypeID,s.TypeID,s.FullName,P.FullName,p.unit1,P.Standard , P.Type   " + order);
            return SQLDBManger.getDbHelper(DbName).sql_table(sbStr.ToString(), dt);
        }

        /// <summary>
        /// Builds a one-row summary of stock quantity and value, plus the account total,
        /// receivables total and payables total from three more queries. The value found in each of
        /// those queries is copied into every row of the stock result.
        /// </summary>
        public override DataTable GetStockARTotalReport(string DbName, string stypeid, string KTypeID_, string Loginid)
        {
            getUserPower(DbName, Loginid, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            Loginid = EscapeSqlLiteral(Loginid);
            KTypeID_ = EscapeSqlLiteral(KTypeID_);
            DataTable dt = new DataTable();
            StringBuilder sbStr = new StringBuilder();
            string strFrom = "";
            string strFrom1 = "";
            // Stock rows are limited by store rights unless KNum is "1"; when PNum is also not
            // "1", product rights are joined too. The user id "00000" skips both.
            if (Loginid == "00000")
            {
                strFrom = " GoodsStocks GS LEFT JOIN stock ON stock.Rec=gs.KRec  where ";
            }
            else
            {
                if (KNum == "1")
                {
                    strFrom = " GoodsStocks GS LEFT JOIN stock ON stock.Rec=gs.KRec  where ";
                }
                else
                {
                    if (PNum == "1")
                    {
                        strFrom = "  GoodsStocks GS LEFT JOIN stock ON stock.Rec=gs.KRec  inner join  Belrator_KRight W on w.RightID=stock.typeId and w.Etypeid='" + Loginid + "' where ";
                    }
                    else
                    {


                        strFrom = "  GoodsStocks GS LEFT JOIN stock ON stock.Rec=gs.KRec  inner join  Belrator_KRight W on w.RightID=stock.typeId and w.Etypeid='" + Loginid + "'   LEFT JOIN dbo.ptype ON ptype.Rec=gs.PRec   inner join Belrator_PRight wp on    ptype.typeId=wp.RightID   and wp.Etypeid='" + Loginid + "' where ";


                    }


                }
            }
            // An empty store prefix leaves strFrom1 empty, so every store is included.
            if (KTypeID_.ToString() != "")
            {
                strFrom1 = " and stock.typeId like '" + KTypeID_ + "%' ";
            }
            // Every strFrom ends in "where", so "1=1" completes the clause before the optional
            // "and" filter. An aggregate without GROUP BY always returns one row, even when
            // nothing matches.
            sbStr.Append(" select SUM(Qty) qty,sum(Total) Total from   " + strFrom + "  1=1  " + strFrom1);
            dt = SQLDBManger.getDbHelper(DbName).Query(sbStr.ToString()).Tables[0];
            // The column is added only when it is missing, so adding it twice cannot throw.
            if (!dt.Columns.Contains("AccountTotal"))
            {
                dt.Columns.Add("AccountTotal", typeof(string));
            }

            sbStr = new StringBuilder();
            strFrom1 = ""; strFrom = "";
            if (Loginid == "00000")
            {
                strFrom = " Atype A    where ";
            }
            else if (ANum == "1")
            {
                strFrom = "  Atype A    where ";
            }
            else
            {
                strFrom = "  Atype A inner join  Belrator_ARight W on w.RightID=A.TYPEID and w.Etypeid='" + Loginid + "'  WHERE  ";
            }
            // Sums Total over accounts whose TypeId starts with either of the two prefixes,
            // limited to the caller's account rights unless ANum is "1" or the user is "00000".
            sbStr.Append("   select SUM(Total)  as  Total from     " + strFrom + "  (TypeId LIKE '0000100003%' OR TypeId  LIKE '0000100004%' )  ");
            DataTable dt1 = SQLDBManger.getDbHelper(DbName).Query(sbStr.ToString()).Tables[0];
            if (dt1.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // A null sum arrives as DBNull, and its ToString gives an empty string, so the
                    // column then holds "".
                    dr["AccountTotal"] = dt1.Rows[0][0].ToString();
                }
            }

            if (!dt.Columns.Contains("ARTotal"))
            {
                dt.Columns.Add("ARTotal", typeof(string));
            }
            if (!dt.Columns.Contains("APTotal"))
            {
                dt.Columns.Add("APTotal", typeof(string));
            }



            sbStr = new StringBuilder();
            strFrom1 = ""; strFrom = "";
            // Receivables and payables come from btype, limited to the caller's customer rights
            // unless BNum is "1" or the user is "00000".
            if (Loginid == "00000")
            {
                strFrom = " btype A    where ";
            }
            else if (BNum == "1")   //客户权限
            {
                strFrom = "  btype A    where ";
            }
            else
            {
                strFrom = "  btype A inner join  Belrator_BRight W on w.RightID=A.typeId and w.Etypeid='" + Loginid + "'  WHERE  ";
            }
            sbStr.Append("   select Sum(ARTotal) as ARTotal,Sum(APTotal) as APTotal  from     " + strFrom + "   1=1  ");
            DataTable dttotal = SQLDBManger.getDbHelper(DbName).Query(sbStr.ToString()).Tables[0];
            if (dttotal.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // Column 0 of the totals row is ARTotal and column 1 is APTotal, in the order
                    // of the select list above.
                    dr["ARTotal"] = dttotal.Rows[0][0].ToString();
                    dr["APTotal"] = dttotal.Rows[0][1].ToString();
                }
            }

            return dt;

        }
    }
}
