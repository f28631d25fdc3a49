/*
 * Builds and runs one SQL query that returns the detail lines of business bills, overriding the
 * FZSIIV30 version of GetBusinessBillListReport. IsBusiness picks the source tables:
 * BakDly/BakDlyDetail for "Wooldraft", DlyData/DlyDataDetail or DlyA for "Woolprocess", and
 * BakDlyOrder/BakDlyOrderDetail for "Woolorder". Within the first two, BillTypeID picks the column
 * layout, with separate shapes for types 218, 24, 4 and 12 and a shared one for the rest. SortID
 * selects an ORDER BY clause that most per-line queries append, and the bill number and bill type
 * are quoted into the WHERE clause. Numeric columns mostly come back as unsigned text under shared
 * aliases such as PTypeCode, KTypeName, UnitQty, Price and Total. The finished text runs through
 * the database helper chosen by DbName, and the table it fills is returned.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using DBUtility.DBManager;
using System.Drawing;

namespace DBUtility.PhoneInterface
{
    partial class FZSIIV80 : PhoneInterface.FZSIIV30
    {
        /// <summary>
        /// 根据单据号获取业务单据明细
        /// </summary>
        /// <param name="DbName">数据库名</param>
        /// <param name="SortID">排序方式</param>
        /// <param name="UsedType">业务数据类型</param>
        /// <param name="IsBusiness">业务类型</param>
        /// <param name="BillTypeID">单据类型ID</param>
        /// <param name="BillNumberID">单据号</param>
        override public DataTable GetBusinessBillListReport(string DbName, string SortID, string UsedType, string IsBusiness, string BillTypeID, string BillNumberID)
        {
            // The query text is built up here. Each case of the switch appends exactly one SELECT
            // statement, and the default case appends only a space.
            StringBuilder strSql = new StringBuilder();
            // An empty table that is passed to sql_table at the end. The table that call returns
            // replaces this one and becomes the method's result.
            DataTable result = new DataTable();

            // The default ordering is by phrows, then dlyorder. It stays in effect when SortID is
            // null or is not one of "1" to "6" after trimming. The type 4 expense queries and the
            // Woolorder query never append sorder, so SortID has no effect on them.
            string sorder = " order by a.phrows,a.dlyorder   ";

            // The SELECT lists return UnitQty, Total and Price as varchar, so each sort uses the
            // numeric expressions behind them, abs(e.Qty), abs(e.total) and abs(a.Price). Ordering
            // by the text would put '10' before '9'.
            if (SortID != null)
            {
                // Every test trims first, so " 3 " selects amount high-to-low just as "3" does.
                // Odd values sort descending and even values ascending: 1/2 by quantity, 3/4 by
                // amount, 5/6 by unit price.
                if (SortID.ToString().Trim() == "1")
                {
                    //数量高到低
                    sorder = " order by abs(e.Qty) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    //数量低到高
                    sorder = " order by abs(e.Qty) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    //金额高到低
                    sorder = " order by abs(e.total) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    //金额低到高
                    sorder = " order by abs(e.total) asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    //单价高到低
                    sorder = " order by abs(a.Price) desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    //单价低到高
                    sorder = " order by abs(a.Price) asc  ";
                }
            }

            // Turns a comma-separated list of bill numbers into quoted SQL literals for the IN
            // clauses of the draft and order queries. Each piece is trimmed and stripped of
            // surrounding single quotes, and any inner quote is doubled. Example: "A01, 'B02'"
            // becomes "'A01','B02'". A null or empty BillNumberID is passed through unchanged.
            string vchcodeList = string.IsNullOrEmpty(BillNumberID) ? BillNumberID : string.Join(",", BillNumberID.Split(',').Select(code => "'" + code.Trim().Trim('\'').Replace("'", "''") + "'"));
            // The single bill number used by the "Woolprocess" queries, which compare a.vchcode
            // with = rather than IN. Single quotes are doubled so the value stays inside its SQL
            // literal, and null stays null.
            string vchcode = BillNumberID == null ? null : BillNumberID.Replace("'", "''");
            // The bill type, escaped the same way, goes inside quotes in every branch. If it is
            // null, string concatenation treats it as empty, so the clause becomes a.vchtype=''.
            string vchtype = BillTypeID == null ? null : BillTypeID.Replace("'", "''");

            // The switch matches the exact, case-sensitive IsBusiness string. Any other value,
            // including null, falls to the default case.
            switch (IsBusiness)
            {
                // Draft bills. Every sub-branch reads BakDly joined to BakDlyDetail and matches
                // bills with IN over vchcodeList, so one call can fetch the lines of several
                // bills.
                case "Wooldraft":
                    #region 草稿单据
                    // BillTypeID is compared as an exact string. "218", "24", "4" and "12" each
                    // get their own query, and every other type, including null, falls to the
                    // final else.
                    if (BillTypeID == "218")
                    {
                        #region 工序任务修改
                        // Each numeric column is returned as text: the value has its sign dropped
                        // with abs and is cast to decimal(20,8). Whichever CASE branch applies,
                        // the output is the same, so a quantity of -3 becomes '3.00000000'.
                        strSql.Append("  select a.DlyOrder DlyOrder, a.vchcode  Vchcode,a.UsedType,abs(a.[Convert]) Preferential, abs(a.BargainTotal) BargainTotal,b.TypeID PTypeId, b.usercode AS PTypeCode,b.fullname AS PTypeName,s.usercode KTypeCode, s.fullname AS KTypeName, case a.unit when '0' then b.Unit1 when '1' then b.Unit2 end Unit,wpu.unitid_ as unitID_,  ");
                        strSql.Append("   CASE WHEN Cast( abs(e.Qty) as int)= abs(e.Qty) THEN Cast(Cast(abs(e.Qty) as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast( abs(e.Qty) as decimal(20,8)) as varchar(2000)) END as UnitQty,     ");
                        strSql.Append(" CASE WHEN Cast( abs(a.Price)  as int)=abs(a.Price)  THEN Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000)) END AS Price,    ");
                        strSql.Append(" CASE WHEN Cast( abs(e.total)  as int)=  abs(e.total)  THEN Cast(Cast(  abs(e.total)  as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(  abs(e.total)  as decimal(20,8)) as varchar(2000)) END as Total,    ");
                        // Discount is stored as a percentage and returned as a fraction, so 80
                        // becomes '0.80000000'.
                        strSql.Append("  Cast(Cast( (a.Discount/100)  as decimal(20,8)) as varchar(2000))  as  Discount,    ");
                        // DiscountPrice is Price*Discount/100, so a price of 50 at discount 80
                        // gives 40. DiscountTotal also multiplies by the detail quantity and drops
                        // the sign, so a quantity of -3 gives 120.
                        strSql.Append(" CASE WHEN Cast(a.Price*(a.Discount/100)  as int)= a.Price*(a.Discount/100) THEN Cast(Cast(a.Price*(a.Discount/100)  as decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( a.Price*(a.Discount/100)  as decimal(20,8)) as varchar(2000)) END AS DiscountPrice,     ");
                        strSql.Append(" CASE WHEN Cast(abs(a.Price*(a.Discount/100)*e.Qty) as int)= abs(a.Price*(a.Discount/100)*e.Qty) THEN Cast(Cast( abs(a.Price*(a.Discount/100)*e.Qty)  as decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( abs(a.Price*(a.Discount/100)*e.Qty)  as decimal(20,8)) as varchar(2000)) END AS DiscountTotal,   ");
                        // Remark is always the literal '0', and BarCode carries b.Type. Color and
                        // size come from the detail row's ColorID and SizeID.
                        strSql.Append("  CASE WHEN Cast( abs(b.retailprice)  as int)=abs(b.retailprice)  THEN Cast(Cast(abs(b.retailprice)   as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(b.retailprice)   as decimal(20,8)) as varchar(2000)) END AS Retailprice,   '0' AS Remark,b.Type AS BarCode, d.colorid ColorID,d.name Color,c.sizeid SizeID,c.name Size  from     ");
                        strSql.Append(" BakDly   ");
                        // The unit id comes from Belrator_PTypeUnits where UnitNum equals
                        // SingleUnit+1, so SingleUnit 0 matches UnitNum 1. A line with no match
                        // still appears, with a null unitID_. The Unit name is Unit1 when a.unit
                        // is '0', Unit2 when it is '1', and null otherwise.
                        strSql.Append(" a left join Stock  s on s.typeid =a.ktypeid left join Belrator_PTypeUnits wpu on wpu.ptypeid_=a.ptypeid and wpu.UnitNum=(a.SingleUnit+1) ,  ");
                        strSql.Append(" bakdlydetail e,size c,color d,  ");
                        // Because s.TypeID<>'99999' is in the WHERE clause, a line with no Stock
                        // row gets NULL there and is dropped, as is any line on stock '99999'. In
                        // this query the left join to Stock therefore behaves like an inner join.
                        // The comma joins also drop any line whose product, color or size has no
                        // matching row.
                        strSql.Append(" ptype b   where a.ptypeid=b.typeId    AND e.ColorID=d.ColorID  and s.TypeID<>'99999'  ");
                        // Each BakDlyDetail row yields its own output row, so one bill line spread
                        // over several color/size rows returns several rows with the same
                        // DlyOrder.
                        strSql.Append(" and  e.SizeID=c.SizeID  and a.DlyOrder=e.DlyOrder    ");
                        strSql.Append("and a.vchcode in(" + vchcodeList + ") and a.vchtype='" + vchtype + "'   " + sorder + "");

                        #endregion

                    }
                    else if (BillTypeID == "24")
                    {
                        #region 委外加工（工序）
                        // Outsourced processing (type 24) takes the stock from the bill header
                        // dlyndx rather than from the line. When UsedType is '1' it uses l.ktypeid
                        // (alias s); otherwise it uses l.KtypeId2, read through the unaliased
                        // Stock join.
                        strSql.Append("  select a.DlyOrder DlyOrder,a.vchcode Vchcode,abs(a.[Convert]) Preferential, abs(a.BargainTotal) BargainTotal,a.UsedType,case when a.UsedType='1' THEN s.usercode  else    stock.usercode   end KTypeCode,  ");
                        strSql.Append("   case when a.UsedType='1' THEN s.fullname  else    stock.fullname   end KTypeName, b.TypeID PTypeId,b.usercode AS PTypeCode,b.fullname AS PTypeName, case a.unit when '0' then b.Unit1 when '1' then b.Unit2 end Unit,wpu.unitid_ as unitID_,  ");
                        strSql.Append("   CASE WHEN Cast( abs(e.Qty) as int)= abs(e.Qty) THEN Cast(Cast(abs(e.Qty) as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast( abs(e.Qty) as decimal(20,8)) as varchar(2000)) END as UnitQty,     ");
                        strSql.Append(" CASE WHEN Cast( abs(a.Price)  as int)=abs(a.Price)  THEN Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000)) END AS Price,    ");
                        strSql.Append(" CASE WHEN Cast( abs(e.total)  as int)=  abs(e.total)  THEN Cast(Cast(  abs(e.total)  as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(  abs(e.total)  as decimal(20,8)) as varchar(2000)) END as Total,    ");
                        strSql.Append("  Cast(Cast( (a.Discount/100)  as decimal(20,8)) as varchar(2000))  as  Discount,    ");
                        strSql.Append(" CASE WHEN Cast(a.Price*(a.Discount/100)  as int)= a.Price*(a.Discount/100) THEN Cast(Cast(a.Price*(a.Discount/100)  as decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( a.Price*(a.Discount/100)  as decimal(20,8)) as varchar(2000)) END AS DiscountPrice,     ");
                        strSql.Append(" CASE WHEN Cast(abs(a.Price*(a.Discount/100)*e.Qty) as int)= abs(a.Price*(a.Discount/100)*e.Qty) THEN Cast(Cast( abs(a.Price*(a.Discount/100)*e.Qty)  as decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( abs(a.Price*(a.Discount/100)*e.Qty) as decimal(20,8)) as varchar(2000)) END AS DiscountTotal,   ");
                        strSql.Append("  CASE WHEN Cast( abs(b.retailprice)  as int)=abs(b.retailprice)  THEN Cast(Cast(abs(b.retailprice)   as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(b.retailprice)   as decimal(20,8)) as varchar(2000)) END AS Retailprice,      '0' AS Remark,b.Type AS BarCode, d.colorid ColorID,d.name Color,c.sizeid SizeID,c.name Size  from     ");
                        // Here the Belrator_PTypeUnits join hangs off BakDly, while both Stock
                        // joins hang off dlyndx. The WHERE clause ties dlyndx back to the line
                        // with a.Vchcode=l.Vchcode.
                        strSql.Append(" BakDly a left join Belrator_PTypeUnits wpu on wpu.ptypeid_=a.ptypeid and wpu.UnitNum=(a.SingleUnit+1) ,  ");
                        strSql.Append(" bakdlydetail e,size c,color d,  ");
                        strSql.Append(" ptype b ,dlyndx l left join Stock  s on s.typeid =l.ktypeid left join stock on stock.TypeID=l.KtypeId2  where a.ptypeid=b.typeId    AND e.ColorID=d.ColorID   ");
                        strSql.Append(" and  e.SizeID=c.SizeID  and a.DlyOrder=e.DlyOrder   ");
                        strSql.Append("and a.vchcode in(" + vchcodeList + ") and a.vchtype='" + vchtype + "'  and a.Vchcode=l.Vchcode " + sorder + "");
                        #endregion
                    }
                    else if (BillTypeID == "4")
                    {
                        #region 支出业务(工序修改)
                        // Expense bills (type 4) return one row per group of identical values
                        // rather than per product. AtypeId and the account's code and name fill
                        // the PTypeId, PTypeCode and PTypeName aliases, and min() chooses one
                        // DlyOrder and Vchcode for each group. Unit, quantity, color and size
                        // columns are empty strings.
                        strSql.Append("    select min(a.DlyOrder) DlyOrder,min(a.vchcode) Vchcode,a.AtypeId  PTypeId,atype.UserCode PTypeCode,Atype.FullName AS PTypeName,s.usercode KTypeCode, s.fullname AS KTypeName, '' Unit,'' unitID_,     ");
                        // A whole-number price is formatted as decimal(18,2), so 25 becomes
                        // '25.00'. A fractional price keeps eight decimal places.
                        strSql.Append("  '' UnitQty,      CASE WHEN Cast( abs(a.Price)  as int)=abs(a.Price)  THEN Cast(Cast(abs(a.Price)   as decimal(18,2))  ");
                        strSql.Append("  as varchar(20))  ELSE Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000)) END AS Price,     CASE WHEN Cast( abs(a.total)    ");
                        strSql.Append("  as int)=  abs(a.total)  THEN Cast(Cast(  abs(a.total)  as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(  abs(a.total)    ");
                        strSql.Append("  as decimal(20,8)) as varchar(2000)) END as Total,      Cast(Cast( (a.Discount/100)  as decimal(20,8)) as varchar(2000))  as   ");
                        strSql.Append("   Discount,     CASE WHEN Cast(a.Price*(a.Discount/100)  as int)= a.Price*(a.Discount/100) THEN Cast(Cast(a.Price*(a.Discount/100)  ");
                        strSql.Append("    as decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( a.Price*(a.Discount/100)  as decimal(20,8)) as varchar(2000)) END AS   ");
                        // DiscountTotal in this layout is Price*Discount/100, with no quantity
                        // factor.
                        strSql.Append("    DiscountPrice,      CASE WHEN Cast(abs(a.Price*(a.Discount/100)) as int)= abs(a.Price*(a.Discount/100)) THEN   ");
                        strSql.Append("    Cast(Cast( abs(a.Price*(a.Discount/100))  as decimal(20,8)) as varchar(2000))     ");
                        strSql.Append("   ELSE Cast(Cast( abs(a.Price*(a.Discount/100)) as decimal(20,8)) as varchar(2000)) END AS DiscountTotal,      ");
                        strSql.Append("   '' Retailprice,    ");
                        strSql.Append("     '0' AS Remark, a.comment  ,'' BarCode, '' ColorID,'' Color,'' SizeID,'' Size  from      BakDly    a left join   ");
                        strSql.Append("     Stock  s on s.typeid =a.ktypeid    left join Atype on a.AtypeId=Atype.TypeID    ");
                        // Lines that share account, stock, price, total, discount, comment and
                        // UsedType merge into one row. No ORDER BY is appended, so the row order
                        // is not defined.
                        strSql.Append(" where a.vchcode in(" + vchcodeList + ") and a.vchtype='" + vchtype + "'   GROUP by a.AtypeId,atype.UserCode,Atype.FullName,s.usercode,   s.fullname,a.Price,a.Total,a.Discount,a.Comment ,UsedType       ");

                        #endregion
                    }
                    else if (BillTypeID == "12")
                    {
                        #region 报损报溢(工序修改)
                        // Loss/overflow bills (type 12) use the common draft layout, except that
                        // UsedType is computed from the detail total rather than read from the
                        // line.
                        strSql.Append("  select a.DlyOrder DlyOrder,a.vchcode Vchcode,abs(a.[Convert]) Preferential, abs(a.BargainTotal) BargainTotal,b.TypeID PTypeId,b.usercode AS PTypeCode,b.fullname AS PTypeName,s.usercode KTypeCode, s.fullname AS KTypeName, case a.unit when '0' then b.Unit1 when '1' then b.Unit2 end Unit,wpu.unitid_ as unitID_,  ");
                        strSql.Append("   CASE WHEN Cast( abs(e.Qty) as int)= abs(e.Qty) THEN Cast(Cast(abs(e.Qty) as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast( abs(e.Qty) as decimal(20,8)) as varchar(2000)) END as UnitQty,     ");
                        strSql.Append(" CASE WHEN Cast( abs(a.Price)  as int)=abs(a.Price)  THEN Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000)) END AS Price,    ");
                        strSql.Append(" CASE WHEN Cast( abs(e.total)  as int)=  abs(e.total)  THEN Cast(Cast(  abs(e.total)  as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(  abs(e.total)  as decimal(20,8)) as varchar(2000)) END as Total,    ");
                        strSql.Append("  Cast(Cast( (a.Discount/100)  as decimal(20,8)) as varchar(2000))  as  Discount,    ");
                        strSql.Append(" CASE WHEN Cast(a.Price*(a.Discount/100)  as int)= a.Price*(a.Discount/100) THEN Cast(Cast(a.Price*(a.Discount/100)  as decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( a.Price*(a.Discount/100)  as decimal(20,8)) as varchar(2000)) END AS DiscountPrice,     ");
                        strSql.Append(" CASE WHEN Cast(abs(a.Price*(a.Discount/100)*e.Qty) as int)= abs(a.Price*(a.Discount/100)*e.Qty) THEN Cast(Cast( abs(a.Price*(a.Discount/100)*e.Qty)  as decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( abs(a.Price*(a.Discount/100)*e.Qty) as decimal(20,8)) as varchar(2000)) END AS DiscountTotal,   ");
                        // UsedType comes from the sign of the detail total: a positive total gives
                        // 2, and zero or negative gives 1.
                        strSql.Append("  CASE WHEN Cast( abs(b.retailprice)  as int)=abs(b.retailprice)  THEN Cast(Cast(abs(b.retailprice)   as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(b.retailprice)   as decimal(20,8)) as varchar(2000)) END AS Retailprice,      '0' AS Remark,b.Type AS BarCode, d.colorid ColorID,d.name Color,c.sizeid SizeID,c.name Size,case when e.total>0 then 2 else 1 end as UsedType  from     ");
                        strSql.Append(" BakDly   ");
                        strSql.Append(" a left join Stock  s on s.typeid =a.ktypeid  left join Belrator_PTypeUnits wpu on wpu.ptypeid_=a.ptypeid and wpu.UnitNum=(a.SingleUnit+1)   ,  ");
                        strSql.Append(" bakdlydetail e,size c,color d,  ");
                        strSql.Append(" ptype b  where a.ptypeid=b.typeId    AND e.ColorID=d.ColorID   ");
                        strSql.Append(" and  e.SizeID=c.SizeID  and a.DlyOrder=e.DlyOrder    ");
                        strSql.Append("and a.vchcode in(" + vchcodeList + ") and a.vchtype='" + vchtype + "'   " + sorder + "");
                        #endregion

                    }
                    else
                    {
                        #region 超市的销售和普通的销售(工序修改)
                        // The fallback draft layout also exposes DlyOrder a second time under the
                        // alias OrderID.
                        strSql.Append("  select a.DlyOrder DlyOrder,a.DlyOrder OrderID,a.vchcode Vchcode,abs(a.[Convert]) Preferential, abs(a.BargainTotal) BargainTotal,A.UsedType, b.TypeID PTypeId,b.usercode AS PTypeCode,b.fullname AS PTypeName,s.usercode KTypeCode, s.fullname AS KTypeName, case a.unit when '0' then b.Unit1 when '1' then b.Unit2 end Unit,wpu.unitid_ as unitID_,  ");
                        strSql.Append("   CASE WHEN Cast( abs(e.Qty) as int)= abs(e.Qty) THEN Cast(Cast(abs(e.Qty) as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast( abs(e.Qty) as decimal(20,8)) as varchar(2000)) END as UnitQty,     ");
                        strSql.Append(" CASE WHEN Cast( abs(a.Price)  as int)=abs(a.Price)  THEN Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000)) END AS Price,    ");
                        strSql.Append(" CASE WHEN Cast( abs(e.total)  as int)=  abs(e.total)  THEN Cast(Cast(  abs(e.total)  as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(  abs(e.total)  as decimal(20,8)) as varchar(2000)) END as Total,    ");
                        strSql.Append("  Cast(Cast( (a.Discount/100)  as decimal(20,8)) as varchar(2000))  as  Discount,    ");
                        strSql.Append(" CASE WHEN Cast(a.Price*(a.Discount/100)  as int)= a.Price*(a.Discount/100) THEN Cast(Cast(a.Price*(a.Discount/100)  as decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( a.Price*(a.Discount/100)  as decimal(20,8)) as varchar(2000)) END AS DiscountPrice,     ");
                        strSql.Append(" CASE WHEN Cast(abs(a.Price*(a.Discount/100)*e.Qty) as int)= abs(a.Price*(a.Discount/100)*e.Qty) THEN Cast(Cast( abs(a.Price*(a.Discount/100)*e.Qty)  as decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( abs(a.Price*(a.Discount/100)*e.Qty) as decimal(20,8)) as varchar(2000)) END AS DiscountTotal,   ");
                        strSql.Append("  CASE WHEN Cast( abs(b.retailprice)  as int)=abs(b.retailprice)  THEN Cast(Cast(abs(b.retailprice)   as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(b.retailprice)   as decimal(20,8)) as varchar(2000)) END AS Retailprice,      '0' AS Remark,b.Type AS BarCode, d.colorid ColorID,d.name Color,c.sizeid SizeID,c.name Size  from     ");
                        strSql.Append(" BakDly   ");
                        strSql.Append(" a left join Stock  s on s.typeid =a.ktypeid  left join Belrator_PTypeUnits wpu on wpu.ptypeid_=a.ptypeid and wpu.UnitNum=(a.SingleUnit+1)   ,  ");
                        strSql.Append(" bakdlydetail e,size c,color d,  ");
                        strSql.Append(" ptype b  where a.ptypeid=b.typeId    AND e.ColorID=d.ColorID   ");
                        strSql.Append(" and  e.SizeID=c.SizeID  and a.DlyOrder=e.DlyOrder    ");
                        strSql.Append("and a.vchcode in(" + vchcodeList + ") and a.vchtype='" + vchtype + "'   " + sorder + "");
                        #endregion
                    }

                    #endregion
                    break;
                // Processed bills read DlyData/DlyDataDetail (DlyA for type 4) and match the
                // single escaped bill number with = rather than a list.
                case "Woolprocess":
                    #region 出入库单据(工序修改)

                    if (BillTypeID == "218")
                    {
                        #region 工序任务(工序修改)
                        // Same layout as the draft type 218 query, but it reads posted tables.
                        strSql.Append(" select a.DlyOrder DlyOrder,a.vchcode Vchcode,a.UsedType,abs(a.[Convert]) Preferential, abs(a.BargainTotal) BargainTotal,b.TypeID PTypeId,b.usercode AS PTypeCode,b.fullname AS PTypeName,s.usercode KTypeCode, s.fullname AS KTypeName, case a.unit when '0' then b.Unit1 when '1' then b.Unit2 end Unit,wpu.unitid_ as unitID_,  ");
                        strSql.Append(" CASE WHEN Cast( abs(e.Qty) as int)= abs(e.Qty) THEN Cast(Cast(abs(e.Qty) as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast( abs(e.Qty) as decimal(20,8)) as varchar(2000)) END as UnitQty,     ");
                        strSql.Append(" CASE WHEN Cast( abs(a.Price)  as int)=abs(a.Price)  THEN Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000)) END AS Price,    ");
                        strSql.Append(" CASE WHEN Cast( abs(e.total)  as int)=  abs(e.total)  THEN Cast(Cast(  abs(e.total)  as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(  abs(e.total)  as decimal(20,8)) as varchar(2000)) END as Total,    ");
                        strSql.Append(" Cast(Cast( (a.Discount/100)  as decimal(20,8)) as varchar(2000))  as  Discount,     ");
                        strSql.Append(" CASE WHEN Cast(a.Price*(a.Discount/100)  as int)= a.Price*(a.Discount/100) THEN Cast(Cast(a.Price*(a.Discount/100)  as decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( a.Price*(a.Discount/100)  as decimal(20,8)) as varchar(2000)) END AS DiscountPrice,     ");
                        strSql.Append(" CASE WHEN Cast(abs(a.Price*(a.Discount/100)*e.Qty) as int)= abs(a.Price*(a.Discount/100)*e.Qty) THEN Cast(Cast( abs(a.Price*(a.Discount/100)*e.Qty)  as decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( abs(a.Price*(a.Discount/100)*e.Qty)  as decimal(20,8)) as varchar(2000)) END AS DiscountTotal,   ");
                        strSql.Append(" CASE WHEN Cast( abs(b.retailprice)  as int)=abs(b.retailprice)  THEN Cast(Cast(abs(b.retailprice)   as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(b.retailprice)   as decimal(20,8)) as varchar(2000)) END AS Retailprice,     '0' AS Remark,b.Type AS BarCode, d.colorid ColorID,d.name Color,c.sizeid SizeID,c.name Size  from     ");
                        strSql.Append(" DlyData  ");
                        strSql.Append(" a left join Stock  s on s.typeid =a.ktypeid left join Belrator_PTypeUnits wpu on wpu.ptypeid_=a.ptypeid and wpu.UnitNum=(a.SingleUnit+1)  ,  ");
                        strSql.Append(" DlyDataDetail e,size c,color d,  ");
                        // Only lines whose UsedType is '1' are returned. The stock filter again
                        // drops lines without a Stock row and lines on stock '99999'.
                        strSql.Append(" ptype b   where a.ptypeid=b.typeId    AND e.ColorID=d.ColorID  and s.TypeID<>'99999'  and a.usedtype='1'    ");
                        strSql.Append(" and  e.SizeID=c.SizeID   and a.DlyOrder=e.DlyOrder   ");
                        strSql.Append("and a.vchcode='" + vchcode + "' and a.vchtype='" + vchtype + "'   " + sorder + "");

                        #endregion
                    }
                    else if (BillTypeID == "24")
                    {
                        #region  委外加工入库(工序)
                        // As with the draft type 24 query, the stock columns choose between the
                        // header's ktypeid and KtypeId2 according to UsedType, and the header is
                        // joined through dlyndx l.
                        strSql.Append("select  a.DlyOrder DlyOrder,a.vchcode Vchcode,abs(a.[Convert]) Preferential, abs(a.BargainTotal) BargainTotal,a.UsedType,case when a.UsedType='1' THEN s.usercode  else    stock.usercode   end KTypeCode,case when a.UsedType='1' THEN s.fullname  else    stock.fullname   end KTypeName,b.TypeID PTypeId,b.usercode AS PTypeCode,b.fullname AS PTypeName,s.usercode KTypeCode, s.fullname AS KTypeName, case a.unit when '0' then b.Unit1 when '1' then b.Unit2 end Unit,wpu.unitid_ as unitID_,  ");
                        strSql.Append("CASE WHEN Cast( abs(e.Qty) as int)= abs(e.Qty) THEN Cast(Cast(abs(e.Qty) as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast( abs(e.Qty) as decimal(20,8)) as varchar(2000)) END as UnitQty,     ");
                        strSql.Append(" CASE WHEN Cast( abs(a.Price)  as int)=abs(a.Price)  THEN Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000)) END AS Price,    ");
                        strSql.Append(" CASE WHEN Cast( abs(e.total)  as int)=  abs(e.total)  THEN Cast(Cast(  abs(e.total)  as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(  abs(e.total)  as decimal(20,8)) as varchar(2000)) END as Total,    ");
                        strSql.Append("  Cast(Cast( (a.Discount/100)  as decimal(20,8)) as varchar(2000))  as  Discount,     ");
                        strSql.Append(" CASE WHEN Cast(a.Price*(a.Discount/100)  as int)= a.Price*(a.Discount/100) THEN Cast(Cast(a.Price*(a.Discount/100)  as decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( a.Price*(a.Discount/100)  as decimal(20,8)) as varchar(2000)) END AS DiscountPrice,     ");
                        strSql.Append(" CASE WHEN Cast(abs(a.Price*(a.Discount/100)*e.Qty) as int)= abs(a.Price*(a.Discount/100)*e.Qty) THEN Cast(Cast( abs(a.Price*(a.Discount/100)*e.Qty)  as decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( abs(a.Price*(a.Discount/100)*e.Qty)  as decimal(20,8)) as varchar(2000)) END AS DiscountTotal,   ");
                        strSql.Append("  CASE WHEN Cast( abs(b.retailprice)  as int)=abs(b.retailprice)  THEN Cast(Cast(abs(b.retailprice)   as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(b.retailprice)   as decimal(20,8)) as varchar(2000)) END AS Retailprice,  '0' AS Remark,b.Type AS BarCode, d.colorid ColorID,d.name Color,c.sizeid SizeID,c.name Size  from     ");
                        strSql.Append(" DlyData a left join Belrator_PTypeUnits wpu on wpu.ptypeid_=a.ptypeid and wpu.UnitNum=(a.SingleUnit+1) ,  ");
                        strSql.Append(" DlyDataDetail e,size c,color d,  ");
                        strSql.Append(" ptype b, dlyndx l left join Stock  s on s.typeid =l.ktypeid left join stock on stock.TypeID=l.KtypeId2  where a.ptypeid=b.typeId    AND e.ColorID=d.ColorID   ");
                        strSql.Append(" and  e.SizeID=c.SizeID   and a.DlyOrder=e.DlyOrder    ");
                        strSql.Append("and a.vchcode='" + vchcode + "' and a.vchtype='" + vchtype + "'   and a.Vchcode=l.Vchcode  " + sorder + "");


                        #endregion
                    }
                    else if (BillTypeID == "4")
                    {
                        #region 支出业务(工序修改)
                        // The expense layout for processed bills reads DlyA. Price, Discount,
                        // DiscountPrice and DiscountTotal are empty strings, and only Total
                        // carries a value.
                        strSql.Append("    select  min(a.DlyOrder) DlyOrder,min(a.vchcode) Vchcode,a.AtypeId PTypeId,atype.UserCode PTypeCode,Atype.FullName AS PTypeName,s.usercode KTypeCode, s.fullname AS KTypeName, '' Unit,'' unitID_,    ");
                        strSql.Append("   '' UnitQty,      ");
                        strSql.Append("   '' Price,     CASE WHEN Cast( abs(a.total)      as int)=  abs(a.total)  ");
                        strSql.Append("     THEN Cast(Cast(  abs(a.total)  as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(  abs(a.total)  ");
                        strSql.Append("       as decimal(20,8)) as varchar(2000)) END as Total, ");
                        strSql.Append("         ''    Discount,    ''       DiscountPrice,      ");
                        strSql.Append("         '' DiscountTotal, ");
                        strSql.Append("                  '' Retailprice,   '0' AS Remark,'' BarCode, '' ColorID,'' Color,'' SizeID,'' Size  from      DlyA    a ");
                        strSql.Append("   left join        Stock  s on s.typeid =a.ktypeid    left join Atype on a.AtypeId=Atype.TypeID  ");
                        // a.UsedType<>'' removes lines with an empty UsedType, and a NULL UsedType
                        // also fails this test. Lines with the same account, stock, total, comment
                        // and UsedType merge into one row, and no sort is applied.
                        strSql.Append("   where a.vchcode='" + vchcode + "' and a.vchtype='" + vchtype + "'  and a.UsedType<>''    GROUP by a.AtypeId,atype.UserCode,Atype.FullName,s.usercode,  ");
                        strSql.Append("      s.fullname,a.Total,a.Comment ,UsedType    ");

                        #endregion
                    }
                    else if (BillTypeID == "12")
                    {
                        #region 报损报溢(工序修改)
                        // Loss/overflow for processed bills, with UsedType again derived from the
                        // detail total.
                        strSql.Append("  select a.DlyOrder DlyOrder,a.vchcode Vchcode,abs(a.[Convert]) Preferential, abs(a.BargainTotal) BargainTotal,b.TypeID PTypeId,b.usercode AS PTypeCode,b.fullname AS PTypeName,s.usercode KTypeCode, s.fullname AS KTypeName, case a.unit when '0' then b.Unit1 when '1' then b.Unit2 end Unit,wpu.unitid_ as unitID_,  ");
                        strSql.Append("   CASE WHEN Cast( abs(e.Qty) as int)= abs(e.Qty) THEN Cast(Cast(abs(e.Qty) as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast( abs(e.Qty) as decimal(20,8)) as varchar(2000)) END as UnitQty,     ");
                        strSql.Append(" CASE WHEN Cast( abs(a.Price)  as int)=abs(a.Price)  THEN Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000)) END AS Price,    ");
                        strSql.Append(" CASE WHEN Cast( abs(e.total)  as int)=  abs(e.total)  THEN Cast(Cast(  abs(e.total)  as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(  abs(e.total)  as decimal(20,8)) as varchar(2000)) END as Total,    ");
                        strSql.Append("  Cast(Cast( (a.Discount/100)  as decimal(20,8)) as varchar(2000))  as  Discount,     ");
                        strSql.Append(" CASE WHEN Cast(a.Price*(a.Discount/100)  as int)= a.Price*(a.Discount/100) THEN Cast(Cast(a.Price*(a.Discount/100)  as decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( a.Price*(a.Discount/100)  as decimal(20,8)) as varchar(2000)) END AS DiscountPrice,     ");
                        strSql.Append(" CASE WHEN Cast(abs(a.Price*(a.Discount/100)*e.Qty) as int)= abs(a.Price*(a.Discount/100)*e.Qty) THEN Cast(Cast( abs(a.Price*(a.Discount/100)*e.Qty)  as decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( abs(a.Price*(a.Discount/100)*e.Qty)  as decimal(20,8)) as varchar(2000)) END AS DiscountTotal,   ");
                        // In this query a negative detail total gives UsedType 2, and zero or
                        // positive gives 1.
                        strSql.Append("  CASE WHEN Cast( abs(b.retailprice)  as int)=abs(b.retailprice)  THEN Cast(Cast(abs(b.retailprice)   as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(b.retailprice)   as decimal(20,8)) as varchar(2000)) END AS Retailprice,   '0' AS Remark,b.Type AS BarCode, d.colorid ColorID,d.name Color,c.sizeid SizeID,c.name Size,case when e.total<0 then 2 else 1 end as UsedType  from     ");
                        strSql.Append("DlyData  ");
                        strSql.Append(" a left join Stock  s on s.typeid =a.ktypeid left join Belrator_PTypeUnits wpu on wpu.ptypeid_=a.ptypeid and wpu.UnitNum=(a.SingleUnit+1) ,  ");
                        strSql.Append(" DlyDataDetail e,size c,color d,  ");
                        strSql.Append(" ptype b   where a.ptypeid=b.typeId    AND e.ColorID=d.ColorID   ");
                        strSql.Append(" and  e.SizeID=c.SizeID   and a.DlyOrder=e.DlyOrder    ");
                        strSql.Append("and a.vchcode='" + vchcode + "' and a.vchtype='" + vchtype + "' " + sorder + "");
                        #endregion


                    }
                    else
                    {

                        // An extra WHERE fragment for the shared fallback query. It stays empty
                        // for every bill type except 17.
                        string strJin = "";
                        if (BillTypeID == "17")
                        {
                            // For type 17, only lines whose UsedType is exactly the empty string
                            // are kept; NULL does not match.
                            strJin = " and a.Usedtype='' ";
                        }

                        #region 其它业务(工序修改)

                        // The shared layout for all other processed bill types, built like the
                        // fallback draft query but on DlyData/DlyDataDetail.
                        strSql.Append("  select a.DlyOrder DlyOrder,a.vchcode Vchcode,a.UsedType,abs(a.[Convert]) Preferential, abs(a.BargainTotal) BargainTotal,b.TypeID PTypeId,b.usercode AS PTypeCode,b.fullname AS PTypeName,s.usercode KTypeCode, s.fullname AS KTypeName, case a.unit when '0' then b.Unit1 when '1' then b.Unit2 end Unit,wpu.unitid_ as unitID_,  ");
                        strSql.Append("   CASE WHEN Cast( abs(e.Qty) as int)= abs(e.Qty) THEN Cast(Cast(abs(e.Qty) as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast( abs(e.Qty) as decimal(20,8)) as varchar(2000)) END as UnitQty,     ");
                        strSql.Append(" CASE WHEN Cast( abs(a.Price)  as int)=abs(a.Price)  THEN Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000)) END AS Price,    ");
                        strSql.Append(" CASE WHEN Cast( abs(e.total)  as int)=  abs(e.total)  THEN Cast(Cast(  abs(e.total)  as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(  abs(e.total)  as decimal(20,8)) as varchar(2000)) END as Total,    ");
                        strSql.Append("  Cast(Cast( (a.Discount/100)  as decimal(20,8)) as varchar(2000))  as  Discount,     ");
                        strSql.Append(" CASE WHEN Cast(a.Price*(a.Discount/100)  as int)= a.Price*(a.Discount/100) THEN Cast(Cast(a.Price*(a.Discount/100)  as decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( a.Price*(a.Discount/100)  as decimal(20,8)) as varchar(2000)) END AS DiscountPrice,     ");
                        strSql.Append(" CASE WHEN Cast(abs(a.Price*(a.Discount/100)*e.Qty) as int)= abs(a.Price*(a.Discount/100)*e.Qty) THEN Cast(Cast( abs(a.Price*(a.Discount/100)*e.Qty)  as decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( abs(a.Price*(a.Discount/100)*e.Qty)  as decimal(20,8)) as varchar(2000)) END AS DiscountTotal,   ");
                        strSql.Append("  CASE WHEN Cast( abs(b.retailprice)  as int)=abs(b.retailprice)  THEN Cast(Cast(abs(b.retailprice)   as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(b.retailprice)   as decimal(20,8)) as varchar(2000)) END AS Retailprice,    '0' AS Remark,b.Type AS BarCode, d.colorid ColorID,d.name Color,c.sizeid SizeID,c.name Size  from     ");
                        strSql.Append("DlyData  ");
                        strSql.Append(" a left join Stock  s on s.typeid =a.ktypeid left join Belrator_PTypeUnits wpu on wpu.ptypeid_=a.ptypeid and wpu.UnitNum=(a.SingleUnit+1) ,  ");
                        strSql.Append(" DlyDataDetail e,size c,color d,  ");
                        strSql.Append(" ptype b   where a.ptypeid=b.typeId    AND e.ColorID=d.ColorID   ");
                        strSql.Append(" and  e.SizeID=c.SizeID   and a.DlyOrder=e.DlyOrder    ");
                        strSql.Append("and a.vchcode='" + vchcode + "' and a.vchtype='" + vchtype + "'" + strJin + "  " + sorder + "");
                        #endregion
                    }
                    #endregion
                    break;
                case "Woolorder":
                    #region 销售订单(工序修改)
                    // Sales orders ignore BillTypeID and SortID and are always sorted by
                    // a.dlyorder. PayMoneyAccount is the largest account full name on BakDly rows
                    // with the same vchcode and vchtype and usedtype '2', excluding the one
                    // account id written in the subquery. It becomes '' when there is no such row.
                    // UnitRate is always the literal '1'.
                    strSql.Append("    select abs(bdtil.BargainTotal) BargainTotal, abs(a.[Convert]) Preferential,a.ColorId ColorID,color.Name Color,bdtil.SizeID SizeID,size.Name Size,  a.Vchcode,a.comment ,wu.UnitID_ unitID_, '1' UnitRate, a.DlyOrder OrderID ,a.DlyOrder,a.ptypeid AS PTypeId,'0.00' as distotal,isnull((select max(ac.fullname)  from BakDly c,atype ac where c.vchcode=a.Vchcode and c.vchtype='" + vchtype + "' and ac.typeid=c.atypeid and c.usedtype='2' and c.atypeid!='000040000390000' ),'') as PayMoneyAccount,a.Vchcode AS OrderID, b.TypeId AS PTypeId,b.Standard AS PStandard,b.Type AS PType,b.usercode AS PTypeCode,b.fullname AS PTypeName,s.usercode KTypeCode, s.fullname AS KTypeName, b.unit1 AS Unit,  ");
                    strSql.Append(" CASE WHEN Cast( abs(bdtil.Qty) as int)= abs(bdtil.Qty) THEN Cast(Cast(abs(bdtil.Qty) as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast( abs(bdtil.Qty) as decimal(20,8)) as varchar(2000)) END as UnitQty,  ");
                    strSql.Append("  CASE WHEN Cast( abs(a.Price)  as int)=abs(a.Price)  THEN Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000)) END AS Price, ");
                    strSql.Append("  CASE WHEN Cast( abs(bdtil.total)  as int)=  abs(bdtil.total)  THEN Cast(Cast(  abs(bdtil.total)  as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(  abs(bdtil.total)  as decimal(20,8)) as varchar(2000)) END as Total, ");
                    // Unlike the other branches, Discount and DiscountPrice here come straight
                    // from the order line's stored values, and DiscountTotal from the detail row.
                    strSql.Append("  CASE WHEN Cast( abs(a.Discount/100) as int)= abs(a.Discount/100) THEN Cast(Cast(abs(a.Discount/100)  as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast( abs(a.Discount/100)  as decimal(20,8)) as varchar(2000)) END AS Discount, ");
                    strSql.Append("  CASE WHEN Cast(abs(a.DiscountPrice)  as int)= abs(a.DiscountPrice) THEN Cast(Cast(abs(a.DiscountPrice)  as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast( abs(a.DiscountPrice)  as decimal(20,8)) as varchar(2000)) END AS DiscountPrice,");
                    strSql.Append("  CASE WHEN Cast( abs(bdtil.discounttotal)  as int)= abs(bdtil.discounttotal)  THEN Cast(Cast( abs(bdtil.discounttotal)  as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast( abs(bdtil.discounttotal)  as decimal(20,8)) as varchar(2000)) END AS DiscountTotal, ");
                    // Remark and BarCode carry quantities in this query. Remark holds ToQty, and
                    // BarCode holds Qty minus ToQty, both unsigned. When a.unit is at least 1 and
                    // UnitRate is positive, each is divided by UnitRate. Example: Qty 10, ToQty 4,
                    // unit 1, UnitRate 2 give Remark 2.00 and BarCode 3.00. With unit 0 they would
                    // be 4.00 and 6.00.
                    strSql.Append(" '' AS Retailprice,   case when a.unit >= 1 and isnull(a.UnitRate,0) > 0 THEN  ");
                    strSql.Append("   CAST(ABS(bdtil.toqty) /    a.UnitRate as decimal(18,2))  else  CAST( ABS(bdtil.toqty) as decimal(18,2)) END Remark, ");
                    strSql.Append("  case when a.unit >= 1 and isnull(a.UnitRate,0) > 0 THEN  ");
                    strSql.Append("   CAST((ABS(bdtil.qty)-ABS(bdtil.toqty))  /    a.UnitRate as decimal(18,2)) else  CAST(ABS(bdtil.qty)-ABS(bdtil.toqty) as decimal(18,2))  END BarCode ");
                    // The detail table is left-joined, so an order line with no detail row still
                    // appears, with null quantity and totals. The color comes from the order line,
                    // and the size from the detail row.
                    strSql.Append(" from BakDlyOrder a  left join BakDlyOrderDetail  bdtil on bdtil.DlyOrder= a.DlyOrder   left join Color on color.ColorID=a.ColorId left join size on size.SizeId=bdtil.SizeID  left join Stock  s on s.typeid =a.ktypeid ,  ");
                    // The unit id is looked up by matching the unit name in Unit1 against
                    // Belrator_Units.FullName.
                    strSql.Append("  ptype b   left join Belrator_Units wu on wu.FullName=b.unit1  ");
                    // Only the product join is inner, so a line whose product is missing from
                    // ptype is dropped.
                    strSql.Append("  where a.ptypeid=b.typeId   ");
                    strSql.Append("  and a.vchcode in (" + vchcodeList + ") and a.vchtype='" + vchtype + "'  ");
                    // Rows that are identical in every grouped column, including the order line's
                    // own Qty and ToQty, merge into one row.
                    strSql.Append("    group by   bdtil.BargainTotal ,  a.[Convert] , ");
                    strSql.Append("   a.ptypeid,bdtil.discounttotal,a.Vchcode,b.typeid,b.Standard,b.Type,b.usercode,b.fullname,s.usercode  ");
                    strSql.Append(" ,s.fullname,bdtil.Qty,bdtil.ToQty,a.Price,a.DiscountPrice, bdtil.total ");
                    strSql.Append("  ,a.discount, a.toqty,wu.UnitID_ ,b.Unit1  ,a.DlyOrder,a.UnitRate,a.unit,a.comment ,a.ColorId  ,color.Name  ,bdtil.SizeID  ,size.Name,a.Qty     order by a.dlyorder    ");

                    #endregion
                    break;
                default:
                    // Any other IsBusiness value leaves the query text as a single space.
                    strSql.Append(" ");
                    break;
            }
            // DbName selects the database helper. The result is whatever table sql_table returns
            // for this query text.
            result = SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), result);
            return result;
        }
    }
}
