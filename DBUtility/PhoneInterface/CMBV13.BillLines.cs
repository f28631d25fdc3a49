/*
 * Builds and runs SQL that lists the detail lines of one or more bills and returns them as a
 * DataTable, with most numeric columns sent back as text. GetBusinessBillListReport first escapes
 * the bill type and turns the bill id list into an SQL IN list with ToSqlInList. It then picks an
 * ORDER BY from SortID and lets IsBusiness choose the source tables: bakdly, DlyA or one of the
 * Dly line tables, or BakDlyOrder. Account-type bills read account rows, and the product and store
 * columns are left blank. For Woolaudit and Woolprocess product bills, each result row then gets a
 * payment account list and a distotal figure from two further queries.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Data;
using DBUtility.DBManager;
using Model;

namespace DBUtility.PhoneInterface
{
    partial class CMBV13:BasePhoneInterface
    {
        /// <summary>
        /// DbName picks the connection through SQLDBManger.getDbHelper. BillNumberID is a
        /// comma-separated list of vchcode values, and BillTypeID is the single vchtype that every
        /// branch filters on. Both are spliced into the SQL text after escaping.
        /// </summary>
        public override DataTable GetBusinessBillListReport(string DbName, string SortID, string UsedType, string IsBusiness, string BillTypeID, string BillNumberID)
        {
          
                string BillTypeStr = DBUtility.Billtype.GetBillTypeid(BillTypeID, EditionName).Trim();
                // BillTypeID sits inside vchtype='...' in every query, so each single quote is
                // doubled. A null BillTypeID stays null, and string concatenation then turns the
                // filter into vchtype=''.
                if (BillTypeID != null)
                {
                    BillTypeID = BillTypeID.Replace("'", "''");
                }
                // After this, BillNumberID drops straight into IN (...): numbers stay bare and
                // anything else becomes a quoted literal, as traced on ToSqlInList.
                BillNumberID = ToSqlInList(BillNumberID);
             
                StringBuilder strb = new StringBuilder();
                DataTable TableReport = new DataTable();
    // Stays empty unless the trimmed SortID is "1" to "6". An empty order appends no ORDER BY, so
    // the server decides the row order.
    string order = "";
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    // The columns are text, so the sort uses the numbers behind them. As text, '10'
                    // would sort before '9'.
                    order = " order by abs(a.Qty/ISNULL(t.UnitRate,'1')) desc ";
                }
                else if (SortID.ToString().Trim() == "2")//成交数量低->高
                {
                    order = " order by abs(a.Qty/ISNULL(t.UnitRate,'1')) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")//成交额高->低
                {
                    // Total needs no unit rate. abs ranks negative amounts by size, so in
                    // descending order -50 sorts above 20.
                    order = " order by abs(a.Total) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")//成交额低->高
                {
                    order = " order by abs(a.Total) asc  ";
                }          
                else if (SortID.ToString().Trim() == "5")//成交价高->低
                {
                    // Price is multiplied by the rate, just as Qty is divided by it in sorts 1 and
                    // 2. A price of 1.5 with a rate of 12 ranks as 18.
                    order = " order by abs(a.Price*ISNULL(t.UnitRate,'1')) desc  ";
                }
                else if (SortID.ToString().Trim() == "6") //成交价低->高
                {
                    order = " order by abs(a.Price*ISNULL(t.UnitRate,'1')) asc  ";
                }          
            }



                switch (IsBusiness)
                {
                    case "Wooldraft":

                        // These vchtype values are read as account lines. The atypecw code and
                        // name fill PTypeCode and PTypeName, and the product, store, unit,
                        // quantity and price columns are empty strings, so Total is the only
                        // amount.
                        if (BillTypeID == "66" || BillTypeID == "4" || BillTypeID == "35" || BillTypeID == "36")
                        {

                            // Both CASE branches give the same text, abs(total) cast to
                            // decimal(22,8) and then to varchar. A total of -5 therefore comes
                            // back as '5.00000000', and the same pattern formats the other numeric
                            // columns.
                            strb.Append(" select  a.Vchcode Vchcode,a.comment, a.dlyorder   OrderID,'' PassQty, '' AS PTypeId,at.UserCode PTypeCode, at.name PTypeName,'' KTypeCode,'' KTypeName,'' Unit,'' unitID_,'' UnitQty,'' Price,CASE WHEN Cast( abs(a.total)  as int)=  abs(a.total)");
                            strb.Append(" THEN Cast(Cast(  abs(a.total)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(  abs(a.total)  ");
                            strb.Append(" as decimal(22,8)) as varchar(200)) END as Total,'' Discount,'' DiscountPrice,'' DiscountTotal,'' Retailprice, a.comment AS Remark,'' BarCode from bakdly a,atypecw at  where a.vchcode in ( " + BillNumberID + ") and a.vchtype='" + BillTypeID + "' ");
                            // UnitQty and Price are '' on account lines, so only a Total sort applies here.
                            strb.Append(" and a.atypeid=at.typeid  " + (order.Contains("Total") ? order : ""));
                        }
                        else
                        {
                            // Product lines take the store from stock, the product from ptype and
                            // the unit from Belrator_PTypeUnits. Each is a LEFT JOIN, so a line
                            // keeps its row when a lookup finds nothing and those columns come
                            // back NULL.
                            strb.Append(" select  a.ktypeid KTypeID_,d .fullname KTypeName,'' KTypeID2_, '' KTypeName2,a.Blockno,'0' DetailType, a.usedtype UsedType,t.UnitRate,a.Vchcode Vchcode,a.comment,ss.snlist Serial, a.ordercode   OrderID,a.dlyorder   dlyorder,'0' PassQty, b.TypeId AS PTypeId,b.Standard AS PStandard,b.Type AS PType,b.usercode AS PTypeCode,b.fullname AS PTypeName,s.usercode KTypeCode, s.fullname AS KTypeName, t.UnitName AS Unit,ws. unitID_, ");
                            // UnitQty is the base quantity divided by the unit rate, with a rate
                            // of 1 when no unit row matched. Qty 24 with a rate of 12 gives
                            // '2.00000000'.
                            strb.Append(" CASE WHEN Cast( abs(a.Qty/ISNULL(t.UnitRate,'1')) as int)= abs(a.Qty/ISNULL(t.UnitRate,'1')) THEN Cast(Cast(abs(a.Qty/ISNULL(t.UnitRate,'1')) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.Qty/ISNULL(t.UnitRate,'1')) as decimal(22,8)) as varchar(200)) END as UnitQty,  ");
                            strb.Append(" CASE WHEN Cast( abs(a.Price*ISNULL(t.UnitRate,'1'))  as int)=abs(a.Price*ISNULL(t.UnitRate,'1'))  THEN Cast(Cast(abs(a.Price*ISNULL(t.UnitRate,'1'))   as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.Price*ISNULL(t.UnitRate,'1'))   as decimal(22,8)) as varchar(200)) END AS Price, ");
                            strb.Append(" CASE WHEN Cast( abs(a.total)  as int)=  abs(a.total)  THEN Cast(Cast(  abs(a.total)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(  abs(a.total)  as decimal(22,8)) as varchar(200)) END as Total, ");
                            strb.Append(" CASE WHEN Cast( abs(a.Discount) as int)= abs(a.Discount) THEN Cast(Cast(abs(a.Discount)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.Discount)  as decimal(22,8)) as varchar(200)) END AS Discount, ");
                            // Unlike UnitQty and Price, DiscountPrice uses t.UnitRate without
                            // ISNULL, so it is NULL for a line with no unit row.
                            strb.Append(" CASE WHEN Cast(abs(a.DiscountPrice*t.UnitRate)  as int)= abs(a.DiscountPrice*t.UnitRate) THEN Cast(Cast(abs(a.DiscountPrice*t.UnitRate)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.DiscountPrice*t.UnitRate)  as decimal(22,8)) as varchar(200)) END AS DiscountPrice,  ");
                            strb.Append(" CASE WHEN Cast( abs(a.discounttotal)  as int)= abs(a.discounttotal)  THEN Cast(Cast( abs(a.discounttotal)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.discounttotal)  as decimal(22,8)) as varchar(200)) END AS DiscountTotal, ");
                            // Retailprice comes from ptype.preprice4, with 0 when it is missing,
                            // and is cut to two decimals: 12.5 gives '12.50'.
                            strb.Append(" CASE WHEN Cast( abs(isnull(b.preprice4,'0') )  as int)=abs(isnull(b.preprice4,'0') ) THEN Cast(Cast( abs(isnull(b.preprice4,'0') ) as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(abs(isnull(b.preprice4,'0') ) as decimal(18,2)) as varchar(20)) END AS Retailprice, ");
                            // The ss subquery builds one serial-number list per vchcode and
                            // dlyorder from DlySN through FN_Belrator_BillSerial, limited to the
                            // same bill ids. It is joined on dlyorder to fill Serial.
                            strb.Append(" a.comment AS Remark,b.Type AS BarCode  from bakdly a LEFT JOIN stock d ON a.ktypeid=d.typeid  LEFT JOIN stock dd ON dd.typeid=a.ktypeid2 left join (select vchcode,dlyorder,dbo.FN_Belrator_BillSerial(vchcode,dlyorder) as snlist from DlySN where vchcode  in ( " + BillNumberID + ")  ");
                            // unitID_ comes from Belrator_Units matched on the unit's name, not on
                            // an id.
                            strb.Append("   group by vchcode,dlyorder)ss on ss.dlyorder=a.dlyorder   left join ptype b on a.ptypeid=b.typeId left join Stock  s on s.typeid =a.ktypeid left join Belrator_PTypeUnits t on a.PtypeId=t.PTypeID_ and a.Unit=t.UnitNum   left join Belrator_Units ws on ws.FullName=t.UnitName   ");
                            // Lines with usedtype '2' are left out of this listing.
                            strb.Append(" where  a.usedtype<>'2' and a.vchcode in (" + BillNumberID + ") and a.vchtype='" + BillTypeID + "' " + order);
                        }
                        // sql_table receives the empty TableReport, and its return value replaces
                        // it.
                        TableReport = SQLDBManger.getDbHelper(DbName).sql_table(strb.ToString(), TableReport);
                        break;
                    // Woolaudit and Woolprocess share one branch.
                    case "Woolaudit":
                    case "Woolprocess":

                        // Same account-line shape as the Wooldraft branch, with vchtype 93 added.
                        // The rows are read from DlyA and kept to usedtype '1'.
                        if (BillTypeID == "66" || BillTypeID == "4" || BillTypeID == "35" || BillTypeID == "36" || BillTypeID == "93")
                        {

                            strb.Append(" select  a.Vchcode Vchcode,a.comment, a.dlyorder   OrderID,'0' PassQty,  '' AS PTypeId,at.UserCode PTypeCode, at.name PTypeName,'' KTypeCode,'' KTypeName,'' Unit,'' unitID_,'' UnitQty,'' Price,CASE WHEN Cast( abs(a.total)  as int)=  abs(a.total)");
                            strb.Append(" THEN Cast(Cast(  abs(a.total)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(  abs(a.total)  ");
                            strb.Append(" as decimal(22,8)) as varchar(200)) END as Total,'' Discount,'' DiscountPrice,'' DiscountTotal,'' Retailprice, a.comment AS Remark,'' BarCode from DlyA a,atypecw at  where a.vchcode in (" + BillNumberID + ") and a.vchtype='" + BillTypeID + "' ");
                            // The quantity and price orders name t.UnitRate, and this query joins
                            // no t, so only the Total orders can be appended.
                            strb.Append(" and a.atypeid=at.typeid and a.usedtype='1'  "+(order.Contains("Total") ? order : ""));
                            TableReport = SQLDBManger.getDbHelper(DbName).sql_table(strb.ToString(), TableReport);
                        }
                        else
                        {

                            // DlyOther is the default source table. The alias a must stay in the
                            // string because every column refers to it.
                            string dlyname = "DlyOther a";
                            string buttype = string.Empty;
                            // Bill type 21 alone is kept to usedtype '1' lines, and every other
                            // type takes all usedtype values.
                            if (BillTypeID == "21") {
                                buttype = " and usedtype='1'  ";
                            }

                            // 34 and 6 read Dlybuy, and 11 and 45 read Dlysale. The vchtype filter
                            // still applies inside whichever table is chosen.
                            if (BillTypeID == "34" || BillTypeID == "6")
                            {
                                dlyname = "Dlybuy a";
                            }
                            else if (BillTypeID == "11"||BillTypeID =="45")
                            {
                                dlyname = "Dlysale a";
                            }
                            strb.Append("  select  a.ktypeid KTypeID_,d .fullname KTypeName,'' KTypeID2_, '' KTypeName2,t.UnitRate, '0' DetailType,a.usedtype UsedType,ss.snlist Serial,a.Vchcode Vchcode,a.comment, a.dlyorder   OrderID,'0' PassQty,  b.TypeId AS PTypeId,b.Standard AS PStandard,b.Type AS PType,b.usercode AS PTypeCode,b.fullname AS PTypeName,s.usercode KTypeCode, s.fullname AS KTypeName, t.UnitName AS Unit,ws.unitID_, ");
                            // There is no ISNULL on UnitRate here. A line whose unit has no
                            // Belrator_PTypeUnits row gets NULL for UnitQty, Price and
                            // DiscountPrice.
                            strb.Append("  CASE WHEN Cast( abs(a.Qty/t.UnitRate) as int)= abs(a.Qty/t.UnitRate) THEN Cast(Cast(abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200)) END as UnitQty,  ");
                            strb.Append("  CASE WHEN Cast( abs(a.Price*t.UnitRate)  as int)=abs(a.Price)  THEN Cast(Cast(abs(a.Price*t.UnitRate)   as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.Price*t.UnitRate)   as decimal(22,8)) as varchar(200)) END AS Price, ");
                            strb.Append("  CASE WHEN Cast( abs(a.total)  as int)=  abs(a.total)  THEN Cast(Cast(  abs(a.total)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(  abs(a.total)  as decimal(22,8)) as varchar(200)) END as Total, ");
                            strb.Append("  CASE WHEN Cast( abs(a.Discount) as int)= abs(a.Discount) THEN Cast(Cast(abs(a.Discount)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.Discount)  as decimal(22,8)) as varchar(200)) END AS Discount, ");                        
                            strb.Append("  CASE WHEN Cast(abs(a.DiscountPrice*t.UnitRate)  as int)= abs(a.DiscountPrice*t.UnitRate) THEN Cast(Cast(abs(a.DiscountPrice*t.UnitRate)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.DiscountPrice*t.UnitRate)  as decimal(22,8)) as varchar(200)) END AS DiscountPrice,  ");
                            strb.Append("  CASE WHEN Cast( abs(a.discounttotal)  as int)= abs(a.discounttotal)  THEN Cast(Cast( abs(a.discounttotal)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.discounttotal)  as decimal(22,8)) as varchar(200)) END AS DiscountTotal, ");
                            // Retailprice here keeps eight decimals rather than the two of the
                            // Wooldraft branch, so 12.5 gives '12.50000000'.
                            strb.Append("  CASE WHEN Cast( abs(isnull(b.preprice4,'0') )  as int)=abs(isnull(b.preprice4,'0') ) THEN Cast(Cast( abs(isnull(b.preprice4,'0') ) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(isnull(b.preprice4,'0') ) as decimal(22,8)) as varchar(200)) END AS Retailprice, ");
                            strb.Append("  a.comment AS Remark,b.Type AS BarCode  ");                
                            strb.Append("  from "+dlyname+"  LEFT JOIN stock d ON a.ktypeid=d.typeid   left join (select vchcode,dlyorder,dbo.FN_Belrator_BillSerial(vchcode,dlyorder) as snlist from DlySN where vchcode  in ( " + BillNumberID + ")  ");
                            strb.Append("   group by vchcode,dlyorder)ss on ss.dlyorder=a.dlyorder   left join ptype b on a.ptypeid=b.typeId left join Stock  s on s.typeid =a.ktypeid left join Belrator_PTypeUnits t on a.PtypeId=t.PTypeID_ and a.Unit=t.UnitNum  left join Belrator_Units ws on ws.FullName=t.UnitName  ");
                            strb.Append("  where  a.vchcode in (" + BillNumberID + ") and a.vchtype='" + BillTypeID + "' "+buttype+"  "+order);
                            TableReport = SQLDBManger.getDbHelper(DbName).sql_table(strb.ToString(), TableReport);

                               //添加发票收款账号
                               if (!TableReport.Columns.Contains("PayMoneyAccount"))
                               {
                                   // Columns.Add with only a name makes a string column. The
                                   // Contains checks keep Add from throwing a duplicate-name error
                                   // when the query already returned a column of that name.
                                   TableReport.Columns.Add("PayMoneyAccount");
                               }
                               //添加本单支出 
                               if (!TableReport.Columns.Contains("distotal"))
                               {
                                   TableReport.Columns.Add("distotal");
                               }
                               string payaccount = "";
                               // Both lookups below depend only on the bill ids and type, not on
                               // dr. Every row therefore gets the same two values, and both
                               // queries run again for each row.
                               foreach (DataRow dr in TableReport.Rows)
                               {
                                   payaccount = "";
                                   // This test is true whenever either value is not the empty
                                   // string, null included.
                                   if (BillNumberID != "" || BillTypeID != "")
                                   {
                                       // Collects the accounts on this bill's DlyA lines with
                                       // usedtype '2' for PayMoneyAccount.
                                       string str = "  select acw.FullName,da.lendtotal from DlyA da,atypecw acw where da.atypeid=acw.typeId and da.vchcode in(" + BillNumberID + ") and da.vchtype='" + BillTypeID + "'  and da.usedtype='2'  ";
                                       DataTable dt = SQLDBManger.getDbHelper(DbName).Query(str).Tables[0];
                                       if (dt.Rows.Count > 0)
                                       {
                                           for (int i = 0; i < dt.Rows.Count; i++)
                                           {
                                              payaccount+="," + dt.Rows[i]["FullName"].ToString();
                                           }
                                           // The loop puts a comma before each name, and
                                           // Substring(1) drops the first one: Cash and Bank give
                                           // ',Cash,Bank' and then 'Cash,Bank'. With no rows the
                                           // cell stays DBNull.
                                           dr["PayMoneyAccount"] = payaccount.Substring(1);
                                       }
                                       // distotal is the gap between the DlyNdx total and the
                                       // summed absolute DlyA totals whose usedtype is '2' or
                                       // empty, taken as positive. A header of 100 with lines of
                                       // 30 and -50 gives abs(100 - 80) = 20.
                                       string disstr = " select abs((abs(dx.Total)- sum(abs(da.total)) )) as distotal from DlyA da,DlyNdx dx where dx.Vchcode=da.vchcode and da.vchcode in(" + BillNumberID + ") and (da.usedtype='2' or da.usedtype='')  group by dx.Total ";
                                       DataTable disdt = SQLDBManger.getDbHelper(DbName).Query(disstr).Tables[0];
                                       if (disdt.Rows.Count > 0)
                                       {
                                           // Only the first result row is read. When several bills
                                           // produce several groups, the rest are ignored.
                                           dr["distotal"] = disdt.Rows[0][0].ToString();
                                       }
                                   }
                               }

                        }
                        break;
                    // Order rows come from BakDlyOrder, with units from T_Jxc_PtypeUnit matched on
                    // nUnit instead of Belrator_PTypeUnits.
                    case "Woolorder": 
                        //BASE_BILLTYPE： 150销售订单  151 购入订单 300 退货订单（销退）  301 退货订单（购退）
                           if (BillTypeID == "301") { BillTypeID = "150"; }
                           // These rewrites come after the quote escaping and change the vchtype
                           // the query filters on: 301 is read as 150 and 300 as 151, while other
                           // values pass through unchanged.
                           if (BillTypeID == "300") { BillTypeID = "151"; }
                           strb.Append(" select  a.ktypeid KTypeID_,d .fullname KTypeName,'' KTypeID2_, '' KTypeName2,t.UnitRate,'' DetailType,a.Vchcode Vchcode,a.comment,ss.snlist Serial, a.dlyorder   OrderID ,  a.dlyorder,b.TypeId AS PTypeId,b.Standard AS PStandard,b.Type AS PType,b.usercode AS PTypeCode,b.fullname AS PTypeName,s.usercode KTypeCode, s.fullname AS KTypeName, t.UnitName AS Unit,  ws. unitid_, ");
                           // UnitRate has no ISNULL here, so a line without a T_Jxc_PtypeUnit row
                           // gets NULL for its quantities and prices.
                           strb.Append(" CASE WHEN Cast( abs(a.Qty/t.UnitRate) as int)= abs(a.Qty/t.UnitRate) THEN Cast(Cast(abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200)) END as UnitQty,  ");
                           strb.Append(" CASE WHEN Cast( abs(a.Price*t.UnitRate)  as int)=abs(a.Price*t.UnitRate)  THEN Cast(Cast(abs(a.Price*t.UnitRate)   as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.Price*t.UnitRate)   as decimal(22,8)) as varchar(200)) END AS Price, ");
                           strb.Append(" CASE WHEN Cast( abs(a.total)  as int)=  abs(a.total)  THEN Cast(Cast(  abs(a.total)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(  abs(a.total)  as decimal(22,8)) as varchar(200)) END as Total, ");
                           strb.Append(" CASE WHEN Cast( abs(a.Discount) as int)= abs(a.Discount) THEN Cast(Cast(abs(a.Discount)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.Discount)  as decimal(22,8)) as varchar(200)) END AS Discount, ");
                           strb.Append(" CASE WHEN Cast(abs(a.DiscountPrice*t.UnitRate)  as int)= abs(a.DiscountPrice*t.UnitRate) THEN Cast(Cast(abs(a.DiscountPrice*t.UnitRate)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.DiscountPrice*t.UnitRate)  as decimal(22,8)) as varchar(200)) END AS DiscountPrice,  ");
                           strb.Append(" CASE WHEN Cast( abs(a.discounttotal)  as int)= abs(a.discounttotal)  THEN Cast(Cast( abs(a.discounttotal)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.discounttotal)  as decimal(22,8)) as varchar(200)) END AS DiscountTotal, ");
                           strb.Append(" CASE WHEN Cast( abs(isnull(b.preprice4,'0') )  as int)=abs(isnull(b.preprice4,'0') ) THEN Cast(Cast( abs(isnull(b.preprice4,'0') ) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(isnull(b.preprice4,'0') ) as decimal(22,8)) as varchar(200)) END AS Retailprice, ");
                           // Remark carries toqty in the chosen unit. Its ELSE branch stays
                           // decimal, so by SQL Server type precedence the whole CASE is decimal
                           // and the varchar branch is converted back.
                           strb.Append("  CASE WHEN Cast( abs(a.toqty/t.UnitRate) as int)= abs(a.toqty/t.UnitRate) THEN Cast(Cast(abs(a.toqty/t.UnitRate) as decimal(22,8)) as varchar(200))   ");
                           strb.Append(" ELSE Cast(Cast( abs(a.toqty/t.UnitRate) as decimal(22,8)) as decimal(22,8)) END as Remark,    ");
                           // BarCode holds the UnitQty text converted back to a number, minus
                           // toqty in units, taken as positive. Qty 120, toqty 48 and a rate of 12
                           // give 10 - 4 = 6.
                           strb.Append(" CASE WHEN Cast( abs(CASE WHEN Cast( abs(a.Qty/t.UnitRate) as int)= abs(a.Qty/t.UnitRate) THEN Cast(Cast(abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200))    ");
                           strb.Append(" ELSE Cast(Cast( abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200)) END-a.toqty/t.UnitRate) as int)= abs(CASE WHEN Cast( abs(a.Qty/t.UnitRate) as int)=  ");
                           strb.Append("  abs(a.Qty/t.UnitRate) THEN Cast(Cast(abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200))  ");
                           strb.Append("  END-a.toqty/t.UnitRate) THEN Cast(Cast(abs(CASE WHEN Cast( abs(a.Qty/t.UnitRate) as int)= abs(a.Qty/t.UnitRate) THEN Cast(Cast(abs(a.Qty/t.UnitRate) as decimal(22,8))  ");
                           strb.Append("   as varchar(200))  ELSE Cast(Cast( abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200)) END-a.toqty/t.UnitRate) as decimal(22,8)) as varchar(200))  ");
                           strb.Append("    ELSE Cast(Cast( abs(CASE WHEN Cast( abs(a.Qty/t.UnitRate) as int)= abs(a.Qty/t.UnitRate) THEN Cast(Cast(abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200))  ");
                           strb.Append("     ELSE Cast(Cast( abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200)) END-a.toqty/t.UnitRate) as decimal(22,8)) as decimal(22,8)) END as BarCode,  ");
                           // PassQty repeats the BarCode expression exactly, so both columns carry
                           // the same figure.
                           strb.Append(" CASE WHEN Cast( abs(CASE WHEN Cast( abs(a.Qty/t.UnitRate) as int)= abs(a.Qty/t.UnitRate) THEN Cast(Cast(abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200))    ");
                           strb.Append(" ELSE Cast(Cast( abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200)) END-a.toqty/t.UnitRate) as int)= abs(CASE WHEN Cast( abs(a.Qty/t.UnitRate) as int)=  ");
                           strb.Append("  abs(a.Qty/t.UnitRate) THEN Cast(Cast(abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200))  ");
                           strb.Append("  END-a.toqty/t.UnitRate) THEN Cast(Cast(abs(CASE WHEN Cast( abs(a.Qty/t.UnitRate) as int)= abs(a.Qty/t.UnitRate) THEN Cast(Cast(abs(a.Qty/t.UnitRate) as decimal(22,8))  ");
                           strb.Append("   as varchar(200))  ELSE Cast(Cast( abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200)) END-a.toqty/t.UnitRate) as decimal(22,8)) as varchar(200))  ");
                           strb.Append("    ELSE Cast(Cast( abs(CASE WHEN Cast( abs(a.Qty/t.UnitRate) as int)= abs(a.Qty/t.UnitRate) THEN Cast(Cast(abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200))  ");
                           strb.Append("     ELSE Cast(Cast( abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200)) END-a.toqty/t.UnitRate) as decimal(22,8)) as decimal(22,8)) END as PassQty  ");
                           strb.Append(" from BakDlyOrder a LEFT JOIN stock d ON a.ktypeid=d.typeid   left join (select vchcode,dlyorder,dbo.FN_Belrator_BillSerial(vchcode,dlyorder) as snlist from DlySN where vchcode  in ( " + BillNumberID + ")  ");
                           strb.Append("   group by vchcode,dlyorder)ss on ss.dlyorder=a.dlyorder left join ptype b on a.ptypeid=b.typeId left join Stock  s on s.typeid =a.ktypeid  left join T_Jxc_PtypeUnit t on a.PtypeId=t.PtypeId and a.Unit=t.nUnit left join Belrator_Units ws on ws.FullName=t.UnitName   ");
                           // The order expressions name t.UnitRate, which here resolves to
                           // T_Jxc_PtypeUnit, the same column the SELECT already uses.
                           strb.Append(" where a.vchcode in (" + BillNumberID + ") and a.vchtype='" + BillTypeID + "' " + order);
                           TableReport = SQLDBManger.getDbHelper(DbName).sql_table(strb.ToString(), TableReport);
                        break;

                    // Any other IsBusiness value, null included, lands here. A single-space
                    // command is sent to sql_table, and what comes back is up to that helper.
                    default:
                        strb.Append(" ");
                        TableReport = SQLDBManger.getDbHelper(DbName).sql_table(strb.ToString(), TableReport);
                        break;
                }
             
                return TableReport;
        }

        /// <summary>
        /// Rewrites a comma-separated id list for an SQL IN clause. Each item is trimmed, and one
        /// that parses as a long is written back in invariant form. Anything else is quoted with
        /// its quotes doubled, so "12, 007,ab'c" becomes "12,7,'ab''c'". Null or empty input is
        /// returned unchanged, so the IN lists built from it come out empty.
        /// </summary>
        private static string ToSqlInList(string values)
        {
            if (string.IsNullOrEmpty(values))
            {
                return values;
            }
            // An empty item, as in "1,,2", fails to parse and becomes '' between the two numbers.
            return string.Join(",", values.Split(',').Select(v =>
            {
                string item = v.Trim();
                long number;
                // NumberStyles.Integer also accepts a leading sign, so -5 stays bare. A number
                // beyond the range of long falls to the quoted form.
                return long.TryParse(item, NumberStyles.Integer, CultureInfo.InvariantCulture, out number)
                    ? number.ToString(CultureInfo.InvariantCulture)
                    : "'" + item.Replace("'", "''") + "'";
            }).ToArray());
        }
    }
}
