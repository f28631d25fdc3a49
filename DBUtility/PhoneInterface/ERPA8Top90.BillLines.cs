/*
 * Builds and runs one SQL query that returns the lines of one or more business bills as a
 * DataTable of mostly text columns. GetBusinessBillListReport first checks the bill number list
 * with IsBillNumberList and returns an empty table when the check fails. It then picks an ORDER BY
 * from SortID and the payment account and discount columns from BillTypeID. IsBusiness picks one
 * of three column layouts, and BillTypeID picks the line table and the columns inside that layout.
 * The bill number list, the sort and those column fragments are spliced into the SQL text, which
 * goes to the helper for DbName.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.SessionState;
using DBUtility;
using Model;
using System.Text.RegularExpressions;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    public partial class ERPA8Top90 : BasePhoneInterface
    {

        /// <summary>
        /// 业务单据明细查询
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
            string BillDic = Billtype.GetBillTypeid(BillTypeID, EditionName);
            if (BillDic.Trim() == "")
            {
                BillDic = "";
            }
            // strSql collects the whole statement. dt starts with no columns and is the table
            // returned when validation fails, so a caller can get back a table with no columns and
            // no rows.
            StringBuilder strSql = new StringBuilder();
            System.Data.DataTable dt = new System.Data.DataTable();
            // A null list skips the check and goes straight into the SQL text. A non-null list
            // must pass IsBillNumberList, for example "12,15", or the method stops here without
            // touching the database.
            if (BillNumberID != null && !IsBillNumberList(BillNumberID))
            {
                return dt;
            }
            // SortID "1" to "6" each map to one ORDER BY on quantity, line amount or unit price.
            // Any other value, or null, leaves Sort empty and the rows come back in the order the
            // database chooses. Later branches rewrite the column names inside this text with
            // Replace.
            string Sort = "";
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    // The sort uses the numbers behind the text columns, where "10" would come
                    // before "9". Each layout swaps in the columns it shows.
                    Sort = " order by abs(a.MQty) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    Sort = " order by abs(a.MQty) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    // "3" and "4" sort on the product a.MQty*a.MSalePrice. Several branches match
                    // this exact substring to swap in their own total column, so its spelling must
                    // stay the same as those Replace calls.
                    Sort = " order by abs(a.MQty*a.MSalePrice) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    Sort = " order by abs(a.MQty*a.MSalePrice) asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    // "5" and "6" sort on unit price alone. Branches that have no MSalePrice
                    // rename it, or drop the sort, as they build their query.
                    Sort = " order by abs(a.MSalePrice) desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    Sort = " order by abs(a.MSalePrice) asc  ";
                }
            }
            // zk is a select-list fragment that always yields the PayMoneyAccount and distotal
            // columns, and ends with a comma. PayMoney adds columns to the BT subquery and is used
            // only where zk needs them.
            string zk = "";
            string PayMoney = "";
            // For types 11 and 34, zk reads the account and discount from BT. PayMoney therefore
            // has to add atypeid and preferencemoney to both the select and the GROUP BY of BT in
            // the same query, or BT.atypeid would not exist.
            if (BillTypeID == "11" || BillTypeID == "34")
            {
                // isnull turns a missing preferencemoney into '0.00', so distotal is never null
                // here. The account name comes from Ac_Items matched on nId.
                zk = " (select FullName  from Ac_Items where nId=BT.atypeid) as PayMoneyAccount, isnull((bt.preferencemoney),'0.00')     as   distotal,";
                PayMoney = " ,BillIndex.atypeid,BillIndex.preferencemoney ";

            }
            else if (BillTypeID == "4" || BillTypeID == "66" || BillTypeID == "158" || BillTypeID == "36")
            {
                // For these money bills both values come from scalar subqueries over BillIndex for
                // the requested bills. Every returned row therefore carries the same account name
                // and discount.
                zk = " (select FullName  from Ac_Items where nId=(select AtypeId from BillIndex where BillNumberId in(" + BillNumberID + ")))  as PayMoneyAccount, isnull((select preferencemoney from BillIndex where BillNumberId in(" + BillNumberID + ")),'0.00')    as   distotal,";
            }
            else
            {
                // Other types get an empty account and '0.00', so the column set stays the same
                // whatever the bill type.
                zk = " '' as PayMoneyAccount,'0.00' as distotal, ";
            }

            // IsBusiness picks the layout. "Woolaudit" and "Wooldraft" share one query,
            // "Woolprocess" uses a second with fewer columns, and "Woolorder" reads order lines.
            switch (IsBusiness)
            {
                // No statement sits between the two labels, so "Woolaudit" falls through and
                // builds exactly what "Wooldraft" builds.
                case "Woolaudit"://报损
                case "Wooldraft"://领料
                    // ward names the line table for the bill type. UsedType1 is an extra select
                    // column that stays empty unless the type is 160.
                    string UsedType1 = "";
                    string ward = "";
                    // For 160 each line becomes UsedType '1' when a.InOrOut is 'l' and '2'
                    // otherwise. The fragment ends with a comma so it can sit in front of the next
                    // column.
                    if (BillTypeID == "160")
                    {
                        ward = "salegoodsexchangebill";
                        UsedType1 = "   case when a.InOrOut='l' then '1' else '2' end UsedType, ";
                    }
                    // The checks for 160, 11 and 6 stand alone and the chain below starts at 45.
                    // Because each type matches at most one of these checks, the assignments never
                    // overwrite each other.
                    if (BillTypeID == "11")
                    {
                        ward = "SaleBill";
                    }
                    if (BillTypeID == "6")
                    {
                        ward = "BuyBackBill";
                    }
                    if (BillTypeID == "45")
                    {
                        ward = "SaleBackBill";
                    }
                    else if (BillTypeID == "34")
                    {
                        ward = "BuyBill";
                    }
                    else if (BillTypeID == "66")
                    {
                        ward = "PayBill";
                    }
                    else if (BillTypeID == "4")
                    {
                        ward = "GatheringBill";
                    }
                    else if (BillTypeID == "36" || BillTypeID == "158" || BillTypeID == "93")//BillTypeID 66付款,4收款
                    {
                        ward = "MoneyBill";
                    }
                    else if (BillTypeID == "139")
                    {
                        ward = "givebill";
                    }
                    else if (BillTypeID == "201" || BillTypeID == "202") //报溢单，报损单
                    {
                        ward = "otherinoutbill";
                    }
                    else if (BillTypeID == "305")
                    {
                        ward = "retailbill";

                    }
                    else if (BillTypeID == "190")
                    {
                        ward = "prebill";
                    }


                    // Stock transfer lines come from MoveBill, with source store d and target
                    // store dd. This is the only branch here where the product match
                    // a.ptypeid=g.typeId sits in WHERE, so a line whose product is missing from
                    // ptype is dropped rather than given null product columns.
                    if (BillTypeID == "17")//移库单
                    {
                        // zk sits inside this select. For type 17 it is always the constant
                        // branch, so PayMoneyAccount is empty and distotal is '0.00'.
                        strSql.Append(" select a.ktypeid KTypeID_,d .fullname KTypeName,a.ktypeid2 KTypeID2_, dd.fullname KTypeName2,a.GoodsNumber Blockno,a.Serial,  a.mUnitRate UnitRate, a.BillNumberId Vchcode,a.comment, a.id   OrderID, a.id   dlyorder, '0' PassQty, g.TypeId AS PTypeId," + zk + "g.PStandard,g.PType,g.usercode AS PTypeCode,g.fullname AS PTypeName,s.UserCode KTypeCode,  pu.fullname as Unit,pu.UnitID_, ");
                        // unitQty 单位数量,
                        strSql.Append(" CASE WHEN Cast( abs(a.MQty) as int)= abs(a.MQty) THEN Cast( abs(a.MQty)   as varchar(40))  ELSE Cast(  abs(a.MQty)   as varchar(40)) END as UnitQty,  ");
                        // Price 价格
                        strSql.Append(" CASE WHEN Cast( abs(a.Price)  as int)=abs(a.Price)  THEN Cast( abs(a.Price)     as varchar(40))  ELSE Cast( abs(a.Price)    as varchar(40)) END AS Price, ");
                        // 修改字段
                        strSql.Append(" CASE WHEN Cast( abs(a.total)  as int)=  abs(a.total)  THEN Cast(  abs(a.total)   as varchar(40))  ELSE Cast( abs(a.total)   as varchar(40)) END as Total, ");
                        // Discount 整单折扣
                        strSql.Append(" '1' AS Discount, ");
                        // DiscountPrice 折后价
                        strSql.Append(" CASE WHEN Cast(abs(a.Price)  as int)= abs(a.Price) THEN Cast( abs(a.Price)    as varchar(40))  ELSE Cast( abs(a.Price)   as varchar(40)) END AS DiscountPrice,  ");
                        // DiscountTotal
                        strSql.Append(" CASE WHEN Cast( abs(a.Price*a.MQty)  as int)= abs(a.Price*a.MQty)  THEN Cast(  abs(a.Price*a.MQty)   as varchar(40))  ELSE Cast(  abs(a.Price*a.MQty)    as varchar(40)) END AS DiscountTotal, ");
                        // Retailprice is an empty placeholder. It keeps the same column names as
                        // the other layouts so callers can read every bill type the same way.
                        strSql.Append(" '' AS Retailprice, ");
                        strSql.Append(" a.comment AS Remark,g.EntryCode AS BarCode from  ");
                        // BT holds one row per distinct header ktypeid and is joined with no
                        // condition, and KTypeCode comes from it. Each line is therefore returned
                        // once for every such ktypeid among the requested bills. pu is matched
                        // through pu.UnitsId=a.MUnitID in WHERE, so a line whose unit has no
                        // PType_Units row is left out. Several Belrator_Units rows with the same
                        // FullName repeat the line.
                        strSql.Append(" MoveBill a LEFT JOIN stock d ON a.ktypeid=d.typeid  LEFT JOIN stock dd ON dd.typeid=a.ktypeid2, (select b.EntryCode,b.typeid,b.usercode,b.fullname,b.Unit1,b.Unit2,b.Standard AS PStandard,b.Type AS PType from ptype b )g ,(select BillIndex.ktypeid from BillIndex ,MoveBill where BillIndex.BillNumberId=MoveBill.BillNumberId and BillIndex.BillNumberId in(" + BillNumberID + ") Group By BillIndex.ktypeid) BT  left join stock s on BT.Ktypeid=s.typeid,(select puu.FullName,wu.UnitID_,UnitsId from PType_Units puu left join Belrator_Units wu on wu.FullName=puu.FullName) pu where a.ptypeid=g.typeId ");
                        // MoveBill is sorted on a.total and a.Price. The product is replaced
                        // first, because replacing "MSalePrice" first would turn it into
                        // "a.MQty*a.Price" and never match. For example, SortID "3" becomes "
                        // order by abs(a.total) desc ".
                        strSql.Append(" and a.BillNumberId in(" + BillNumberID + ") and pu.UnitsId=a.MUnitID   " + Sort.Replace("a.MQty*a.MSalePrice", "a.total").Replace("MSalePrice", "Price"));

                    }
                    else if (BillTypeID == "4" || BillTypeID == "66" || BillTypeID == "158" || BillTypeID == "93" || BillTypeID == "36" || BillTypeID == "190")
                    {//付款
                        // Money bills have no goods. The account code and name go into PTypeCode
                        // and PTypeName, and the goods columns are empty strings, so the row still
                        // has the same column names as goods bills.
                        strSql.Append(" select  a.BillNumberId Vchcode,a.comment, a.ID   OrderID, a.id   dlyorder, '0' PassQty,   '' AS PTypeId," + zk + "at.UserCode PTypeCode, at.FullName PTypeName,'' KTypeCode,'' KTypeName,'' Unit,'' UnitQty,'' Price,CASE WHEN Cast( abs(a.total)  as int)=  abs(a.total)");
                        strSql.Append(" THEN Cast( abs(a.total)   as varchar(40))  ELSE Cast(  abs(a.total)  ");
                        strSql.Append("   as varchar(40)) END as Total,'' Discount,'' DiscountPrice,'' DiscountTotal,'' Retailprice, a.comment AS Remark,'' BarCode from ");
                        //付款单类型保持和收款单一致
                        strSql.Append(" " + ward + " a ,Ac_Items at where  a.BillNumberId in(" + BillNumberID + ") and a.AtypeId=at.nId   " + (Sort.Contains("*") ? Sort.Replace("a.MQty*a.MSalePrice", "a.total") : ""));
                    }
                    else if (BillTypeID == "201" || BillTypeID == "202") //报溢单和报损单
                    {
                        // Overflow and loss bills (201, 202) set PayMoneyAccount and distotal as
                        // literals instead of using zk. There is no second store, so KTypeID2_ and
                        // KTypeName2 are empty.
                        strSql.Append(" select a.ktypeid KTypeID_,d .fullname KTypeName,'' KTypeID2_, '' KTypeName2,a.GoodsNumber Blockno,a.Serial,a.mUnitRate UnitRate,  a.BillNumberId Vchcode,a.comment, a.ID   OrderID, a.id   dlyorder, '0' PassQty,  g.TypeId AS PTypeId, '' as PayMoneyAccount,'0.00' as distotal, g.PStandard, ");
                        strSql.Append("g.PType,g.usercode AS PTypeCode,g.fullname AS PTypeName,s.UserCode KTypeCode, pu.fullname as Unit,pu.UnitID_,  ");
                        // unitQty 单位数量,
                        strSql.Append("CASE WHEN Cast( abs(a.MQty) as int)= abs(a.MQty) THEN Cast( abs(a.MQty)   as varchar(40))  ELSE  ");
                        // Price here is the stored a.Price times MUnitRate. For example, a.Price 5
                        // with MUnitRate 12 gives Price 60, and MQty 3 then gives Total 180. abs
                        // drops the sign, so a loss line shows as positive.
                        strSql.Append("Cast(  abs(a.MQty)   as varchar(40)) END as UnitQty,  CASE WHEN Cast( abs(a.Price*MUnitRate)  ");
                        // Price 价格
                        strSql.Append("as int)=abs(a.Price*MUnitRate)  THEN Cast( abs(a.Price*MUnitRate)    as varchar(40))  ");
                        strSql.Append("ELSE Cast( abs(a.Price*MUnitRate)     as varchar(40)) END AS Price,  CASE WHEN Cast( abs(a.MQty*a.Price*MUnitRate) ");
                        // 修改字段
                        strSql.Append(" as int)=  abs(a.MQty*a.Price*MUnitRate)  THEN Cast(  abs(a.MQty*a.Price*MUnitRate)   as varchar(40))   ");
                        strSql.Append("  ELSE Cast(  abs(a.MQty*a.Price*MUnitRate)    as varchar(40)) END as Total,   ");
                        // Discount 整单折扣
                        strSql.Append(" '1' AS Discount,  ");
                        // DiscountPrice 折后价
                        strSql.Append(" CASE WHEN Cast(abs(a.Price*MUnitRate)  as int)= abs(a.Price) THEN Cast( abs(a.Price*MUnitRate)  ");
                        strSql.Append("   as varchar(40))  ELSE Cast(  abs(a.Price*MUnitRate)   as varchar(40)) END AS  ");
                        // DiscountTotal repeats the Total arithmetic, MQty times Price times
                        // MUnitRate, so for these bills the two columns carry the same amount.
                        strSql.Append("  DiscountPrice,   CASE WHEN Cast( abs(a.Price * a.Mqty*MUnitRate)  as int)= abs(a.Price * a.Mqty*MUnitRate)  THEN  ");
                        // DiscountTotal
                        strSql.Append("   Cast( abs(a.Price * a.Mqty*MUnitRate)    as varchar(40))  ");
                        strSql.Append("  ELSE Cast(  abs(a.Price * a.Mqty*MUnitRate)   as varchar(40)) END AS DiscountTotal, ");
                        strSql.Append("   '' AS Retailprice,  a.comment AS Remark,g.EntryCode AS BarCode from   " + ward + " a LEFT JOIN stock d ON a.ktypeid=d.typeid   left join ");
                        strSql.Append("  (select b.EntryCode,b.typeid,b.usercode,b.fullname,b.Unit1,b.Unit2,b.Standard AS PStandard,b.Type AS PType from ptype b  ");
                        // PayMoney is empty for 201 and 202, so BT groups on ktypeid alone. BT is
                        // comma-joined with no condition, so each line appears once for each
                        // distinct ktypeid among the requested bills.
                        strSql.Append(" )g on a.ptypeid=g.typeId,(select BillIndex.ktypeid " + PayMoney + " from BillIndex where BillNumberId in(" + BillNumberID + ") Group By BillIndex.ktypeid" + PayMoney + ") ");
                        // pu.UnitsId=a.MUnitID is in WHERE, so lines whose unit has no PType_Units
                        // row are left out. The sort swaps a.MSalePrice for a.Price*MUnitRate, so
                        // SortID "3" becomes abs(a.MQty*a.Price*MUnitRate), the same figure as
                        // Total.
                        strSql.Append("  BT left join stock s on BT.Ktypeid=s.typeid, (select puu.FullName,wu.UnitID_,UnitsId from PType_Units puu left join Belrator_Units wu on wu.FullName=puu.FullName) pu   where     a.BillNumberId in(" + BillNumberID + ") and pu.UnitsId=a.MUnitID   " + Sort.Replace("a.MSalePrice", "a.Price*MUnitRate"));

                    }
                    else if (BillTypeID == "139")//调拨单
                    {
                        // For type 139, OrderID comes from a.OrderID rather than the line id, and
                        // both stores are joined.
                        strSql.Append("  select a.ktypeid KTypeID_,d .fullname KTypeName,a.ktypeid2 KTypeID2_, dd.fullname KTypeName2,a.GoodsNumber Blockno,a.Serial,a.mUnitRate UnitRate,  a.BillNumberId Vchcode,a.comment, a.OrderID   OrderID, a.id   dlyorder, '0' PassQty,  g.TypeId AS PTypeId, '' as PayMoneyAccount,'0.00' as distotal, g.PStandard,g.PType,g.usercode AS PTypeCode, ");
                        strSql.Append(" g.fullname AS PTypeName,s.UserCode KTypeCode, pu.fullname as Unit,pu.UnitID_, ");
                        // unitQty 单位数量,
                        strSql.Append(" CASE WHEN Cast( abs(a.MQty) as int)= abs(a.MQty) THEN Cast( abs(a.MQty)   as varchar(40))  ");
                        // Price on these lines is a.InputCostPrice, and Total is MQty times that
                        // price.
                        strSql.Append(" ELSE Cast( abs(a.MQty)   as varchar(40)) END as UnitQty,  CASE WHEN Cast( abs(a.InputCostPrice)  ");
                        // Price 价格
                        strSql.Append("  as int)=abs(a.InputCostPrice)  THEN Cast( abs(a.InputCostPrice)    as varchar(40)) ");
                        strSql.Append("  ELSE Cast( abs(a.InputCostPrice)    as varchar(40)) END AS Price, ");
                        // 修改字段
                        strSql.Append("   CASE WHEN Cast( abs(a.MQty*a.InputCostPrice)  as int)=  abs(a.MQty*a.InputCostPrice)  ");
                        strSql.Append(" THEN Cast( abs(a.MQty*a.InputCostPrice)    as varchar(40)) ");
                        strSql.Append(" ELSE Cast(  abs(a.MQty*a.InputCostPrice)   as varchar(40)) END as Total, ");
                        // Discount 整单折扣
                        strSql.Append("  CASE WHEN Cast( abs(a.MUnitRate) as int)= abs(a.MUnitRate) THEN Cast( abs(a.MUnitRate)   ");
                        // The Discount column carries MUnitRate, the unit rate, not a discount.
                        strSql.Append("  as varchar(40))  ELSE Cast(  abs(a.MUnitRate)    as varchar(40)) END AS Discount, ");
                        // DiscountPrice 折后价
                        strSql.Append("  '0.00' AS DiscountPrice,  '' AS DiscountTotal,  ");
                        // DiscountPrice is fixed at '0.00' and DiscountTotal is empty for this
                        // type, so callers cannot read a discounted amount from these two columns.
                        strSql.Append("    '' AS Retailprice,  a.comment AS Remark,g.EntryCode AS BarCode from   " + ward + " a LEFT JOIN stock d ON a.ktypeid=d.typeid  LEFT JOIN stock dd ON dd.typeid=a.ktypeid2 ");
                        strSql.Append("    left join (select b.EntryCode,b.typeid,b.usercode,b.fullname,b.Unit1,b.Unit2,b.Standard AS PStandard,b.Type ");
                        strSql.Append("   AS PType from ptype b )g on a.ptypeid=g.typeId,(select BillIndex.ktypeid " + PayMoney + " from BillIndex where BillNumberId in(" + BillNumberID + ") ");
                        strSql.Append("    Group By BillIndex.ktypeid " + PayMoney + ") BT left join stock s on BT.Ktypeid=s.typeid, (select puu.FullName,wu.UnitID_,UnitsId from PType_Units puu left join Belrator_Units wu on wu.FullName=puu.FullName) pu  where    ");
                        // Only MSalePrice is renamed, so SortID "3" becomes
                        // abs(a.MQty*a.InputCostPrice), which matches the Total column.
                        strSql.Append("    a.BillNumberId in(" + BillNumberID + ") and pu.UnitsId=a.MUnitID     " + Sort.Replace("MSalePrice", "InputCostPrice"));

                    }
                    else if (BillTypeID == "6" || BillTypeID == "45")//销售退货是ID
                    {
                        // 6 and 45 take OrderID from the line id a.ID. zk and UsedType1 hold their
                        // constant and empty values for these types, since neither is 11, 34 or
                        // 160.
                        strSql.Append(" select a.ktypeid KTypeID_,d .fullname KTypeName,'' KTypeID2_, '' KTypeName2,a.GoodsNumber Blockno,a.Serial, " + UsedType1 + " a.mUnitRate UnitRate, a.BillNumberId Vchcode,a.comment, a.ID   OrderID, a.id   dlyorder, '0' PassQty,  g.TypeId AS PTypeId," + zk + "g.PStandard,g.PType,g.usercode AS PTypeCode,g.fullname AS PTypeName,s.UserCode KTypeCode,  pu.fullname as Unit, pu.UnitID_,");
                        // unitQty 单位数量,
                        strSql.Append(" CASE WHEN Cast( abs(a.MQty) as int)= abs(a.MQty) THEN Cast( abs(a.MQty)   as varchar(40))  ELSE Cast(  abs(a.MQty)  as varchar(40)) END as UnitQty, ");
                        // Price 价格
                        strSql.Append(" CASE WHEN Cast( abs(a.MSalePrice)  as int)=abs(a.MSalePrice)  THEN Cast( abs(a.MSalePrice)    as varchar(40))  ELSE Cast( abs(a.MSalePrice)     as varchar(40)) END AS Price, ");
                        // 修改字段
                        strSql.Append(" CASE WHEN Cast( abs(a.MQty*a.MSalePrice)  as int)=  abs(a.MQty*a.MSalePrice)  THEN Cast(  abs(a.MQty*a.MSalePrice)    as varchar(40))  ELSE Cast( abs(a.MQty*a.MSalePrice)    as varchar(40)) END as Total, ");
                        // Discount 整单折扣
                        strSql.Append(" CASE WHEN Cast( abs(a.Discount) as int)= abs(a.Discount) THEN Cast( abs(a.Discount)    as varchar(40))  ELSE Cast(  abs(a.Discount)   as varchar(40)) END AS Discount, ");
                        // DiscountPrice 折后价
                        strSql.Append(" CASE WHEN Cast(abs(a.MDiscountPrice)  as int)= abs(a.MDiscountPrice) THEN Cast( abs(a.MDiscountPrice)    as varchar(40))  ELSE Cast(  abs(a.MDiscountPrice)    as varchar(40)) END AS DiscountPrice,  ");
                        // DiscountTotal
                        strSql.Append(" CASE WHEN Cast( abs(a.MDiscountPrice * a.Mqty)  as int)= abs(a.MDiscountPrice * a.Mqty)  THEN Cast(  abs(a.MDiscountPrice * a.Mqty)   as varchar(40))  ELSE Cast(  abs(a.MDiscountPrice * a.Mqty)   as varchar(40)) END AS DiscountTotal, ");
                        strSql.Append(" '' AS Retailprice, ");
                        strSql.Append(" a.comment AS Remark,g.EntryCode AS BarCode from  ");
                        // BT is built with PayMoney as for the other branches. For 6 and 45
                        // PayMoney is empty, and the rows repeat once per distinct store among the
                        // requested bills.
                        strSql.Append(" " + ward + " a LEFT JOIN stock d ON a.ktypeid=d.typeid   left join (select b.EntryCode,b.typeid,b.usercode,b.fullname,b.Unit1,b.Unit2,b.Standard AS PStandard,b.Type AS PType from ptype b )g on a.ptypeid=g.typeId,(select BillIndex.ktypeid " + PayMoney + "from BillIndex where BillNumberId in(" + BillNumberID + ") Group By BillIndex.ktypeid" + PayMoney + ") BT left join stock s on BT.Ktypeid=s.typeid, (select puu.FullName,wu.UnitID_,UnitsId from PType_Units puu left join Belrator_Units wu on wu.FullName=puu.FullName)  pu  where   ");
                        // The sort is used as built, since these tables have MQty and MSalePrice.
                        // DiscountTotal above is MDiscountPrice times Mqty, not Total times
                        // Discount.
                        strSql.Append("  a.BillNumberId in(" + BillNumberID + ") and pu.UnitsId=a.MUnitID  " + Sort);
                    }
                    else//销售单,采购单
                    {
                        // Chooses the column returned as OrderID: the line id for return bills,
                        // otherwise a.OrderID.
                        string orderid = "";
                        if (BillTypeID == "45" || BillTypeID == "6")//销售退货是ID
                        {
                            orderid = " a.ID   OrderID,";
                        }
                        else
                        {
                            orderid = " a.OrderID   OrderID,";
                        }

                        string UsedType2 = "";
                        string typeid2ID = "";
                        // Only 160 joins a second store through a.ktypeid2. Other types emit empty
                        // KTypeID2_ and KTypeName2 so the column set stays fixed.
                        if (BillTypeID == "160")
                        {
                            UsedType2 = " a.ktypeid2 KTypeID2_, dd.fullname KTypeName2, ";
                            typeid2ID = " LEFT JOIN stock dd ON dd.typeid=a.ktypeid2 ";
                        }
                        else
                        {
                            UsedType2 = " '' KTypeID2_, '' KTypeName2, ";
                            typeid2ID = "    ";
                        }
                        // The select order is store, optional second store, OrderID, batch and
                        // UsedType1. zk is in the select list, so for 11 and 34 the payment
                        // account and discount come from BT.
                        strSql.Append(" select a.ktypeid KTypeID_,d .fullname KTypeName," + UsedType2 + orderid + "  a.GoodsNumber Blockno, a.id   dlyorder, a.Serial, " + UsedType1 + " a.mUnitRate UnitRate, a.BillNumberId Vchcode,a.comment, a.id   dlyorder,'0' PassQty,  g.TypeId AS PTypeId," + zk + "g.PStandard,g.PType,g.usercode AS PTypeCode,g.fullname AS PTypeName,s.UserCode KTypeCode,  pu.fullname as Unit, pu.UnitID_,");
                        // unitQty 单位数量,
                        strSql.Append(" CASE WHEN Cast( abs(a.MQty) as int)= abs(a.MQty) THEN Cast( abs(a.MQty)   as varchar(40))  ELSE Cast(  abs(a.MQty)   as varchar(40)) END as UnitQty, ");
                        // Price 价格
                        strSql.Append(" CASE WHEN Cast( abs(a.MSalePrice)  as int)=abs(a.MSalePrice)  THEN Cast( abs(a.MSalePrice)  as varchar(40))  ELSE Cast( abs(a.MSalePrice)  as varchar(40)) END AS Price, ");
                        // 修改字段
                        strSql.Append(" CASE WHEN Cast( abs(a.MQty*a.MSalePrice)  as int)=  abs(a.MQty*a.MSalePrice)  THEN Cast( abs(a.MQty*a.MSalePrice)    as varchar(40))  ELSE Cast( abs(a.MQty*a.MSalePrice)   as varchar(40)) END as Total, ");
                        // Discount 整单折扣
                        strSql.Append(" CASE WHEN Cast( abs(a.Discount) as int)= abs(a.Discount) THEN Cast( abs(a.Discount)   as varchar(40))  ELSE Cast(  abs(a.Discount)   as varchar(40)) END AS Discount, ");
                        // DiscountPrice 折后价
                        strSql.Append(" CASE WHEN Cast(abs(a.MDiscountPrice)  as int)= abs(a.MDiscountPrice) THEN Cast( abs(a.MDiscountPrice)   as varchar(40))  ELSE Cast(  abs(a.MDiscountPrice)   as varchar(40)) END AS DiscountPrice,  ");
                        // DiscountTotal
                        strSql.Append(" CASE WHEN Cast( abs(a.MDiscountPrice * a.Mqty)  as int)= abs(a.MDiscountPrice * a.Mqty)  THEN Cast(  abs(a.MDiscountPrice * a.Mqty)  as varchar(40))  ELSE Cast(  abs(a.MDiscountPrice * a.Mqty)    as varchar(40)) END AS DiscountTotal, ");
                        strSql.Append(" '' AS Retailprice, ");
                        strSql.Append(" a.comment AS Remark,g.EntryCode AS BarCode from  ");
                        // For 11 and 34, BT groups on ktypeid, atypeid and preferencemoney. A line
                        // therefore repeats once for each distinct combination of those three
                        // among the requested bills.
                        strSql.Append(" " + ward + " a LEFT JOIN stock d ON a.ktypeid=d.typeid  " + typeid2ID + "  left join (select b.EntryCode,b.typeid,b.usercode,b.fullname,b.Unit1,b.Unit2,b.Standard AS PStandard,b.Type AS PType from ptype b )g on a.ptypeid=g.typeId,(select BillIndex.ktypeid " + PayMoney + "from BillIndex where BillNumberId in(" + BillNumberID + ") Group By BillIndex.ktypeid" + PayMoney + ") BT left join stock s on BT.Ktypeid=s.typeid, (select puu.FullName,wu.UnitID_,UnitsId from PType_Units puu left join Belrator_Units wu on wu.FullName=puu.FullName)  pu  where   ");
                        strSql.Append("  a.BillNumberId in(" + BillNumberID + ") and pu.UnitsId=a.MUnitID  " + Sort);
                    }
                    break;
                // The "Woolprocess" layout has no Blockno or dlyorder columns, and PayMoneyAccount
                // and distotal appear only as literals in some branches. Its line tables are
                // chosen the same way as above, and type 190 has no table here.
                case "Woolprocess":
                    string processUsedType = "";
                    string processWard = "";
                    if (BillTypeID == "11")
                    {
                        processWard = "SaleBill";
                    }
                    if (BillTypeID == "6")
                    {
                        processWard = "BuyBackBill";
                    }
                    if (BillTypeID == "45")
                    {
                        processWard = "SaleBackBill";
                    }
                    else if (BillTypeID == "34")
                    {
                        processWard = "BuyBill";
                    }
                    else if (BillTypeID == "66")
                    {
                        processWard = "PayBill";
                    }
                    else if (BillTypeID == "4")
                    {
                        processWard = "GatheringBill";
                    }
                    else if (BillTypeID == "36" || BillTypeID == "158" || BillTypeID == "93")
                    {
                        processWard = "MoneyBill";
                    }
                    else if (BillTypeID == "139")
                    {
                        processWard = "givebill";
                    }
                    else if (BillTypeID == "201" || BillTypeID == "202")
                    {
                        processWard = "otherinoutbill";
                    }
                    else if (BillTypeID == "305")
                    {
                        processWard = "retailbill";
                    }
                    // 160 is checked after the chain, but no other check matches 160, so it simply
                    // sets the table and the UsedType column.
                    if (BillTypeID == "160")
                    {
                        processWard = "salegoodsexchangebill";
                        processUsedType = "   case when  a.InOrOut='l' then '1' else '2' end UsedType, ";
                    }

                    // Here MoveBill UnitQty is read from a.Qty while DiscountPrice and
                    // DiscountTotal use a.MPrice and MQty, so the quantity column and the
                    // discounted amount may be in different units.
                    if (BillTypeID == "17")//移库单
                    {
                        strSql.Append(" select  a.ktypeid KTypeID_,d .fullname KTypeName,a.ktypeid2 KTypeID2_, dd.fullname KTypeName2,a.mUnitRate UnitRate,a.Serial, a.BillNumberId Vchcode,a.comment, a.ID   OrderID,'0' PassQty,  g.TypeId AS PTypeId,g.PStandard,g.PType,g.usercode AS PTypeCode,g.fullname AS PTypeName,s.UserCode KTypeCode, pu.fullname as Unit,pu.UnitID_, ");
                        // unitQty 单位数量,
                        strSql.Append(" CASE WHEN Cast( abs(a.Qty) as int)= abs(a.Qty) THEN Cast( abs(a.Qty)   as varchar(40))  ELSE Cast(  abs(a.Qty)   as varchar(40)) END as UnitQty,  ");
                        // Price 价格
                        strSql.Append(" CASE WHEN Cast( abs(a.Price)  as int)=abs(a.Price)  THEN Cast( abs(a.Price)   as varchar(40))  ELSE Cast( abs(a.Price)    as varchar(40)) END AS Price, ");
                        strSql.Append(" CASE WHEN Cast( abs(a.total)  as int)=  abs(a.total)  THEN Cast(  abs(a.total)    as varchar(40))  ELSE Cast( abs(a.total)   as varchar(40)) END as Total, ");
                        // Discount 整单折扣
                        strSql.Append(" '1' AS Discount, ");
                        // DiscountPrice 折后价
                        strSql.Append(" CASE WHEN Cast(abs(a.MPrice)  as int)= abs(a.MPrice) THEN Cast( abs(a.MPrice)  as varchar(40))  ELSE Cast( abs(a.MPrice)   as varchar(40)) END AS DiscountPrice,  ");
                        // DiscountTotal
                        strSql.Append(" CASE WHEN Cast( abs(a.MPrice*a.MQty)  as int)= abs(a.MPrice*a.MQty)  THEN Cast( abs(a.MPrice*a.MQty)   as varchar(40))  ELSE Cast( abs(a.MPrice*a.MQty)  as varchar(40)) END AS DiscountTotal, ");
                        strSql.Append(" '' AS Retailprice, ");
                        strSql.Append(" a.comment AS Remark,g.EntryCode AS BarCode from  ");
                        strSql.Append(" MoveBill a LEFT JOIN stock d ON a.ktypeid=d.typeid  LEFT JOIN stock dd ON dd.typeid=a.ktypeid2, (select b.EntryCode,b.typeid,b.usercode,b.fullname,b.Unit1,b.Unit2,b.Standard AS PStandard,b.Type AS PType from ptype b )g ,(select BillIndex.ktypeid from BillIndex ,MoveBill where BillIndex.BillNumberId=MoveBill.BillNumberId and BillIndex.BillNumberId in(" + BillNumberID + ")  Group By BillIndex.ktypeid) BT  left join stock s on BT.Ktypeid=s.typeid, (select puu.FullName,wu.UnitID_,UnitsId from PType_Units puu left join Belrator_Units wu on wu.FullName=puu.FullName)  pu  where a.ptypeid=g.typeId ");
                        // Three renames are applied in order: the product becomes a.total, then
                        // MSalePrice becomes Price, then MQty becomes Qty. SortID "1" ends as
                        // abs(a.Qty), the column shown as UnitQty.
                        strSql.Append(" and a.BillNumberId in(" + BillNumberID + ")  and pu.UnitsId=a.MUnitID  " + Sort.Replace("a.MQty*a.MSalePrice", "a.total").Replace("MSalePrice", "Price").Replace("MQty", "Qty"));
                    }
                    else if (BillTypeID == "4" || BillTypeID == "66" || BillTypeID == "158" || BillTypeID == "36" || BillTypeID == "93")
                    {//付款
                        // Unlike the first layout, this select has no zk, so money bills here
                        // return no PayMoneyAccount or distotal. 190 is not in this list and falls
                        // to the last branch.
                        strSql.Append(" select  a.BillNumberId Vchcode,a.comment, a.ID   OrderID,'0' PassQty,  '' AS PTypeId,at.UserCode PTypeCode, at.FullName PTypeName,'' KTypeCode,'' KTypeName,'' Unit,'' UnitQty,'' Price,CASE WHEN Cast( abs(a.total)  as int)=  abs(a.total)");
                        strSql.Append(" THEN Cast( abs(a.total)   as varchar(40))  ELSE Cast( abs(a.total)  ");
                        strSql.Append("   as varchar(40)) END as Total,'' Discount,'' DiscountPrice,'' DiscountTotal,'' Retailprice, a.comment AS Remark,'' BarCode from ");
                        // As in the first layout, only SortID 3 and 4 survive, rewritten to
                        // a.total, and lines need a matching Ac_Items account.
                        strSql.Append(" " + processWard + " a ,Ac_Items at where  a.BillNumberId in(" + BillNumberID + ") and a.AtypeId=at.nId   " + (Sort.Contains("*") ? Sort.Replace("a.MQty*a.MSalePrice", "a.total") : ""));
                    }
                    else if (BillTypeID == "201" || BillTypeID == "202") //报溢单和报损单
                    {
                        // In this layout, overflow and loss bills read the price from a.MPrice
                        // directly, with no MUnitRate factor.
                        strSql.Append(" select  a.ktypeid KTypeID_,d .fullname KTypeName,'' KTypeID2_, '' KTypeName2,a.mUnitRate UnitRate,a.Serial, a.BillNumberId Vchcode,a.comment, a.ID   OrderID,'0' PassQty,  g.TypeId AS PTypeId, '' as PayMoneyAccount,'0.00' as distotal, g.PStandard, ");
                        strSql.Append("g.PType,g.usercode AS PTypeCode,g.fullname AS PTypeName,s.UserCode KTypeCode,  pu.fullname as Unit,pu.UnitID_,  ");
                        // unitQty 单位数量,
                        strSql.Append("CASE WHEN Cast( abs(a.MQty) as int)= abs(a.MQty) THEN Cast( abs(a.MQty)   as varchar(40))  ELSE  ");
                        strSql.Append("Cast( abs(a.MQty) as varchar(40)) END as UnitQty,  CASE WHEN Cast( abs(a.MPrice)  ");
                        // Price 价格
                        strSql.Append("as int)=abs(a.MPrice)  THEN Cast( abs(a.MPrice)    as varchar(40))  ");
                        // Total is MQty times MPrice, and Discount again holds MUnitRate. For
                        // example, MQty 2 and MPrice 7.5 give Total 15.
                        strSql.Append("ELSE Cast( abs(a.MPrice)    as varchar(40)) END AS Price,  CASE WHEN Cast( abs(a.MQty*a.MPrice) ");
                        strSql.Append(" as int)=  abs(a.MQty*a.MPrice)  THEN Cast(  abs(a.MQty*a.MPrice)   as varchar(40))   ");
                        strSql.Append("  ELSE Cast(  abs(a.MQty*a.MPrice)   as varchar(40)) END as Total,  CASE WHEN Cast( abs(a.MUnitRate) ");
                        strSql.Append(" as int)= abs(a.MUnitRate) THEN Cast( abs(a.MUnitRate)   as varchar(40))  ");
                        strSql.Append(" ELSE Cast( abs(a.MUnitRate)   as varchar(40)) END AS Discount,  ");
                        // DiscountPrice 折后价
                        strSql.Append(" CASE WHEN Cast(abs(a.MPrice)  as int)= abs(a.MPrice) THEN Cast( abs(a.MPrice)  ");
                        strSql.Append("   as varchar(40))  ELSE Cast( abs(a.MPrice)   as varchar(40)) END AS  ");
                        strSql.Append("  DiscountPrice,   CASE WHEN Cast( abs(a.MPrice * a.Mqty)  as int)= abs(a.MPrice * a.Mqty)  THEN  ");
                        // DiscountTotal
                        strSql.Append("   Cast( abs(a.MPrice * a.Mqty)    as varchar(40))  ");
                        strSql.Append("  ELSE Cast( abs(a.MPrice * a.Mqty)   as varchar(40)) END AS DiscountTotal, ");
                        strSql.Append("   '' AS Retailprice,  a.comment AS Remark,g.EntryCode AS BarCode from   " + processWard + " a LEFT JOIN stock d ON a.ktypeid=d.typeid   left join ");
                        strSql.Append("  (select b.EntryCode,b.typeid,b.usercode,b.fullname,b.Unit1,b.Unit2,b.Standard AS PStandard,b.Type AS PType from ptype b  ");
                        strSql.Append(" )g on a.ptypeid=g.typeId,(select BillIndex.ktypeid " + PayMoney + " from BillIndex where BillNumberId in(" + BillNumberID + ") Group By BillIndex.ktypeid" + PayMoney + ") ");
                        // Renaming MSalePrice to MPrice makes SortID "3" sort on
                        // abs(a.MQty*a.MPrice), the same figure as Total.
                        strSql.Append("  BT left join stock s on BT.Ktypeid=s.typeid, (select puu.FullName,wu.UnitID_,UnitsId from PType_Units puu left join Belrator_Units wu on wu.FullName=puu.FullName)  pu  where     a.BillNumberId in(" + BillNumberID + ") and pu.UnitsId=a.MUnitID " + Sort.Replace("MSalePrice", "MPrice"));
                    }
                    else if (BillTypeID == "139")//调拨单
                    {
                        // 139 here takes OrderID from the line id a.ID, whereas the first layout
                        // uses a.OrderID.
                        strSql.Append("  select  a.ktypeid KTypeID_,d .fullname KTypeName,a.ktypeid2 KTypeID2_, dd.fullname KTypeName2,a.mUnitRate UnitRate,a.Serial, a.BillNumberId Vchcode,a.comment, a.ID   OrderID,'0' PassQty,  g.TypeId AS PTypeId, '' as PayMoneyAccount,'0.00' as distotal, g.PStandard,g.PType,g.usercode AS PTypeCode, ");
                        strSql.Append(" g.fullname AS PTypeName,s.UserCode KTypeCode,  pu.fullname as Unit,pu.UnitID_, ");
                        // unitQty 单位数量,
                        strSql.Append(" CASE WHEN Cast( abs(a.MQty) as int)= abs(a.MQty) THEN Cast( abs(a.MQty)  as varchar(40))  ");
                        strSql.Append(" ELSE Cast(  abs(a.MQty)  as varchar(40)) END as UnitQty,  CASE WHEN Cast( abs(a.InputCostPrice)  ");
                        // Price 价格
                        strSql.Append("  as int)=abs(a.InputCostPrice)  THEN Cast( abs(a.InputCostPrice)    as varchar(40)) ");
                        strSql.Append("  ELSE Cast( abs(a.InputCostPrice)    as varchar(40)) END AS Price, ");
                        strSql.Append("   CASE WHEN Cast( abs(a.MQty*a.InputCostPrice)  as int)=  abs(a.MQty*a.InputCostPrice)  ");
                        strSql.Append(" THEN Cast(  abs(a.MQty*a.InputCostPrice)  as varchar(40)) ");
                        strSql.Append(" ELSE Cast( abs(a.MQty*a.InputCostPrice)   as varchar(40)) END as Total, ");
                        strSql.Append("  CASE WHEN Cast( abs(a.MUnitRate) as int)= abs(a.MUnitRate) THEN Cast( abs(a.MUnitRate)   ");
                        strSql.Append("  as varchar(40))  ELSE Cast( abs(a.MUnitRate)   as varchar(40)) END AS Discount, ");
                        // DiscountPrice 折后价
                        strSql.Append("  '0.00' AS DiscountPrice,  '' AS DiscountTotal,  ");
                        strSql.Append("    '' AS Retailprice,  a.comment AS Remark,g.EntryCode AS BarCode from   " + processWard + " a LEFT JOIN stock d ON a.ktypeid=d.typeid  LEFT JOIN stock dd ON dd.typeid=a.ktypeid2 ");
                        strSql.Append("    left join (select b.EntryCode,b.typeid,b.usercode,b.fullname,b.Unit1,b.Unit2,b.Standard AS PStandard,b.Type ");
                        strSql.Append("   AS PType from ptype b )g on a.ptypeid=g.typeId,(select BillIndex.ktypeid " + PayMoney + " from BillIndex where BillNumberId in(" + BillNumberID + ") ");
                        strSql.Append("    Group By BillIndex.ktypeid " + PayMoney + ") BT left join stock s on BT.Ktypeid=s.typeid, (select puu.FullName,wu.UnitID_,UnitsId from PType_Units puu left join Belrator_Units wu on wu.FullName=puu.FullName)  pu  where    ");
                        // Same pricing as the first layout's 139 branch: Price is InputCostPrice,
                        // Discount is MUnitRate, and the sort is renamed to InputCostPrice.
                        strSql.Append("    a.BillNumberId in(" + BillNumberID + ") and pu.UnitsId=a.MUnitID    " + Sort.Replace("MSalePrice", "InputCostPrice"));
                    }
                    else//销售单,采购单
                    {
                        string processKType2 = "";
                        string processKType2Join = "";
                        // A second store and its join are added only for 160. Other types get
                        // empty placeholders.
                        if (BillTypeID == "160")
                        {
                            processKType2 = " a.ktypeid2 KTypeID2_, dd.fullname KTypeName2, ";
                            processKType2Join = " LEFT JOIN stock dd ON dd.typeid=a.ktypeid2 ";
                        }
                        else
                        {
                            processKType2 = " '' KTypeID2_, '' KTypeName2, ";
                            processKType2Join = "";
                        }
                        // processUsedType is spliced between UnitRate and Vchcode, so the UsedType
                        // column exists only for type 160.
                        strSql.Append(" select a.ktypeid KTypeID_,d .fullname KTypeName, " + processKType2 + "a.mUnitRate UnitRate," + processUsedType + "  a.BillNumberId Vchcode,a.Serial,a.comment, a.ID   OrderID,'0' PassQty,  g.TypeId AS PTypeId,g.PStandard,g.PType,g.usercode AS PTypeCode,g.fullname AS PTypeName,s.UserCode KTypeCode,   pu.fullname as Unit,pu.UnitID_,  ");
                        // unitQty 单位数量,
                        strSql.Append(" CASE WHEN Cast( abs(a.MQty) as int)= abs(a.MQty) THEN Cast(Cast(abs(a.MQty) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.MQty) as decimal(22,8)) as varchar(200)) END as UnitQty, ");
                        // Price 价格
                        strSql.Append(" CASE WHEN Cast( abs(a.MSalePrice)  as int)=abs(a.MSalePrice)  THEN Cast(Cast(abs(a.MSalePrice)   as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.MSalePrice)   as decimal(22,8)) as varchar(200)) END AS Price, ");
                        // In this branch every number goes through decimal(22,8) before varchar,
                        // so values keep eight decimals. For example, MQty -2.5 becomes
                        // '2.50000000', and 4 becomes '4.00000000', since both CASE arms are the
                        // same.
                        strSql.Append(" CASE WHEN Cast( abs(a.MQty*a.MSalePrice)  as int)=  abs(a.MQty*a.MSalePrice)  THEN Cast(Cast(  abs(a.MQty*a.MSalePrice)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(  abs(a.MQty*a.MSalePrice)  as decimal(22,8)) as varchar(200)) END as Total, ");
                        // Discount 整单折扣
                        strSql.Append(" CASE WHEN Cast( abs(a.Discount) as int)= abs(a.Discount) THEN Cast(Cast(abs(a.Discount)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.Discount)  as decimal(22,8)) as varchar(200)) END AS Discount, ");
                        // DiscountPrice 折后价
                        strSql.Append(" CASE WHEN Cast(abs(a.MDiscountPrice)  as int)= abs(a.MDiscountPrice) THEN Cast(Cast(abs(a.MDiscountPrice)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.MDiscountPrice)  as decimal(22,8)) as varchar(200)) END AS DiscountPrice,  ");
                        // DiscountTotal
                        strSql.Append(" CASE WHEN Cast( abs(a.MDiscountPrice * a.Mqty)  as int)= abs(a.MDiscountPrice * a.Mqty)  THEN Cast(Cast( abs(a.MDiscountPrice * a.Mqty)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.MDiscountPrice * a.Mqty)  as decimal(22,8)) as varchar(200)) END AS DiscountTotal, ");
                        strSql.Append(" '' AS Retailprice, ");
                        strSql.Append(" a.comment AS Remark,g.EntryCode AS BarCode from  ");
                        // BT here never includes PayMoney, which is consistent with this select
                        // having no zk. A line still repeats once per distinct ktypeid among the
                        // requested bills.
                        strSql.Append(" " + processWard + " a  LEFT JOIN stock d ON a.ktypeid=d.typeid " + processKType2Join + " left join (select b.EntryCode,b.typeid,b.usercode,b.fullname,b.Unit1,b.Unit2,b.Standard AS PStandard,b.Type AS PType from ptype b)g on a.ptypeid=g.typeId,(select BillIndex.ktypeid from BillIndex where BillIndex.BillNumberId in(" + BillNumberID + ")  Group By BillIndex.ktypeid) BT  left join stock s on BT.Ktypeid=s.typeid , (select puu.FullName,wu.UnitID_,UnitsId from PType_Units puu left join Belrator_Units wu on wu.FullName=puu.FullName)  pu where ");
                        strSql.Append("  a.BillNumberId in(" + BillNumberID + ")  and pu.UnitsId=a.MUnitID  " + Sort);
                    }
                    break;
                // Order lines come from OrderBill, and BT is built from OrderIndex instead of
                // BillIndex. Units are LEFT JOINed here, so a line without a unit row is kept,
                // with null unit columns.
                case "Woolorder":
                    // Unit is read again from PType_Units by pu.UnitsId, and UnitID_ comes from
                    // Belrator_Units matched by unit name.
                    strSql.Append(" select  a.ktypeid KTypeID_,d .fullname KTypeName,'' KTypeID2_, '' KTypeName2,a.mUnitRate UnitRate,  a.BillNumberId Vchcode,a.comment, a.OrderID   OrderID ,  a.OrderID  dlyorder,  g.TypeId AS PTypeId,g.PStandard,g.PType,g.usercode AS PTypeCode,g.fullname AS PTypeName,s.UserCode KTypeCode, wu.unitID_, (SELECT FULLNAME FROM PType_Units WHERE  UnitsId=pu.UnitsId )  AS  Unit, wu.UnitID_ ,");
                    // unitQty 单位数量,
                    strSql.Append(" CASE WHEN Cast( abs(a.MQty) as int)= abs(a.MQty) THEN Cast(Cast(abs(a.MQty) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.MQty) as decimal(22,8)) as varchar(200)) END as UnitQty,  ");
                    // Price 价格
                    strSql.Append(" CASE WHEN Cast( abs(a.MSalePrice)  as int)=abs(a.MSalePrice)  THEN Cast(Cast(abs(a.MSalePrice)   as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.MSalePrice)   as decimal(22,8)) as varchar(200)) END AS Price, ");
                    // Total is the stored a.SaleTotal rather than a product of quantity and price.
                    strSql.Append(" CASE WHEN Cast( abs(a.SaleTotal)  as int)=  abs(a.SaleTotal)  THEN Cast(Cast(  abs(a.SaleTotal)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(  abs(a.SaleTotal)  as decimal(22,8)) as varchar(200)) END as Total, ");
                    // Discount 整单折扣
                    strSql.Append(" CASE WHEN Cast( abs(a.Discount) as int)= abs(a.Discount) THEN Cast(Cast(abs(a.Discount)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.Discount)  as decimal(22,8)) as varchar(200)) END AS Discount, ");
                    // DiscountPrice 折后价
                    strSql.Append(" CASE WHEN Cast(abs(a.MDiscountPrice)  as int)= abs(a.MDiscountPrice) THEN Cast(Cast(abs(a.MDiscountPrice)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.MDiscountPrice)  as decimal(22,8)) as varchar(200)) END AS DiscountPrice,  ");
                    // 折后金额 = 折后价 * qty
                    strSql.Append(" CASE WHEN Cast( abs(a.DiscountPrice * a.qty)  as int)= abs(a.DiscountPrice * a.qty)  THEN Cast(Cast( abs(a.DiscountPrice * a.qty)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.DiscountPrice * a.qty)  as decimal(22,8)) as varchar(200)) END AS DiscountTotal, ");
                    // Retailprice is used here to carry the executed quantity ReachQty. The
                    // whole-number arm formats to two decimals and the other arm to eight.
                    strSql.Append("   CASE WHEN Cast( abs(a.DiscountPrice * a.qty)  as int)= abs(a.DiscountPrice * a.qty)  THEN Cast(Cast( abs(a.DiscountPrice * a.qty)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.DiscountPrice * a.qty)  as decimal(22,8)) as varchar(200)) END AS DiscountTotal,    CASE WHEN Cast( abs(a.ReachQty) as int)= abs(a.ReachQty) THEN Cast(Cast(abs(a.ReachQty) as decimal(18,2)) as varchar(20))  ELSE Cast(Cast( abs(a.ReachQty) as decimal(22,8)) as decimal(22,8)) END as Retailprice , ");
                    // 已经执行数量
                    strSql.Append("   CASE WHEN isnull(puext.Rate,'0')='0' THEN CAST( abs(a.ReachQty) as decimal(22,8))   ELSE CAST( abs(a.ReachQty)/isnull(puext.Rate,'1')  as decimal(22,8)) END AS  Remark, ");
                    // Remark is ReachQty and BarCode is Qty minus ReachQty, each divided by the
                    // unit rate from PType_Units_Ext, and not divided when the rate is null or 0.
                    // For example, Qty 10, ReachQty 4 and Rate 2 give Remark 2 and BarCode 3.
                    strSql.Append("   CASE WHEN isnull(puext.Rate,'0')='0' THEN CAST(abs(a.Qty) as decimal(22,8))-CAST(a.ReachQty AS DECIMAL(22,8)) ELSE ");
                    strSql.Append(" CAST((CAST(abs(a.Qty) as decimal(22,8))-CAST(a.ReachQty AS DECIMAL(22,8)))/isnull(puext.Rate,'1') as decimal(22,8)) END  BarCode ");

                    strSql.Append("   from   ");
                    // PType_Units_Ext is matched on both the unit and the product, so its rate is
                    // specific to this product in this unit.
                    strSql.Append(" OrderBill a LEFT JOIN  PType_Units pu ON  pu.UnitsId=a.MUnitID LEFT JOIN PType_Units_Ext puext ON  pu.UnitsId=puext.UnitsId AND  puext.PtypeID=a.ptypeid ");
                    // OrderIndex rows are grouped by ktypeid, and BT is comma-joined, so each
                    // order line appears once per distinct store among the requested orders.
                    strSql.Append("  LEFT JOIN Belrator_Units wu ON   pu.FullName =wu.FullName LEFT JOIN stock d ON a.ktypeid=d.typeid   left join (select b.EntryCode,b.typeid,b.usercode,b.fullname,b.Unit1,b.Unit2,b.Standard AS PStandard,b.Type AS PType,b.comment from ptype b )g on a.ptypeid=g.typeId,(select OrderIndex.ktypeid from OrderIndex where BillNumberId in(" + BillNumberID + ") Group By OrderIndex.ktypeid) BT left join stock s on BT.Ktypeid=s.typeid  where ");
                    // Only the product sort is rewritten, to a.SaleTotal. The quantity and price
                    // sorts use a.MQty and a.MSalePrice as they are.
                    strSql.Append(" a.BillNumberId in(" + BillNumberID + ")  " + Sort.Replace("a.MQty*a.MSalePrice", "a.SaleTotal"));
                    break;
                // Any other IsBusiness value leaves a blank command, and it is still passed to
                // sql_table below.
                default:
                    strSql.Append(" ");
                    break;

            }
            // The finished text runs on the helper picked by DbName, with the empty dt passed
            // along, and that call's result is returned as it comes back.
            return DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);




        }

        /// <summary>
        /// Accepts a comma list where each trimmed item is an optionally negative integer, or text
        /// in single quotes made only of digits, whitespace and hyphens. For example, "12,
        /// -3,'7-8'" passes and "12a" fails.
        /// </summary>
        private static bool IsBillNumberList(string value)
        {
            // An empty or all-space value passes, so the caller goes on to build the query with
            // that value in place of the bill number list.
            if (value.Trim().Length == 0)
            {
                return true;
            }
            // The whole value is split on commas, so an empty item fails the pattern. For example,
            // "12,,13" gives an empty middle item and returns false.
            foreach (string item in value.Split(','))
            {
                // The anchors make the pattern match the whole trimmed item, so text before or
                // after a valid number makes the item fail.
                if (!Regex.IsMatch(item.Trim(), @"^(-?\d+|'[\d\s\-]*')$"))
                {
                    return false;
                }
            }
            // Reached only when every item matched.
            return true;
        }


    }
}
