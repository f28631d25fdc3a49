/*
 * Builds and runs one SQL query that returns the line items of a single bill for the phone
 * interface. The tables and columns depend on the IsBusiness category and on BillTypeID.
 * GetBusinessBillListReport first doubles single quotes in the bill number and type, and turns
 * SortID into an optional ORDER BY clause. It then appends one of several select statements to a
 * StringBuilder and hands the finished text to the database helper picked by DbName. "Wooldraft"
 * reads BakDly and bakdlydetail, "Woolprocess" reads DlyData and DlyDataDetail (or DlyA), and
 * "Woolorder" reads BakDlyOrder and BakDlyOrderDetail and can take several bill numbers at once
 * through ToQuotedList.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using DBUtility.DBManager;
using Model;
using System.Data.Common;

namespace DBUtility.PhoneInterface
{
    internal partial class FZSIIV30 : BasePhoneInterface
    {
        /// <summary>
        /// 查询要单据详细信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="SortID"></param>
        /// <param name="UsedType"></param>
        /// <param name="IsBusiness">Woolorder:查询要订单详细，Wooldraft：查询出要草稿详细,Woolprocess：加工订单</param>
        /// <param name="BillTypeID"></param>
        /// <param name="BillNumberID"></param>
        /// <returns></returns>
        public override DataTable GetBusinessBillListReport(string DbName, string SortID, string UsedType, string IsBusiness, string BillTypeID, string BillNumberID)
        {
            // The query text is assembled piece by piece, and each branch below appends its
            // fragments in order. The leading and trailing spaces inside the fragments are what
            // keep SQL keywords and identifiers apart once they are joined.
            StringBuilder ls_sql = new StringBuilder();
            // An empty table is created here and passed to sql_table at the end; the value that
            // call returns replaces it and becomes the method's result.
            DataTable ExeclTable = new DataTable();
            // Both identifiers are pasted straight into quoted SQL literals further down, so each
            // single quote is doubled to keep it inside the literal: a value such as AB'1 becomes
            // AB''1. A null is left as null, and when concatenated later it contributes nothing,
            // giving a filter such as vchcode=''.
            if (BillNumberID != null)
            {
                BillNumberID = BillNumberID.Replace("'", "''");
            }
            if (BillTypeID != null)
            {
                BillTypeID = BillTypeID.Replace("'", "''");
            }
            // Stays empty when SortID is null or is not one of the listed codes, so the query is
            // then sent without any ORDER BY and row order is left to the database.
            string sortOderSql = "";
            //根据传过来的数值对应相应的规则排序：1数量降序,2数量升序,3金额降序,4金额升序,5单价降序,6单价升序
            if (SortID != null)
            {
                // SortID is trimmed before comparison, so " 3 " selects the same clause as "3".
                // abs() in each clause sorts by magnitude, so a line with quantity -5 sorts as 5.
                // The clauses refer to the aliases e and a, which each branch appending
                // sortOderSql has to define; the Woolorder branch rewrites the e alias before
                // using it.
                if (SortID.ToString().Trim() == "1")
                {
                    sortOderSql = " order by abs(e.Qty) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    sortOderSql = " order by abs(e.Qty) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    sortOderSql = " order by abs(e.total) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    sortOderSql = " order by abs(e.total) asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    sortOderSql = " order by abs(a.Price) desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    sortOderSql = " order by abs(a.Price) asc  ";
                }
            }

            //根据单据类别查询单据明细
            switch (IsBusiness)
            {

                // Draft bills read BakDly rows (alias a), and the product shapes join them to
                // their bakdlydetail rows (alias e). BillTypeID picks one of five query shapes.
                case "Wooldraft":
                    // The comparison is exact, so a type id with surrounding spaces falls through
                    // to the final else branch.
                    if (BillTypeID == "218")
                    {
                        #region 查询零售商品表体数据

                        // Preferential and BargainTotal are taken as absolute values. Unit picks
                        // b.Unit1 when a.unit is '0' and b.Unit2 when it is '1'; any other unit
                        // value yields NULL.
                        ls_sql.Append("  select  a.DlyOrder DlyOrder,a.vchcode vchcode,a.UsedType,abs(a.[Convert]) Preferential, abs(a.BargainTotal) BargainTotal,b.TypeID PTypeId, b.usercode AS PTypeCode,b.fullname AS PTypeName,s.usercode KTypeCode, s.fullname AS KTypeName, case a.unit when '0' then b.Unit1 when '1' then b.Unit2 end Unit,wpu.unitid_ as unitID_,  ");
                        // Each CASE returns the absolute value cast to decimal(20,8) and then to
                        // text in either branch. A quantity of -5 therefore arrives as the string
                        // '5.00000000', so callers receive strings rather than numbers for these
                        // columns.
                        ls_sql.Append("   CASE WHEN Cast( abs(e.Qty) as int)= abs(e.Qty) THEN Cast(Cast(abs(e.Qty) as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast( abs(e.Qty) as decimal(20,8)) as varchar(2000)) END as UnitQty,     ");
                        ls_sql.Append(" CASE WHEN Cast( abs(a.Price)  as int)=abs(a.Price)  THEN Cast(Cast(abs(a.Price) as  decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(a.Price) as  decimal(20,8)) as varchar(2000)) END AS Price,    ");
                        ls_sql.Append(" CASE WHEN Cast( abs(e.total)  as int)=  abs(e.total)  THEN Cast(Cast(  abs(e.total) as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(  abs(e.total) as decimal(20,8)) as varchar(2000)) END as Total,    ");
                        // Discount is divided by 100 but not made absolute; a Discount/100 of 0.9
                        // comes back as '0.90000000'.
                        ls_sql.Append("  Cast(Cast( (a.Discount/100) as decimal(20,8)) as varchar(2000))  as  Discount,    ");
                        // DiscountPrice keeps the sign of Price: when Discount/100 is 0.9, a Price
                        // of 200 gives 180. DiscountTotal on the next line multiplies by the
                        // detail quantity and drops the sign, so a quantity of -3 gives abs(180 *
                        // -3) = 540.
                        ls_sql.Append(" CASE WHEN Cast(a.Price*(a.Discount/100)  as int)= a.Price*(a.Discount/100) THEN Cast(Cast(a.Price*(a.Discount/100) as decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( a.Price*(a.Discount/100) as decimal(20,8)) as varchar(2000)) END AS DiscountPrice,     ");
                        ls_sql.Append(" CASE WHEN Cast(abs(a.Price*(a.Discount/100)*e.Qty) as int)= abs(a.Price*(a.Discount/100)*e.Qty) THEN Cast(Cast( abs(a.Price*(a.Discount/100)*e.Qty) as decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( abs(a.Price*(a.Discount/100)*e.Qty) as decimal(20,8)) as varchar(2000)) END AS DiscountTotal,   ");
                        // Remark is the constant '0' and BarCode comes from the product's Type
                        // column. Color and size ids and names come from the color and size
                        // lookups.
                        ls_sql.Append("  CASE WHEN Cast( abs(b.retailprice)  as int)=abs(b.retailprice)  THEN Cast(Cast(abs(b.retailprice) as  decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(b.retailprice) as  decimal(20,8)) as varchar(2000)) END AS Retailprice,      '0' AS Remark,b.Type AS BarCode, d.colorid ColorID,d.name Color,c.sizeid SizeID,c.name Size  from     ");
                        ls_sql.Append(" BakDly   ");
                        // BakDly is left-joined to Stock and to the unit table, so a missing store
                        // or unit leaves those columns NULL instead of dropping the line. The unit
                        // row is matched on UnitNum equal to SingleUnit+1, so a SingleUnit of 0
                        // matches UnitNum 1.
                        ls_sql.Append(" a left join Stock  s on s.typeid =a.ktypeid left join Belrator_PTypeUnits wpu on wpu.ptypeid_=a.ptypeid and wpu.UnitNum=(a.SingleUnit+1) ,  ");
                        ls_sql.Append(" bakdlydetail e,size c,color d,  ");
                        // The comma-listed tables are joined through this WHERE clause, so a line
                        // whose detail, color, size or product row is missing is left out. The
                        // s.TypeID<>'99999' test also removes lines with no Stock match at all,
                        // because a NULL TypeID from the left join does not satisfy <>.
                        ls_sql.Append(" ptype b   where a.ptypeid=b.typeId    AND e.ColorID=d.ColorID  and s.TypeID<>'99999'  ");
                        ls_sql.Append(" and  e.SizeID=c.SizeID  and a.DlyOrder=e.DlyOrder    ");
                        // The sort clause is appended after the vchcode and vchtype filters so
                        // that it ends the statement.
                        ls_sql.Append("and a.vchcode='" + BillNumberID + "' and a.vchtype='" + BillTypeID + "'   " + sortOderSql);

                        #endregion
                    }
                    else if (BillTypeID == "24")
                    {
                        // For this type the store code and name come from the dlyndx row. UsedType
                        // '1' takes the store joined on l.ktypeid (alias s), and any other value
                        // takes the one joined on l.KtypeId2 (the unaliased stock).
                        ls_sql.Append("  select a.DlyOrder DlyOrder,a.vchcode vchcode,abs(a.[Convert]) Preferential, abs(a.BargainTotal) BargainTotal,a.UsedType,case when a.UsedType='1' THEN s.usercode  else    stock.usercode   end KTypeCode,  ");
                        ls_sql.Append("   case when a.UsedType='1' THEN s.fullname  else    stock.fullname   end KTypeName, b.TypeID PTypeId,b.usercode AS PTypeCode,b.fullname AS PTypeName, case a.unit when '0' then b.Unit1 when '1' then b.Unit2 end Unit,wpu.unitid_ as unitID_,  ");
                        ls_sql.Append("   CASE WHEN Cast( abs(e.Qty) as int)= abs(e.Qty) THEN Cast(Cast(abs(e.Qty) as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast( abs(e.Qty) as decimal(20,8)) as varchar(2000)) END as UnitQty,     ");
                        ls_sql.Append(" CASE WHEN Cast( abs(a.Price)  as int)=abs(a.Price)  THEN Cast(Cast(abs(a.Price) as  decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(a.Price) as  decimal(20,8)) as varchar(2000)) END AS Price,    ");
                        ls_sql.Append(" CASE WHEN Cast( abs(e.total)  as int)=  abs(e.total)  THEN Cast(Cast(  abs(e.total) as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(  abs(e.total) as decimal(20,8)) as varchar(2000)) END as Total,    ");
                        ls_sql.Append("  Cast(Cast( (a.Discount/100) as decimal(20,8)) as varchar(2000))  as  Discount,    ");
                        ls_sql.Append(" CASE WHEN Cast(a.Price*(a.Discount/100)  as int)= a.Price*(a.Discount/100) THEN Cast(Cast(a.Price*(a.Discount/100) as  decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( a.Price*(a.Discount/100) as decimal(20,8)) as varchar(2000)) END AS DiscountPrice,     ");
                        ls_sql.Append(" CASE WHEN Cast(abs(a.Price*(a.Discount/100)*e.Qty) as int)= abs(a.Price*(a.Discount/100)*e.Qty) THEN Cast(Cast( abs(a.Price*(a.Discount/100)*e.Qty) as decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( abs(a.Price*(a.Discount/100)*e.Qty ) as decimal(20,8)) as varchar(2000)) END AS DiscountTotal,   ");
                        ls_sql.Append("  CASE WHEN Cast( abs(b.retailprice)  as int)=abs(b.retailprice)  THEN Cast(Cast(abs(b.retailprice) as  decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(b.retailprice) as  decimal(20,8)) as varchar(2000)) END AS Retailprice,    '0' AS Remark,b.Type AS BarCode, d.colorid ColorID,d.name Color,c.sizeid SizeID,c.name Size  from     ");
                        // Unlike the 218 query, BakDly is not joined to Stock here; store data
                        // comes only through dlyndx.
                        ls_sql.Append(" BakDly a left join Belrator_PTypeUnits wpu on wpu.ptypeid_=a.ptypeid and wpu.UnitNum=(a.SingleUnit+1) ,  ");
                        ls_sql.Append(" bakdlydetail e,size c,color d,  ");
                        // dlyndx l is tied to the line by a.Vchcode=l.Vchcode in the last
                        // fragment, so a draft without a matching dlyndx row returns no lines.
                        ls_sql.Append(" ptype b ,dlyndx l left join Stock  s on s.typeid =l.ktypeid left join stock on stock.TypeID=l.KtypeId2  where a.ptypeid=b.typeId    AND e.ColorID=d.ColorID   ");
                        ls_sql.Append(" and  e.SizeID=c.SizeID  and a.DlyOrder=e.DlyOrder   ");
                        ls_sql.Append("and a.vchcode='" + BillNumberID + "' and a.vchtype='" + BillTypeID + "'  and a.Vchcode=l.Vchcode " + sortOderSql);
                    }
                    else if (BillTypeID == "4")
                    {
                        // Types 4 and 12 list account rows rather than products. AtypeId and the
                        // Atype code and name fill the PTypeId, PTypeCode and PTypeName columns.
                        // Product-only columns (Unit, unitID_, UnitQty, Retailprice, BarCode,
                        // color and size) come back as empty strings, so the result keeps the
                        // column names used by the product queries.
                        ls_sql.Append("    select a.DlyOrder DlyOrder,a.vchcode vchcode,a.AtypeId  PTypeId,atype.UserCode PTypeCode,Atype.FullName AS PTypeName,s.usercode KTypeCode, s.fullname AS KTypeName, '' Unit,'' unitID_,     ");
                        // In this query the whole-number branch casts Price to varchar(20) while
                        // the other branch uses varchar(2000); both carry eight decimal places.
                        ls_sql.Append("  '' UnitQty,      CASE WHEN Cast( abs(a.Price)  as int)=abs(a.Price)  THEN Cast(Cast(abs(a.Price)   as decimal(20,8))  ");
                        ls_sql.Append("  as varchar(20))  ELSE Cast(Cast(abs(a.Price) as  decimal(20,8)) as varchar(2000)) END AS Price,     CASE WHEN Cast( abs(a.total)    ");
                        ls_sql.Append("  as int)=  abs(a.total)  THEN Cast(Cast(  abs(a.total) as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(  abs(a.total)    ");
                        ls_sql.Append(" as decimal(20,8)) as varchar(2000)) END as Total,      Cast(Cast( (a.Discount/100) as decimal(20,8)) as varchar(2000))  as   ");
                        ls_sql.Append("   Discount,     CASE WHEN Cast(a.Price*(a.Discount/100)  as int)= a.Price*(a.Discount/100) THEN Cast(Cast(a.Price*(a.Discount/100)  ");
                        ls_sql.Append("  as  decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( a.Price*(a.Discount/100) as decimal(20,8)) as varchar(2000)) END AS   ");
                        // No detail quantity is joined here, so DiscountTotal is the absolute
                        // discounted price of the row itself: a Price of -50 with a Discount/100
                        // of 0.8 gives 40.
                        ls_sql.Append("    DiscountPrice,      CASE WHEN Cast(abs(a.Price*(a.Discount/100)) as int)= abs(a.Price*(a.Discount/100)) THEN   ");
                        ls_sql.Append("    Cast(Cast( abs(a.Price*(a.Discount/100)) as decimal(20,8)) as varchar(2000))     ");
                        ls_sql.Append("   ELSE Cast(Cast( abs(a.Price*(a.Discount/100)) as decimal(20,8)) as varchar(2000)) END AS DiscountTotal,      ");
                        ls_sql.Append("   '' Retailprice,    ");
                        // Account rows also carry the line comment a.comment, a column the product
                        // queries do not return.
                        ls_sql.Append("     '0' AS Remark, a.comment  ,'' BarCode, '' ColorID,'' Color,'' SizeID,'' Size  from      BakDly    a left join   ");
                        ls_sql.Append("     Stock  s on s.typeid =a.ktypeid    left join Atype on a.AtypeId=Atype.TypeID    ");
                        // sortOderSql is not appended, so SortID has no effect for this type. The
                        // GROUP BY merges rows that agree on every listed column into one line.
                        ls_sql.Append(" where a.vchcode='" + BillNumberID + "' and a.vchtype='" + BillTypeID + "'   GROUP by a.DlyOrder,a.vchcode,a.AtypeId,atype.UserCode,Atype.FullName,s.usercode,   s.fullname,a.Price,a.Total,a.Discount,a.Comment ,UsedType       ");
                    }
                    else if (BillTypeID == "12")
                    {
                        // Same account-row shape as type 4, except that UsedType is computed
                        // rather than read.
                        ls_sql.Append("    select a.DlyOrder DlyOrder,a.vchcode vchcode,a.AtypeId  PTypeId,atype.UserCode PTypeCode,Atype.FullName AS PTypeName,s.usercode KTypeCode, s.fullname AS KTypeName, '' Unit,'' unitID_,     ");
                        ls_sql.Append("  '' UnitQty,      CASE WHEN Cast( abs(a.Price)  as int)=abs(a.Price)  THEN Cast(Cast(abs(a.Price)   as decimal(20,8))  ");
                        ls_sql.Append("  as varchar(20))  ELSE Cast(Cast(abs(a.Price) as  decimal(20,8)) as varchar(2000)) END AS Price,     CASE WHEN Cast( abs(a.total)    ");
                        ls_sql.Append("  as int)=  abs(a.total)  THEN Cast(Cast(  abs(a.total) as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(  abs(a.total)    ");
                        ls_sql.Append(" as decimal(20,8)) as varchar(2000)) END as Total,      Cast(Cast( (a.Discount/100) as decimal(20,8)) as varchar(2000))  as   ");
                        ls_sql.Append("   Discount,     CASE WHEN Cast(a.Price*(a.Discount/100)  as int)= a.Price*(a.Discount/100) THEN Cast(Cast(a.Price*(a.Discount/100)  ");
                        ls_sql.Append("   as decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( a.Price*(a.Discount/100) as decimal(20,8)) as varchar(2000)) END AS   ");
                        ls_sql.Append("    DiscountPrice,      CASE WHEN Cast(abs(a.Price*(a.Discount/100)) as int)= abs(a.Price*(a.Discount/100)) THEN   ");
                        ls_sql.Append("    Cast(Cast( abs(a.Price*(a.Discount/100)) as decimal(20,8)) as varchar(2000))     ");
                        ls_sql.Append("   ELSE Cast(Cast( abs(a.Price*(a.Discount/100)) as decimal(20,8)) as varchar(2000)) END AS DiscountTotal,      ");
                        ls_sql.Append("   '' Retailprice,      ");
                        // UsedType is derived from the sign of the total: a positive total gives
                        // 2, and a zero or negative total gives 1.
                        ls_sql.Append("   '0'   AS Remark, a.comment  ,'' BarCode, '' ColorID,'' Color,'' SizeID,'' Size,case when a.total>0 then 2 else 1 end as UsedType  from      BakDly    a left join   ");
                        ls_sql.Append("     Stock  s on s.typeid =a.ktypeid    left join Atype on a.AtypeId=Atype.TypeID    ");
                        // As with type 4, no sort clause is appended. Rows with the same account,
                        // store, price, total, discount and comment are grouped into one.
                        ls_sql.Append(" where a.vchcode='" + BillNumberID + "' and a.vchtype='" + BillTypeID + "'   GROUP by a.AtypeId,atype.UserCode,Atype.FullName,s.usercode,   s.fullname,a.Price,a.Total,a.Discount,a.Comment ,UsedType       ");
                    }
                    else
                    {
                        // Fallback for any other draft type. It uses the same product query as
                        // type 218 but without the s.TypeID<>'99999' test, so lines with no store
                        // match are kept with NULL store columns.
                        ls_sql.Append("  select a.DlyOrder DlyOrder,a.vchcode vchcode,abs(a.[Convert]) Preferential, abs(a.BargainTotal) BargainTotal,A.UsedType, b.TypeID PTypeId,b.usercode AS PTypeCode,b.fullname AS PTypeName,s.usercode KTypeCode, s.fullname AS KTypeName, case a.unit when '0' then b.Unit1 when '1' then b.Unit2 end Unit,wpu.unitid_ as unitID_,  ");
                        ls_sql.Append("   CASE WHEN Cast( abs(e.Qty) as int)= abs(e.Qty) THEN Cast(Cast(abs(e.Qty) as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast( abs(e.Qty) as decimal(20,8)) as varchar(2000)) END as UnitQty,     ");
                        ls_sql.Append(" CASE WHEN Cast( abs(a.Price)  as int)=abs(a.Price)  THEN Cast(Cast(abs(a.Price)  as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(a.Price)  as decimal(20,8)) as varchar(2000)) END AS Price,    ");
                        ls_sql.Append(" CASE WHEN Cast( abs(e.total)  as int)=  abs(e.total)  THEN Cast(Cast(  abs(e.total) as  decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(  abs(e.total) as decimal(20,8)) as varchar(2000)) END as Total,    ");
                        ls_sql.Append("  Cast(Cast( (a.Discount/100) as decimal(20,8)) as varchar(2000))  as  Discount,    ");
                        ls_sql.Append(" CASE WHEN Cast(a.Price*(a.Discount/100)  as int)= a.Price*(a.Discount/100) THEN Cast(Cast(a.Price*(a.Discount/100) as  decimal(20,8)) as varchar(2000))  ELSE Cast(Cast( a.Price*(a.Discount/100) as   decimal(20,8)) as varchar(2000)) END AS DiscountPrice,     ");
                        ls_sql.Append(" CASE WHEN Cast(abs(a.Price*(a.Discount/100)*e.Qty) as int)= abs(a.Price*(a.Discount/100)*e.Qty) THEN Cast(Cast( abs(a.Price*(a.Discount/100)*e.Qty) as  decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( abs(a.Price*(a.Discount/100)*e.Qty) as decimal(20,8)) as varchar(2000)) END AS DiscountTotal,   ");
                        ls_sql.Append("  CASE WHEN Cast( abs(b.retailprice)  as int)=abs(b.retailprice)  THEN Cast(Cast(abs(b.retailprice) as  decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(b.retailprice) as  decimal(20,8)) as varchar(2000)) END AS Retailprice,   '0' AS Remark,b.Type AS BarCode, d.colorid ColorID,d.name Color,c.sizeid SizeID,c.name Size  from     ");
                        ls_sql.Append(" BakDly   ");
                        ls_sql.Append(" a left join Stock  s on s.typeid =a.ktypeid  left join Belrator_PTypeUnits wpu on wpu.ptypeid_=a.ptypeid and wpu.UnitNum=(a.SingleUnit+1)   ,  ");
                        ls_sql.Append(" bakdlydetail e,size c,color d,  ");
                        ls_sql.Append(" ptype b  where a.ptypeid=b.typeId    AND e.ColorID=d.ColorID   ");
                        ls_sql.Append(" and  e.SizeID=c.SizeID  and a.DlyOrder=e.DlyOrder    ");
                        ls_sql.Append("and a.vchcode='" + BillNumberID + "' and a.vchtype='" + BillTypeID + "'   " + sortOderSql);
                    }
                    break;
                // Processing bills read DlyData and DlyDataDetail, or DlyA for type 4, instead of
                // the BakDly tables used by drafts. BillTypeID again chooses the query shape.
                case "Woolprocess":
                    if (BillTypeID == "218")
                    {
                        // Same product columns and joins as the draft type 218 query, but over
                        // DlyData and DlyDataDetail.
                        ls_sql.Append(" select a.DlyOrder DlyOrder,a.vchcode vchcode,a.UsedType,abs(a.[Convert]) Preferential, abs(a.BargainTotal) BargainTotal,b.TypeID PTypeId,b.usercode AS PTypeCode,b.fullname AS PTypeName,s.usercode KTypeCode, s.fullname AS KTypeName, case a.unit when '0' then b.Unit1 when '1' then b.Unit2 end Unit,wpu.unitid_ as unitID_,  ");
                        ls_sql.Append(" CASE WHEN Cast( abs(e.Qty) as int)= abs(e.Qty) THEN Cast(Cast(abs(e.Qty) as  decimal(20,8)) as varchar(2000))  ELSE Cast(Cast( abs(e.Qty)  as  decimal(20,8)) as varchar(2000)) END as UnitQty,     ");
                        ls_sql.Append(" CASE WHEN Cast( abs(a.Price)  as int)=abs(a.Price)  THEN Cast(Cast(abs(a.Price)  as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(a.Price)  as   decimal(20,8)) as varchar(2000)) END AS Price,    ");
                        ls_sql.Append(" CASE WHEN Cast( abs(e.total)  as int)=  abs(e.total)  THEN Cast(Cast(  abs(e.total) as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(  abs(e.total) as   decimal(20,8)) as varchar(2000)) END as Total,    ");
                        ls_sql.Append(" Cast(Cast( (a.Discount/100)  as  decimal(20,8)) as varchar(2000))  as  Discount,     ");
                        ls_sql.Append(" CASE WHEN Cast(a.Price*(a.Discount/100)  as int)= a.Price*(a.Discount/100) THEN Cast(Cast(a.Price*(a.Discount/100) as   decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( a.Price*(a.Discount/100)  as  decimal(20,8)) as varchar(2000)) END AS DiscountPrice,     ");
                        ls_sql.Append(" CASE WHEN Cast(abs(a.Price*(a.Discount/100)*e.Qty) as int)= abs(a.Price*(a.Discount/100)*e.Qty) THEN Cast(Cast( abs(a.Price*(a.Discount/100)*e.Qty) as   decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( abs(a.Price*(a.Discount/100)*e.Qty) as   decimal(20,8)) as varchar(2000)) END AS DiscountTotal,   ");
                        ls_sql.Append(" CASE WHEN Cast( abs(b.retailprice)  as int)=abs(b.retailprice)  THEN Cast(Cast(abs(b.retailprice)  as   decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(b.retailprice)  as   decimal(20,8)) as varchar(2000)) END AS Retailprice,  '0' AS Remark,b.Type AS BarCode, d.colorid ColorID,d.name Color,c.sizeid SizeID,c.name Size  from     ");
                        ls_sql.Append(" DlyData  ");
                        ls_sql.Append(" a left join Stock  s on s.typeid =a.ktypeid left join Belrator_PTypeUnits wpu on wpu.ptypeid_=a.ptypeid and wpu.UnitNum=(a.SingleUnit+1)  ,  ");
                        ls_sql.Append(" DlyDataDetail e,size c,color d,  ");
                        // Besides the store test, this type returns only lines whose a.usedtype is
                        // '1'.
                        ls_sql.Append(" ptype b   where a.ptypeid=b.typeId    AND e.ColorID=d.ColorID  and s.TypeID<>'99999'  and a.usedtype='1'    ");
                        ls_sql.Append(" and  e.SizeID=c.SizeID   and a.DlyOrder=e.DlyOrder   ");
                        ls_sql.Append("and a.vchcode='" + BillNumberID + "' and a.vchtype='" + BillTypeID + "'   " + sortOderSql);
                    }
                    else if (BillTypeID == "24")
                    {
                        // For UsedType '1' the store columns come from the store joined on
                        // l.ktypeid; for other values they come from the one joined on l.KtypeId2,
                        // as in the draft type 24 query.
                        ls_sql.Append("select  a.DlyOrder DlyOrder,a.vchcode vchcode,abs(a.[Convert]) Preferential, abs(a.BargainTotal) BargainTotal,a.UsedType,case when a.UsedType='1' THEN s.usercode  else    stock.usercode   end KTypeCode,case when a.UsedType='1' THEN s.fullname  else    stock.fullname   end KTypeName,b.TypeID PTypeId,b.usercode AS PTypeCode,b.fullname AS PTypeName,s.usercode KTypeCode, s.fullname AS KTypeName, case a.unit when '0' then b.Unit1 when '1' then b.Unit2 end Unit,wpu.unitid_ as unitID_,  ");
                        ls_sql.Append("CASE WHEN Cast( abs(e.Qty) as int)= abs(e.Qty) THEN Cast(Cast(abs(e.Qty) as  decimal(20,8)) as varchar(2000))  ELSE Cast(Cast( abs(e.Qty) as  decimal(20,8)) as varchar(2000)) END as UnitQty,     ");
                        ls_sql.Append(" CASE WHEN Cast( abs(a.Price)  as int)=abs(a.Price)  THEN Cast(Cast(abs(a.Price)   as  decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(a.Price)  as   decimal(20,8)) as varchar(2000)) END AS Price,    ");
                        ls_sql.Append(" CASE WHEN Cast( abs(e.total)  as int)=  abs(e.total)  THEN Cast(Cast(  abs(e.total)  as  decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(  abs(e.total) as   decimal(20,8)) as varchar(2000)) END as Total,    ");
                        ls_sql.Append("  Cast(Cast( (a.Discount/100)  as  decimal(20,8)) as varchar(2000))  as  Discount,     ");
                        ls_sql.Append(" CASE WHEN Cast(a.Price*(a.Discount/100)  as int)= a.Price*(a.Discount/100) THEN Cast(Cast(a.Price*(a.Discount/100) as   decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( a.Price*(a.Discount/100) as   decimal(20,8)) as varchar(2000)) END AS DiscountPrice,     ");
                        ls_sql.Append(" CASE WHEN Cast(abs(a.Price*(a.Discount/100)*e.Qty) as int)= abs(a.Price*(a.Discount/100)*e.Qty) THEN Cast(Cast( abs(a.Price*(a.Discount/100)*e.Qty)  as  decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( abs(a.Price*(a.Discount/100)*e.Qty)  as  decimal(20,8)) as varchar(2000)) END AS DiscountTotal,   ");
                        ls_sql.Append("  CASE WHEN Cast( abs(b.retailprice)  as int)=abs(b.retailprice)  THEN Cast(Cast(abs(b.retailprice)   as  decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(b.retailprice)   as  decimal(20,8)) as varchar(2000)) END AS Retailprice,   '0' AS Remark,b.Type AS BarCode, d.colorid ColorID,d.name Color,c.sizeid SizeID,c.name Size  from     ");
                        // The dlyndx row supplies both store ids and is matched to the line
                        // through a.Vchcode=l.Vchcode.
                        ls_sql.Append(" DlyData a left join Belrator_PTypeUnits wpu on wpu.ptypeid_=a.ptypeid and wpu.UnitNum=(a.SingleUnit+1) ,  ");
                        ls_sql.Append(" DlyDataDetail e,size c,color d,  ");
                        ls_sql.Append(" ptype b, dlyndx l left join Stock  s on s.typeid =l.ktypeid left join stock on stock.TypeID=l.KtypeId2  where a.ptypeid=b.typeId    AND e.ColorID=d.ColorID   ");
                        ls_sql.Append(" and  e.SizeID=c.SizeID   and a.DlyOrder=e.DlyOrder    ");
                        ls_sql.Append("and a.vchcode='" + BillNumberID + "' and a.vchtype='" + BillTypeID + "'   and a.Vchcode=l.Vchcode  " + sortOderSql);
                    }
                    else if (BillTypeID == "4")
                    {
                        // Type 4 reads DlyA and, unlike the draft version, returns only the
                        // absolute Total. Price, Discount, DiscountPrice and DiscountTotal come
                        // back as empty strings.
                        ls_sql.Append("    select  a.DlyOrder DlyOrder,a.vchcode vchcode,a.AtypeId PTypeId,atype.UserCode PTypeCode,Atype.FullName AS PTypeName,s.usercode KTypeCode, s.fullname AS KTypeName, '' Unit,'' unitID_,    ");
                        ls_sql.Append("   '' UnitQty,      ");
                        ls_sql.Append("   '' Price,     CASE WHEN Cast( abs(a.total)      as int)=  abs(a.total)  ");
                        ls_sql.Append("     THEN Cast(Cast(  abs(a.total)  as  decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(  abs(a.total)  ");
                        ls_sql.Append("      as   decimal(20,8)) as varchar(2000)) END as Total, ");
                        ls_sql.Append("         ''    Discount,    ''       DiscountPrice,      ");
                        ls_sql.Append("         '' DiscountTotal, ");
                        ls_sql.Append("                  '' Retailprice,   '0'  AS Remark,'' BarCode, '' ColorID,'' Color,'' SizeID,'' Size  from      DlyA    a ");
                        ls_sql.Append("   left join        Stock  s on s.typeid =a.ktypeid    left join Atype on a.AtypeId=Atype.TypeID  ");
                        // Lines with an empty UsedType are excluded, and no sort clause is
                        // appended for this type.
                        ls_sql.Append("   where a.vchcode='" + BillNumberID + "' and a.vchtype='" + BillTypeID + "'  and a.UsedType<>''    GROUP by a.AtypeId,atype.UserCode,Atype.FullName,s.usercode,  ");
                        ls_sql.Append("      s.fullname,a.Total,a.Comment ,UsedType    ");
                    }
                    else if (BillTypeID == "12")
                    {
                        // Here type 12 returns product lines from DlyData and DlyDataDetail, not
                        // the account lines of the draft type 12 query, with UsedType derived from
                        // the total.
                        ls_sql.Append("  select a.DlyOrder DlyOrder,a.vchcode vchcode,abs(a.[Convert]) Preferential, abs(a.BargainTotal) BargainTotal,b.TypeID PTypeId,b.usercode AS PTypeCode,b.fullname AS PTypeName,s.usercode KTypeCode, s.fullname AS KTypeName, case a.unit when '0' then b.Unit1 when '1' then b.Unit2 end Unit,wpu.unitid_ as unitID_,  ");
                        ls_sql.Append("   CASE WHEN Cast( abs(e.Qty) as int)= abs(e.Qty) THEN Cast(Cast(abs(e.Qty) as  decimal(20,8)) as varchar(2000))  ELSE Cast(Cast( abs(e.Qty) as  decimal(20,8)) as varchar(2000)) END as UnitQty,     ");
                        ls_sql.Append(" CASE WHEN Cast( abs(a.Price)  as int)=abs(a.Price)  THEN Cast(Cast(abs(a.Price)  as   decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(a.Price)  as   decimal(20,8)) as varchar(2000)) END AS Price,    ");
                        ls_sql.Append(" CASE WHEN Cast( abs(e.total)  as int)=  abs(e.total)  THEN Cast(Cast(  abs(e.total) as   decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(  abs(e.total) as   decimal(20,8)) as varchar(2000)) END as Total,    ");
                        ls_sql.Append("  Cast(Cast( (a.Discount/100) as   decimal(20,8)) as varchar(2000))  as  Discount,     ");
                        ls_sql.Append(" CASE WHEN Cast(a.Price*(a.Discount/100)  as int)= a.Price*(a.Discount/100) THEN Cast(Cast(a.Price*(a.Discount/100)  as  decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( a.Price*(a.Discount/100)  as  decimal(20,8)) as varchar(2000)) END AS DiscountPrice,     ");
                        ls_sql.Append(" CASE WHEN Cast(abs(a.Price*(a.Discount/100)*e.Qty) as int)= abs(a.Price*(a.Discount/100)*e.Qty) THEN Cast(Cast( abs(a.Price*(a.Discount/100)*e.Qty) as   decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( abs(a.Price*(a.Discount/100)*e.Qty)  as  decimal(20,8)) as varchar(2000)) END AS DiscountTotal,   ");
                        // The sign test is the reverse of the draft type 12 query: a negative
                        // total gives 2, and a zero or positive total gives 1.
                        ls_sql.Append("  CASE WHEN Cast( abs(b.retailprice)  as int)=abs(b.retailprice)  THEN Cast(Cast(abs(b.retailprice)  as   decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(b.retailprice)  as   decimal(20,8)) as varchar(2000)) END AS Retailprice,  '0' AS Remark,b.Type AS BarCode, d.colorid ColorID,d.name Color,c.sizeid SizeID,c.name Size,case when a.total<0 then 2 else 1 end as UsedType  from     ");
                        ls_sql.Append("DlyData  ");
                        ls_sql.Append(" a left join Stock  s on s.typeid =a.ktypeid left join Belrator_PTypeUnits wpu on wpu.ptypeid_=a.ptypeid and wpu.UnitNum=(a.SingleUnit+1) ,  ");
                        ls_sql.Append(" DlyDataDetail e,size c,color d,  ");
                        ls_sql.Append(" ptype b   where a.ptypeid=b.typeId    AND e.ColorID=d.ColorID   ");
                        ls_sql.Append(" and  e.SizeID=c.SizeID   and a.DlyOrder=e.DlyOrder    ");
                        // No space separates the vchtype literal from sortOderSql here. Each sort
                        // fragment begins with a space, so the statement still reads correctly.
                        ls_sql.Append("and a.vchcode='" + BillNumberID + "' and a.vchtype='" + BillTypeID + "'" + sortOderSql);
                    }
                    else
                    {
                        // Stays empty except for type 17, where only lines with an empty Usedtype
                        // are kept.
                        string usedTypeFilter = "";
                        if (BillTypeID == "17")
                        {
                            usedTypeFilter = " and a.Usedtype='' ";
                        }
                        // Product query for all remaining processing types. It has the same
                        // columns as type 218 but lacks both the store test and the usedtype='1'
                        // test.
                        ls_sql.Append("  select a.DlyOrder DlyOrder,a.vchcode vchcode,a.UsedType,abs(a.[Convert]) Preferential, abs(a.BargainTotal) BargainTotal,b.TypeID PTypeId,b.usercode AS PTypeCode,b.fullname AS PTypeName,s.usercode KTypeCode, s.fullname AS KTypeName, case a.unit when '0' then b.Unit1 when '1' then b.Unit2 end Unit,wpu.unitid_ as unitID_,  ");
                        ls_sql.Append("   CASE WHEN Cast( abs(e.Qty) as int)= abs(e.Qty) THEN Cast(Cast(abs(e.Qty)  as  decimal(20,8)) as varchar(2000))  ELSE Cast(Cast( abs(e.Qty) as  decimal(20,8)) as varchar(2000)) END as UnitQty,     ");
                        ls_sql.Append(" CASE WHEN Cast( abs(a.Price)  as int)=abs(a.Price)  THEN Cast(Cast(abs(a.Price)   as  decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(a.Price)  as   decimal(20,8)) as varchar(2000)) END AS Price,    ");
                        ls_sql.Append(" CASE WHEN Cast( abs(e.total)  as int)=  abs(e.total)  THEN Cast(Cast(  abs(e.total)  as  decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(  abs(e.total)  as  decimal(20,8)) as varchar(2000)) END as Total,    ");
                        ls_sql.Append("  Cast(Cast( (a.Discount/100)  as  decimal(20,8)) as varchar(2000))  as  Discount,     ");
                        ls_sql.Append(" CASE WHEN Cast(a.Price*(a.Discount/100)  as int)= a.Price*(a.Discount/100) THEN Cast(Cast(a.Price*(a.Discount/100) as   decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( a.Price*(a.Discount/100) as   decimal(20,8)) as varchar(2000)) END AS DiscountPrice,     ");
                        ls_sql.Append(" CASE WHEN Cast(abs(a.Price*(a.Discount/100)*e.Qty) as int)= abs(a.Price*(a.Discount/100)*e.Qty) THEN Cast(Cast( abs(a.Price*(a.Discount/100)*e.Qty)  as  decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( abs(a.Price*(a.Discount/100)*e.Qty) as   decimal(20,8)) as varchar(2000)) END AS DiscountTotal,   ");
                        ls_sql.Append("  CASE WHEN Cast( abs(b.retailprice)  as int)=abs(b.retailprice)  THEN Cast(Cast(abs(b.retailprice)  as   decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(b.retailprice)  as   decimal(20,8)) as varchar(2000)) END AS Retailprice,  '0' AS Remark,b.Type AS BarCode, d.colorid ColorID,d.name Color,c.sizeid SizeID,c.name Size  from     ");
                        ls_sql.Append("DlyData  ");
                        ls_sql.Append(" a left join Stock  s on s.typeid =a.ktypeid left join Belrator_PTypeUnits wpu on wpu.ptypeid_=a.ptypeid and wpu.UnitNum=(a.SingleUnit+1) ,  ");
                        ls_sql.Append(" DlyDataDetail e,size c,color d,  ");
                        ls_sql.Append(" ptype b   where a.ptypeid=b.typeId    AND e.ColorID=d.ColorID   ");
                        ls_sql.Append(" and  e.SizeID=c.SizeID   and a.DlyOrder=e.DlyOrder    ");
                        // The Usedtype filter is placed before the sort clause so that ORDER BY
                        // stays last.
                        ls_sql.Append("and a.vchcode='" + BillNumberID + "' and a.vchtype='" + BillTypeID + "'" + usedTypeFilter + "  " + sortOderSql);
                    }
                    break;
                // Orders read BakDlyOrder (alias a) with their BakDlyOrderDetail rows (alias
                // bdtil). BillNumberID may hold several comma-separated bill numbers here, which
                // ToQuotedList turns into an IN list; BillTypeID is not split.
                case "Woolorder":
                    #region 查询要订单表体数据

                    // PayMoneyAccount is a scalar subquery over BakDly for the same bill numbers
                    // and type. It takes the account name of the usedtype '2' row whose atypeid is
                    // not the excluded id, and isnull turns no match into an empty string.
                    // UnitRate and distotal are constants, and Unit is always b.unit1 whatever
                    // a.unit holds.
                    ls_sql.Append("    select a.vchcode vchcode,a.DlyOrder OrderID, abs(bdtil.BargainTotal) BargainTotal, abs(a.[Convert]) Preferential,a.ColorId ColorID,color.Name Color,bdtil.SizeID SizeID,size.Name Size,  a.Vchcode,a.comment ,wu.UnitID_ unitID_, '1' UnitRate, a.DlyOrder OrderID ,a.DlyOrder,a.ptypeid AS PTypeId,'0.00' as distotal,isnull((select ac.fullname  from BakDly c,atype ac where c.vchcode in(" + ToQuotedList(BillNumberID) + ") and c.vchtype='" + BillTypeID + "' and ac.typeid=c.atypeid and c.usedtype='2' and c.atypeid!='000040000390000' ),'') as PayMoneyAccount,a.Vchcode AS OrderID, b.TypeId AS PTypeId,b.Standard AS PStandard,b.Type AS PType,b.usercode AS PTypeCode,b.fullname AS PTypeName,s.usercode KTypeCode, s.fullname AS KTypeName, b.unit1 AS Unit,  ");
                    // Quantity and total come from the detail row and price from the header, each
                    // as text with eight decimal places.
                    ls_sql.Append(" CASE WHEN Cast( abs(bdtil.Qty) as int)= abs(bdtil.Qty) THEN Cast(Cast(abs(bdtil.Qty) as  decimal(20,8)) as varchar(2000))  ELSE Cast(Cast( abs(bdtil.Qty) as  decimal(20,8)) as varchar(2000)) END as UnitQty,  ");
                    ls_sql.Append("  CASE WHEN Cast( abs(a.Price)  as int)=abs(a.Price)  THEN Cast(Cast(abs(a.Price)  as   decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(a.Price) as    decimal(20,8)) as varchar(2000)) END AS Price, ");
                    ls_sql.Append("  CASE WHEN Cast( abs(bdtil.total)  as int)=  abs(bdtil.total)  THEN Cast(Cast(  abs(bdtil.total)  as  decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(  abs(bdtil.total)  as  decimal(20,8)) as varchar(2000)) END as Total, ");
                    // Unlike the draft queries, Discount is returned as a decimal rather than
                    // text. DiscountPrice and DiscountTotal are read from stored columns instead
                    // of being computed from Price.
                    ls_sql.Append("    cast( Discount/100 as decimal(20,8)) Discount,CASE WHEN Cast(abs(a.DiscountPrice)  as int)= abs(a.DiscountPrice) THEN Cast(Cast(abs(a.DiscountPrice) as   decimal(20,8)) as varchar(2000))  ELSE Cast(Cast( abs(a.DiscountPrice) as   decimal(20,8)) as varchar(2000)) END AS DiscountPrice,");
                    ls_sql.Append("  CASE WHEN Cast( abs(bdtil.discounttotal)  as int)= abs(bdtil.discounttotal)  THEN Cast(Cast( abs(bdtil.discounttotal)  as  decimal(20,8)) as varchar(2000))  ELSE Cast(Cast( abs(bdtil.discounttotal)  as  decimal(20,8)) as varchar(2000)) END AS DiscountTotal, ");
                    ls_sql.Append(" '' AS Retailprice, ");
                    // The inner CASE converts ToQty into the bill's unit. When a.unit is 1 or more
                    // and UnitRate is positive, it divides by UnitRate; otherwise it keeps ToQty.
                    // With ToQty 24, UnitRate 12 and unit 1, Remark is '2.00000000'. The
                    // UnitRate>0 test keeps the division from running on a zero or NULL rate.
                    ls_sql.Append("  CASE WHEN Cast( abs(isnull((case when a.unit >= 1 and isnull(a.UnitRate,0) > 0 then a.toqty / a.UnitRate else a.toqty end),'0') )  as int)=abs(isnull((case when a.unit >= 1 and isnull(a.UnitRate,0) > 0  then a.toqty / a.UnitRate else a.toqty end),'0') )  ");
                    ls_sql.Append("  THEN Cast(Cast( abs(isnull((case when a.unit >= 1 and isnull(a.UnitRate,0) > 0 then a.toqty / a.UnitRate else a.toqty end),'0') ) as  decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(isnull((case when a.unit >= 1 and isnull(a.UnitRate,0) > 0 then a.toqty / a.UnitRate else a.toqty end),'0') ) as  decimal(20,8)) as varchar(2000)) END AS Remark,  ");
                    // BarCode here is a computed quantity: a.qty minus ToQty minus the converted
                    // ToQty used for Remark. The subtraction turns the text branches back into
                    // numbers. With unit 0, Qty 10 and ToQty 3, the converted value is also 3, so
                    // BarCode is 10 - 3 - 3 = 4.
                    ls_sql.Append("  a.qty-(CASE WHEN Cast( abs(a.ToQty) as int)= abs(a.ToQty) THEN Cast(Cast(abs(a.ToQty) as  decimal(20,8)) as varchar(2000))   ");
                    ls_sql.Append("  ELSE Cast(Cast( abs(a.ToQty) as decimal(18,2)) as decimal(18,2)) END )- (CASE WHEN Cast( abs(isnull((case when a.unit >= 1 and isnull(a.UnitRate,0) > 0 then a.toqty / ");
                    ls_sql.Append("   a.UnitRate else a.toqty end),'0') )  as int)=abs(isnull((case when a.unit >= 1 and isnull(a.UnitRate,0) > 0 then a.toqty / a.UnitRate else a.toqty end),'0') )    ");
                    ls_sql.Append("  THEN Cast(Cast( abs(isnull((case when a.unit >= 1 and isnull(a.UnitRate,0) > 0 then a.toqty / a.UnitRate else a.toqty end),'0') ) as decimal(18,2)) as decimal(18,2))  ");
                    ls_sql.Append("   ELSE Cast(Cast(abs(isnull((case when a.unit >= 1 and isnull(a.UnitRate,0) > 0 then a.toqty /a.UnitRate else a.toqty end),'0') ) as  decimal(20,8)) as varchar(2000)) END) AS BarCode,  ");
                    // PassQty is ToQty minus the converted ToQty. It is 0 whenever no conversion
                    // applies; with ToQty 24, UnitRate 12 and unit 1 it is 24 - 2 = 22.
                    ls_sql.Append(" (CASE WHEN Cast( abs(a.ToQty) as int)= abs(a.ToQty) THEN Cast(Cast(abs(a.ToQty) as  decimal(20,8)) as varchar(2000))  ELSE Cast(Cast( abs(a.ToQty) as decimal(18,2)) as decimal(18,2)) END )- (CASE WHEN Cast( abs(isnull((case when a.unit >= 1 and isnull(a.UnitRate,0) > 0 then a.toqty / a.UnitRate else a.toqty end),'0') )  as int)=abs(isnull((case when a.unit >= 1 and isnull(a.UnitRate,0) > 0 then a.toqty / a.UnitRate else a.toqty end),'0') )   ");
                    ls_sql.Append(" THEN Cast(Cast( abs(isnull((case when a.unit >= 1 and isnull(a.UnitRate,0) > 0 then a.toqty / a.UnitRate else a.toqty end),'0') ) as decimal(18,2)) as decimal(18,2))  ELSE Cast(Cast(abs(isnull((case when a.unit >= 1 and isnull(a.UnitRate,0) > 0 then a.toqty /a.UnitRate else a.toqty end),'0') ) as  decimal(20,8)) as varchar(2000)) END) AS PassQty   ");
                    // Detail, color, size and store are left-joined, so an order line missing any
                    // of them is still returned with NULLs; only the product row must match
                    // through the WHERE clause. Color is matched on the header's ColorId, while
                    // size comes from the detail row.
                    ls_sql.Append(" from BakDlyOrder a  left join BakDlyOrderDetail  bdtil on bdtil.DlyOrder= a.DlyOrder   left join Color on color.ColorID=a.ColorId left join size on size.SizeId=bdtil.SizeID  left join Stock  s on s.typeid =a.ktypeid ,  ");
                    // The unit id is looked up by matching the unit table's FullName against the
                    // product's unit1 name.
                    ls_sql.Append("  ptype b   left join Belrator_Units wu on wu.FullName=b.unit1  ");
                    ls_sql.Append("  where a.ptypeid=b.typeId   ");
                    // ToQuotedList receives BillNumberID after its single quotes have already been
                    // doubled.
                    ls_sql.Append("  and a.vchcode in (" + ToQuotedList(BillNumberID) + ") and a.vchtype='" + BillTypeID + "'  ");
                    // The grouping lists the selected header, detail and lookup columns, so
                    // identical rows produced by the joins collapse into one.
                    ls_sql.Append("    group by   bdtil.BargainTotal ,  a.[Convert] , ");
                    ls_sql.Append("   a.ptypeid,bdtil.discounttotal,a.Vchcode,b.typeid,b.Standard,b.Type,b.usercode,b.fullname,s.usercode  ");
                    ls_sql.Append(" ,s.fullname,bdtil.Qty,a.ToQty,a.Price,a.DiscountPrice, bdtil.total ");
                    // The ORDER BY is rewritten to the detail alias, so " order by abs(e.Qty) desc
                    // " becomes " order by abs(bdtil.Qty) desc ". The price clauses already use
                    // a.Price and pass through unchanged.
                    ls_sql.Append("  ,a.discount, a.toqty,wu.UnitID_ ,b.Unit1  ,a.DlyOrder,a.UnitRate,a.unit,a.comment ,a.ColorId  ,color.Name  ,bdtil.SizeID  ,size.Name,a.Qty     " + sortOderSql.Replace("(e.", "(bdtil."));

                    #endregion
                    break;
                // Any other IsBusiness value, including null, leaves the command as a single
                // space, so no select is built for it.
                default:
                    ls_sql.Append(" ");
                    break;
            }
            // The helper returned for DbName runs the assembled text, and whatever it returns goes
            // straight back to the caller with no further shaping.
            ExeclTable = SQLDBManger.getDbHelper(DbName).sql_table(ls_sql.ToString(), ExeclTable);
            //返回数据
            return ExeclTable;
        }

        /// <summary>
        /// 将逗号分隔的单据编号（已转义单引号）转换为带引号的列表
        /// </summary>
        private static string ToQuotedList(string values)
        {
            // A null list gives an empty string, which leaves the IN clause with nothing between
            // its parentheses.
            if (values == null)
            {
                return string.Empty;
            }
            // Each comma-separated part is trimmed and wrapped in single quotes, so "V1, V2"
            // becomes 'V1','V2'. A single value gives one quoted item, and an empty part becomes
            // ''.
            return string.Join(",", values.Split(',').Select(v => "'" + v.Trim() + "'").ToArray());
        }
    }
}
