/*
 * Builds SQL Server report queries for business-unit balances, sales per business unit, and
 * voucher headers, lines and filtered voucher lists, each overriding a report method of CMBV13.
 * Every method assembles its statement in a local StringBuilder from fixed fragments, branch
 * choices and caller values. It then runs the text through
 * SQLDBManger.getDbHelper(DbName).sql_table with a fresh DataTable and returns that table. The
 * rights-aware methods call getUserPower first, passing PNum, BNum, KNum, ANum, SNum and ENum by
 * ref. The values left there decide whether Belrator_*Right tables are joined, which limits rows
 * to the ones the user may see.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using Newtonsoft.Json.Linq;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using DBUtility.DBManager;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Adds no fields of its own. Each override builds a new query on every call, so no SQL text
    /// carries over from one call to the next.
    /// </summary>
    class CMBNETV135 : CMBV13
    {
        /// <summary>
        /// 报表 往来单位 应收应付
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_"></param>
        /// <param name="BTypeID_"></param>
        /// <param name="j"></param>
        /// <param name="CountNub"></param>
        /// <param name="UserId"></param>
        /// <returns></returns>
        public override DataTable GetBTypeAPTotalReport(string DbName, string STypeID_, string BTypeID_, int j, string CountNub, string UserId, string BNum)
        {
            // Must run before the BNum test below. BNum is passed by ref here, so the branch reads
            // whatever value getUserPower leaves in it rather than only the caller's argument.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // These two values are spliced straight into the SQL text as quoted literals, so they
            // go through SqlText first. Any new caller value added to the string should get the
            // same treatment.
            BTypeID_ = SqlText(BTypeID_); UserId = SqlText(UserId);
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string strSql1 = "";

            string strSql2 = "";


            if (UserId == "00000")
            {
                strSql1 = " BType B ";
                strSql2 = " where ";
            }
            // strSql1 becomes the outer FROM source and strSql2 the inner FROM/WHERE opening. With
            // BNum "1" the whole BType table is used. Otherwise the outer rows come from this
            // user's Belrator_BRight rows left-joined to BType, and the inner sums count only
            // rights-listed units.
            if (BNum == "1")
            {
                strSql1 = " BType B ";
                strSql2 = " where ";
            }
            else
            {
                strSql1 = "Belrator_BRight w left join BType B on w.RightID=b.TypeId and w.Etypeid='" + UserId + "' ";
                // strSql2 ends in "and" here but in "where" in the other branch, because the fixed
                // condition Deleted='0' appended after it must follow a valid WHERE opening in
                // both cases.
                strSql2 = " ,Belrator_BRight w where  w.RightID=BType.TypeID and w.Etypeid='" + UserId + "' and  ";
            }
            strSql.Append(" Select distinct B.typeId as BTypeID_,B.parid,B.sonnum as Sonnum, B.FullName as BTypeName,  ");
            // Both CASE branches produce the same decimal(18,2) cast, so every total is rounded to
            // two places whatever the test finds. For example, 12.345 becomes 12.35 and 40 becomes
            // 40.00.
            strSql.Append(" CASE WHEN Cast(BB.ARTotal as int)=BB.ARTotal THEN Cast(Cast(BB.ARTotal as decimal(18,2)) as  decimal(18,2))  ELSE Cast(Cast(BB.ARTotal as decimal(18,2)) as  decimal(18,2)) END as ARTotal ,  ");
            strSql.Append("  CASE WHEN Cast(BB.APTotal as int)=BB.APTotal THEN Cast(Cast(BB.APTotal as decimal(18,2)) as  decimal(18,2)) ELSE Cast(BB.APTotal as decimal(18,2))  END  as APTotal , ");
            strSql.Append(" CASE WHEN Cast(BB.YRTotal as int)=BB.YRTotal THEN Cast(Cast(BB.YRTotal as decimal(18,2)) as  decimal(18,2))  ELSE Cast(Cast(BB.YRTotal as decimal(18,2)) as  decimal(18,2)) END as YRTotal ,  ");
            strSql.Append("  CASE WHEN Cast(BB.YPTotal as int)=BB.YPTotal THEN Cast(Cast(BB.YPTotal as decimal(18,2)) as  decimal(18,2)) ELSE Cast(BB.YPTotal as decimal(18,2))  END  as YPTotal  ");
            // BB sums the balances of every undeleted BType row, grouped by the first
            // Len(BTypeID_)+j characters of its typeId. With BTypeID_ "00001" and j 5, every
            // typeId sharing the same first ten characters lands in one group. That group then
            // joins the B row whose typeId equals that ten-character prefix, so a child shows the
            // totals of its whole subtree. typeId Like '%' matches any non-null id.
            strSql.Append("  From " + strSql1 + " Left Join (  ");
            strSql.Append("  Select SubString(typeId,1,Len('" + BTypeID_ + "')+" + j + ") as BTypeID,Sum(ARTotal) as ARTotal,Sum(APTotal) as APTotal,Sum(preartotal) as YRTotal,Sum(preaptotal) as YPTotal    From Btype " + strSql2 + " Deleted='0' and typeId Like '%'  ");
            strSql.Append("  Group By SubString(typeId,1,Len('" + BTypeID_ + "')+" + j + ") ) BB  On BB.BTypeID =B.typeId  ");
            // Keeps only the direct children of BTypeID_, or BTypeID_ itself when it has no
            // children (sonnum '0'). A leaf therefore still returns one row with its own totals,
            // and a parent returns one row per child.
            strSql.Append(" Where B.Deleted='0' and (B.ParID ='" + BTypeID_ + "' Or (B.typeId='" + BTypeID_ + "' and B.sonnum='0'))  ");
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }
        /// <summary>
        /// 往来统计表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="SortID"></param>
        /// <param name="STypeID_"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="KTypeID_"></param>
        /// <param name="PTypeID_"></param>
        /// <param name="ETypeID"></param>
        /// <param name="BTypeID_"></param>
        /// <param name="j"></param>
        /// <param name="UserId"></param>
        /// <param name="PNum"></param>
        /// <param name="BNum"></param>
        /// <param name="DTypeID_"></param>
        /// <param name="ENum"></param>
        /// <param name="NotZreo"></param>
        /// <returns></returns>
        public override DataTable GetBTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, Int32 j, string UserId, string PNum, string BNum, string DTypeID_, string ENum, Int32 NotZreo)
        {
            // PNum, BNum and ENum are parameters of this method but go to getUserPower by ref, so
            // the branches below use the values it leaves rather than the caller's. KNum, ANum and
            // SNum are written the same way but are not read in this method.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // Every value spliced into the SQL as a quoted literal is passed through SqlText.
            // SortID needs no cleaning because it only selects a fixed ORDER BY string, and j is
            // an Int32.
            BeginDate = SqlText(BeginDate); EndDate = SqlText(EndDate); PTypeID_ = SqlText(PTypeID_); KTypeID_ = SqlText(KTypeID_); DTypeID_ = SqlText(DTypeID_); ETypeID = SqlText(ETypeID); BTypeID_ = SqlText(BTypeID_);
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string strSql1 = "";
            string strSql2 = "";
            string order = "";
            // SortID "1" to "6" picks descending or ascending order on Qty, Total or Price. The
            // column is cast to DECIMAL(10,2) so rows compare as numbers. Null or any other value
            // leaves order empty, so no ORDER BY is added.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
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
            string strSql3 = "";
            string strSql4 = "";
            string strSql5 = "";
            // UserId "00000" gets plain BType and PType with no rights joins. For other users the
            // rights flags build five fragments. strSql1 is the outer BType source and strSql5 its
            // rights condition. strSql2 opens the inner product list. strSql3 and strSql4 are the
            // employee-rights join and condition on the voucher index.
            if (UserId == "00000")
            {
                strSql1 = " BType BT ";
                strSql2 = " PType P where ";
            }
            else
            {
                if (BNum == "1")
                {
                    strSql1 = " BType BT ";
                }
                else
                {
                    // The join is a LEFT JOIN, but strSql5 later tests w.Etypeid in the outer
                    // WHERE. A unit with no rights row for this user has a null Etypeid and fails
                    // that equality, so it is dropped as if inner-joined.
                    strSql1 = " BType BT  left join Belrator_BRight W on W.RightID=BT.typeId   ";
                    strSql5 = "  and w.Etypeid='" + UserId + "' ";
                }
                if (PNum == "1")
                {
                    strSql2 = " PType P Where";
                }
                else
                {
                    if (BNum == "1")
                    {
                        // These fragments end in "and" so the fixed voucher conditions appended
                        // next continue the same WHERE. When PNum is "1" the fragment ends in
                        // "Where" for the same reason.
                        strSql2 = " Belrator_PRight wp , PType P where wp.RightID=P.typeId and wp.Etypeid='" + UserId + "' and ";
                    }
                    else
                    {
                        // Here b is matched against the sale lines aliased B further along the
                        // same FROM list. So with both flags off, a sale line counts only if its
                        // business unit and its product are both in this user's rights tables.
                        strSql2 = " Belrator_BRight w,Belrator_PRight wp , PType P where wp.RightID=P.typeId and b.bTypeID=w.RightID and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and ";
                    }
                }
                if (ENum == "1")
                {
                    strSql3 = "  ";
                }
                else
                {
                    // Joins employee rights onto the voucher index alias A. strSql4 then requires
                    // the rights row to belong to this user, which limits the sums to vouchers
                    // whose employee the user may see.
                    strSql3 = " left join Belrator_ERight WE    on WE.RightID=A.EtypeId ";
                    strSql4 = " and WE.Etypeid='" + UserId + "' ";
                }
            }
            strSql.Append("  Select BT.TypeID AS BTypeID_,BT.ParID as ParID,BT.Sonnum as Sonnum,   ");
            strSql.Append("    BT.UserCode as BTypeCode,BT.FullName as BTypeName,'' as Unit,  ");
            // B is left-joined, so a unit with no matching sales has null sums. IsNull turns these
            // into 0, and the output shows "0.00" instead of null. All four figures are returned
            // as varchar(20) strings with two decimals.
            strSql.Append("    CASE WHEN Cast(IsNull(B.Qty,'0') as int)=IsNull(B.Qty,'0') THEN Cast(Cast(IsNull(B.Qty,'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(IsNull(B.Qty,'0') as decimal(18,2)) as varchar(20)) END as Qty,   ");
            strSql.Append("   CASE WHEN Cast(IsNull(B.Price,'0') as bigint)=IsNull(B.Price,'0') THEN Cast(Cast(IsNull(B.Price,'0') as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(IsNull(B.Price,'0') as decimal(18,2)) as varchar(20)) END as Price,   ");
            strSql.Append("   CASE WHEN Cast(IsNull(B.Total,'0') as bigint)=IsNull(B.Total,'0') THEN Cast(Cast(IsNull(B.Total,'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(IsNull(B.Total,'0') as decimal(18,2)) as varchar(20)) END as Total, ");
            strSql.Append(" CASE WHEN Cast(IsNull(B.MTotal,'0') as bigint)=IsNull(B.MTotal,'0') THEN Cast(Cast(IsNull(B.MTotal,'0') as decimal(18,2)) as varchar(20)) ");
            strSql.Append(" ELSE Cast(Cast(IsNull(B.MTotal,'0') as decimal(18,2)) as varchar(20)) END  as MTotal ");
            // The inner query sums DlySale lines grouped by the bTypeID prefix of length
            // len(BTypeID_)+j, the same roll-up as the balance report. Qty is the negated sum, so
            // lines of -3 and -2 give 5.
            strSql.Append("   From " + strSql1 + " Left Join (  Select SubString(B.bTypeID,1,len('" + BTypeID_ + "')+" + j + ") as BTypeID,'' as Unit1,Sum(-B.Qty) as Qty,   ");
            // Price is Sum(Total)/Sum(Qty) of the raw line values, guarded so a zero quantity sum
            // yields '0' instead of a divide error. For example, totals summing to -300 over
            // quantities summing to -5 give 60. Total is the negated discounted sum. MTotal is the
            // negated sum of DiscountTotal minus CostTotal, so -280 against -200 gives 80.
            strSql.Append("  Case When Sum(B.QTY)<>0 Then IsNull(Sum(B.Total)/Sum(B.Qty),'0') Else '0' End as Price,  -Sum(B.DiscountTotal) as Total,-Sum(B.DiscountTotal-CostTotal) as MTotal ");
            // Only vouchers of type 11 or 45 with Draft '2' and RedOld 'F' are counted. Their
            // lines must reference an undeleted product. strSql2 supplies the PType table and any
            // rights tables before these conditions.
            strSql.Append("  From DlyNdx A  " + strSql3 + ",DlySale B," + strSql2 + " (A.VchType='11' Or A.VchType='45') and A.Draft='2' and A.RedOld='F'  and A.Vchcode=B.Vchcode and B.PTypeID=P.TypeID And P.Deleted='0'   " + strSql4);
            // Dates are compared as quoted strings, and both ends are inclusive. Each LIKE filter
            // appends '%', so an empty filter value matches every non-null id and a partial id
            // matches all ids starting with it. Lines with zero quantity are excluded before
            // grouping.
            strSql.Append("  and A.Date>='" + BeginDate + "' and A.Date<='" + EndDate + "' and P.TypeID LIKE '" + PTypeID_ + "%'  ");
            strSql.Append("   And A.KTypeID like '" + KTypeID_ + "%' AND A.projectid like  '" + DTypeID_ + "%' and A.ETypeID like '" + ETypeID + "%'  and B.Qty<>0 Group By SubString(B.bTypeID,1,len('" + BTypeID_ + "')+" + j + ") ) B On BT.TypeID=SubString(B.bTypeID,1,len('" + BTypeID_ + "')+" + j + ")   ");
            // Same child-or-leaf rule as the balance report. strSql5 adds the business-unit rights
            // condition, and the ORDER BY chosen from SortID comes last.
            strSql.Append("   Where  (BT.ParID ='" + BTypeID_ + "' Or (BT.TypeID='" + BTypeID_ + "' and BT.sonnum='0'))   " + strSql5 + order);
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }
        /// <summary>
        /// 查询一张单据的【所有商品】的【交易明细】
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="SortID"></param>
        /// <param name="UsedType"></param>
        /// <param name="IsBusiness"></param>
        /// <param name="BillTypeID"></param>
        /// <param name="BillNumberID"></param>
        /// <returns></returns>
        public override DataTable GetBusinessBillListReport(string DbName, string SortID, string UsedType, string IsBusiness, string BillTypeID, string BillNumberID)
        {
            Billtype.GetBillTypeid(BillTypeID, EditionName).Trim();
            // BillNumberID is placed inside several IN (...) lists below, so it can carry more
            // than one voucher code. It goes through SafeIdList rather than SqlText because it is
            // not quoted.
            BillNumberID = SafeIdList(BillNumberID);
            StringBuilder strSql = new StringBuilder();
            DataTable dt = new DataTable();
            string order = "";
            // Sorting uses abs() because line quantities and amounts may be stored with either
            // sign. With quantities -5 and 3, SortID "1" lists the -5 line first.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    order = " order by abs(a.Qty) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    order = " order by abs(a.Qty) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    order = " order by abs(a.total) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    order = " order by abs(a.total) asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    order = " order by abs(a.Price) desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    order = " order by abs(a.Price) asc  ";
                }

            }
            // IsBusiness picks the line source. Wooldraft reads BakDly, Woolprocess reads DlyA or
            // a per-type detail table, and Woolorder reads BakDlyOrder. Any other value, including
            // null, leaves the statement as a single space.
            switch (IsBusiness)
            {
                case "Wooldraft":
                    {
                        // For these four voucher types the lines are account entries, not goods.
                        // The account's UserCode and name are shown in the product code and name
                        // columns, and quantity, price and discount columns are blank strings.
                        // Only Total is filled.
                        if (BillTypeID == "66" || BillTypeID == "4" || BillTypeID == "35" || BillTypeID == "36")
                        {
                            // Both branches format the total identically as decimal(22,8) text, so
                            // 12.5 is returned as "12.50000000". Detail amounts in this method
                            // carry eight decimals, unlike the two-decimal summary reports.
                            strSql.Append(" select a.Vchcode Vchcode,a.comment, a.dlyorder   OrderID,'0' PassQty, '' AS PTypeId,at.UserCode PTypeCode, at.name PTypeName,'' KTypeCode,'' KTypeName,'' Unit,  '' unitID_, '' UnitQty,'' Price,CASE WHEN Cast( abs(a.total)  as int)=  abs(a.total)");
                            strSql.Append(" THEN Cast(Cast(  abs(a.total)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(  abs(a.total)  ");
                            // The voucher type is compared with the @BillTypeID parameter supplied
                            // at the end of the method, not a spliced literal. The voucher codes
                            // come from the prepared BillNumberID list.
                            strSql.Append(" as decimal(22,8)) as varchar(200)) END as Total,'' Discount,'' DiscountPrice,'' DiscountTotal,'' Retailprice, a.comment AS Remark,'' BarCode from bakdly a,atypecw at  where a.vchcode in (" + BillNumberID + ") and a.vchtype=@BillTypeID ");
                            strSql.Append(" and a.atypeid=at.typeid   " + order);
                        }
                        else
                        {
                            // Goods lines are joined to stock names, product data, unit names from
                            // Belrator_PTypeUnits, and a serial list. The serial list comes from
                            // dbo.FN_Belrator_BillSerial, called once per voucher and line-order
                            // pair in DlySN.
                            strSql.Append(" select a.ktypeid KTypeID_,d .fullname KTypeName,'' KTypeID2_, '' KTypeName2,a.Blockno,a.detailsign DetailType,wp.UnitRate, a.usedtype UsedType,a.Vchcode Vchcode,a.comment,ss.snlist Serial, a.ordercode   OrderID,a.dlyorder   dlyorder,'0' PassQty, b.TypeId AS PTypeId,b.Standard AS PStandard,b.Type AS PType,b.usercode AS PTypeCode,b.fullname AS PTypeName,s.usercode KTypeCode, '' unitID_,  wp.UnitName AS Unit, ");
                            strSql.Append(" CASE WHEN Cast( abs(a.Qty) as int)= abs(a.Qty) THEN Cast(Cast(abs(a.Qty) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.Qty) as decimal(22,8)) as varchar(200)) END as UnitQty,  ");
                            strSql.Append(" CASE WHEN Cast( abs(a.Price)  as int)=abs(a.Price)  THEN Cast(Cast(abs(a.Price)   as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.Price)   as decimal(22,8)) as varchar(200)) END AS Price, ");
                            strSql.Append(" CASE WHEN Cast( abs(a.total)  as int)=  abs(a.total)  THEN Cast(Cast(  abs(a.total)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(  abs(a.total)  as decimal(22,8)) as varchar(200)) END as Total, ");
                            strSql.Append(" CASE WHEN Cast( abs(a.Discount) as int)= abs(a.Discount) THEN Cast(Cast(abs(a.Discount)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.Discount)  as decimal(22,8)) as varchar(200)) END AS Discount, ");
                            strSql.Append(" CASE WHEN Cast(abs(a.DiscountPrice)  as int)= abs(a.DiscountPrice) THEN Cast(Cast(abs(a.DiscountPrice)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.DiscountPrice)  as decimal(22,8)) as varchar(200)) END AS DiscountPrice,  ");
                            strSql.Append(" CASE WHEN Cast( abs(a.discounttotal)  as int)= abs(a.discounttotal)  THEN Cast(Cast( abs(a.discounttotal)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.discounttotal)  as decimal(22,8)) as varchar(200)) END AS DiscountTotal, ");
                            strSql.Append(" CASE WHEN Cast( abs(isnull(b.preprice4,'0') )  as int)=abs(isnull(b.preprice4,'0') ) THEN Cast(Cast( abs(isnull(b.preprice4,'0') ) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(isnull(b.preprice4,'0') ) as decimal(22,8)) as varchar(200)) END AS Retailprice, ");
                            strSql.Append(" a.comment AS Remark,b.Type AS BarCode  from bakdly a LEFT JOIN stock d ON a.ktypeid=d.typeid    left join (select vchcode,dlyorder,dbo.FN_Belrator_BillSerial(vchcode,dlyorder) as snlist from DlySN where vchcode  in ( " + BillNumberID + ")  ");
                            strSql.Append("   group by vchcode,dlyorder)ss on ss.dlyorder=a.dlyorder  left join ptype b on a.ptypeid=b.typeId left join Stock  s on s.typeid =a.ktypeid LEFT JOIN Belrator_PTypeUnits wp ON a.Unit=wp.UnitNum ");
                            // Lines with usedtype '2' are excluded. The test b.typeId=wp.PTypeID_
                            // sits in the WHERE clause, so lines without a matching product and
                            // unit row are dropped even though both tables are left-joined.
                            strSql.Append(" where  a.usedtype<>'2' and a.vchcode in (" + BillNumberID + ") and a.vchtype=@BillTypeID  AND b.typeId=wp.PTypeID_     " + order);
                        }
                        break;
                    }
                case "Woolprocess":
                    {
                        if (BillTypeID == "66" || BillTypeID == "4" || BillTypeID == "35" || BillTypeID == "36")
                        {
                            strSql.Append(" select a.Vchcode Vchcode,a.comment, a.dlyorder   OrderID,'0' PassQty, '' AS PTypeId,at.UserCode PTypeCode, at.name PTypeName,'' KTypeCode,'' KTypeName,'' Unit,'' UnitQty,'' Price,  '' unitID_, CASE WHEN Cast( abs(a.total)  as int)=  abs(a.total)");
                            strSql.Append(" THEN Cast(Cast(  abs(a.total)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(  abs(a.total)  ");
                            strSql.Append(" as decimal(22,8)) as varchar(200)) END as Total,'' Discount,'' DiscountPrice,'' DiscountTotal,'' Retailprice, a.comment AS Remark,'' BarCode from DlyA a,atypecw at  where a.vchcode in (" + BillNumberID + ") and a.vchtype=@BillTypeID ");
                            // For account-type vouchers in this branch the entries come from DlyA,
                            // and only rows with usedtype '1' are listed.
                            strSql.Append(" and a.atypeid=at.typeid and a.usedtype='1' " + order);
                        }
                        else
                        {
                            // Picks the detail table from the voucher type. Types 34 and 6 read
                            // Dlybuy, types 11 and 45 read Dlysale, and every other type reads
                            // DlyOther. Type 21 also keeps only usedtype '1' rows, so type "21"
                            // reads DlyOther filtered to usedtype '1'.
                            string indexTB = "DlyOther";
                            string where = string.Empty;
                            if (BillTypeID == "21")
                            {
                                where = " and usedtype='1'  ";
                            }
                            if (BillTypeID == "34" || BillTypeID == "6")
                            {
                                indexTB = "Dlybuy";
                            }
                            else if (BillTypeID == "11" || BillTypeID == "45")
                            {
                                indexTB = "Dlysale";
                            }
                            strSql.Append("  select a.ktypeid KTypeID_,d .fullname KTypeName,'' KTypeID2_, '' KTypeName2,wp.UnitRate,a.detailsign DetailType,a.Vchcode Vchcode, a.usedtype UsedType,a.comment,ss.snlist Serial, a.dlyorder   OrderID,'0' PassQty, b.TypeId AS PTypeId,b.Standard AS PStandard,b.Type AS PType,b.usercode AS PTypeCode,b.fullname AS PTypeName,s.usercode KTypeCode,  wp.UnitName AS Unit, '' unitID_,  ");
                            strSql.Append("  CASE WHEN Cast( abs(a.Qty) as int)= abs(a.Qty) THEN Cast(Cast(abs(a.Qty) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.Qty) as decimal(22,8)) as varchar(200)) END as UnitQty,  ");
                            strSql.Append("  CASE WHEN Cast( abs(a.Price)  as int)=abs(a.Price)  THEN Cast(Cast(abs(a.Price)   as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.Price)   as decimal(22,8)) as varchar(200)) END AS Price, ");
                            strSql.Append("  CASE WHEN Cast( abs(a.total)  as int)=  abs(a.total)  THEN Cast(Cast(  abs(a.total)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(  abs(a.total)  as decimal(22,8)) as varchar(200)) END as Total, ");
                            strSql.Append("  CASE WHEN Cast( abs(a.Discount) as int)= abs(a.Discount) THEN Cast(Cast(abs(a.Discount)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.Discount)  as decimal(22,8)) as varchar(200)) END AS Discount, ");
                            strSql.Append("  CASE WHEN Cast(abs(a.DiscountPrice)  as int)= abs(a.DiscountPrice) THEN Cast(Cast(abs(a.DiscountPrice)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.DiscountPrice)  as decimal(22,8)) as varchar(200)) END AS DiscountPrice,  ");
                            strSql.Append("  CASE WHEN Cast( abs(a.discounttotal)  as int)= abs(a.discounttotal)  THEN Cast(Cast( abs(a.discounttotal)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.discounttotal)  as decimal(22,8)) as varchar(200)) END AS DiscountTotal, ");
                            strSql.Append("  CASE WHEN Cast( abs(isnull(b.preprice4,'0') )  as int)=abs(isnull(b.preprice4,'0') ) THEN Cast(Cast( abs(isnull(b.preprice4,'0') ) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(isnull(b.preprice4,'0') ) as decimal(22,8)) as varchar(200)) END AS Retailprice, ");
                            strSql.Append("  a.comment AS Remark,b.Type AS BarCode  ");
                            strSql.Append("  from " + indexTB + " a LEFT JOIN stock d ON a.ktypeid=d.typeid  left join (select vchcode,dlyorder,dbo.FN_Belrator_BillSerial(vchcode,dlyorder) as snlist from DlySN where vchcode  in ( " + BillNumberID + ")  ");
                            strSql.Append("   group by vchcode,dlyorder)ss on ss.dlyorder=a.dlyorder  left join ptype b on a.ptypeid=b.typeId left join Stock  s on s.typeid =a.ktypeid LEFT JOIN Belrator_PTypeUnits wp ON a.Unit=wp.UnitNum  ");
                            // As in the draft branch, the test b.typeId=wp.PTypeID_ in the WHERE
                            // clause removes lines whose product has no matching unit row. The
                            // optional usedtype filter sits between the type test and that
                            // condition.
                            strSql.Append("  where  a.vchcode in (" + BillNumberID + ") and a.vchtype=@BillTypeID " + where + "  AND b.typeId=wp.PTypeID_ " + order);
                        }
                        break;
                    }
                case "Woolorder":
                    {
                        // The unit name is Unit1 when a.Unit is 1 and unit2 otherwise. That name
                        // is matched against Belrator_Units.FullName to read unitid_.
                        strSql.Append(" select a.ktypeid KTypeID_,d .fullname KTypeName,'' KTypeID2_, '' KTypeName2,wp.UnitRate,a.Vchcode Vchcode,a.detailsign DetailType,a.comment,ss.snlist Serial, a.dlyorder   OrderID , a.dlyorder,b.TypeId AS PTypeId,b.Standard AS PStandard,b.Type AS PType,b.usercode AS PTypeCode,b.fullname AS PTypeName,s.usercode KTypeCode,  CASE WHEN a.Unit =1 THEN b.Unit1 ELSE  b.unit2 end AS Unit,  wu.unitid_ as unitID_, ");
                        strSql.Append(" CASE WHEN Cast( abs(a.Qty) as int)= abs(a.Qty) THEN Cast(Cast(abs(a.Qty) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.Qty) as decimal(22,8)) as varchar(200)) END as UnitQty,  ");
                        strSql.Append(" CASE WHEN Cast( abs(a.Price)  as int)=abs(a.Price)  THEN Cast(Cast(abs(a.Price)   as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.Price)   as decimal(22,8)) as varchar(200)) END AS Price, ");
                        strSql.Append(" CASE WHEN Cast( abs(a.total)  as int)=  abs(a.total)  THEN Cast(Cast(  abs(a.total)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(  abs(a.total)  as decimal(22,8)) as varchar(200)) END as Total, ");
                        strSql.Append(" CASE WHEN Cast( abs(a.Discount) as int)= abs(a.Discount) THEN Cast(Cast(abs(a.Discount)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.Discount)  as decimal(22,8)) as varchar(200)) END AS Discount, ");
                        strSql.Append(" CASE WHEN Cast(abs(a.DiscountPrice)  as int)= abs(a.DiscountPrice) THEN Cast(Cast(abs(a.DiscountPrice)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.DiscountPrice)  as decimal(22,8)) as varchar(200)) END AS DiscountPrice,  ");
                        strSql.Append(" CASE WHEN Cast( abs(a.discounttotal)  as int)= abs(a.discounttotal)  THEN Cast(Cast( abs(a.discounttotal)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.discounttotal)  as decimal(22,8)) as varchar(200)) END AS DiscountTotal, ");
                        strSql.Append(" CASE WHEN Cast( abs(isnull(b.preprice4,'0') )  as int)=abs(isnull(b.preprice4,'0') ) THEN Cast(Cast( abs(isnull(b.preprice4,'0') ) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(isnull(b.preprice4,'0') ) as decimal(22,8)) as varchar(200)) END AS Retailprice, ");
                        // In this branch Remark carries abs(toqty), and BarCode and PassQty both
                        // carry abs(abs(Qty) - toqty). With Qty -10 and toqty 4, Remark is 4 and
                        // BarCode and PassQty are 6.
                        strSql.Append("  CASE WHEN Cast( abs(a.toqty) as int)= abs(a.toqty) THEN Cast(Cast(abs(a.toqty) as decimal(22,8)) as varchar(200))   ");
                        strSql.Append(" ELSE Cast(Cast( abs(a.toqty) as decimal(22,8)) as decimal(22,8)) END as Remark,    ");
                        strSql.Append(" CASE WHEN Cast( abs(CASE WHEN Cast( abs(a.Qty) as int)= abs(a.Qty) THEN Cast(Cast(abs(a.Qty) as decimal(22,8)) as varchar(200))    ");
                        strSql.Append(" ELSE Cast(Cast( abs(a.Qty) as decimal(22,8)) as varchar(200)) END-a.toqty) as int)= abs(CASE WHEN Cast( abs(a.Qty) as int)=  ");
                        strSql.Append("  abs(a.Qty) THEN Cast(Cast(abs(a.Qty) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.Qty) as decimal(22,8)) as varchar(200))  ");
                        strSql.Append("  END-a.toqty) THEN Cast(Cast(abs(CASE WHEN Cast( abs(a.Qty) as int)= abs(a.Qty) THEN Cast(Cast(abs(a.Qty) as decimal(22,8))  ");
                        strSql.Append("   as varchar(200))  ELSE Cast(Cast( abs(a.Qty) as decimal(22,8)) as varchar(200)) END-a.toqty) as decimal(22,8)) as varchar(200))  ");
                        strSql.Append("    ELSE Cast(Cast( abs(CASE WHEN Cast( abs(a.Qty) as int)= abs(a.Qty) THEN Cast(Cast(abs(a.Qty) as decimal(22,8)) as varchar(200))  ");
                        strSql.Append("     ELSE Cast(Cast( abs(a.Qty) as decimal(22,8)) as varchar(200)) END-a.toqty) as decimal(22,8)) as decimal(22,8)) END as BarCode,  ");
                        strSql.Append(" CASE WHEN Cast( abs(CASE WHEN Cast( abs(a.Qty) as int)= abs(a.Qty) THEN Cast(Cast(abs(a.Qty) as decimal(22,8)) as varchar(200))    ");
                        strSql.Append(" ELSE Cast(Cast( abs(a.Qty) as decimal(22,8)) as varchar(20)) END-a.toqty) as int)= abs(CASE WHEN Cast( abs(a.Qty) as int)=  ");
                        strSql.Append("  abs(a.Qty) THEN Cast(Cast(abs(a.Qty) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.Qty) as decimal(22,8)) as varchar(200))  ");
                        strSql.Append("  END-a.toqty) THEN Cast(Cast(abs(CASE WHEN Cast( abs(a.Qty) as int)= abs(a.Qty) THEN Cast(Cast(abs(a.Qty) as decimal(22,8))  ");
                        strSql.Append("   as varchar(200))  ELSE Cast(Cast( abs(a.Qty) as decimal(22,8)) as varchar(200)) END-a.toqty) as decimal(22,8)) as varchar(200))  ");
                        strSql.Append("    ELSE Cast(Cast( abs(CASE WHEN Cast( abs(a.Qty) as int)= abs(a.Qty) THEN Cast(Cast(abs(a.Qty) as decimal(22,8)) as varchar(200))  ");
                        strSql.Append("     ELSE Cast(Cast( abs(a.Qty) as decimal(22,8)) as varchar(200)) END-a.toqty) as decimal(22,8)) as decimal(22,8)) END as PassQty  ");
                        // Belrator_Units is cross-joined and narrowed only by the FullName test in
                        // the WHERE. A line whose unit name has no Belrator_Units row is dropped,
                        // and a name listed twice returns the line twice.
                        strSql.Append("  from Belrator_Units wu, BakDlyOrder a LEFT JOIN stock d ON a.ktypeid=d.typeid    left join (select vchcode,dlyorder,dbo.FN_Belrator_BillSerial(vchcode,dlyorder) as snlist from DlySN where vchcode  in ( " + BillNumberID + ")  ");
                        strSql.Append("   group by vchcode,dlyorder)ss on ss.dlyorder=a.dlyorder left join ptype b on a.ptypeid=b.typeId left join Stock  s on s.typeid =a.ktypeid  LEFT JOIN Belrator_PTypeUnits wp ON a.Unit=wp.UnitNum  ");
                        strSql.Append(" where a.vchcode in (" + BillNumberID + ") and a.vchtype=@BillTypeID AND wu.FullName=(CASE WHEN a.Unit =1 THEN b.Unit1 ELSE  b.unit2 end)  " + order);
                        break;
                    }
                default:
                    {
                        strSql.Append(" ");
                        break;
                    }
            }
            // A single @BillTypeID parameter serves every branch. It is passed even for the blank
            // default statement.
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt, new SqlParameter("@BillTypeID", BillTypeID));
        }
        /// <summary>
        /// 查询一张单据的【表头】
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="SortID"></param>
        /// <param name="IsBusiness"></param>
        /// <param name="BillTypeID"></param>
        /// <param name="BillNumberID"></param>
        /// <returns></returns>
        public override DataTable GetBusinessBillReport(string DbName, string SortID, string IsBusiness, string BillTypeID, string BillNumberID)
        {
            Billtype.GetBillTypeid(BillTypeID, EditionName).Trim();
            // Unlike the line query, this method splices BillTypeID into the SQL as a quoted
            // literal, so it is passed through SqlText here as well.
            BillNumberID = SafeIdList(BillNumberID); BillTypeID = SqlText(BillTypeID);
            StringBuilder strSql = new StringBuilder();
            string order = "";
            // SortID "1" and "2" order by the absolute summed quantity g.qty, and "3" and "4" by
            // the header total a.Total. Other values add no ORDER BY. The Woolorder branch swaps
            // a.Total for its own per-voucher total.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    order = " order by abs(g.qty) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    order = " order by abs(g.qty) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    order = " order by a.Total desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    order = " order by a.Total asc  ";
                }
            }
            switch (IsBusiness)
            {
                case "Wooldraft":
                    {
                        // Headers come from Dlyndx, with names resolved by left joins so missing
                        // references show as empty strings. Derived tables g and h have no GROUP
                        // BY, so each is one row summed over every listed voucher and repeated on
                        // every header row.
                        if (BillTypeID == "66" || BillTypeID == "4" || BillTypeID == "35" || BillTypeID == "36")
                        {
                            strSql.Append(" select '' STypeID,a.Vchcode BillID,a.VchType BillType,A.ktypeid2 kTypeID2_,S2.FullName KTypeName2,a.inputno CheckID,E2.fullname CheckName, ISNULL(c.FullName,'') as BTypeName,isnull(b.FullName,'')as ETypeName,ISNULL(de.FullName,'')as DTypeName, ISNULL(d.FullName,'')as KTypeName,  ");
                            strSql.Append(" ISNULL(a.summary,'')as Commnet,'' as Explain,a.NUMBER as BillCode,a.date as BillDate,'' bTypeID_,'' eTypeID_,'' kTypeID_,'' AS dTypeID_, ");
                            strSql.Append(" '' as SumQty , ");
                            strSql.Append("  CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(a.Total as decimal(22,8)) as varchar(20)) END as SumTotal, ");
                            strSql.Append("  ''  as FreeTotal , ");
                            strSql.Append(" '' as BillTotal ,  ");
                            strSql.Append(" case WHEN Cast( abs(a.Total) as int)= abs(a.Total) THEN Cast(Cast( abs(a.Total)as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.Total) as decimal(22,8)) as varchar(200)) END as ReTotal  ");
                            strSql.Append(" from Dlyndx a left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.InputNo left join Department de  on a.projectid=de.typeid left join  employee b on a.etypeid=b.typeId left join btype c on a.btypeid=c.typeId left join Stock d on a.ktypeid=d.typeId , ");
                            strSql.Append(" (select SUM(QTY) AS qty FROM BakDly where Vchcode in(" + BillNumberID + ")) g,  ");
                            strSql.Append(" (select SUM(total*(1-discount)) AS YouHui FROM BakDly where Vchcode in(" + BillNumberID + ")) h ");
                            strSql.Append(" where a.vchcode in(" + BillNumberID + ")  and a.vchtype='" + BillTypeID + "'   " + order);
                        }
                        else
                        {
                            // PayMoneyAccount and PayATypeID take the name and id of one account
                            // from the voucher's BakDly lines with usedtype '2' and goodsno '0'. A
                            // single fixed account id is excluded from the search.
                            strSql.Append(" select '' STypeID,  (select top 1 ac.fullname  from BakDly c,atypecw ac where c.vchcode in(" + BillNumberID + ") and c.vchtype='" + BillTypeID + "' and  ");
                            strSql.Append(" ac.typeid=c.atypeid and c.atypeid!='000040000390000'   and goodsno='0' and  c.usedtype='2'   ) as PayMoneyAccount, (select top 1 ac.typeid  from BakDly c,atypecw ac where c.vchcode in(" + BillNumberID + ") and c.vchtype='" + BillTypeID + "' and  ");
                            strSql.Append(" ac.typeid=c.atypeid and c.atypeid!='000040000390000'   and goodsno='0' and  c.usedtype='2'   ) as PayATypeID, a.Vchcode BillID,a.VchType BillType,A.ktypeid2 kTypeID2_,S2.FullName KTypeName2,a.inputno CheckID,E2.fullname CheckName, ISNULL(c.FullName,'') as BTypeName,isnull(b.FullName,'')as ETypeName,ISNULL(de.FullName,'')as DTypeName, ISNULL(d.FullName,'')as KTypeName,  ");
                            strSql.Append(" ISNULL(a.summary,'')as Commnet,'' as Explain,a.NUMBER as BillCode,a.date as BillDate, '' bTypeID_,'' eTypeID_,'' kTypeID_,'' AS dTypeID_,  ");
                            // SumQty is abs(g.qty) and SumTotal is the header total. FreeTotal is
                            // abs(h.YouHui), and BillTotal is a.Total minus h.YouHui. With a.Total
                            // 1000 and YouHui 50, BillTotal is "950.00000000". If no usedtype '6'
                            // rows exist, YouHui is null and so are FreeTotal and BillTotal.
                            strSql.Append(" CASE WHEN Cast( abs(g.qty) as int)= abs(g.qty)  THEN Cast(Cast( abs(g.qty) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200)) END as SumQty , ");
                            strSql.Append("  CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(a.Total as decimal(22,8)) as varchar(200)) END as SumTotal, ");
                            strSql.Append("  CASE WHEN Cast( (abs(h.YouHui)) as int)= abs(h.YouHui) THEN Cast(Cast( abs(h.YouHui) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(h.YouHui) as decimal(22,8)) as varchar(200)) END  as FreeTotal , ");
                            strSql.Append(" CASE WHEN Cast( a.Total-(h.YouHui) as int)=a.Total-(h.YouHui) THEN Cast(Cast( a.Total-(h.YouHui) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(a.Total-(h.YouHui) as decimal(22,8)) as varchar(200)) END as BillTotal ,  ");
                            strSql.Append(" case WHEN Cast( abs(i.SKTOTAL) as int)= abs(i.SKTOTAL) THEN Cast(Cast( abs(i.SKTOTAL)as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(i.SKTOTAL) as decimal(22,8)) as varchar(200)) END as ReTotal  ");
                            strSql.Append(" from Dlyndx a left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.InputNo left join Department de  on a.projectid=de.typeid left join  employee b on a.etypeid=b.typeId left join btype c on a.btypeid=c.typeId left join Stock d on a.ktypeid=d.typeId , ");
                            // Each line quantity is divided by the UnitRate found in
                            // T_Jxc_PtypeUnit for its product and unit, so 24 pieces at a rate of
                            // 12 count as 2. A line with no matching unit row gives null, which
                            // SUM ignores.
                            strSql.Append(" (select  SUM(ABS(QTY/T.UnitRate))  AS qty FROM BakDly left join T_Jxc_PtypeUnit t on BakDly.PtypeId=t.PtypeId and Unit=t.nUnit  where Vchcode in(" + BillNumberID + ")) g,  ");
                            strSql.Append(" (select -SUM(debittotal) AS YouHui FROM DLYA where usedtype='6' and Vchcode in(" + BillNumberID + ")) h, ");
                            strSql.Append(" (select -SUM(TOTAL) AS SKTOTAL FROM DLYA  ");
                            // SKTOTAL is the negated sum of DLYA totals whose account id starts
                            // with either of two fixed prefixes, and ReTotal shows its absolute
                            // value.
                            strSql.Append(" where( ATypeid LIKE '0000100005%' OR ATypeid LIKE '0000100004%' )and Vchcode in(" + BillNumberID + ") ) i  ");
                            strSql.Append(" where a.vchcode in(" + BillNumberID + ")  and a.vchtype='" + BillTypeID + "'   " + order);
                        }
                        break;
                    }
                // Woolaudit and Woolprocess share one branch, so both produce the same header
                // query.
                case "Woolaudit":
                case "Woolprocess":
                    {
                        if (BillTypeID == "66" || BillTypeID == "4" || BillTypeID == "35" || BillTypeID == "36")
                        {
                            strSql.Append(" select '' STypeID,a.Vchcode BillID,a.VchType BillType,A.ktypeid2 kTypeID2_,S2.FullName KTypeName2,a.inputno CheckID,E2.fullname CheckName, ISNULL(c.FullName,'') as BTypeName,isnull(b.FullName,'')as ETypeName,ISNULL(de.FullName,'')as DTypeName, ISNULL(d.FullName,'')as KTypeName, ");
                            strSql.Append(" ISNULL(a.summary,'')as Commnet,'' as Explain,a.NUMBER as BillCode,a.date as BillDate, '' bTypeID_,'' eTypeID_,'' kTypeID_,'' AS dTypeID_, ");
                            strSql.Append(" '' as SumQty , ");
                            strSql.Append(" CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(a.Total as decimal(22,8)) as varchar(200)) END as SumTotal, ");
                            strSql.Append(" '' as FreeTotal , ");
                            strSql.Append(" '' as BillTotal ,  ");
                            strSql.Append("  case WHEN Cast( abs(a.Total) as int)= abs(a.Total) THEN Cast(Cast( abs(a.Total)as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.Total) as decimal(22,8)) as varchar(200)) END as ReTotal  ");
                            strSql.Append(" from Dlyndx a left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.InputNo left join Department de  on a.projectid=de.typeid left join  employee b on a.etypeid=b.typeId left join Stock d on a.ktypeid=d.typeId left join Btype c on a.btypeid=c.typeId, ");
                            // For the account-type vouchers in this branch, g sums Dlybuy
                            // quantities for the listed vouchers, while h and i read DLYA.
                            strSql.Append(" (select SUM(QTY) AS qty FROM Dlybuy where Vchcode in(" + BillNumberID + ")) g,  ");
                            strSql.Append(" (select -SUM(debittotal) AS YouHui FROM DLYA where usedtype='1' and Vchcode in(" + BillNumberID + ")) h, ");
                            strSql.Append(" (select -SUM(TOTAL) AS SKTOTAL FROM DLYA  ");
                            strSql.Append(" where( ATypeid LIKE '0000100005%' OR ATypeid LIKE '0000100004%' )and Vchcode in(" + BillNumberID + ") ) i ");
                            strSql.Append("  where a.vchcode in(" + BillNumberID + ")  and a.vchtype='" + BillTypeID + "'   " + order);

                        }
                        else
                        {
                            // Same type-to-table choice as the line query. The alias A is part of
                            // the string because the g subquery refers to A.PtypeId.
                            string indexTB = "DlyOther A ";
                            if (BillTypeID == "34" || BillTypeID == "6")
                            {
                                indexTB = "Dlybuy A";
                            }
                            else if (BillTypeID == "11" || BillTypeID == "45")
                            {
                                indexTB = "Dlysale A";
                            }
                            strSql.Append(" select '' STypeID, (select top 1 ac.fullname  from dlya c,atypecw ac where c.vchcode in(" + BillNumberID + ") and c.vchtype='" + BillTypeID + "' and  ");
                            strSql.Append(" ac.typeid=c.atypeid and c.atypeid!='000040000390000'     and  c.usedtype='2'   ) as PayMoneyAccount, (select top 1 ac.typeid  from dlya c,atypecw ac where c.vchcode in(" + BillNumberID + ") and c.vchtype='" + BillTypeID + "' and  ");
                            strSql.Append(" ac.typeid=c.atypeid and c.atypeid!='000040000390000'     and  c.usedtype='2'   ) as PayATypeID,a.Vchcode BillID,a.VchType BillType,A.ktypeid2 kTypeID2_,S2.FullName KTypeName2,a.inputno CheckID,E2.fullname CheckName, ISNULL(c.FullName,'') as BTypeName,isnull(b.FullName,'')as ETypeName,ISNULL(de.FullName,'')as DTypeName, ISNULL(d.FullName,'')as KTypeName, ");
                            strSql.Append(" ISNULL(a.summary,'')as Commnet,'' as Explain,a.NUMBER as BillCode,a.date as BillDate,'' bTypeID_,'' eTypeID_,'' kTypeID_,'' AS dTypeID_, ");
                            strSql.Append(" CASE WHEN Cast( abs(g.qty) as int)= abs(g.qty)  THEN Cast(Cast( abs(g.qty) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200)) END as SumQty , ");
                            strSql.Append(" CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(a.Total as decimal(22,8)) as varchar(200)) END as SumTotal, ");
                            strSql.Append("  CASE WHEN Cast( (abs(h.YouHui)) as int)= abs(h.YouHui) THEN Cast(Cast( abs(h.YouHui) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(h.YouHui) as decimal(22,8)) as varchar(200)) END  as FreeTotal , ");
                            strSql.Append("  CASE WHEN Cast( a.Total-(h.YouHui) as int)=a.Total-(h.YouHui) THEN Cast(Cast( a.Total-(h.YouHui) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(a.Total-(h.YouHui) as decimal(22,8)) as varchar(200)) END as BillTotal ,  ");
                            strSql.Append("  case WHEN Cast( abs(i.SKTOTAL) as int)= abs(i.SKTOTAL) THEN Cast(Cast( abs(i.SKTOTAL)as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(i.SKTOTAL) as decimal(22,8)) as varchar(200)) END as ReTotal  ");
                            strSql.Append(" from Dlyndx a left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.InputNo left join Department de  on a.projectid=de.typeid left join  employee b on a.etypeid=b.typeId left join btype c on a.btypeid=c.typeId left join Stock d on a.ktypeid=d.typeId , ");
                            strSql.Append(" (select SUM(ABS(QTY/T.UnitRate)) AS qty FROM " + indexTB + "  left join T_Jxc_PtypeUnit t on A.PtypeId=t.PtypeId and Unit=t.nUnit  where Vchcode in(" + BillNumberID + ")) g,  ");
                            strSql.Append(" (select -SUM(debittotal) AS YouHui FROM DLYA where usedtype='6' and Vchcode in(" + BillNumberID + ")) h, ");
                            strSql.Append(" (select -SUM(TOTAL) AS SKTOTAL FROM DLYA");
                            // Here SKTOTAL is the negated sum of all DLYA rows with usedtype '2',
                            // not the account-prefix sum used for the account-type vouchers.
                            strSql.Append(" where  Vchcode in(" + BillNumberID + ")  AND usedtype='2') i ");
                            strSql.Append("  where a.vchcode in(" + BillNumberID + ")  and a.vchtype='" + BillTypeID + "'   " + order);
                        }
                        break;
                    }
                case "Woolorder":
                    {
                        // Codes 301 and 300 are replaced by 150 and 151 before the type filter is
                        // written, so callers may pass either form.
                        if (BillTypeID == "301") { BillTypeID = "150"; }
                        if (BillTypeID == "300") { BillTypeID = "151"; }
                        // isUsed is 1 when the voucher's summed ToQty is above zero, and 0 when
                        // the sum is zero, negative or null. Sums of 3 and 0 give 1 and 0. The id
                        // columns here return the header's own ids instead of blanks.
                        strSql.Append(" select '' STypeID,a.Vchcode BillID,a.VchType BillType,CASE WHEN gg.ToQty>0 THEN 1 ELSE 0 END AS isUsed,'' kTypeID2_,'' KTypeName2,a.inputno CheckID,E2.fullname CheckName, ISNULL(c.FullName,'') as BTypeName,isnull(b.FullName,'')as ETypeName,ISNULL(de.FullName,'')as DTypeName, ISNULL(d.FullName,'')as KTypeName,  ");
                        strSql.Append(" ISNULL(a.summary,'')as Commnet,'' as Explain,a.btypeid AS bTypeID_,a.etypeid AS eTypeID_,a.ktypeid AS kTypeID_,a.ProjectID AS dTypeID_,a.NUMBER as BillCode,a.date as BillDate, ");
                        strSql.Append(" CASE WHEN Cast( abs(g.qty) as int)= abs(g.qty)  THEN Cast(Cast( abs(g.qty) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200)) END as SumQty , ");
                        strSql.Append("  CASE WHEN Cast( g.Total as int)= g.Total THEN Cast(Cast( g.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(g.Total as decimal(22,8)) as varchar(200)) END as SumTotal, ");
                        strSql.Append("  '' as FreeTotal , ");
                        strSql.Append(" '' as BillTotal ,  ");
                        strSql.Append(" case WHEN Cast( abs(g.Total) as int)= abs(g.Total) THEN Cast(Cast( abs(g.Total)as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(g.Total) as decimal(22,8)) as varchar(200)) END as ReTotal  ");
                        // gg sums toqty and g sums unit-converted quantity and discounttotal, each
                        // grouped by Vchcode. Unlike the other branches they join on a.vchcode, so
                        // each order gets its own figures.
                        strSql.Append(" from DlyndxOrder a  LEFT JOIN Employee E2 ON E2.typeId=A.InputNo left join Department de  on a.projectid=de.typeid left join  employee b on a.etypeid=b.typeId left join btype c on a.btypeid=c.typeId left join Stock d on a.ktypeid=d.typeId left join (select Vchcode, SUM(toqty) ToQty  FROM    ");
                        strSql.Append(" BakDlyOrder   ");
                        strSql.Append(" where Vchcode in(" + BillNumberID + ") group by  Vchcode  ) gg on gg.vchcode=a.vchcode left join    ");
                        strSql.Append(" (select Vchcode,SUM(QTY/T.UnitRate) AS qty,sum(discounttotal) as Total FROM BakDlyOrder  left join T_Jxc_PtypeUnit t  on BakDlyOrder.PtypeId=t.PtypeId and BakDlyOrder.Unit=t.nUnit  where Vchcode in(" + BillNumberID + ") group by Vchcode) g on g.Vchcode=a.Vchcode  ");
                        // The GROUP BY lists every non-aggregated column in the select list. Any
                        // column added to the SELECT must be added here too, or SQL Server rejects
                        // the statement.
                        strSql.Append(" where a.vchcode in(" + BillNumberID + ")  and a.vchtype='" + BillTypeID + "'   GROUP   BY a.orderover, a.auditleveal, a.vchcode,a.btypeid,a.Number,a.vchtype,");
                        strSql.Append(" a.inputno, E2.fullname, gg.ToQty ,c.typeId ,  a.date, c.usercode,c.fullname");
                        strSql.Append(" ,  b.fullname,a.etypeid,a.ktypeid,a.ProjectID,DE.usercode,DE.fullname , ");
                        // Sorting by total uses the summed line total in this branch. " order by
                        // a.Total desc " becomes " order by g.Total desc ", and quantity sorts
                        // pass through unchanged.
                        strSql.Append(" d.usercode,d.fullname,g.qty,g.Total,a.summary ,a.total       " + order.Replace("a.Total", "g.Total"));
                    }
                    break;
                default:
                    {
                        strSql.Append(" ");
                        break;
                    }
            }
            DataTable dt = new DataTable();
            // No SqlParameter is passed. Every value this statement needs is already written into
            // its text.
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }

        /// <summary>
        /// 查询单据的【交易明细】的商品汇总 通
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="SortID"></param>
        /// <param name="STypeID_"></param>
        /// <param name="IsBusiness"></param>
        /// <param name="BTypeID_"></param>
        /// <param name="ETypeID_"></param>
        /// <param name="ETypeID2_"></param>
        /// <param name="KTypeID_"></param>
        /// <param name="DTypeID_"></param>
        /// <param name="BillCode"></param>
        /// <param name="BillType">单据类型</param>
        /// <param name="Comment">备注</param>
        /// <param name="BeginDate">开始时间</param>
        /// <param name="EndDate">结束时间</param>
        /// <param name="JHBeginDate">交货开始时间</param>
        /// <param name="JHEndDate">交货结束时间</param>
        /// <param name="ZT">状态</param>
        /// <param name="DJTQ">登记提取</param>
        /// <param name="UserID">用户ID</param>
        /// <param name="PTypeID_">商品ID</param>
        /// <returns></returns>
        public override DataTable GetBusinessInReport(string DbName, string SortID, string STypeID_, string IsBusiness, string BTypeID_, string ETypeID_, string ETypeID2_, string KTypeID_, string DTypeID_, string BillCode, string BillType, string Comment, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string ZT, string DJTQ, string UserID, string PTypeID_)
        {
            // Fills the rights flags PNum, BNum, KNum, ANum, SNum and ENum for UserID. The
            // Woolorder and other branches below read PNum, BNum, KNum and ENum to decide which
            // rights joins to add.
            getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            Billtype.GetBillTypeid(BillType, EditionName).Trim();
            // These values are spliced into the SQL as quoted literals and are passed through
            // SqlText. BTypeID_, KTypeID_, DTypeID_, PTypeID_, ETypeID2_ and UserID go as
            // parameters when the statement runs.
            ETypeID_ = SqlText(ETypeID_); BillCode = SqlText(BillCode); Comment = SqlText(Comment); BeginDate = SqlText(BeginDate); EndDate = SqlText(EndDate); BillType = SqlText(BillType);
            StringBuilder strSql = new StringBuilder();
            string order = "";
            // SortID "3" and "4" order by Total cast to DECIMAL(10,2), so amounts compare as
            // numbers. "5" orders by BillDate descending, which is yyyy-mm-dd text from CONVERT
            // style 121, so text order matches date order. Other values add no ORDER BY.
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
            string strSql1 = "";
            string strSql2 = "";
            string strSql3 = "";
            string strPNum = "";
            string strSql4 = string.Empty;
            string strSql5 = "";
            // Codes 7 and 8 are replaced by 150 and 151. A non-empty type then adds an exact
            // vchtype filter, so "7" yields " and a.vchtype = '150'". An empty BillType adds no
            // filter.
            if (BillType == "7") { BillType = "150"; }
            if (BillType == "8") { BillType = "151"; }
            if (BillType != "")
            {
                strSql5 = " and a.vchtype = '" + BillType + "'";
            }
            string str7 = "";
            // IsBusiness must be non-null because Trim() is called on it. Woolorder reads order
            // vouchers from DlyndxOrder and BakDlyOrder, and every other value reads Dlyndx with a
            // draft flag.
            if (IsBusiness.Trim() == "Woolorder")
            {
                string str8 = "";
                string str9 = "";
                string str10 = "";
                string strPRight = "";
                // PTypeID_ must be non-null here, since ToString() is called on it. A non-empty
                // product filter builds str7, which keeps only vouchers having at least one line
                // whose PtypeId starts with @PTypeID and which pass the same header filters.
                if (PTypeID_.ToString() != "")
                {
                    // UserID "00001" gets no rights joins in this method. For other users each
                    // flag that is not "1" adds a rights join and its condition.
                    if (UserID == "00001")
                    {
                        str9 = "  ";
                        str10 = "   ";
                    }
                    else
                    {
                        if (BNum == "1")
                        {
                            str9 = "  ";
                        }
                        else
                        {
                            // Business-unit rights are joined to the order header. str8 carries
                            // the matching condition on @UserID, which turns the left join into a
                            // filter.
                            str9 = "  left join Belrator_BRight wb on a.btypeid=wb.RightID  ";
                            str8 = " and wb.Etypeid=@UserID ";
                            if (KNum != "1")
                            {
                                str9 = "  left join Belrator_BRight wb on a.btypeid=wb.RightID  left join Belrator_KRight k on a.ktypeid=k.RightID  ";
                                str8 = " and wb.Etypeid=@UserID ";
                            }

                        }
                        if (PNum == "1")
                        {
                            str10 = "  ";
                        }
                        else
                        {
                            // Product rights join onto the order lines b, and the condition is
                            // appended to str8, so both restrictions apply inside the subquery.
                            str10 = " left join Belrator_pRight kk on b.PtypeId=kk.RightID   ";
                            str8 = str8 + " and kk.Etypeid=@UserID  ";
                        }
                        if (ENum == "1")
                        {
                            strSql1 = "";
                        }
                        else
                        {
                            strSql1 = " LEFT JOIN  Belrator_ERight kE on a.EtypeId=kE.RightID ";
                            strSql2 = " and kE.Etypeid=@UserID ";
                        }
                    }
                    string str11 = "";
                    // The subquery returns one Vchcode per qualifying order through its GROUP BY.
                    // It only looks at types 150 and 151.
                    str7 = " and  a.vchcode in (   select a.Vchcode from BakDlyOrder b " + str10 + ",DlyNdxOrder a " + strSql1 + str9 + " where a.Vchcode=b.Vchcode and b.PtypeId like @PTypeID + '%'   and  a.etypeid like '" + ETypeID_ + "%'  and  a.projectid like @DTypeID + '%'  and  (a.VchType='150'  or  a.VchType='151' )  and a.Number like '" + BillCode + "%' and a.btypeid like @BTypeID + '%' and a.ktypeid like @KTypeID + '%'    " + str8 + strSql2 + " and a.summary like '" + Comment + "%'  and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "' " + str11 + "  group by a.Vchcode) ";
                }
                // ZT "0" keeps orders where both orderover and userover are '0'. "1" keeps orders
                // where either is '1', and any other value or "" adds no status filter.
                if (ZT != "")
                {
                    if (ZT == "0")
                    {
                        strPNum = " and a.orderover='0' and a.userover='0' ";
                    }
                    else if (ZT == "1")
                    {
                        strPNum = " and (a.orderover='1' or a.userover='1') ";
                    }
                }
                // The join fragments are cleared so the outer query builds its own. Product rights
                // here use a comma join inside derived table b instead of a left join on the
                // lines.
                strSql1 = "";
                str9 = "";
                str8 = "";
                str10 = "";
                if (UserID == "00001")
                {
                    str9 = "  ";
                    str10 = "   ";
                }
                else
                {
                    if (BNum == "1")
                    {
                        str9 = "  ";
                    }
                    else
                    {
                        str9 = "  left join Belrator_BRight wb on a.btypeid=wb.RightID  ";
                        str8 = " and wb.Etypeid=@UserID ";
                        if (KNum != "1")
                        {
                            str9 = "  left join Belrator_BRight wb on a.btypeid=wb.RightID  left join Belrator_KRight k on a.ktypeid=k.RightID  ";
                            str8 = " and wb.Etypeid=@UserID and k.Etypeid=@UserID ";
                        }
                    }
                    if (PNum == "1")
                    {
                        str10 = "  ";
                    }
                    else
                    {
                        // strPRight is applied inside derived table b, whose lines are aliased bb.
                        // b then lists only orders that contain at least one product the user may
                        // see.
                        str10 = " , Belrator_pRight kk     ";
                        strPRight = " and kk.Etypeid=@UserID and  bb.PtypeId=kk.RightID  ";
                    }
                    if (ENum == "1")
                    {
                        strSql1 = "";
                    }
                    else
                    {
                        strSql1 = " LEFT JOIN  Belrator_ERight kE on a.EtypeId=kE.RightID ";
                        strSql2 = " and kE.Etypeid=@UserID ";
                    }
                }
                strSql.Append(" select  a.orderover IsOver, a.auditleveal Ifaudit, a.vchcode BillNumberID,a.btypeid btypeid,a.Number BillCode,a.vchtype BillTypeID,e.name BillType,c.typeId btypeid,  CONVERT(varchar(10),a.date,121) BillDate,    ");
                strSql.Append(" isnull(c.usercode,'')as BTypeCode,isnull(c.fullname,'')as BTypeName,  isnull(f.usercode,'') as ETypeCode,isnull(f.fullname,'') as ETypeName,DE.usercode DTypeCode,DE.fullname DTypeName,isnull(d.usercode,'') as KTypeCode, isnull(d.fullname,'')as KTypeName,g.fullname UserName,a.summary Comment,    ");
                strSql.Append(" CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( a.Total as decimal(22,8)) as varchar(200)) END as Total    ");
                // b yields one row per order that has lines, after any product-rights filter.
                // Joining it on vchcode drops orders with no qualifying lines.
                strSql.Append(" from Vchtype e ,employee g, (select vchcode from BakDlyOrder bb  " + str10 + " where 1=1 " + strPRight + " group by  vchcode) b ,DlyndxOrder a  " + strSql1 + str9 + " left join employee f on  f.typeid=a.etypeid left join  btype c on  a.btypeid=c.typeId left join Department DE on a.projectid=DE.typeId ");
                strSql.Append(" left join Stock d on  d.typeid=a.ktypeId   ");
                strSql.Append(" where  a.vchtype=e.vchtype  and g.typeid=a.InputNo  and a.vchcode=b.vchcode  and  a.btypeid like @BTypeID + '%' ");
                strSql.Append(" and a.ktypeid like @KTypeID + '%'   AND a.projectid like @DTypeID + '%' ");
                strSql.Append(" and a.etypeid like '" + ETypeID_ + "%'  and a.Number like '" + BillCode + "%' " + strSql2 + strSql5 + " and a.summary like '" + Comment + "%'    ");
                // Only orders with draft '2' of type 150 or 151 are returned. The product subquery
                // str7, the status filter strPNum and the rights conditions str8 are appended
                // last.
                strSql.Append(" and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "' and (a.vchtype='150' or a.vchtype='151') and  A.draft='2'     " + str7 + strSql3 + strPNum + str8);
                // As in the header query, every non-aggregated selected column must appear in this
                // GROUP BY, so any new select column must be added here.
                strSql.Append(" GROUP BY  a.orderover, a.auditleveal, a.vchcode,a.btypeid,a.Number,a.vchtype,  ");
                strSql.Append(" e.name ,c.typeId , a.date, c.usercode,c.fullname, f.usercode,f.fullname,DE.usercode,DE.fullname, ");
                strSql.Append(" d.usercode, d.fullname,g.fullname ,a.summary ,  a.Total   " + order);
            }

            else
            {
                // IsBll becomes the draft value compared in the WHERE. It is "2" for Woolprocess
                // and "1" for Wooldraft, and it keeps this initial text for any other IsBusiness.
                string IsBll = "aabbccdd";
                string Bwhere = "";
                string Pwhere1 = "";
                string strSql9 = "";
                string strSql10 = "";
                string strSql11 = "";
                // Builds the product-filter subquery for Dlyndx vouchers. The rights joins are
                // kept in Pwhere1 and Bwhere, and their conditions accumulate in strSqlXTB.
                if (PTypeID_.ToString() != "")
                {
                    string strSqlXTB = "";
                    if (UserID == "00001")
                    {
                        Pwhere1 = "  ";
                        Bwhere = "   ";
                    }
                    else
                    {
                        if (BNum == "1")
                        {
                            Pwhere1 = "  ";
                        }
                        else
                        {
                            Pwhere1 = "  left join Belrator_BRight wb on a.btypeid=wb.RightID   ";
                            strSqlXTB = "  and wb.Etypeid=@UserID  ";
                            if (KNum != "1")
                            {
                                Pwhere1 = "  left join Belrator_BRight wb on a.btypeid=wb.RightID   left join Belrator_KRight k on a.ktypeid=k.RightID    ";
                                strSqlXTB = "  and wb.Etypeid=@UserID and k.Etypeid=@UserID    ";
                            }

                        }
                        if (PNum == "1")
                        {
                            Bwhere = "  ";
                        }
                        else
                        {
                            Bwhere = " left join Belrator_pRight kk on b.PtypeId=kk.RightID   ";
                            strSqlXTB = strSqlXTB + "  and kk.Etypeid=@UserID   ";
                        }
                        if (ENum == "1")
                        {
                            strSql1 = "";
                        }
                        else
                        {
                            strSql1 = " LEFT JOIN  Belrator_ERight kE on a.EtypeId=kE.RightID ";
                            strSql2 = " and kE.Etypeid=@UserID ";
                        }
                    }
                    // Woolprocess searches Dlybuy for types 34 and 6, Dlysale for 45 and 11, and
                    // DlyOther for 17, 12 and 21. UNION ALL may list a Vchcode more than once,
                    // which does not change the result of the IN test.
                    if (IsBusiness.Trim() == "Woolprocess")
                    {
                        IsBll = "2";
                        str7 = " and  a.vchcode in (   select a.Vchcode from Dlybuy b " + Bwhere + ",DlyNdx a " + strSql1 + Pwhere1 + " where a.Vchcode=b.Vchcode and b.PtypeId like @PTypeID + '%'   and  a.etypeid like '" + ETypeID_ + "%'  and  a.projectid like @DTypeID + '%'  and  (a.vchtype='34' or  a.vchtype='6'      )  and a.Number like '" + BillCode + "%' and a.btypeid like @BTypeID + '%' and a.ktypeid like @KTypeID + '%'     and a.summary like '" + Comment + "%'  and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "'   " + strSqlXTB + strSql2 + "   group by a.Vchcode  " +
                            "    union all   select a.Vchcode from Dlysale b " + Bwhere + ",DlyNdx a " + strSql1 + Pwhere1 + " where a.Vchcode=b.Vchcode and b.PtypeId like @PTypeID + '%'   and  a.etypeid like '" + ETypeID_ + "%'  and  a.projectid like @DTypeID + '%'  and  (  a.vchtype='45' or a.vchtype='11' or a.vchtype='45'     )  and a.Number like '" + BillCode + "%' and a.btypeid like @BTypeID + '%' and a.ktypeid like @KTypeID + '%'     and a.summary like '" + Comment + "%'  and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "'   " + strSqlXTB + strSql2 + "  group by a.Vchcode " +
                            "    union all   select a.Vchcode from DlyOther b " + Bwhere + ",DlyNdx a " + strSql1 + Pwhere1 + " where a.Vchcode=b.Vchcode and b.PtypeId like @PTypeID + '%'   and  a.etypeid like '" + ETypeID_ + "%'  and  a.projectid like @DTypeID + '%'  and  (    a.vchtype='17' or a.vchtype='12' or a.vchtype='21' )  and a.Number like '" + BillCode + "%' and a.btypeid like @BTypeID + '%' and a.ktypeid like @KTypeID + '%'     and a.summary like '" + Comment + "%'  and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "'   " + strSqlXTB + strSql2 + "   group by a.Vchcode    ) ";
                    }
                    else if (IsBusiness.Trim() == "Wooldraft")
                    {
                        IsBll = "1";
                        // Wooldraft searches BakDly lines across all goods voucher types. It also
                        // requires AuditState '-1' on the header.
                        str7 = " and  a.vchcode in (   select a.Vchcode from BakDly b " + Bwhere + ",DlyNdx a " + strSql1 + Pwhere1 + " where a.Vchcode=b.Vchcode and b.PtypeId like @PTypeID + '%'   and  a.etypeid like '" + ETypeID_ + "%'  and  a.projectid like @DTypeID + '%'  and  (a.vchtype='34' or a.vchtype='45' or a.vchtype='11' or a.vchtype='17' or a.vchtype='12' or a.vchtype='6' or a.vchtype='12' or a.vchtype='21'  or a.vchtype='140'  or a.vchtype='141' )  and a.Number like '" + BillCode + "%' and a.btypeid like @BTypeID + '%' and a.ktypeid like @KTypeID + '%'     and a.summary like '" + Comment + "%'  and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "'   " + strSqlXTB + strSql2 + " and a.AuditState='-1' group by a.Vchcode) ";
                    }
                }
                // IsBll is set again here because the assignments above only run when a product
                // filter is given.
                if (IsBusiness.Trim() == "Woolprocess")
                { IsBll = "2"; }
                else if (IsBusiness.Trim() == "Wooldraft")
                { IsBll = "1"; }
                string strSql8 = "";
                // DJTQ "0" limits results to vouchers entered by @ETypeID2. Any other value leaves
                // the entering employee unrestricted.
                if (DJTQ == "0")
                {
                    strSql8 = " and a.InputNo=@ETypeID2 ";
                }
                // Rights joins for the outer query. strSql9 and strSql10 cover business units,
                // strSql4 and strSql11 cover stock, and strSql1 and strSql2 cover employees.
                // UserID "00001" gets only the name joins.
                if (UserID == "00001")
                {
                    strSql9 = " left join  btype c on  a.btypeid=c.typeId ";
                    strSql10 = "";
                    strSql4 = " left join Stock d on  d.typeid=a.ktypeId ";
                    strSql11 = "";
                }
                else
                {
                    if (BNum == "1") { strSql9 = " left join  btype c on  a.btypeid=c.typeId "; strSql10 = ""; }
                    else { strSql9 = " left join  btype c on  a.btypeid=c.typeId left join Belrator_BRight wb on c.typeid=wb.RightID   "; strSql10 = " and wb.Etypeid=@UserID   "; }
                    if (KNum == "1") { strSql4 = " left join Stock d on  d.typeid=a.ktypeId "; strSql11 = ""; }
                    else { strSql4 = " left join Stock d on  d.typeid=a.ktypeId left join Belrator_KRight k on d.typeid=k.RightID  "; strSql11 = "  and k.Etypeid=@UserID  "; }
                    if (ENum == "1")
                    {
                        strSql1 = "";
                    }
                    else
                    {
                        strSql1 = " LEFT JOIN  Belrator_ERight kE on a.EtypeId=kE.RightID ";
                        strSql2 = " and kE.Etypeid=@UserID ";
                    }
                }
                // The union is wrapped in SELECT * FROM (...) AA so the chosen ORDER BY sorts the
                // combined rows by the output names Total and BillDate.
                strSql.Append(" SELECT * FROM( ");
                strSql.Append(" select a.vchcode BillNumberID,a.btypeid btypeid,a.Number BillCode,a.vchtype BillTypeID,e.name BillType,  CONVERT(varchar(10),a.date,121) BillDate,    ");
                strSql.Append(" isnull(c.usercode,'')as BTypeCode,isnull(c.fullname,'')as BTypeName,  isnull(f.usercode,'') as ETypeCode,isnull(f.fullname,'') as ETypeName,DE.usercode DTypeCode,DE.fullname DTypeName,isnull(d.usercode,'') as KTypeCode, isnull(d.fullname,'')as KTypeName,g.fullname UserName,a.summary Comment,    ");
                strSql.Append(" CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( a.Total as decimal(22,8)) as varchar(200)) END as Total    ");
                strSql.Append(" from Vchtype e ,employee g,Dlyndx a " + strSql1 + "  left join employee f on  f.typeid=a.etypeid " + strSql9 + strSql4 + " left join Department DE on a.projectid=DE.typeId ");
                strSql.Append(" where  a.vchtype=e.vchtype  and g.typeid=a.InputNo   and  a.btypeid like @BTypeID + '%' " + strSql2);

                strSql.Append(" and draft='" + IsBll + "'   and a.ktypeid like @KTypeID + '%'   AND a.projectid like @DTypeID + '%' ");
                strSql.Append(" and a.etypeid like '" + ETypeID_ + "%' " + strSql8 + "  and a.Number like '" + BillCode + "%'  and a.RedWord='F' " + strSql5 + " and a.summary like '" + Comment + "%' " + strSql10 + strSql11);
                // The first part lists goods voucher types with draft equal to IsBll and RedWord
                // 'F', and str7 applies any product filter.
                strSql.Append(" and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "'   and (  a.vchtype='34' or a.vchtype='45' or a.vchtype='11' or a.vchtype='6' or a.vchtype='21'  or a.vchtype='140' or a.vchtype='12' or a.vchtype='141' or a.vchtype='17' ) " + str7 + "   ");
                // Only without a product filter does a second part add vouchers of types 66, 4, 36
                // and 35, with blank stock columns. The product subqueries never list those types,
                // so a product filter leaves them out.
                if (PTypeID_.ToString() == "")
                {
                    strSql.Append("  union all   select a.vchcode BillNumberID,a.btypeid btypeid,a.Number BillCode,a.vchtype BillTypeID,e.name BillType,  CONVERT(varchar(10),a.date,121) BillDate,    ");
                    strSql.Append(" isnull(c.usercode,'')as BTypeCode,isnull(c.fullname,'')as BTypeName,  isnull(f.usercode,'') as ETypeCode,isnull(f.fullname,'') as ETypeName,DE.usercode DTypeCode,DE.fullname DTypeName,'' as KTypeCode, '' as KTypeName,g.fullname UserName,a.summary Comment,    ");
                    strSql.Append(" CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( a.Total as decimal(22,8)) as varchar(200)) END as Total    ");
                    strSql.Append(" from Vchtype e ,employee g,Dlyndx a  " + strSql1 + " left join employee f on  f.typeid=a.etypeid " + strSql9 + strSql4 + " left join Department DE on a.projectid=DE.typeId ");
                    strSql.Append(" where  a.vchtype=e.vchtype  and g.typeid=a.InputNo   and  a.btypeid like @BTypeID + '%' " + strSql2);
                    strSql.Append(" and draft='" + IsBll + "'   and a.ktypeid like @KTypeID + '%'  AND a.projectid like @DTypeID + '%'  ");
                    strSql.Append(" and a.etypeid like '" + ETypeID_ + "%' " + strSql8 + "  and a.Number like '" + BillCode + "%'  and a.RedWord='F' " + strSql5 + " and a.summary like '" + Comment + "%' " + strSql10 + strSql11);
                    strSql.Append(" and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "'   and (a.vchtype='66' or a.vchtype='4' or a.vchtype='36' or a.vchtype='35')    ");
                }
                strSql.Append(" )AA   " + order);
            }
            DataTable dt = new DataTable();
            // Null ids become "", so a filter such as a.ktypeid like @KTypeID + '%' becomes LIKE
            // '%' and matches every non-null id. @ETypeID2 is referenced only when DJTQ is "0",
            // and @UserID only when a rights condition was added.
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt, new SqlParameter("@BTypeID", BTypeID_ ?? ""), new SqlParameter("@ETypeID2", ETypeID2_ ?? ""), new SqlParameter("@KTypeID", KTypeID_ ?? ""),
                new SqlParameter("@DTypeID", DTypeID_ ?? ""), new SqlParameter("@PTypeID", PTypeID_ ?? ""), new SqlParameter("@UserID", UserID ?? ""));
        }
    }
}
