/*
 * Builds and runs a line-level report query for one bill and returns its rows as a DataTable. Each
 * row carries a product or account, a warehouse, and the quantity, price, discount and total.
 * GetBusinessBillListReport first doubles quotes in the bill inputs and turns SortID into an ORDER
 * BY fragment. It then picks a SELECT by IsBusiness and BillTypeID, and each choice reads a
 * different pair of header and detail tables. Most numeric columns come back as text through
 * decimal(20,8) casts, and the finished SQL goes to the database helper looked up by DbName.
 * ToQuotedList turns a comma list of bill numbers into quoted literals for the "Woolorder" query,
 * which is the only one that accepts several bills.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;

namespace DBUtility.PhoneInterface
{
    partial class FZNetII66 : BasePhoneInterface
    {
        /// <summary>
        /// Returns the detail rows for the bill named by BillNumberID and BillTypeID. IsBusiness
        /// picks the table family: "Wooldraft" reads BakDly and bakdlydetail, "Woolprocess" reads
        /// DlyData and DlyDataDetail, and "Woolorder" reads BakDlyOrder and BakDlyOrderDetail. The
        /// column set differs by branch. For example, only the money-bill queries return empty item
        /// columns, and only the "Woolorder" query returns PassQty and PayMoneyAccount, so callers
        /// should read columns by name per bill kind.
        /// </summary>
        public override DataTable GetBusinessBillListReport(string DbName, string SortID, string UsedType, string IsBusiness, string BillTypeID, string BillNumberID)
        {
            StringBuilder Strsql = new StringBuilder();
            // dt starts empty and is handed to the database helper at the end.
            DataTable dt = new DataTable();

            // Doubling each single quote keeps the value inside the quoted literal it is pasted
            // into, so a'b becomes a''b. A null is left alone, and C# string concatenation treats
            // null as empty, so a null bill number produces vchcode=''. SortID and IsBusiness
            // never reach the SQL text directly; they only select fixed fragments.
            if (BillNumberID != null) BillNumberID = BillNumberID.Replace("'", "''");
            if (BillTypeID != null) BillTypeID = BillTypeID.Replace("'", "''");

            #region 排序字段
            // Sortstr stays empty when SortID is null or anything other than "1" to "6", and the
            // query is then unordered. Trim lets " 3 " match "3". Each fragment sorts on abs, so
            // quantities 2, -10 and 5 come out as -10, 5, 2 under "1". The fragments name aliases
            // e and a, so any query that appends Sortstr must keep those aliases or rewrite them,
            // as "Woolorder" does.
            string Sortstr = "";
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    Sortstr = " order by abs(e.Qty) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    Sortstr = " order by abs(e.Qty) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    Sortstr = " order by abs(e.total) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    Sortstr = " order by abs(e.total) asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    Sortstr = " order by abs(a.Price) desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    Sortstr = " order by abs(a.Price) asc  ";
                }
            }
            #endregion

            #region 单据类型
            // Inside each IsBusiness case the BillTypeID tests run top to bottom and the first
            // match wins. Types with no branch of their own fall to that case's final else.
            switch (IsBusiness)
            {
                // Draft bills read the BakDly header rows joined to bakdlydetail by DlyOrder.
                case "Wooldraft":            //订单草稿(选择某一种规格形成的单据)
                    // Type 218 adds a warehouse filter that the other draft queries lack.
                    if (BillTypeID == "218")
                    {     //经销商销售开单
                        // Product, color, size and unit rows are joined in. The unit row is
                        // matched through wpu.UnitNum = SingleUnit + 1, so a SingleUnit of 0 picks
                        // unit number 1. Unit text is Unit1 when a.unit is '0' and Unit2 when it
                        // is '1'; any other value yields NULL.
                        Strsql.Append("  select a.DlyOrder DlyOrder,a.vchcode vchcode,abs(a.BargainTotal) BargainTotal, abs(a.[Convert]) Preferential, a.UsedType, b.TypeID PTypeId, b.usercode AS PTypeCode,b.fullname AS PTypeName,s.usercode KTypeCode, s.fullname AS KTypeName, case a.unit when '0' then b.Unit1 when '1' then b.Unit2 end Unit,wpu.unitid_ as unitID_,  ");
                        // Both CASE branches convert to decimal(20,8) and then to text, so a Qty
                        // of 3 returns "3.00000000". abs drops the sign first, so -2.5 returns
                        // "2.50000000".
                        Strsql.Append("   CASE WHEN Cast( abs(e.Qty) as int)= abs(e.Qty) THEN Cast(Cast(abs(e.Qty) as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast( abs(e.Qty) as decimal(20,8)) as varchar(2000)) END as UnitQty,     ");
                        Strsql.Append(" CASE WHEN Cast( abs(a.Price)  as int)=abs(a.Price)  THEN Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000)) END AS Price,    ");
                        Strsql.Append(" CASE WHEN Cast( abs(e.total)  as int)=  abs(e.total)  THEN Cast(Cast(  abs(e.total)  as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(  abs(e.total)  as decimal(20,8)) as varchar(2000)) END as Total,    ");
                        // Discount is divided by 100 before formatting. DiscountPrice multiplies
                        // that by Price, and DiscountTotal multiplies again by the detail Qty.
                        Strsql.Append("  Cast(Cast( (a.Discount/100)  as decimal(20,8)) as varchar(2000))  as  Discount,    ");
                        Strsql.Append(" CASE WHEN Cast(a.Price*(a.Discount/100)  as int)= a.Price*(a.Discount/100) THEN Cast(Cast(a.Price*(a.Discount/100)  as decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( a.Price*(a.Discount/100)  as decimal(20,8)) as varchar(2000)) END AS DiscountPrice,     ");
                        Strsql.Append(" CASE WHEN Cast(abs(a.Price*(a.Discount/100)*e.Qty) as int)= abs(a.Price*(a.Discount/100)*e.Qty) THEN Cast(Cast( abs(a.Price*(a.Discount/100)*e.Qty)  as decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( abs(a.Price*(a.Discount/100)*e.Qty)  as decimal(20,8)) as varchar(2000)) END AS DiscountTotal,   ");
                        // Remark is the constant '0' and BarCode carries ptype.Type. ColorID,
                        // Color, SizeID and Size come from the detail row's color and size.
                        Strsql.Append("  CASE WHEN Cast( abs(b.retailprice)  as int)=abs(b.retailprice)  THEN Cast(Cast(abs(b.retailprice)   as decimal(20,8)) as varchar(200))  ELSE Cast(Cast(abs(b.retailprice)   as decimal(20,8)) as varchar(2000)) END AS Retailprice,  '0' AS Remark,b.Type AS BarCode, d.colorid ColorID,d.name Color,c.sizeid SizeID,c.name Size  from     ");
                        Strsql.Append(" BakDly   ");
                        Strsql.Append(" a left join Stock  s on s.typeid =a.ktypeid,  ");
                        Strsql.Append(" bakdlydetail e,size c,color d,  ");
                        // The s.TypeID<>'99999' test runs in WHERE after the left join to Stock. A
                        // line with no matching Stock row is therefore dropped as well, because a
                        // comparison with NULL is not true.
                        Strsql.Append(" ptype b,Belrator_PTypeUnits wpu  where a.ptypeid=b.typeId    AND e.ColorID=d.ColorID  and s.TypeID<>'99999'  ");
                        Strsql.Append(" and  e.SizeID=c.SizeID  and a.DlyOrder=e.DlyOrder and wpu.ptypeid_=a.ptypeid and wpu.UnitNum=(a.SingleUnit+1)   ");
                        // Sortstr is appended last so that any ORDER BY closes the statement.
                        Strsql.Append("and a.vchcode='" + BillNumberID + "' and a.vchtype='" + BillTypeID + "'   " + Sortstr + "");

                    }
                    else if (BillTypeID == "24")
                    {
                        // KTypeCode and KTypeName come from one of two warehouses on the dlyndx
                        // row. When UsedType is '1' they come from s, joined on ktypeid; otherwise
                        // they come from stock, joined on KtypeId2.
                        Strsql.Append("  select a.DlyOrder DlyOrder,a.vchcode vchcode,abs(a.BargainTotal) BargainTotal,abs(a.[Convert]) Preferential,a.UsedType,case when a.UsedType='1' THEN s.usercode  else    stock.usercode   end KTypeCode,  ");
                        Strsql.Append("   case when a.UsedType='1' THEN s.fullname  else    stock.fullname   end KTypeName, b.TypeID PTypeId,b.usercode AS PTypeCode,b.fullname AS PTypeName, case a.unit when '0' then b.Unit1 when '1' then b.Unit2 end Unit,wpu.unitid_ as unitID_,  ");
                        Strsql.Append("   CASE WHEN Cast( abs(e.Qty) as int)= abs(e.Qty) THEN Cast(Cast(abs(e.Qty) as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast( abs(e.Qty) as decimal(20,8)) as varchar(2000)) END as UnitQty,     ");
                        Strsql.Append(" CASE WHEN Cast( abs(a.Price)  as int)=abs(a.Price)  THEN Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000)) END AS Price,    ");
                        Strsql.Append(" CASE WHEN Cast( abs(e.total)  as int)=  abs(e.total)  THEN Cast(Cast(  abs(e.total)  as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(  abs(e.total)  as decimal(20,8)) as varchar(2000)) END as Total,    ");
                        Strsql.Append("  Cast(Cast( (a.Discount/100)  as decimal(20,8)) as varchar(2000))  as  Discount,    ");
                        Strsql.Append(" CASE WHEN Cast(abs(a.Price)*(a.Discount/100)  as int)= a.Price*(a.Discount/100) THEN Cast(Cast(a.Price*(a.Discount/100)  as decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( a.Price*(a.Discount/100)  as decimal(20,8)) as varchar(2000)) END AS DiscountPrice,     ");
                        Strsql.Append(" CASE WHEN Cast(abs(a.Price*(a.Discount/100)*e.Qty) as int)= abs(abs(a.Price)*(a.Discount/100)*e.Qty) THEN Cast(Cast( abs(abs(a.Price)*(a.Discount/100)*e.Qty)  as decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( abs(a.Price*(a.Discount/100)*e.Qty) as decimal(20,8)) as varchar(2000)) END AS DiscountTotal,   ");
                        Strsql.Append("  CASE WHEN Cast( abs(b.retailprice)  as int)=abs(b.retailprice)  THEN Cast(Cast(abs(b.retailprice)   as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(b.retailprice)   as decimal(20,8)) as varchar(2000)) END AS Retailprice,  '0' AS Remark,b.Type AS BarCode, d.colorid ColorID,d.name Color,c.sizeid SizeID,c.name Size  from     ");
                        Strsql.Append(" bakdly a,  ");
                        Strsql.Append(" bakdlydetail e,size c,color d,  ");
                        // dlyndx l joins the bill only through a.Vchcode=l.Vchcode in the WHERE
                        // clause, and both Stock joins hang off l rather than the line row.
                        Strsql.Append(" ptype b,Belrator_PTypeUnits wpu  ,dlyndx l left join Stock  s on s.typeid =l.ktypeid left join stock on stock.TypeID=l.KtypeId2  where a.ptypeid=b.typeId    AND e.ColorID=d.ColorID   ");
                        Strsql.Append(" and  e.SizeID=c.SizeID  and a.DlyOrder=e.DlyOrder and wpu.ptypeid_=a.ptypeid and wpu.UnitNum=(a.SingleUnit+1)   ");
                        Strsql.Append("and a.vchcode='" + BillNumberID + "' and a.vchtype='" + BillTypeID + "'  and a.Vchcode=l.Vchcode " + Sortstr + "");
                    }
                    else if (BillTypeID == "4")
                    {
                        // Money bills have no product lines. The PTypeId, PTypeCode and PTypeName
                        // columns carry the account from Atype, the item columns are empty
                        // strings, and only Total holds a number. This query also returns
                        // a.comment, which the product queries do not.
                        Strsql.Append("    select   a.DlyOrder DlyOrder,a.vchcode vchcode,a.UsedType,a.AtypeId  PTypeId,atype.UserCode PTypeCode,Atype.FullName AS PTypeName,s.usercode KTypeCode, s.fullname AS KTypeName, '' Unit,'' unitID_,     ");
                        Strsql.Append("  '' UnitQty,       ");
                        Strsql.Append("  '' Price,     CASE WHEN Cast( abs(a.total)    ");
                        Strsql.Append("  as int)=  abs(a.total)  THEN Cast(Cast(  abs(a.total)  as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(  abs(a.total)    ");
                        Strsql.Append("  as decimal(20,8)) as varchar(2000)) END as Total,        ");
                        Strsql.Append("  ''  Discount,      ");
                        Strsql.Append("   '' DiscountPrice,        ");
                        Strsql.Append("  '' DiscountTotal,      ");
                        Strsql.Append("   '' Retailprice,    '0' AS Remark, a.comment,'' BarCode, '' ColorID,'' Color,'' SizeID,'' Size  from      MoneyBillA    a left join   ");
                        Strsql.Append("     Stock  s on s.typeid =a.ktypeid    left join Atype on a.AtypeId=Atype.TypeID    ");
                        // The GROUP BY lists every non-constant selected column, so identical rows
                        // of the same bill collapse into one.
                        Strsql.Append("where a.vchcode='" + BillNumberID + "' and a.vchtype='" + BillTypeID + "'   GROUP by a.DlyOrder,a.vchcode,a.AtypeId,atype.UserCode,Atype.FullName,s.usercode,   s.fullname,a.Total,a.Comment,a.UsedType     ");
                    }
                    else if (BillTypeID == "34" || BillTypeID == "6")
                    {
                        // Types 34 and 6 share this query. It has the same column layout as the
                        // 218 query, but without the warehouse filter and without UsedType.
                        Strsql.Append(" select a.DlyOrder DlyOrder,a.vchcode vchcode,abs(a.BargainTotal) BargainTotal,abs(a.[Convert]) Preferential,b.TypeID PTypeId,b.usercode AS PTypeCode,b.fullname AS PTypeName,s.usercode KTypeCode, s.fullname AS KTypeName, case a.unit when '0' then b.Unit1 when '1' then b.Unit2 end Unit, wpu.unitid_ as unitID_,");
                        Strsql.Append(" CASE WHEN Cast( abs(e.Qty) as int)= abs(e.Qty) THEN Cast(Cast(abs(e.Qty) as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast( abs(e.Qty) as decimal(20,8)) as varchar(2000)) END as UnitQty,     ");
                        Strsql.Append(" CASE WHEN Cast( abs(a.Price)  as int)=abs(a.Price)  THEN Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000)) END AS Price,    ");
                        Strsql.Append(" CASE WHEN Cast( abs(e.total)  as int)=  abs(e.total)  THEN Cast(Cast(  abs(e.total)  as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(  abs(e.total)  as decimal(20,8)) as varchar(2000)) END as Total,    ");    
                        Strsql.Append(" Cast(Cast( (a.Discount/100)  as decimal(20,8)) as varchar(2000))  as  Discount,    ");
                        Strsql.Append(" CASE WHEN Cast(a.Price*(a.Discount/100)  as int)= a.Price*(a.Discount/100) THEN Cast(Cast(a.Price*(a.Discount/100)  as decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( a.Price*(a.Discount/100)  as decimal(20,8)) as varchar(2000)) END AS DiscountPrice,     ");
                        // Here abs is applied to price and quantity separately before they are
                        // multiplied by the discount rate.
                        Strsql.Append(" CASE WHEN Cast(abs(a.Price)*(a.Discount/100)*abs(e.Qty) as int)= abs(a.Price)*(a.Discount/100)*abs(e.Qty) THEN Cast(Cast( abs(a.Price)*(a.Discount/100)*abs(e.Qty)  as decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( abs(a.Price)*(a.Discount/100)*abs(e.Qty)  as decimal(20,8)) as varchar(2000)) END AS DiscountTotal,   ");
                        Strsql.Append(" CASE WHEN Cast( abs(b.retailprice)  as int)=abs(b.retailprice)  THEN Cast(Cast(abs(b.retailprice)   as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(b.retailprice)   as decimal(20,8)) as varchar(2000)) END AS Retailprice, '0'  AS Remark,b.Type AS BarCode, d.colorid ColorID,d.name Color,c.sizeid SizeID,c.name Size  from     ");
                        Strsql.Append(" bakdly   ");
                        Strsql.Append(" a left join Stock  s on s.typeid =a.ktypeid,  ");
                        Strsql.Append(" bakdlydetail e,size c,color d,  ");
                        Strsql.Append(" ptype b,Belrator_PTypeUnits wpu where a.ptypeid=b.typeId    AND e.ColorID=d.ColorID   ");
                        Strsql.Append(" and  e.SizeID=c.SizeID  and a.DlyOrder=e.DlyOrder and wpu.ptypeid_=a.ptypeid and wpu.UnitNum=(a.SingleUnit+1)  ");
                        Strsql.Append("and a.vchcode='" + BillNumberID + "' and a.vchtype='" + BillTypeID + "'   " + Sortstr + "");

                    }
                    else if (BillTypeID == "11" || BillTypeID == "24")
                    {
                        // This branch builds the same statement as the one for types 34 and 6.
                        Strsql.Append(" select  a.DlyOrder DlyOrder,a.vchcode vchcode, abs(a.BargainTotal) BargainTotal,abs(a.[Convert]) Preferential,b.TypeID PTypeId,b.usercode AS PTypeCode,b.fullname AS PTypeName,s.usercode KTypeCode, s.fullname AS KTypeName, case a.unit when '0' then b.Unit1 when '1' then b.Unit2 end Unit, wpu.unitid_ as unitID_,");
                        Strsql.Append(" CASE WHEN Cast( abs(e.Qty) as int)= abs(e.Qty) THEN Cast(Cast(abs(e.Qty) as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast( abs(e.Qty) as decimal(20,8)) as varchar(2000)) END as UnitQty,     ");
                        Strsql.Append(" CASE WHEN Cast( abs(a.Price)  as int)=abs(a.Price)  THEN Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000)) END AS Price,    ");
                        Strsql.Append(" CASE WHEN Cast( abs(e.total)  as int)=  abs(e.total)  THEN Cast(Cast(  abs(e.total)  as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(  abs(e.total)  as decimal(20,8)) as varchar(2000)) END as Total,    ");    
                        Strsql.Append(" Cast(Cast( (a.Discount/100)  as decimal(20,8)) as varchar(2000))  as  Discount,    ");
                        Strsql.Append(" CASE WHEN Cast(abs(a.Price)*(a.Discount/100)  as int)= a.Price*(a.Discount/100) THEN Cast(Cast(a.Price*(a.Discount/100)  as decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( a.Price*(a.Discount/100)  as decimal(20,8)) as varchar(2000)) END AS DiscountPrice,     ");
                        Strsql.Append(" CASE WHEN Cast(abs(a.Price)*(a.Discount/100)*abs(e.Qty) as int)= abs(a.Price)*(a.Discount/100)*abs(e.Qty) THEN Cast(Cast(abs( a.Price)*(a.Discount/100)*abs(e.Qty)  as decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( abs(a.Price)*(a.Discount/100)*abs(e.Qty)  as decimal(20,8)) as varchar(2000)) END AS DiscountTotal,   ");
                        Strsql.Append(" CASE WHEN Cast( abs(b.retailprice)  as int)=abs(b.retailprice)  THEN Cast(Cast(abs(b.retailprice)   as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(b.retailprice)   as decimal(20,8)) as varchar(2000)) END AS Retailprice,   '0'  AS Remark,b.Type AS BarCode, d.colorid ColorID,d.name Color,c.sizeid SizeID,c.name Size  from     ");
                        Strsql.Append(" BakDly   ");
                        Strsql.Append(" a left join Stock  s on s.typeid =a.ktypeid,  ");
                        Strsql.Append(" bakdlydetail e,size c,color d,  ");
                        Strsql.Append(" ptype b,Belrator_PTypeUnits wpu where a.ptypeid=b.typeId    AND e.ColorID=d.ColorID   ");
                        Strsql.Append(" and  e.SizeID=c.SizeID  and a.DlyOrder=e.DlyOrder and wpu.ptypeid_=a.ptypeid and wpu.UnitNum=(a.SingleUnit+1)  ");
                        Strsql.Append("and a.vchcode='" + BillNumberID + "' and a.vchtype='" + BillTypeID + "'   " + Sortstr + "");

                    }
                    else if (BillTypeID == "12")
                    {
                        // Type 12 again uses the same layout and tables.
                        Strsql.Append(" select   a.DlyOrder DlyOrder,a.vchcode vchcode,abs(a.BargainTotal) BargainTotal,abs(a.[Convert]) Preferential,b.TypeID PTypeId,b.usercode AS PTypeCode,b.fullname AS PTypeName,s.usercode KTypeCode, s.fullname AS KTypeName, case a.unit when '0' then b.Unit1 when '1' then b.Unit2 end Unit, wpu.unitid_ as unitID_,");
                        Strsql.Append(" CASE WHEN Cast( abs(e.Qty) as int)= abs(e.Qty) THEN Cast(Cast(abs(e.Qty) as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast( abs(e.Qty) as decimal(20,8)) as varchar(2000)) END as UnitQty,     ");
                        Strsql.Append(" CASE WHEN Cast( abs(a.Price)  as int)=abs(a.Price)  THEN Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000)) END AS Price,    ");
                        Strsql.Append(" CASE WHEN Cast( abs(e.total)  as int)=  abs(e.total)  THEN Cast(Cast(  abs(e.total)  as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(  abs(e.total)  as decimal(20,8)) as varchar(2000)) END as Total,    ");  
                        Strsql.Append(" Cast(Cast( (a.Discount/100)  as decimal(20,8)) as varchar(2000))  as  Discount,    ");
                        Strsql.Append(" CASE WHEN Cast(abs(a.Price)*(a.Discount/100)  as int)= a.Price*(a.Discount/100) THEN Cast(Cast(a.Price*(a.Discount/100)  as decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( a.Price*(a.Discount/100)  as decimal(20,8)) as varchar(2000)) END AS DiscountPrice,     ");
                        Strsql.Append(" CASE WHEN Cast(abs(a.Price)*(a.Discount/100)*abs(e.Qty) as int)= abs(a.Price)*(a.Discount/100)*abs(e.Qty) THEN Cast(Cast(abs( a.Price)*(a.Discount/100)*abs(e.Qty)  as decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( abs(a.Price)*(a.Discount/100)*abs(e.Qty)  as decimal(20,8)) as varchar(2000)) END AS DiscountTotal,   ");
                        Strsql.Append(" CASE WHEN Cast( abs(b.retailprice)  as int)=abs(b.retailprice)  THEN Cast(Cast(abs(b.retailprice)   as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(b.retailprice)   as decimal(20,8)) as varchar(2000)) END AS Retailprice,   '0' AS Remark,b.Type AS BarCode, d.colorid ColorID,d.name Color,c.sizeid SizeID,c.name Size  from     ");
                        Strsql.Append(" BakDly   ");
                        Strsql.Append(" a left join Stock  s on s.typeid =a.ktypeid,  ");
                        Strsql.Append(" bakdlydetail e,size c,color d,  ");
                        Strsql.Append(" ptype b,Belrator_PTypeUnits wpu where a.ptypeid=b.typeId    AND e.ColorID=d.ColorID   ");
                        Strsql.Append(" and  e.SizeID=c.SizeID  and a.DlyOrder=e.DlyOrder and wpu.ptypeid_=a.ptypeid and wpu.UnitNum=(a.SingleUnit+1)  ");
                        Strsql.Append("and a.vchcode='" + BillNumberID + "' and a.vchtype='" + BillTypeID + "'   " + Sortstr + "");
                    }
                    else
                    {
                        // Every other draft bill type uses this general layout, with the warehouse
                        // taken from the line's ktypeid.
                        Strsql.Append(" select a.DlyOrder DlyOrder,a.vchcode vchcode,abs(a.BargainTotal) BargainTotal,abs(a.[Convert]) Preferential,b.TypeID PTypeId,b.usercode AS PTypeCode,b.fullname AS PTypeName,s.usercode KTypeCode, s.fullname AS KTypeName, case a.unit when '0' then b.Unit1 when '1' then b.Unit2 end Unit, wpu.unitid_ as unitID_,");
                        Strsql.Append(" CASE WHEN Cast( abs(e.Qty) as int)= abs(e.Qty) THEN Cast(Cast(abs(e.Qty) as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast( abs(e.Qty) as decimal(20,8)) as varchar(2000)) END as UnitQty,     ");
                        Strsql.Append(" CASE WHEN Cast( abs(a.Price)  as int)=abs(a.Price)  THEN Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000)) END AS Price,    ");
                        Strsql.Append(" CASE WHEN Cast( abs(e.total)  as int)=  abs(e.total)  THEN Cast(Cast(  abs(e.total)  as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(  abs(e.total)  as decimal(20,8)) as varchar(2000)) END as Total,    ");    
                        Strsql.Append(" Cast(Cast( (a.Discount/100)  as decimal(20,8)) as varchar(2000))  as  Discount,    ");
                        Strsql.Append(" CASE WHEN Cast(a.Price*(a.Discount/100)  as int)= a.Price*(a.Discount/100) THEN Cast(Cast(a.Price*(a.Discount/100)  as decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( a.Price*(a.Discount/100)  as decimal(20,8)) as varchar(2000)) END AS DiscountPrice,     ");
                        Strsql.Append(" CASE WHEN Cast(abs(a.Price)*(a.Discount/100)*abs(e.Qty) as int)= abs(a.Price)*(a.Discount/100)*abs(e.Qty) THEN Cast(Cast(abs(a.Price)*(a.Discount/100)*abs(e.Qty)  as decimal(20,8)) as varchar(2000))   ELSE Cast(Cast(abs(a.Price)*(a.Discount/100)*abs(e.Qty)  as decimal(20,8)) as varchar(2000)) END AS DiscountTotal,   ");
                        Strsql.Append(" CASE WHEN Cast( abs(b.retailprice)  as int)=abs(b.retailprice)  THEN Cast(Cast(abs(b.retailprice)   as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(b.retailprice)   as decimal(20,8)) as varchar(2000)) END AS Retailprice,  '0' AS Remark,b.Type AS BarCode, d.colorid ColorID,d.name Color,c.sizeid SizeID,c.name Size  from     ");
                        Strsql.Append(" BakDly   ");
                        Strsql.Append(" a left join Stock  s on s.typeid =a.ktypeid,  ");
                        Strsql.Append(" bakdlydetail e,size c,color d,  ");
                        Strsql.Append(" ptype b,Belrator_PTypeUnits wpu where a.ptypeid=b.typeId    AND e.ColorID=d.ColorID   ");
                        Strsql.Append(" and  e.SizeID=c.SizeID  and a.DlyOrder=e.DlyOrder and wpu.ptypeid_=a.ptypeid and wpu.UnitNum=(a.SingleUnit+1)  ");
                        Strsql.Append("and a.vchcode='" + BillNumberID + "' and a.vchtype='" + BillTypeID + "'   " + Sortstr + "");
                    }
                    break;
                case "Woolprocess":
                    // Processed bills read the same kinds of columns from DlyData and
                    // DlyDataDetail instead of the backup tables.
                    if (BillTypeID == "218")    //经销商销售开单
                    {
                        Strsql.Append(" select   a.DlyOrder DlyOrder,a.vchcode vchcode,abs(a.BargainTotal) BargainTotal,abs(a.[Convert]) Preferential,a.ColorId ColorID,color.Name Color,bdtil.SizeID SizeID,size.Name Size,b.TypeID PTypeId,b.usercode AS PTypeCode,b.fullname AS PTypeName,s.usercode KTypeCode, s.fullname AS KTypeName, case a.unit when '0' then b.Unit1 when '1' then b.Unit2 end Unit,  wpu.unitid_ as unitID_, ");
                        Strsql.Append(" CASE WHEN Cast( abs(e.Qty) as int)= abs(e.Qty) THEN Cast(Cast(abs(e.Qty) as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast( abs(e.Qty) as decimal(20,8)) as varchar(2000)) END as UnitQty,     ");
                        Strsql.Append(" CASE WHEN Cast( abs(a.Price)  as int)=abs(a.Price)  THEN Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000)) END AS Price,    ");
                        Strsql.Append(" CASE WHEN Cast( abs(e.total)  as int)=  abs(e.total)  THEN Cast(Cast(  abs(e.total)  as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(  abs(e.total)  as decimal(20,8)) as varchar(2000)) END as Total,    ");    
                        Strsql.Append(" Cast(Cast( (a.Discount/100)  as decimal(20,8)) as varchar(2000))  as  Discount,     ");
                        Strsql.Append(" CASE WHEN Cast(a.Price*(a.Discount/100)  as int)= a.Price*(a.Discount/100) THEN Cast(Cast(a.Price*(a.Discount/100)  as decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( a.Price*(a.Discount/100)  as decimal(20,8)) as varchar(2000)) END AS DiscountPrice,     ");
                        Strsql.Append(" CASE WHEN Cast(abs(a.Price)*(a.Discount/100)*abs(e.Qty) as int)= abs(a.Price)*(a.Discount/100)*abs(e.Qty) THEN Cast(Cast(abs(a.Price)*(a.Discount/100)*abs(e.Qty)  as decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( abs(a.Price)*(a.Discount/100)*abs(e.Qty)  as decimal(20,8)) as varchar(2000)) END AS DiscountTotal,   ");
                        Strsql.Append(" CASE WHEN Cast( abs(b.retailprice)  as int)=abs(b.retailprice)  THEN Cast(Cast(abs(b.retailprice)   as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(b.retailprice)   as decimal(20,8)) as varchar(2000)) END AS Retailprice,    '0' AS Remark,b.Type AS BarCode, d.colorid ColorID,d.name Color,c.sizeid SizeID,c.name Size  from     ");
                        Strsql.Append(" DlyData  ");
                        Strsql.Append(" a left join Stock  s on s.typeid =a.ktypeid,  ");
                        Strsql.Append(" DlyDataDetail e,size c,color d,  ");
                        // This has the same warehouse filter as draft type 218. Lines whose Stock
                        // match is missing are dropped here too.
                        Strsql.Append(" ptype b,Belrator_PTypeUnits wpu where a.ptypeid=b.typeId    AND e.ColorID=d.ColorID  and s.TypeID<>'99999'     ");
                        Strsql.Append(" and  e.SizeID=c.SizeID and a.DlyOrder=e.DlyOrder and wpu.ptypeid_=a.ptypeid and wpu.UnitNum=(a.SingleUnit+1) ");
                        Strsql.Append("and a.vchcode='" + BillNumberID + "' and a.vchtype='" + BillTypeID + "'   " + Sortstr + "");
                    }
                    else if (BillTypeID == "24")
                    {
                        // The warehouse choice by UsedType follows draft type 24, but both Stock
                        // joins come from a second DlyData row l matched on Vchcode.
                        Strsql.Append("  select a.DlyOrder DlyOrder,a.vchcode vchcode,abs(a.BargainTotal) BargainTotal,abs(a.[Convert]) Preferential,a.UsedType,case when a.UsedType='1' THEN s.usercode  else    stock.usercode   end KTypeCode,  ");
                        Strsql.Append("   case when a.UsedType='1' THEN s.fullname  else    stock.fullname   end KTypeName, b.TypeID PTypeId,b.usercode AS PTypeCode,b.fullname AS PTypeName, case a.unit when '0' then b.Unit1 when '1' then b.Unit2 end Unit,wpu.unitid_ as unitID_,  ");
                        Strsql.Append("   CASE WHEN Cast( abs(e.Qty) as int)= abs(e.Qty) THEN Cast(Cast(abs(e.Qty) as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast( abs(e.Qty) as decimal(20,8)) as varchar(2000)) END as UnitQty,     ");
                        Strsql.Append(" CASE WHEN Cast( abs(a.Price)  as int)=abs(a.Price)  THEN Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000)) END AS Price,    ");
                        Strsql.Append(" CASE WHEN Cast( abs(e.total)  as int)=  abs(e.total)  THEN Cast(Cast(  abs(e.total)  as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(  abs(e.total)  as decimal(20,8)) as varchar(2000)) END as Total,    ");
                        Strsql.Append("  Cast(Cast( (a.Discount/100)  as decimal(20,8)) as varchar(2000))  as  Discount,    ");
                        Strsql.Append(" CASE WHEN Cast(a.Price*(a.Discount/100)  as int)= a.Price*(a.Discount/100) THEN Cast(Cast(a.Price*(a.Discount/100)  as decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( a.Price*(a.Discount/100)  as decimal(20,8)) as varchar(2000)) END AS DiscountPrice,     ");
                        Strsql.Append(" CASE WHEN Cast(abs(a.Price*(a.Discount/100)*e.Qty) as int)= abs(a.Price*(a.Discount/100)*e.Qty) THEN Cast(Cast( abs(a.Price*(a.Discount/100)*e.Qty)  as decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( abs(abs(a.Price)*(a.Discount/100)*e.Qty) as decimal(20,8)) as varchar(2000)) END AS DiscountTotal,   ");
                        Strsql.Append("  CASE WHEN Cast( abs(b.retailprice)  as int)=abs(b.retailprice)  THEN Cast(Cast(abs(b.retailprice)   as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(b.retailprice)   as decimal(20,8)) as varchar(2000)) END AS Retailprice,   '0' AS Remark,b.Type AS BarCode, d.colorid ColorID,d.name Color,c.sizeid SizeID,c.name Size  from     ");
                        Strsql.Append(" DlyData a,  ");
                        Strsql.Append(" DlyDataDetail e,size c,color d,  ");
                        Strsql.Append(" ptype b,Belrator_PTypeUnits wpu  ,DlyData l left join Stock  s on s.typeid =l.ktypeid left join stock on stock.TypeID=l.KtypeId  where a.ptypeid=b.typeId    AND e.ColorID=d.ColorID   ");
                        Strsql.Append(" and  e.SizeID=c.SizeID  and a.DlyOrder=e.DlyOrder and wpu.ptypeid_=a.ptypeid and wpu.UnitNum=(a.SingleUnit+1)   ");
                        Strsql.Append("and a.vchcode='" + BillNumberID + "' and a.vchtype='" + BillTypeID + "'  and a.Vchcode=l.Vchcode " + Sortstr + "");
                        // The GROUP BY merges lines that agree on every listed column, so two
                        // identical lines of one bill appear once.
                        Strsql.Append("  group by a.UsedType,s.usercode, stock.usercode ,s.fullname,stock.fullname , b.TypeID  ,b.usercode  ,b.fullname , b.unit1, a.unit  , b.Unit2  ,wpu.unitid_  ,    ");
                        Strsql.Append(" e.Qty ,a.Price,    e.total, a.Discount,  ");
                        Strsql.Append("  b.retailprice,a.comment  ,b.Type , d.colorid ,d.name ,c.sizeid ,c.name  ");
                    }
                    else if (BillTypeID == "4")
                    {
                        // This is the account-only layout of the draft type 4 query, read from
                        // DlyA. Rows whose UsedType is empty are excluded.
                        Strsql.Append("    select a.DlyOrder DlyOrder,a.vchcode vchcode,a.AtypeId PTypeId,atype.UserCode PTypeCode,Atype.FullName AS PTypeName,s.usercode KTypeCode, s.fullname AS KTypeName, '' Unit,'' unitID_,    ");
                        Strsql.Append("   '' UnitQty,      ");
                        Strsql.Append("   '' Price,     CASE WHEN Cast( abs(a.total)      as int)=  abs(a.total)  ");
                        Strsql.Append("     THEN Cast(Cast(  abs(a.total)  as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(  abs(a.total)  ");
                        Strsql.Append("       as decimal(20,8)) as varchar(2000)) END as Total, ");
                        Strsql.Append("         ''    Discount,    ''       DiscountPrice,      ");
                        Strsql.Append("         '' DiscountTotal, ");
                        Strsql.Append("                  '' Retailprice,    '0'  AS Remark,'' BarCode, '' ColorID,'' Color,'' SizeID,'' Size  from      DlyA    a ");
                        Strsql.Append("   left join        Stock  s on s.typeid =a.ktypeid    left join Atype on a.AtypeId=Atype.TypeID  ");
                        Strsql.Append("   where a.vchcode='" + BillNumberID + "' and a.vchtype='" + BillTypeID + "'  and a.UsedType<>''    GROUP by a.AtypeId,atype.UserCode,Atype.FullName,s.usercode,  ");
                        Strsql.Append("      s.fullname,a.Total,a.Comment  ");
                    }
                    else
                    {
                        // Usedtypestr narrows type 17 bills to rows whose Usedtype is empty; every
                        // other type gets no extra filter.
                        string Usedtypestr = "";
                        if (BillTypeID == "17")
                        {
                            Usedtypestr = " and a.Usedtype='' ";
                        }
                        Strsql.Append(" select a.DlyOrder DlyOrder,a.vchcode vchcode,abs(a.BargainTotal) BargainTotal,abs(a.[Convert]) Preferential,b.TypeID PTypeId,b.usercode AS PTypeCode,b.fullname AS PTypeName,s.usercode KTypeCode, s.fullname AS KTypeName, case a.unit when '0' then b.Unit1 when '1' then b.Unit2 end Unit, wpu.unitid_ as unitID_,  ");
                        Strsql.Append(" CASE WHEN Cast( abs(e.Qty) as int)= abs(e.Qty) THEN Cast(Cast(abs(e.Qty) as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast( abs(e.Qty) as decimal(20,8)) as varchar(2000)) END as UnitQty,     ");
                        Strsql.Append(" CASE WHEN Cast( abs(a.Price)  as int)=abs(a.Price)  THEN Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000)) END AS Price,    ");
                        Strsql.Append(" CASE WHEN Cast( abs(e.total)  as int)=  abs(e.total)  THEN Cast(Cast(  abs(e.total)  as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(  abs(e.total)  as decimal(20,8)) as varchar(2000)) END as Total,    ");
                        Strsql.Append(" Cast(Cast( (a.Discount/100)  as decimal(20,8)) as varchar(2000))  as  Discount,     ");
                        Strsql.Append(" CASE WHEN Cast(a.Price*(a.Discount/100)  as int)= a.Price*(a.Discount/100) THEN Cast(Cast(a.Price*(a.Discount/100)  as decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( a.Price*(a.Discount/100)  as decimal(20,8)) as varchar(2000)) END AS DiscountPrice,     ");
                        // Only the price goes through abs before multiplying, so the sign of Qty
                        // carries into DiscountTotal.
                        Strsql.Append(" CASE WHEN Cast(abs(a.Price)*(a.Discount/100)*e.Qty as int)= abs(a.Price)*(a.Discount/100)*e.Qty THEN Cast(Cast( abs(a.Price)*(a.Discount/100)*e.Qty  as decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( abs(a.Price)*(a.Discount/100)*e.Qty  as decimal(20,8)) as varchar(2000)) END AS DiscountTotal,   ");
                        Strsql.Append(" CASE WHEN Cast( abs(b.retailprice)  as int)=abs(b.retailprice)  THEN Cast(Cast(abs(b.retailprice)   as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(b.retailprice)   as decimal(20,8)) as varchar(2000)) END AS Retailprice, '0' AS Remark,b.Type AS BarCode, d.colorid ColorID,d.name Color,c.sizeid SizeID,c.name Size  from     ");
                        Strsql.Append(" DlyData  ");
                        Strsql.Append(" a left join Stock  s on s.typeid =a.ktypeid,  ");
                        Strsql.Append(" DlyDataDetail e,size c,color d,  ");
                        Strsql.Append(" ptype b,Belrator_PTypeUnits wpu where a.ptypeid=b.typeId    AND e.ColorID=d.ColorID   ");
                        Strsql.Append(" and  e.SizeID=c.SizeID and a.DlyOrder=e.DlyOrder and wpu.ptypeid_=a.ptypeid and wpu.UnitNum=(a.SingleUnit+1) ");
                        // Usedtypestr comes before Sortstr so the filter stays inside the WHERE
                        // clause and ORDER BY still ends the text.
                        Strsql.Append(" and a.vchcode='" + BillNumberID + "' and a.vchtype='" + BillTypeID + "' " + Usedtypestr + "  " + Sortstr);
                    }
                    break;
                // Order bills accept several bill numbers at once, matched with IN instead of
                // equality.
                case "Woolorder":
                    // BargainTotal, quantity and total come from the BakDlyOrderDetail row, while
                    // price, discount and comment come from the BakDlyOrder header. Unit is always
                    // b.unit1 and UnitRate is the constant '1'. PayMoneyAccount is a scalar
                    // subquery that takes the account name from a BakDly row with the same bill
                    // numbers, type and usedtype '2'. isnull turns no match into '', and SQL
                    // Server raises an error if the subquery finds more than one row.
                    Strsql.Append("    select  abs(bdtil.BargainTotal) BargainTotal, abs(a.[Convert]) Preferential, a.ColorId ColorID,color.Name Color,bdtil.SizeID SizeID,size.Name Size, a.Vchcode,a.comment ,wu.UnitID_ unitID_, '1' UnitRate, a.DlyOrder OrderID ,a.DlyOrder,a.ptypeid AS PTypeId,'0.00' as distotal,isnull((select ac.fullname  from BakDly c,atype ac where c.vchcode in(" + ToQuotedList(BillNumberID) + ") and c.vchtype='" + BillTypeID + "' and ac.typeid=c.atypeid and c.usedtype='2' and c.atypeid!='000040000390000' ),'') as PayMoneyAccount,a.Vchcode AS OrderID, b.TypeId AS PTypeId,b.Standard AS PStandard,b.Type AS PType,b.usercode AS PTypeCode,b.fullname AS PTypeName,s.usercode KTypeCode, s.fullname AS KTypeName, b.unit1 AS Unit,  ");
                    Strsql.Append(" CASE WHEN Cast( abs(bdtil.Qty) as int)= abs(bdtil.Qty) THEN Cast(Cast(abs(bdtil.Qty) as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast( abs(bdtil.Qty) as decimal(20,8)) as varchar(2000)) END as UnitQty,  ");
                    Strsql.Append("  CASE WHEN Cast( abs(a.Price)  as int)=abs(a.Price)  THEN Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000)) END AS Price, ");
                    Strsql.Append("  CASE WHEN Cast( abs(bdtil.total)  as int)=  abs(bdtil.total)  THEN Cast(Cast(  abs(bdtil.total)  as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(  abs(bdtil.total)  as decimal(20,8)) as varchar(2000)) END as Total, ");
                    // Discount stays a decimal here rather than text. DiscountTotal is
                    // abs(DiscountPrice × detail Qty) cast to decimal(18,2), so 12.5 × 3 gives
                    // 37.50.
                    Strsql.Append("  cast( Discount/100 as decimal(20,8)) Discount,CASE WHEN Cast(abs(a.DiscountPrice)  as int)= abs(a.DiscountPrice) THEN Cast(Cast(abs(a.DiscountPrice)  as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast( abs(a.DiscountPrice)  as decimal(20,8)) as varchar(2000)) END AS DiscountPrice,");
                    Strsql.Append("   Cast( abs(a.DiscountPrice*bdtil.Qty)  as decimal(18,2)) DiscountTotal,  ");
                    Strsql.Append("  '' AS Retailprice, ");
                    // Remark holds the order quantity converted to the line's unit. When unit is
                    // at least 1 and UnitRate is positive, toqty is divided by UnitRate; otherwise
                    // toqty is used as is. With toqty 24, unit 1 and UnitRate 12 the result is 2.
                    // With UnitRate 0 or NULL it stays 24, so no division by zero occurs.
                    Strsql.Append("  CASE WHEN Cast( abs(isnull((case when a.unit >= 1 and isnull(a.UnitRate,0) > 0 then a.toqty / a.UnitRate else a.toqty end),'0') )  as int)=abs(isnull((case when a.unit >= 1 and isnull(a.UnitRate,0) > 0  then a.toqty / a.UnitRate else a.toqty end),'0') )  ");
                    Strsql.Append("  THEN Cast(Cast( abs(isnull((case when a.unit >= 1 and isnull(a.UnitRate,0) > 0 then a.toqty / a.UnitRate else a.toqty end),'0') ) as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(isnull((case when a.unit >= 1 and isnull(a.UnitRate,0) > 0 then a.toqty / a.UnitRate else a.toqty end),'0') ) as decimal(20,8)) as varchar(2000)) END AS Remark,  ");
                    // BarCode and PassQty both hold abs(ToQty) minus the converted quantity
                    // computed as in Remark. The example above gives 24 − 2 = 22, and a line with
                    // no unit conversion gives 0.
                    Strsql.Append(" (CASE WHEN Cast( abs(a.ToQty) as int)= abs(a.ToQty) THEN Cast(Cast(abs(a.ToQty) as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast( abs(a.ToQty) as decimal(18,2)) as decimal(18,2)) END )- (CASE WHEN Cast( abs(isnull((case when a.unit >= 1 and isnull(a.UnitRate,0) > 0 then a.toqty / a.UnitRate else a.toqty end),'0') )  as int)=abs(isnull((case when a.unit >= 1 and isnull(a.UnitRate,0) > 0 then a.toqty / a.UnitRate else a.toqty end),'0') )   ");
                    Strsql.Append("  THEN Cast(Cast( abs(isnull((case when a.unit >= 1 and isnull(a.UnitRate,0) > 0 then a.toqty / a.UnitRate else a.toqty end),'0') ) as decimal(18,2)) as decimal(18,2))  ELSE Cast(Cast(abs(isnull((case when a.unit >= 1 and isnull(a.UnitRate,0) > 0 then a.toqty /a.UnitRate else a.toqty end),'0') ) as decimal(20,8)) as varchar(2000)) END) AS BarCode,  ");
                    Strsql.Append(" (CASE WHEN Cast( abs(a.ToQty) as int)= abs(a.ToQty) THEN Cast(Cast(abs(a.ToQty) as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast( abs(a.ToQty) as decimal(18,2)) as decimal(18,2)) END )- (CASE WHEN Cast( abs(isnull((case when a.unit >= 1 and isnull(a.UnitRate,0) > 0 then a.toqty / a.UnitRate else a.toqty end),'0') )  as int)=abs(isnull((case when a.unit >= 1 and isnull(a.UnitRate,0) > 0 then a.toqty / a.UnitRate else a.toqty end),'0') )   ");
                    Strsql.Append(" THEN Cast(Cast( abs(isnull((case when a.unit >= 1 and isnull(a.UnitRate,0) > 0 then a.toqty / a.UnitRate else a.toqty end),'0') ) as decimal(18,2)) as decimal(18,2))  ELSE Cast(Cast(abs(isnull((case when a.unit >= 1 and isnull(a.UnitRate,0) > 0 then a.toqty /a.UnitRate else a.toqty end),'0') ) as decimal(20,8)) as varchar(2000)) END) AS PassQty   ");
                    // The detail, Color, size and Stock joins are all left joins, so a header with
                    // no detail row still appears with NULL detail columns. ptype is joined in
                    // WHERE, so a line whose product is missing is dropped.
                    Strsql.Append(" from BakDlyOrder a  left join BakDlyOrderDetail  bdtil on bdtil.DlyOrder= a.DlyOrder   left join Color on color.ColorID=a.ColorId left join size on size.SizeId=bdtil.SizeID   left join Stock  s on s.typeid =a.ktypeid ,  ");
                    // Belrator_Units is matched on the unit's name text, b.unit1, rather than on
                    // an id.
                    Strsql.Append("  ptype b   left join Belrator_Units wu on wu.FullName=b.unit1  ");
                    Strsql.Append("  where a.ptypeid=b.typeId    ");
                    // BillNumberID was already quote-doubled at the top, so ToQuotedList only
                    // splits it and wraps each piece.
                    Strsql.Append("  and a.vchcode in (" + ToQuotedList(BillNumberID) + ") and a.vchtype='" + BillTypeID + "'  ");
                    // The GROUP BY covers every grouped source column the select list uses,
                    // collapsing repeated identical rows.
                    Strsql.Append("    group by  bdtil.BargainTotal  ,  a.[Convert]  ,   ");
                    Strsql.Append("   a.ptypeid,bdtil.discounttotal,a.Vchcode,b.typeid,b.Standard,b.Type,b.usercode,b.fullname,s.usercode  ");
                    Strsql.Append(" ,s.fullname,bdtil.Qty,a.ToQty,a.Price,a.DiscountPrice, bdtil.total ");
                    // This query has no alias e, so "(e." is rewritten to "(bdtil.". For example,
                    // "abs(e.Qty)" becomes "abs(bdtil.Qty)", while the price sorts on a.Price pass
                    // through unchanged.
                    Strsql.Append("  ,a.discount, a.toqty,wu.UnitID_ ,b.Unit1  ,a.DlyOrder,a.UnitRate,a.unit,a.comment  ,a.ColorId  ,color.Name  ,bdtil.SizeID  ,size.Name    " + Sortstr.Replace("(e.", "(bdtil."));
                    break;
                default:
                    // An unknown or null IsBusiness leaves the text as a single space, and that is
                    // still passed to the helper.
                    Strsql.Append(" ");
                    break;

            }
            #endregion

            // DbName selects the database helper. The SQL text and the empty dt go to sql_table,
            // and the table it returns becomes the method's result.
            dt = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(Strsql.ToString(), dt);
            return dt;
        }

        /// <summary>
        /// Splits on commas, trims each piece, wraps it in single quotes and joins the pieces with
        /// commas, so " A1 ,B2" becomes "'A1','B2'". An empty piece becomes '', so "A1," gives
        /// "'A1',''". A null input returns an empty string. It does not double quotes itself, so
        /// callers must pass input already escaped.
        /// </summary>
        private static string ToQuotedList(string values)
        {
            if (values == null) return string.Empty;
            return string.Join(",", values.Split(',').Select(v => "'" + v.Trim() + "'").ToArray());
        }
    }
}
