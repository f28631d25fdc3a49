/*
 * Builds and runs one SQL query that returns the detail rows of a single bill, chosen by
 * IsBusiness and BillTypeID. The bill number is first reduced to a numeric string. A switch then
 * appends the SELECT for the matching detail table to one StringBuilder; the tables are repair
 * items, other in/out, sale returns, sales, exchanges, purchase returns, purchases, transfers,
 * money bills or orders. Many of these queries restate quantity and prices in the second unit when
 * a row is flagged for it. The finished text is passed with an empty DataTable to the database
 * helper for DbName, and that call's result is returned.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Web;
using DBUtility.DBManager;
using Model;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    ///QPTop 的摘要说明
    /// </summary>
    public partial class QPTopV40 : BasePhoneInterface
    {
        #region 商业单据报表

        /// <summary>
        /// 商业单据描述表
        /// </summary>
        /// <param name="DbName">账套路劲</param>
        /// <param name="SortID">加工类别(0所有1零售单2零售退货3采购单4采购退货5盘点单、6调价单7其他出入、8组装单9拆卸单10组装退货单11拆卸退货单12 比价单13采购报价单14销售报价单15并价单)1202为批发出库单明细表4其他出入库单</param>
        /// <param name="Usedtype">0商业1工业11维修</param>
        /// <param name="IsBusiness">1,Business 7,Usebill9.ProcessUseBill ,USEBILL</param>
        /// <param name="BillTypeID">单据类型</param>
        /// <param name="BillNumberID">billnumberid</param>
        /// <returns></returns>
        public override DataTable GetBusinessBillListReport(string DbName, string SortID, string UsedType, string IsBusiness, string BillTypeID, string BillNumberID)
        {
            // Passes the requested bill type and this instance's EditionName to Billtype before
            // any SQL text is built.
            Billtype.GetBillTypeid(BillTypeID, EditionName);
            long BillNumber;
            // Only a text that parses as a long reaches the SQL below, and anything else becomes
            // "-1". For example "1024" stays "1024", while "abc", "" or null become "-1", giving a
            // WHERE clause of BillNumberId= -1.
            BillNumberID = long.TryParse(BillNumberID, out BillNumber) ? BillNumber.ToString() : "-1";
            // All branches append to this one builder, so the query text is whatever the chosen
            // case left in it when the switch ends.
            var sb = new StringBuilder();
            // Handed empty to the helper together with the SQL, so the helper fills or replaces it
            // as its own code decides.
            var dt = new DataTable();

            // IsBusiness picks the family of queries. The three statuses below share identical
            // SQL, so within them only BillTypeID changes the result; any other status value falls
            // through to the blank default.
            switch (IsBusiness)
            {
                case "Woolaudit":
                case "Wooldraft":
                case "Woolprocess":
                    // Each bill type reads its own detail table. A BillTypeID that matches none of
                    // the branches leaves the builder empty, and the empty text is still sent to
                    // the helper.
                    if (BillTypeID == "178")
                    {
                        //维修机修记录单
                        sb.Append(" SELECT  a.BillNumberId, a.StandardManHour AS standardmanhour,'' KTypeCode,'' KTypeName,'' unit,'' UnitQty,'' Price ,'' DiscountPrice,'' unitnum,'' distotal,'' PayMoneyAccount,'' unitID_ ,'' UnitRate,'' Preferential, ");
                        // Columns such as KTypeCode, unit, Price and UnitQty are emitted as empty
                        // strings here, so they are present in the result but carry no value for
                        // repair rows.
                        sb.Append(" a.CheckHour AS checkmanhour, a.DiscountTotal Total, a.Discount, a.DiscountTotal, a.Insurance,  b.fullname ptypename,'' ptype,   ");
                        sb.Append(" b.typeid ptypeid,  b.ChargeMode,  b.UserCode ptypecode, a.CostTotal, a.Comment,a.Comment remark, e.FullName AS efullname, dbo.FN_RepairMan(a.id,0,',',0) AS efullname1,   ");
                        sb.Append("  e.typeId AS repairmantypeid, dbo.FN_RepairMan(a.id,0,',',1) AS etypeid1,  a.ID AS RID, a.vipcutofftype,  a.allowusedtimes, a.IntegralExchangeTotal,   ");
                        // In the C# literal, '' is the SQL empty string. An empty or null date
                        // returns null, and any other value is formatted by style 23 as
                        // yyyy-mm-dd, for example 2020-03-07.
                        sb.Append("  case when a.ItemNextMaintainDate='' then null when a.ItemNextMaintainDate is null then null else CONVERT(varchar(10),a.ItemNextMaintainDate,23) end  AS ItemNextMaintainDate   ");
                        // The LEFT JOINs keep every repair item row of the bill even when no
                        // repair item or employee matches; ptypename, efullname and the related
                        // columns are then null.
                        sb.Append(" FROM    QP_QuickRepairBill_RepairItems a   ");
                        sb.Append("  LEFT JOIN QP_RepairItems b ON a.repairitemstypeid = b.TypeID   ");
                        sb.Append("  LEFT JOIN dbo.employee e ON a.RepairManTypeID = e.typeId   ");
                        sb.Append(" WHERE a.BillNumberId=   " + BillNumberID);
                    }
                    else if (BillTypeID == "201" || BillTypeID == "202")
                    {
                        // Other in/out bill lines are joined with INNER JOINs to PType, stock,
                        // BillIndex and OtherInOutType, so a line lacking a match in any of them
                        // is dropped from the result.
                        sb.Append("SELECT   a.ID OrderID,p.Type PType,p.TypeID PTypeId, a.BillNumberId,k.fullname as kTypeName,k.usercode KTypeCode, ");
						sb.Append("p.fullname PTypeName, p.usercode PTypeCode, p.IfSerial,p.Standard PStandard, ");
						// When isUnit2 is 1 and UnitRate1 is non-zero, the stored base quantity is
						// divided by the rate. For example Qty 24 with rate 12 gives 2.0000. A
						// rate of 0 keeps the raw Qty so the division by zero never runs.
						sb.Append("UnitQty = CASE WHEN a.isUnit2 = 1 THEN CASE WHEN p.UnitRate1 <> 0 THEN CAST( a.Qty/p.UnitRate1 AS numeric(18,4) ) ELSE a.Qty END ELSE a.Qty END, ");
						// Price is scaled the opposite way to the quantity, so the line total is
						// unchanged. For example, a base price of 1.5 with rate 12 gives 18.0000
						// per second unit.
						sb.Append("Price =CASE WHEN a.isUnit2 = 1 AND p.UnitRate1 <> 0 THEN CAST(a.Price * p.UnitRate1 AS numeric(18,4)) ELSE a.Price END, ");
						// IsUnit2 is reported as 0 whenever the rate is 0, which keeps it
						// consistent with the unconverted quantity and price above.
						sb.Append("IsUnit2 = CASE WHEN a.IsUnit2 = 1 AND p.UnitRate1 <> 0 THEN a.IsUnit2 ELSE 0 END, ");
						sb.Append(" a.total,a.comment AS base,unit=CASE WHEN a.isUnit2 = 1 then p.Unit2 else  p.Unit1 end,p.unit2, p.SerialCount, p.UnitRate1,p.dwgno, p.typeid,a.Comment, ");
						sb.Append(" a.ktypeid,ISNULL(a.serial,'') AS serial,o.Fullname as otherinouttype,a.CargoSpace, ");
						// accountqty sums this product's quantity in GoodsStocks for the line's
						// stock. ISNULL turns "no stock rows" into 0 instead of null.
						sb.Append("accountqty=isnull((select sum(qty) from GoodsStocks where ktypeid=a.ktypeid and ptypeid=a.ptypeid),0), ");
						sb.Append("\ta.ProduceDate,a.ValidDate,a.GoodsNumber,a.GoodsCostPrice as goodsnumberprice,'' AS CustomerCode,a.comment   ");
						sb.Append("\tFROM OtherInOutBill a  ");
						sb.Append("INNER JOIN dbo.PType p ON a.PTypeID = p.TypeID ");
						sb.Append("INNER JOIN stock k ON a.KTypeID=k.TypeID ");
						sb.Append("INNER JOIN BillIndex b ON b.BillNumberId=a.BillNumberId ");
						sb.Append("INNER JOIN OtherInOutType o ON o.ID = b.OtherInOutType ");
						sb.Append("WHERE a.BillNumberID = " + BillNumberID + " ORDER BY a.ID ");
                    }
                    else if (BillTypeID == "45")
                    {
                        // Sale-return lines use the same unit conversion as above, applied to
                        // SalePrice, DiscountPrice and TaxPrice, and nocompleteqty is fixed at 0.
                        sb.Append(" SELECT\ta.id OrderID,  ");
						sb.Append(" UnitQty = CASE WHEN a.isUnit2 = 1 THEN CASE WHEN p.UnitRate1 <> 0 THEN CAST( a.Qty/p.UnitRate1 AS numeric(18,4) )  ELSE a.Qty END  ELSE a.Qty END, ");
						// BigQty always divides by UnitRate1 regardless of isUnit2. For example
						// Qty 30 with rate 12 gives 2.5000, and a rate of 0 returns the raw Qty.
						sb.Append(" BigQty = CASE WHEN p.UnitRate1 = 0 THEN a.Qty ELSE CAST(a.Qty/p.UnitRate1 AS numeric(18,4)) END, ");
						sb.Append(" Price = CASE WHEN a.isUnit2 = 1 AND p.UnitRate1 <> 0 THEN CAST(a.SalePrice * p.UnitRate1 AS numeric(18,4))  ELSE a.SalePrice END, ");
						sb.Append(" a.tax,a.Discount,a.saletotal Total,a.taxtotal DiscountTotal, ");
						sb.Append(" DiscountPrice =CASE WHEN a.isUnit2 = 1 AND p.UnitRate1 <> 0 THEN CAST(a.DiscountPrice * p.UnitRate1 AS numeric(18,4))ELSE a.DiscountPrice END, ");
						sb.Append(" TaxPrice = CASE WHEN a.isUnit2 = 1 AND p.UnitRate1 <> 0 THEN  CAST(a.TaxPrice * p.UnitRate1 AS numeric(18,4)) ELSE a.TaxPrice END, ");
						sb.Append(" a.TaxTotal, a.InputCostPrice, a.OldID as OldID, a.OldBillNumberID, a.GoodsCostPrice,a.comment, ");
						sb.Append(" OrderID = -1, a.ProduceDate, a.ValidDate, a.GoodsNumber, a.GoodsCostPrice,'' AS CustomerCode, ");
						// Stock code and name come from correlated subqueries on Stock, so a
						// missing stock gives null columns rather than removing the line.
						sb.Append(" a.KtypeId, KTypeCode=(SELECT UserCode FROM Stock WHERE TypeId=a.KtypeId), KTypeName=(SELECT FullName FROM Stock WHERE TypeId=a.KtypeId), ");
						sb.Append(" a.Comment AS BillComment,  ");
						sb.Append(" IsUnit2 = CASE WHEN a.IsUnit2 = 1 AND p.UnitRate1 <> 0 THEN a.IsUnit2 ELSE 0 END, ");
						sb.Append(" ISNULL(a.serial,'') AS serial, p.Type PType,p.TypeID PTypeId, a.BillNumberId,unit=CASE WHEN a.isUnit2 = 1 then p.Unit2 else  p.Unit1 end, ");
						sb.Append("  p.fullname PTypeName, p.usercode PTypeCode, p.IfSerial,p.Standard PStandard, ");
						sb.Append(" a.HandZeroCost,a.saletotal, a.CargoSpace,  0 AS nocompleteqty ");
						sb.Append(" FROM\tdbo.SaleBackBill a ");
						sb.Append(" INNER JOIN\tdbo.PType p ON a.PTypeID = p.TypeID ");
						sb.Append(" WHERE a.BillNumberID = " + BillNumberID + " ORDER BY a.ID ");
                    }
                    else if (BillTypeID == "11")
                    {
                        // For sale bills the bill header comes from billindex, and one row is
                        // returned per salebill line. A null or 0 CwCheck shows '否', and any other
                        // value shows '是'.
                        sb.Append(" SELECT a.orderID,CASE WHEN ISNULL(a.CwCheck,0) = 0 THEN '否' ELSE '是' END AS CwCheck,a.redword,a.draft,a.ifcheck,  a.billtype,a.billnumberid, ");
						sb.Append("a.tax,a.billdate,a.BillCode,a.etypeid,  a.dtypeid,a.btypeid,a.ktypeid,a.ktypeid2,a.alertday,au.comment remark,au.comment,   ");
						// The account id is blanked for one fixed account code. A pay type of '1'
						// or '2' from billpaytype is prefixed to the id, for example '1' plus the
						// id, and otherwise the id is returned unchanged.
						sb.Append("CASE WHEN a.atypeid ='000040000320005' THEN ''   when isnull(bpt.paytypeid,'0') = '1' then '1'+a.atypeid  when isnull(bpt.paytypeid,'0') = '2' then '2'+a.atypeid\t ");
						sb.Append(" ELSE a.atypeid  end as atypeid, a.waybillcode,a.goodsnumber,a.packway,  a.totalinmoney,a.preferencemoney as preference,a.ifwx, ");
						sb.Append(" ISNULL(a.ifbargainon,0) as ifbargainon,  a.stypeid,a.costsale,\tau.qty unitqty,a.otherinouttype,a.cwcheck,a.ifmulaccount,a.sharemode,  a.posbilltype,a.isfreightmoney, ");
						sb.Append(" a.freightaddr,a.freightperson,a.freighttel,  a.ifyearbill,a.transportid,a.vipcardid,\tb.fullname AS bfullanme,  ISNULL(B.fullname,'') as bfullname,  ");
						sb.Append(" isnull(E.fullname,'') AS efullname,  ISNULL(k.fullname,'') AS KTypeName,k.usercode KTypeCode,  ISNULL(K2.Fullname,'') AS kfullname2,    ");
						// With IfMulAccount set to 1, the account name is the fixed multi-account
						// label. Otherwise the pay type adds a prefix to the account's full name,
						// and the fixed account code yields an empty name.
						sb.Append(" CASE ISNULL(a.IfMulAccount,0) WHEN 1 THEN '【多账户】'  ELSE case  \twhen isnull(bpt.paytypeid,'0') = '1' then '微支付_'+isnull(atype.fullname,'')  \t ");
						sb.Append("when isnull(bpt.paytypeid,'0') = '2' then '支付宝_'+isnull(atype.fullname,'')  \twhen a.atypeid='000040000320005' then ''  \telse isnull(atype.fullname,'')  ");
						// A btype price or buy price that is null or 0 is reported as 1 instead.
						sb.Append("end END AS afullname,  CASE ISNULL(b.price,0) WHEN 0 THEN 1 ELSE b.price END AS saleprice,  CASE ISNULL(b.buyprice,0) WHEN 0 THEN 1 ELSE b.buyprice END AS buyprice,   ");
						sb.Append("ISNULL(D.FullName,'') AS dfullname,ISNULL(E1.FullName,'') AS checkman, a.totalcoupinmoney  ,p.typeId PTypeId,p.FullName ptypename,p.UserCode PTypeCode,p.Standard PStandard,p.Type PType, CASE WHEN au.IsUnit2=0 THEN unit1 ELSE Unit2 END unit, ");
						sb.Append("au.saleprice Price,au.discount,au.discountPrice,au.taxtotal discounttotal,au.saletotal  total  FROM billindex a  LEFT JOIN salebill au\tON au.billnumberid=a.billnumberid LEFT JOIN dbo.ptype p ON au.PtypeId=p.Typeid   LEFT JOIN atype  ");
                        // The account join matches either the whole stored atypeid or the nine
                        // characters starting at its second character, as substring(a.atypeid, 2,
                        // 9). For this reason one bill can pick up more than one atype row.
                        sb.Append("ON a.atypeid = atype.typeid OR substring(a.atypeid,2,10-1)=atype.typeid  LEFT JOIN btype b ON a.btypeid = b.typeId  LEFT JOIN employee E ON A.etypeid=E.typeId   ");
						sb.Append(" LEFT JOIN STOCK k ON k.typeId= A.ktypeid  LEFT JOIN STOCK k2 ON k2.typeId=A.ktypeid2   LEFT JOIN employee e1 ON E1.typeId=A.checke   LEFT JOIN billpaytype bpt  ");
						sb.Append(" ON bpt.billnumberid=A.billnumberid   LEFT JOIN Stype S ON S.TypeId= A.Stypeid   LEFT JOIN department D ON D.typeid= A.DTypeId  WHERE a.BillNumberId =  " + BillNumberID);
                    }
                    else if (BillTypeID == "160")
                    {
                        // Exchange bill lines are read from SaleGoodsExchangeBill with the same
                        // unit conversion. OldID and BillNumberID are returned as the literal -1
                        // here, not as stored values.
                        sb.Append("  SELECT\tunitQty =CASE WHEN a.isUnit2 = 1 THEN CASE WHEN b.UnitRate1 <> 0 THEN ");
						sb.Append("  CAST( a.Qty/b.UnitRate1 AS numeric(18,4) )  ELSE a.Qty END  ELSE a.Qty END, ");
						sb.Append("  BigQty =  CASE WHEN b.UnitRate1 = 0 THEN a.Qty ");
						sb.Append("  \tELSE CAST(a.Qty/b.UnitRate1 AS numeric(18,4)) END, ");
						sb.Append("  Price = CASE WHEN a.isUnit2 = 1 AND b.UnitRate1 <> 0 THEN ");
						sb.Append("  \t\t CAST(a.SalePrice * b.UnitRate1 AS numeric(18,4))  ELSE a.SalePrice END, ");
						sb.Append("  a.tax, a.Discount,a.saleTotal Total, ");
						sb.Append("  DiscountPrice = CASE WHEN a.isUnit2 = 1 AND b.UnitRate1 <> 0 THEN CAST(a.DiscountPrice * b.UnitRate1 AS numeric(18,4)) ELSE a.DiscountPrice END, ");
						sb.Append("  TaxPrice = CASE WHEN a.isUnit2 = 1 AND b.UnitRate1 <> 0 THEN  CAST(a.TaxPrice * b.UnitRate1 AS numeric(18,4)) ELSE a.TaxPrice END, ");
						sb.Append("  \ta.TaxTotal DiscountTotal , InputCostPrice =null,-1 as OldID,-1 as BillNumberID, ");
						sb.Append("  a.ProduceDate,a.ValidDate,a.GoodsNumber,a.GoodsCostPrice,'' AS CustomerCode,a.KtypeId, ");
						sb.Append("  KTypeCode=(SELECT UserCode FROM Stock WHERE TypeId=a.KtypeId), ");
						sb.Append("  KTypeName=(SELECT FullName FROM Stock WHERE TypeId=a.KtypeId), ");
						sb.Append("  accountqty=isnull((select sum(qty) from GoodsStocks where ktypeid=a.ktypeid and ptypeid=a.ptypeid),0), ");
						sb.Append("  a.Comment AS Comment, ");
						sb.Append("  IsUnit2 = CASE WHEN a.IsUnit2 = 1 AND b.UnitRate1 <> 0 THEN a.IsUnit2 \tELSE 0 END, ");
						sb.Append("  ISNULL(a.serial,'') AS serial,\tb.typeid PTypeId,b.UserCode PTypecode,b.FullName PTypename,unit=CASE WHEN a.isUnit2 = 1 then b.Unit2 else  b.Unit1 end,b.Unit2,b.UnitRate1,b.EntryCode,b.Standard pStandard, ");
						sb.Append("  b.Type ptype,b.Area,b.SerialCount,b.ValidDays,b.IfSerial,b.usefullifeday,a.InOrOut,a.HandZeroCost,a.saletotal,a.CargoSpace ");
						sb.Append("  FROM\tdbo.SaleGoodsExchangeBill a ");
						sb.Append("  INNER JOIN ");
						sb.Append("  dbo.PType b ON a.PTypeID = b.TypeID ");
						sb.Append("  WHERE\ta.BillNumberID =  " + BillNumberID);
						// Rows are ordered by InOrOut ascending, so the lines are grouped by that
						// flag instead of by line id.
						sb.Append("  \tORDER BY  inorout asc");
                    }
                    else if (BillTypeID == "6")
                    {
                        // Purchase-return lines are read from BuyBackBill with the same unit
                        // conversion and stock subqueries as the sale-return query.
                        sb.Append(" SELECT\tunitQty = CASE WHEN a.isUnit2 = 1 THEN CASE WHEN b.UnitRate1 <> 0 THEN ");
						sb.Append("  CAST( a.Qty/b.UnitRate1 AS numeric(18,4) )\tELSE a.Qty END  ELSE a.Qty END, ");
						sb.Append(" BigQty =  \tCASE WHEN b.UnitRate1 = 0 THEN a.Qty ");
						sb.Append(" \tELSE CAST(a.Qty/b.UnitRate1 AS numeric(18,4)) END, ");
						sb.Append(" Price = CASE WHEN a.isUnit2 = 1 AND b.UnitRate1 <> 0 THEN ");
						sb.Append(" \t CAST(a.SalePrice * b.UnitRate1 AS numeric(18,4))  ELSE a.SalePrice END, ");
						sb.Append(" \tDiscountPrice = CASE WHEN a.isUnit2 = 1 AND b.UnitRate1 <> 0 THEN ");
						sb.Append(" \tCAST(a.DiscountPrice * b.UnitRate1 AS numeric(18,4)) ELSE a.DiscountPrice END, a.saleTotal Total, ");
						sb.Append(" TaxPrice = CASE WHEN a.isUnit2 = 1 AND b.UnitRate1 <> 0 THEN ");
						sb.Append("  CAST(a.TaxPrice * b.UnitRate1 AS numeric(18,4)) ELSE a.TaxPrice END, ");
						// A SELECT-list alias cannot be used inside the same list. For that reason
						// DiscountPrice here names a table column, not the converted DiscountPrice
						// computed above, and Discounttotal is the stored qty multiplied by that
						// column.
						sb.Append(" a.qty*DiscountPrice Discounttotal, a.InputCostPrice, a.OldID as OldID, a.OldBillNumberID,\t ");
						sb.Append(" a.GoodsCostPrice, OrderID = -1, a.ProduceDate, a.ValidDate, a.GoodsNumber, a.GoodsCostPrice, ");
						sb.Append(" accountqty=isnull((select sum(qty) from GoodsStocks where ktypeid=a.ktypeid and ptypeid=a.ptypeid),0), ");
						sb.Append(" '' AS CustomerCode, a.KtypeId,\ta.tax, a.Discount, ");
						sb.Append(" KtypeCode=(SELECT UserCode FROM Stock WHERE TypeId=a.KtypeId), ");
						sb.Append(" KtypeName=(SELECT FullName FROM Stock WHERE TypeId=a.KtypeId), ");
						sb.Append(" IsUnit2 = CASE WHEN a.IsUnit2 = 1 AND b.UnitRate1 <> 0 THEN a.IsUnit2 ELSE 0 END, ");
						sb.Append(" ISNULL(a.serial,'') AS serial,a.Comment AS Comment, ");
						sb.Append(" b.typeid ptypeid, b.UserCode ptypecode, b.FullName ptypename, unit=CASE WHEN a.isUnit2 = 1 then b.Unit2 else  b.Unit1 end, b.Unit2,  ");
						sb.Append(" b.UnitRate1, b.EntryCode , b.Standard pStandard, b.Type pType, b.Area, b.SerialCount, ");
						sb.Append(" b.ValidDays, b.IfSerial, b.usefullifeday, a.HandZeroCost, a.saletotal, a.CargoSpace,  0 AS nocompleteqty ");
						sb.Append(" FROM\tdbo.BuyBackBill a ");
						sb.Append(" INNER JOIN\tdbo.PType b ON a.PTypeID = b.TypeID ");
						sb.Append(" WHERE a.BillNumberID = " + BillNumberID + " ORDER BY a.ID ");
                    }
                    else if (BillTypeID == "34")
                    {
                        // Purchase lines are read from BuyBill. The optional OrderBill join links
                        // each line to the order line it came from, through orderid.
                        sb.Append(" SELECT\tunitQty =CASE WHEN a.isUnit2 = 1 THEN CASE WHEN b.UnitRate1 <> 0 THEN ");
						sb.Append(" \tCAST( a.Qty/b.UnitRate1 AS numeric(18,4) )  ELSE a.Qty END  ELSE a.Qty END, ");
						sb.Append(" BigQty = CASE WHEN b.UnitRate1 = 0 THEN a.Qty ELSE CAST(a.Qty/b.UnitRate1 AS numeric(18,4)) END, ");
						sb.Append(" Price = CASE WHEN a.isUnit2 = 1 AND b.UnitRate1 <> 0 THEN  CAST(a.SalePrice * b.UnitRate1 AS numeric(18,4))  ELSE a.SalePrice END, ");
						sb.Append(" \t\ta.tax, a.Discount,a.saleTotal Total, ");
						sb.Append(" DiscountPrice = CASE WHEN a.isUnit2 = 1 AND b.UnitRate1 <> 0 THEN ");
						sb.Append(" \t\tCAST(a.DiscountPrice * b.UnitRate1 AS numeric(18,4)) ELSE a.DiscountPrice END, ");
						sb.Append(" TaxPrice = CASE WHEN a.isUnit2 = 1 AND b.UnitRate1 <> 0 THEN ");
						sb.Append(" \t CAST(a.TaxPrice * b.UnitRate1 AS numeric(18,4)) ELSE a.TaxPrice END, ");
						sb.Append("  a.TaxTotal Discounttotal, InputCostPrice =null, a.OrderID, a.QuoteOrAskPriceBillNumberId, ");
						sb.Append(" \tOrderID = -1,a.ProduceDate,a.ValidDate,a.GoodsNumber,a.GoodsCostPrice,'' AS CustomerCode,a.KtypeId, ");
						sb.Append(" \tKtypeCode=(SELECT UserCode FROM Stock WHERE TypeId=a.KtypeId), ");
						sb.Append(" \tKtypeName=(SELECT FullName FROM Stock WHERE TypeId=a.KtypeId), ");
						sb.Append(" \ta.Comment AS Comment, ");
						sb.Append(" IsUnit2 = CASE WHEN a.IsUnit2 = 1 AND b.UnitRate1 <> 0 THEN a.IsUnit2 ELSE 0 END, ");
						sb.Append(" ISNULL(a.serial,'') AS serial, ");
						sb.Append(" \tb.typeid PTypeId,b.UserCode PTypecode,b.FullName PTypename,unit=CASE WHEN a.isUnit2 = 1 then b.Unit2 else  b.Unit1 end,b.Unit2,b.UnitRate1,b.EntryCode,b.Standard pStandard, ");
						sb.Append(" b.Type ptype,b.Area,b.SerialCount,b.ValidDays,b.IfSerial,b.usefullifeday,a.HandZeroCost,a.saletotal, ");
						// nocompleteqty is the linked order line's Qty minus ReachQty minus
						// WaitSendQty. For example 10 - 4 - 2 gives 4. With no linked order line
						// the result is null, and ISNULL turns it into 0.
						sb.Append(" a.CargoSpace, isnull(ob.Qty-ob.ReachQty-ob.WaitSendQty,0) AS nocompleteqty ");
						sb.Append(" FROM\tdbo.BuyBill a ");
						sb.Append(" INNER JOIN\tdbo.PType b ON a.PTypeID = b.TypeID ");
						sb.Append(" LEFT JOIN dbo.OrderBill ob ON ob.orderid=a.orderid ");
						sb.Append(" WHERE a.BillNumberID = " + BillNumberID + " ORDER BY a.ID ");
                    }
                    else if (BillTypeID == "17")
                    {
                        // Transfer lines are read from MoveBill, which carries both a source stock
                        // (KtypeId) and a destination stock (KtypeId2). Each stock's code and name
                        // are looked up separately.
                        sb.Append(" SELECT\tUnitQty = CASE WHEN a.isUnit2 = 1 THEN CASE WHEN b.UnitRate1 <> 0 THEN CAST( a.Qty/b.UnitRate1 AS numeric(18,4) )  ELSE a.Qty END  ELSE a.Qty END, ");
						sb.Append(" a.Comment AS Comment,ISNULL(a.serial,'') AS serial,a.Total,a.InputCostPrice, ");
						sb.Append(" IsUnit2 = CASE WHEN a.IsUnit2 = 1 AND b.UnitRate1 <> 0 THEN a.IsUnit2 ELSE 0 END, ");
						sb.Append(" accountqty=isnull((select sum(qty) from GoodsStocks where ktypeid=a.ktypeid and ptypeid=a.ptypeid),0), ");
						sb.Append(" Price =  CASE WHEN a.isUnit2 = 1 AND b.UnitRate1 <> 0 THEN CAST(a.Price * b.UnitRate1 AS numeric(18,4))  ELSE a.Price END, ");
						// The out cargo space is the full name of a CargoSpace row for this
						// product in the source stock. When none exists, the name stored on the
						// line is used. The in cargo space below does the same for the destination
						// stock.
						sb.Append(" ISNULL((SELECT TOP 1 fullname FROM CargoSpace c WHERE a.PtypeId=c.PtypeId AND a.KTypeID=c.KTypeID),a.OutCargoSpace) AS OutCargoSpace, ");
						sb.Append(" ISNULL((SELECT TOP 1 fullname FROM CargoSpace c WHERE a.PtypeId=c.PtypeId AND a.KTypeID2=c.KTypeID),a.InCargoSpace) AS InCargoSpace, ");
						sb.Append(" a.ProduceDate, a.ValidDate, a.GoodsNumber, a.GoodsCostPrice,'' AS CustomerCode, a.KtypeId,a.KtypeId2, ");
						sb.Append(" \tKTypeCode=(SELECT UserCode FROM Stock WHERE TypeId=a.KtypeId), ");
						sb.Append(" \tKTypeName=(SELECT FullName FROM Stock WHERE TypeId=a.KtypeId), ");
						sb.Append(" KUserCode2=(SELECT UserCode FROM Stock WHERE TypeId=a.KtypeId2), ");
						sb.Append(" KFullName2=(SELECT FullName FROM Stock WHERE TypeId=a.KtypeId2),b.Standard, b.Type, ");
						sb.Append(" b.typeid PTypeId,b.UserCode PTypeCode,b.FullName PTypeName,unit=CASE WHEN a.isUnit2 = 1 then b.Unit2 else  b.Unit1 end,b.Unit2,b.UnitRate1,  ");
						sb.Append("  b.EntryCode,b.Standard PStandard,b.Type PType,b.Area,b.SerialCount,b.ValidDays,b.IfSerial, b.usefullifeday, ISNULL(a.serial,'') AS serial, a.HandZeroCost ");
						sb.Append(" FROM\tdbo.MoveBill a ");
						sb.Append(" INNER JOIN dbo.PType b ON a.PTypeID = b.TypeID ");
						sb.Append(" WHERE\ta.BillNumberID = " + BillNumberID + " \tORDER BY a.ID ");
                    }
                    else if (BillTypeID == "36" || BillTypeID == "4" || BillTypeID == "158" || BillTypeID == "66")
                    {
                        // Money-type bills have no product lines. Bill type 36 reads moneybill, 4
                        // reads gatheringbill, 66 reads PayBill, and 158 falls to the else branch
                        // and reads MoneyBill.
                        string ChildTalbe = string.Empty;
                        if (BillTypeID == "36")
                            ChildTalbe = " moneybill ";
                        else if (BillTypeID == "4")
                            ChildTalbe = " gatheringbill ";
                        else if (BillTypeID == "66")
                            ChildTalbe = "PayBill";
                        else ChildTalbe = "MoneyBill";
                        // The header comes from billindex as in the sale-bill query. Comment and
                        // account are taken from the chosen child table m, so a bill with several
                        // child rows returns one row per child row.
                        sb.Append(" SELECT a.orderID,CASE WHEN ISNULL(a.CwCheck,0) = 0 THEN '否' ELSE '是' END AS CwCheck,a.redword,a.draft,a.ifcheck, ");
						sb.Append(" a.billtype,a.billnumberid,a.tax,a.billdate,a.BillCode,a.etypeid, ");
						sb.Append(" a.dtypeid,a.btypeid,a.ktypeid,a.ktypeid2,a.alertday,m.comment remark,m.comment, ");
						sb.Append(" CASE WHEN a.atypeid ='000040000320005' THEN ''  ");
						sb.Append(" when isnull(bpt.paytypeid,'0') = '1' then '1'+a.atypeid ");
						sb.Append(" when isnull(bpt.paytypeid,'0') = '2' then '2'+a.atypeid\tELSE a.atypeid ");
						sb.Append(" end as atypeid, a.waybillcode,a.goodsnumber,a.packway,a.totalmoney total, ");
						sb.Append(" a.totalinmoney,a.preferencemoney as preference,a.ifwx,ISNULL(a.ifbargainon,0) as ifbargainon, ");
						sb.Append(" a.stypeid,a.costsale,\ta.totalqty,a.otherinouttype,a.cwcheck,a.ifmulaccount,a.sharemode, ");
						sb.Append(" a.posbilltype,a.isfreightmoney,a.freightaddr,a.freightperson,a.freighttel, ");
						sb.Append(" a.ifyearbill,a.transportid,a.vipcardid,\tb.fullname AS bfullanme, ");
						sb.Append(" ISNULL(B.fullname,'') as bfullname, ");
						sb.Append(" ISNull(au.BillDetail,'') AS BillDetail, ");
						sb.Append(" isnull(E.fullname,'') AS efullname, ");
						sb.Append(" ISNULL(k.fullname,'') AS KTypeName,k.usercode KTypeCode, ");
						sb.Append(" ISNULL(K2.Fullname,'') AS kfullname2,  ");
						sb.Append(" CASE ISNULL(a.IfMulAccount,0) WHEN 1 THEN '【多账户】' ");
						sb.Append(" ELSE case ");
						sb.Append(" \twhen isnull(bpt.paytypeid,'0') = '1' then '微支付_'+isnull(atype.fullname,'') ");
						sb.Append(" \twhen isnull(bpt.paytypeid,'0') = '2' then '支付宝_'+isnull(atype.fullname,'') ");
						sb.Append(" \twhen a.atypeid='000040000320005' then '' ");
						sb.Append(" \telse isnull(atype.fullname,'') end END AS afullname, ");
						sb.Append(" CASE ISNULL(b.price,0) WHEN 0 THEN 1 ELSE b.price END AS saleprice, ");
						sb.Append(" CASE ISNULL(b.buyprice,0) WHEN 0 THEN 1 ELSE b.buyprice END AS buyprice, ");
						sb.Append(" ISNULL(D.FullName,'') AS dfullname,ISNULL(E1.FullName,'') AS checkman, a.totalcoupinmoney ");
						// Product columns are emptied, while ptypename and PTypeCode carry the
						// account's full name and user code, so each account line fills the same
						// name columns a product line would.
						sb.Append(" ,'' PTypeId,atype.FullName ptypename,atype.UserCode PTypeCode,'' PStandard,'' PType,'' Unit,'' UnitQty,'' Price ");
						sb.Append(" FROM billindex a ");
						// Only AuditingBill rows whose BillIndexType is 2 are joined, which
						// supplies BillDetail; without such a row BillDetail becomes an empty
						// string.
						sb.Append(" LEFT JOIN AuditingBill au\tON (au.billnumberid=a.billnumberid AND Au.BillIndexType = 2) ");
						sb.Append(" LEFT JOIN btype b ON a.btypeid = b.typeId ");
						sb.Append(" LEFT JOIN employee E ON A.etypeid=E.typeId ");
						sb.Append(" LEFT JOIN STOCK k ON k.typeId= A.ktypeid ");
						sb.Append(" LEFT JOIN STOCK k2 ON k2.typeId=A.ktypeid2  ");
						sb.Append(" LEFT JOIN employee e1 ON E1.typeId=A.checke  ");
						sb.Append(" LEFT JOIN billpaytype bpt ON bpt.billnumberid=A.billnumberid  ");
						sb.Append(" LEFT JOIN Stype S ON S.TypeId= A.Stypeid  ");
						// The child table name is joined into the SQL text as chosen above, so it
						// must stay one of the fixed names set in this branch.
						sb.Append(" LEFT JOIN department D ON D.typeid= A.DTypeId  left join " + ChildTalbe + " m ");
						sb.Append(" on a.BillNumberId=m.BillNumberId LEFT JOIN atype ON m.atypeid = atype.typeid ");
                        sb.Append(" WHERE a.BillNumberId = " + BillNumberID + " ");
                    }
                    break;
                // Order lines are read from OrderBill under OrderIndex, and only orders whose
                // checked flag is 0 are returned. Quantities and prices use the same second-unit
                // conversion as the bill queries.
                case "Woolorder":
                    sb.Append(" SELECT\tOrderIndex.billNumberId BillID,OrderIndex.billtype,OrderBill.OrderID, ");
					sb.Append(" qty = case when dbo.OrderBill.isUnit2 =1  then case when dbo.ptype.UnitRate1 <> 0  ");
					sb.Append(" \tthen cast(dbo.OrderBill.Qty/dbo.ptype.UnitRate1 as numeric(18,4))  else dbo.OrderBill.Qty end  else dbo.OrderBill.Qty end, ");
					sb.Append(" unitqty = case when dbo.OrderBill.isUnit2 =1  then case when dbo.ptype.UnitRate1 <> 0 ");
					sb.Append(" then cast(dbo.OrderBill.Qty/dbo.ptype.UnitRate1 as numeric(18,4))  else dbo.OrderBill.Qty end  else dbo.OrderBill.Qty end,");
					sb.Append(" Price = case when dbo.OrderBill.isUnit2 =1 AND dbo.ptype.UnitRate1 <> 0  ");
					sb.Append(" then cast(dbo.OrderBill.Price * dbo.ptype.UnitRate1 as numeric(18,4))  else dbo.OrderBill.Price end, ");
					sb.Append("   OrderBill.Discount, OrderBill.Tax, ");
					sb.Append(" TaxPrice = case when dbo.OrderBill.isUnit2 =1 AND dbo.ptype.UnitRate1 <> 0  ");
					sb.Append(" \t\tthen cast(dbo.OrderBill.TaxPrice * dbo.ptype.UnitRate1 as numeric(18,4))  else dbo.OrderBill.TaxPrice end, ");
					sb.Append(" DiscountPrice = case when dbo.OrderBill.isUnit2 =1 AND dbo.ptype.UnitRate1 <> 0  ");
					sb.Append(" \tthen cast(dbo.OrderBill.DiscountPrice * dbo.ptype.UnitRate1 as numeric(18,4))  else dbo.OrderBill.DiscountPrice end, ");
					sb.Append(" OrderBill.TaxTotal,OrderBill.total as discounttotal, ");
					sb.Append(" BigQty = CASE WHEN dbo.ptype.UnitRate1 = 0 THEN ");
					sb.Append(" \t\tOrderBill.Qty ELSE CAST(OrderBill.Qty/dbo.ptype.UnitRate1 AS numeric(18,4)) END, ");
					// The column named remark holds the reached quantity (ReachQty) in the
					// displayed unit. For example ReachQty 6 with rate 12 on a second-unit line
					// gives 0.5000.
					sb.Append("  remark =  case when dbo.OrderBill.isUnit2 =1   \tthen case when dbo.ptype.UnitRate1 <> 0  ");
					sb.Append(" then cast(dbo.OrderBill.ReachQty/dbo.ptype.UnitRate1 as numeric(18,4))    ");
					sb.Append(" else dbo.OrderBill.ReachQty end  else dbo.OrderBill.ReachQty end,  ");
					// The column named BarCode holds the outstanding quantity, qty minus ReachQty,
					// in the displayed unit. For example 24 - 6 with rate 12 gives 1.5000, and on
					// a base-unit line it gives 18.
					sb.Append(" BarCode=  case when dbo.OrderBill.isUnit2 =1   \tthen case when dbo.ptype.UnitRate1 <> 0   ");
					sb.Append(" then cast((OrderBill.qty-dbo.OrderBill.ReachQty)/dbo.ptype.UnitRate1 as numeric(18,4))   \t\t ");
					sb.Append(" else OrderBill.qty-dbo.OrderBill.ReachQty end  else OrderBill.qty-dbo.OrderBill.ReachQty end,  OrderBill.SaleTotal as total, OrderBill.Ktypeid, OrderBill.frombillnumberid, OrderBill.frombillid, ");
					sb.Append(" ptype.typeid ptypeid , ptype.UserCode ptypecode, ptype.FullName ptypename, ptype.EntryCode, ");
					sb.Append(" ptype.Standard pStandard, ptype.Type pType, ptype.Area, unit=CASE WHEN OrderBill.isUnit2 = 1 then ptype.Unit2 else  ptype.Unit1 end, ptype.Unit2 as unittwo, ptype.UnitRate1, ");
					sb.Append(" ptype.UnitRate2, ptype.IfSerial, OrderBill.comment as comment, OrderBill.comment as remark, Stock.UserCode AS KTypeCode, Stock.FullName AS KTypeName, ");
					// CustomerCode is the PuserCode user code for this product and the order's
					// btype. It is null when no such pair exists.
					sb.Append(" CustomerCode = (SELECT UserCode FROM PuserCode WHERE PtypeId = OrderBill.PtypeId AND BtypeId = OrderIndex.BtypeId), ");
					sb.Append(" IsUnit2 = CASE WHEN OrderBill.IsUnit2 = 1 AND ptype.UnitRate1 <> 0 THEN OrderBill.IsUnit2 ");
					sb.Append(" \t\t\tELSE CAST(0 AS bit) END, ");
					sb.Append(" accountqty=(select  isnull(SUM(qty),0) from GoodsStocks where OrderBill.ptypeid=ptypeid AND OrderBill.ktypeid=ktypeid)  ");
					sb.Append(" FROM OrderIndex  ");
					sb.Append("    LEFT JOIN  btype ON OrderIndex.btypeid = btype.typeId      ");
					sb.Append("   INNER JOIN   OrderBill ON OrderIndex.billNumberId = OrderBill.billNumberID  ");
					sb.Append("   INNER JOIN ptype ON OrderBill.ptypeid = ptype.typeId ");
					sb.Append("   LEFT JOIN Stock ON OrderBill.KtypeId=Stock.typeId ");
					// The bill number is quoted here as a string literal, unlike the other
					// branches, so SQL Server compares it against billNumberId after an implicit
					// conversion.
					sb.Append(" WHERE (OrderIndex.checked = 0 and OrderIndex.billNumberId='"+BillNumberID+"') ");
					sb.Append(" ORDER BY dbo.OrderIndex.billNumberId ASC,dbo.OrderBill.OrderID ASC ");

                    break;
                default:
                    // An unrecognised IsBusiness leaves a single space as the query text.
                    sb.Append(" ");
                    break;
            }
            // The helper for DbName runs the assembled text, and its result is returned unchanged
            // to the caller.
            return SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dt);
        }
        #endregion
    }
}
