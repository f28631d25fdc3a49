/*
 * Builds one SQL Server query that summarises one or more bills and runs it against the database
 * named by the caller, returning the result rows as a DataTable. IsBusiness picks the family of
 * tables to read: Dlyndx with BakDly, Dlyndx with the Dly* detail tables, or DlyNdxOrder with
 * BakDlyOrder. BillTypeID then picks the column set and the detail table within that family.
 * SortID adds an optional ORDER BY. BillNumberID is filtered by SafeIdList and BillTypeID has its
 * quotes doubled before either is pasted into the SQL text, so both must be cleaned before any
 * branch uses them.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.Text.RegularExpressions;
using System.Xml.XPath;
using System.Data.SqlTypes;
using System.Net.Mail;
using DBUtility;
using DBUtility.DBManager;
namespace DBUtility.PhoneInterface
{
    public partial class LanriRix : BasePhoneInterface
    {
        /// <summary>
        /// Returns one row per bill header matched by BillNumberID and BillTypeID, plus the header,
        /// party, stock, department, account and attachment fields that the chosen branch selects.
        /// Column names and types differ between branches: PayATypeID appears only in the Woolaudit
        /// and Woolorder queries, FileName only in some branches, and SumQty or SumTotal may come
        /// back as text, as a number or as an empty string.
        /// </summary>
        public override DataTable GetBusinessBillReport(string DbName, string SortID, string IsBusiness, string BillTypeID, string BillNumberID)
        {          
                
       
                // Collects the whole statement. Each branch appends its own SELECT, FROM and WHERE
                // pieces in order and then ends with strTagPrice, so any ORDER BY always comes
                // last.
                StringBuilder MaxSql = new StringBuilder();

                // When SortID is null, or is anything other than "1" to "4" after trimming, this
                // stays empty and the rows come back with no ORDER BY.
                string strTagPrice = "";
                if (SortID != null)
                {
                    // In most branches SumQty and SumTotal are produced as varchar, so the sort uses
                    // the numbers behind them, abs(g.qty) and abs(a.Total). Sorting the text would put
                    // "10" before "9".
                    if (SortID.ToString().Trim() == "1")
                    {
                        //销售排序（数量从高到低）
                        strTagPrice = " order by abs(g.qty) desc ";
                    }
                    else if (SortID.ToString().Trim() == "2")
                    {
                        //销售排序（数量从低到高）
                        strTagPrice = " order by abs(g.qty) asc  ";

                    }
                    else if (SortID.ToString().Trim() == "3")
                    {
                        //销售排序（金额从高到低）
                        strTagPrice = " order by abs(a.Total) desc  ";

                    }
                    else if (SortID.ToString().Trim() == "4")
                    {
                        //销售排序（金额从低到高）)
                        strTagPrice = " order by abs(a.Total) asc  ";
                    }
                }

                string model = Billtype.GetBillTypeid(BillTypeID, EditionName);//调用获取单据类型方法

                // Must run before any SQL is built, because BillNumberID is pasted straight into
                // IN (...) lists and, in the "142" audit branch, into quoted equality tests.
                BillNumberID = SafeIdList(BillNumberID);
                // Doubles single quotes because BillTypeID is always placed inside '...' literals.
                // The branch tests below compare the doubled value, which leaves plain numeric ids
                // such as "35" unchanged.
                BillTypeID = BillTypeID == null ? null : BillTypeID.Replace("'", "''");

                // The match is exact and case-sensitive: "woolaudit" would fall through to
                // default.
                switch (IsBusiness)
                {

                    // An audited bill and a draft bill of the same type get the same query, read
                    // from Dlyndx joined to BakDly.
                    case "Woolaudit":
                    case "Wooldraft":
                        //销售单、销售开票单、销售退货单、销售退货开票单、红冲蓝字开票单
                        if (BillTypeID == "35" ||
                            BillTypeID == "66" ||
                            BillTypeID == "4" ||
                            BillTypeID == "36" ||
                            BillTypeID == "93"
                            )
                        {
                            // For these five types, SumQty, FreeTotal and BillTotal are empty
                            // strings and only SumTotal and ReTotal carry amounts. The g subquery
                            // is still built because the quantity sorts refer to g.qty.
                            MaxSql.Append(" select Xw_Accessory.Accessory FileName, '' STypeID,a.Vchcode BillID,a.VchType BillType,'' kTypeID2_,''  KTypeName2,a.inputno CheckID,f2.efullname CheckName, c.btypeid bTypeID_,f.etypeid eTypeID_,a.ktypeid kTypeID_,e.dtypeid dTypeID_,isnull(c.bfullname,'') AS BTypeName,isnull(f.efullname,'') AS ETypeName, isnull(e.dfullname,'') AS DTypeName,   ");
                            MaxSql.Append("   '' AS KTypeName, ISNULL(a.Comment,'') AS  Commnet, ISNULL(a.summary,'') AS Explain, ISNULL(a.Number,'') AS BillCode, CONVERT(varchar(10),a.date,121) billdate,    ");
                            MaxSql.Append(" '' as SumQty,   ");
                            // Either branch of this CASE gives the same text: the absolute amount
                            // as decimal(22,8) rendered as varchar. For example, a Total of -12.5
                            // becomes '12.50000000' and 300 becomes '300.00000000'.
                            MaxSql.Append(" CASE WHEN Cast( abs(a.Total) as int)= abs(a.Total) THEN Cast(Cast( abs(a.Total) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.Total) as decimal(22,8)) as varchar(200)) END as SumTotal,   ");
                            MaxSql.Append(" '' as FreeTotal ,   ");
                            // Takes the name and id of the settlement account from a BakDly row
                            // with usedtype '2', skipping the account 000040000390000 that the
                            // other branches treat as the discount. TOP 1 has no ORDER BY, so when
                            // several rows match, SQL Server may return any one of them.
                            MaxSql.Append(" '' as BillTotal ,(select  top 1 ac.afullname  from BakDly c,atype ac where c.vchcode in(" + BillNumberID + ") and c.vchtype='" + BillTypeID + "' and c.atypeid=ac.atypeid and c.usedtype='2' and ac.atypeid!='000040000390000'  ) as PayMoneyAccount ,(select  top 1 ac.atypeid  from BakDly c,atype ac where c.vchcode in(" + BillNumberID + ") and c.vchtype='" + BillTypeID + "' and c.atypeid=ac.atypeid and c.usedtype='2' and ac.atypeid!='000040000390000'  ) as PayATypeID,    ");
                            MaxSql.Append(" case WHEN Cast( abs(i.SKTOTAL) as int)= abs(i.SKTOTAL) THEN Cast(Cast( abs(i.SKTOTAL) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(i.SKTOTAL) as decimal(22,8)) as varchar(200)) END as ReTotal     ");
                            MaxSql.Append(" from Dlyndx a   LEFT JOIN Xw_Accessory ON MoudleNo=a.Vchcode  ");
                            MaxSql.Append(" left join Department e on a.DeptID=e.dtypeid   left join Stock d2  on a.ktypeid2=d2.ktypeId left join  employee f2 on  f2.etypeid=a.InputNo     ");
                            // g and i are aggregates with no GROUP BY, so each always yields
                            // exactly one row (NULL sums when nothing matches). The comma joins
                            // therefore do not multiply the Dlyndx rows. When BillNumberID lists
                            // several bills, these sums cover all of them together and every
                            // header row shows the combined figure.
                            MaxSql.Append(" left join employee b on a.etypeid=b.etypeId left join  employee f on  f.etypeid=a.etypeid left join btype c on a.btypeid=c.btypeId left join Stock d on a.ktypeid=d.ktypeId ,(select SUM(QTY) AS qty FROM    ");
                            MaxSql.Append(" BakDly   ");
                            MaxSql.Append(" where Vchcode in(" + BillNumberID + ")) g,   ");
                            MaxSql.Append(" (select SUM(TOTAL) AS SKTOTAL FROM BakDly    ");
                            // ReTotal is the sum of detail totals on accounts whose ids start with
                            // any of the three prefixes. Rows on other accounts are left out.
                            MaxSql.Append(" where ( ATypeid LIKE '0000100003%' OR ATypeid LIKE '0000100004%'  OR ATypeid LIKE '0000200005%' ) and Vchcode in(" + BillNumberID + ") ) i   ");
                            MaxSql.Append(" where      ");
                            // The order clause refers to aliases g and a, both of which every
                            // branch defines.
                            MaxSql.Append("  a.vchcode in(" + BillNumberID + ")  and a.vchtype='" + BillTypeID + "'   " + strTagPrice);
                        }
                        else if (BillTypeID == "17")
                        {
                            // Type "17" reads quantity from BakDly.assqty and adds the discount
                            // and net columns. KTypeName here comes from ktypeid2 and KTypeName2
                            // from ktypeid, the reverse of the other branches.
                            MaxSql.Append(" select a.btypeid bTypeID_,a.etypeid eTypeID_,a.ktypeid kTypeID2_ ,a.DeptID dTypeID_, '' STypeID,a.Vchcode BillID,a.VchType BillType,a.ktypeid2 kTypeID_ ,d2.kfullname KTypeName, a.inputno CheckID,f2.efullname CheckName, c.btypeid bTypeID_,f.etypeid eTypeID_,a.ktypeid kTypeID_,e.dtypeid dTypeID_,isnull(c.bfullname,'') AS BTypeName,isnull(f.efullname,'') AS ETypeName, isnull(e.dfullname,'') AS DTypeName,   ");
                            MaxSql.Append("  isnull(d.kfullname,'') AS KTypeName2,(select  top 1 ac.afullname  from BakDly c,atype ac where c.vchcode in (" + BillNumberID + ") and c.vchtype='" + BillTypeID + "' and c.atypeid=ac.atypeid and c.usedtype='2' and ac.atypeid!='000040000390000' ) as PayMoneyAccount,(select  top 1 ac.atypeid  from BakDly c,atype ac where c.vchcode in (" + BillNumberID + ") and c.vchtype='" + BillTypeID + "' and c.atypeid=ac.atypeid and c.usedtype='2' and ac.atypeid!='000040000390000' ) as PayATypeID, ISNULL(a.Comment,'') AS  Commnet, ISNULL(a.summary,'') AS Explain, ISNULL(a.Number,'') AS BillCode, CONVERT(varchar(10),a.date,121) billdate,    ");
                            MaxSql.Append(" CASE WHEN Cast(abs(g.qty)  as int)= abs(g.qty)  THEN Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200)) END as SumQty,   ");
                            MaxSql.Append(" CASE WHEN Cast( abs(a.Total) as int)= abs(a.Total) THEN Cast(Cast( abs(a.Total) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.Total) as decimal(22,8)) as varchar(200)) END as SumTotal,   ");
                            MaxSql.Append(" CASE WHEN Cast( abs(h.YouHui) as int)= abs(h.YouHui) THEN Cast(Cast( abs(h.YouHui) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(h.YouHui) as decimal(22,8)) as varchar(200)) END  as FreeTotal ,   ");
                            // BillTotal is the absolute total minus the absolute discount. For
                            // example, a Total of -1000 with YouHui 50 gives '950.00000000'. If no
                            // discount row exists, YouHui is NULL, so both FreeTotal and BillTotal
                            // come back NULL.
                            MaxSql.Append(" CASE WHEN Cast(abs(a.Total)-abs(h.YouHui) as int)=abs(a.Total)-abs(h.YouHui)  THEN Cast(Cast( abs(a.Total)-abs(h.YouHui)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.Total)-abs(h.YouHui)  as decimal(22,8)) as varchar(200)) END as BillTotal ,    ");
                            MaxSql.Append(" case WHEN Cast( abs(i.SKTOTAL) as int)= abs(i.SKTOTAL) THEN Cast(Cast( abs(i.SKTOTAL) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(i.SKTOTAL) as decimal(22,8)) as varchar(200)) END as ReTotal     ");
                            MaxSql.Append(" from Dlyndx a   ");
                            MaxSql.Append(" left join Department e on a.DeptID=e.dtypeid    ");
                            MaxSql.Append(" left join employee b on a.etypeid=b.etypeId left join Stock d2  on a.ktypeid2=d2.ktypeId left join  employee f2 on  f2.etypeid=a.InputNo  left join  employee f on  f.etypeid=a.etypeid left join btype c on a.btypeid=c.btypeId left join Stock d on a.ktypeid=d.ktypeId ,(select SUM(assqty) AS qty FROM    ");
                            MaxSql.Append(" BakDly   ");
                            MaxSql.Append(" where Vchcode in(" + BillNumberID + ")) g,   ");
                            // YouHui is the negated sum of the rows on account 000040000390000, so
                            // a stored -50 becomes 50.
                            MaxSql.Append(" (select -SUM(TOTAL) AS YouHui FROM BakDly where ATypeid='000040000390000' and Vchcode in(" + BillNumberID + ")) h,   ");
                            MaxSql.Append(" (select SUM(TOTAL) AS SKTOTAL FROM BakDly    ");
                            MaxSql.Append(" where ( ATypeid LIKE '0000100003%' OR ATypeid LIKE '0000100004%'   OR ATypeid LIKE '0000200005%') and Vchcode in(" + BillNumberID + ") ) i   ");
                            MaxSql.Append(" where      ");
                            MaxSql.Append("  a.vchcode in(" + BillNumberID + ")  and a.vchtype='" + BillTypeID + "'   " + strTagPrice);
                        }
                        else if (BillTypeID == "142") //销售红冲单
                        {
                            // Type "142" in the audit family takes the settlement account from
                            // usedtype '3' rows instead of '2'.
                            MaxSql.Append(" select a.btypeid bTypeID_,a.etypeid eTypeID_,a.ktypeid kTypeID_,a.DeptID dTypeID_, '' STypeID,a.Vchcode BillID,a.VchType BillType,a.ktypeid2 kTypeID2_,d2.kfullname KTypeName2, a.inputno CheckID,f2.efullname CheckName, c.btypeid bTypeID_,f.etypeid eTypeID_,a.ktypeid kTypeID_,e.dtypeid dTypeID_,isnull(c.bfullname,'') AS BTypeName,isnull(f.efullname,'') AS ETypeName, isnull(e.dfullname,'') AS DTypeName,   ");
                            MaxSql.Append("  isnull(d.kfullname,'') AS KTypeName,(select  top 1 ac.afullname  from BakDly c,atype ac where c.vchcode in (" + BillNumberID + ") and c.vchtype='" + BillTypeID + "' and c.atypeid=ac.atypeid and c.usedtype='3' and ac.atypeid!='000040000390000' ) as PayMoneyAccount,(select  top 1 ac.atypeid  from BakDly c,atype ac where c.vchcode in (" + BillNumberID + ") and c.vchtype='" + BillTypeID + "' and c.atypeid=ac.atypeid and c.usedtype='3' and ac.atypeid!='000040000390000' ) as PayATypeID, ISNULL(a.Comment,'') AS  Commnet, ISNULL(a.summary,'') AS Explain, ISNULL(a.Number,'') AS BillCode, CONVERT(varchar(10),a.date,121) billdate,    ");
                            // Unlike most branches, these two columns return the raw signed
                            // numbers from g with no abs or text formatting.
                            MaxSql.Append(" g.QTY SumQty, g.Total SumTotal,    ");
                            MaxSql.Append(" CASE WHEN Cast( abs(h.YouHui) as int)= abs(h.YouHui) THEN Cast(Cast( abs(h.YouHui) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(h.YouHui) as decimal(22,8)) as varchar(200)) END  as FreeTotal ,   ");
                            MaxSql.Append(" CASE WHEN Cast(abs(a.Total)-abs(h.YouHui) as int)=abs(a.Total)-abs(h.YouHui)  THEN Cast(Cast( abs(a.Total)-abs(h.YouHui)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.Total)-abs(h.YouHui)  as decimal(22,8)) as varchar(200)) END as BillTotal ,    ");
                            MaxSql.Append(" case WHEN Cast( abs(i.SKTOTAL) as int)= abs(i.SKTOTAL) THEN Cast(Cast( abs(i.SKTOTAL) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(i.SKTOTAL) as decimal(22,8)) as varchar(200)) END as ReTotal     ");
                            MaxSql.Append(" from Dlyndx a   ");
                            MaxSql.Append(" left join Department e on a.DeptID=e.dtypeid    ");
                            MaxSql.Append(" left join employee b on a.etypeid=b.etypeId left join Stock d2  on a.ktypeid2=d2.ktypeId left join  employee f2 on  f2.etypeid=a.InputNo  left join  employee f on  f.etypeid=a.etypeid left join btype c on a.btypeid=c.btypeId left join Stock d on a.ktypeid=d.ktypeId , ");
                            // g subtracts the usedtype '1' detail from the usedtype '2' detail of
                            // the same bill. For example, a type 1 row with QTY 10 and Total 500
                            // and a type 2 row with QTY 4 and Total 200 give QTY -6 and total
                            // -300. This inner join is not aggregated, so g has one row per
                            // pairing of type 1 and type 2 rows.
                            MaxSql.Append(" (SELECT a.QTY+b.QTY QTY,a.Total+b.Total total FROM  ");
                            // Here BillNumberID sits inside quotes with '=', so this branch
                            // expects a single bill number. A list such as 1,2 would be compared
                            // as one string.
                            MaxSql.Append(" (SELECT -QTY QTY,-Total Total,Vchcode  FROM BakDly  where Vchcode='" + BillNumberID + "' AND usedtype='1') a , ");
                            MaxSql.Append(" (SELECT QTY,Total,Vchcode  FROM BakDly  where Vchcode='" + BillNumberID + "' AND usedtype='2') b  ");
                            MaxSql.Append(" where a.Vchcode=b.Vchcode AND b.Vchcode='" + BillNumberID + "' ) g,   ");
                            MaxSql.Append(" (select -SUM(TOTAL) AS YouHui FROM BakDly where ATypeid='000040000390000' and Vchcode in(" + BillNumberID + ")) h,   ");
                            MaxSql.Append(" (select SUM(TOTAL) AS SKTOTAL FROM BakDly    ");
                            MaxSql.Append(" where ( ATypeid LIKE '0000100003%' OR ATypeid LIKE '0000100004%'  OR ATypeid LIKE '0000200005%' ) and Vchcode in(" + BillNumberID + ") ) i   ");
                            MaxSql.Append(" where      ");
                            MaxSql.Append("  a.vchcode in(" + BillNumberID + ")  and a.vchtype='" + BillTypeID + "'   " + strTagPrice);
                        }
                        else
                        {
                            // This is the fallback for every other audit or draft type. It has the
                            // same sums as type "17" but returns SumQty and SumTotal as plain
                            // absolute numbers and adds the attachment file name.
                            MaxSql.Append(" select Xw_Accessory.Accessory FileName,a.btypeid bTypeID_,a.etypeid eTypeID_,a.ktypeid kTypeID_,a.DeptID dTypeID_, '' STypeID,a.Vchcode BillID,a.VchType BillType,a.ktypeid2 kTypeID2_,d2.kfullname KTypeName2, a.inputno CheckID,f2.efullname CheckName, c.btypeid bTypeID_,f.etypeid eTypeID_,a.ktypeid kTypeID_,e.dtypeid dTypeID_,isnull(c.bfullname,'') AS BTypeName,isnull(f.efullname,'') AS ETypeName, isnull(e.dfullname,'') AS DTypeName,   ");
                            MaxSql.Append("  isnull(d.kfullname,'') AS KTypeName,(select  top 1 ac.afullname  from BakDly c,atype ac where c.vchcode in (" + BillNumberID + ") and c.vchtype='" + BillTypeID + "' and c.atypeid=ac.atypeid and c.usedtype='2' and ac.atypeid!='000040000390000' ) as PayMoneyAccount,(select  top 1 ac.atypeid  from BakDly c,atype ac where c.vchcode in (" + BillNumberID + ") and c.vchtype='" + BillTypeID + "' and c.atypeid=ac.atypeid and c.usedtype='2' and ac.atypeid!='000040000390000' ) as PayATypeID, ISNULL(a.Comment,'') AS  Commnet, ISNULL(a.summary,'') AS Explain, ISNULL(a.Number,'') AS BillCode, CONVERT(varchar(10),a.date,121) billdate,    ");
                            // Kept numeric, so these sort the same way as the abs(...) expressions
                            // in the order clause.
                            MaxSql.Append("  abs(g.qty) as SumQty,  abs(a.Total) SumTotal, ");
                            MaxSql.Append(" CASE WHEN Cast( abs(h.YouHui) as int)= abs(h.YouHui) THEN Cast(Cast( abs(h.YouHui) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(h.YouHui) as decimal(22,8)) as varchar(200)) END  as FreeTotal ,   ");
                            MaxSql.Append(" CASE WHEN Cast(abs(a.Total)-abs(h.YouHui) as int)=abs(a.Total)-abs(h.YouHui)  THEN Cast(Cast( abs(a.Total)-abs(h.YouHui)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.Total)-abs(h.YouHui)  as decimal(22,8)) as varchar(200)) END as BillTotal ,    ");
                            MaxSql.Append(" case WHEN Cast( abs(i.SKTOTAL) as int)= abs(i.SKTOTAL) THEN Cast(Cast( abs(i.SKTOTAL) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(i.SKTOTAL) as decimal(22,8)) as varchar(200)) END as ReTotal     ");
                            // A bill with several Xw_Accessory rows appears once per attachment.
                            MaxSql.Append(" from Dlyndx a  LEFT JOIN Xw_Accessory ON MoudleNo=a.Vchcode    ");
                            MaxSql.Append(" left join Department e on a.DeptID=e.dtypeid    ");
                            MaxSql.Append(" left join employee b on a.etypeid=b.etypeId left join Stock d2  on a.ktypeid2=d2.ktypeId left join  employee f2 on  f2.etypeid=a.InputNo  left join  employee f on  f.etypeid=a.etypeid left join btype c on a.btypeid=c.btypeId left join Stock d on a.ktypeid=d.ktypeId ,(select SUM(assqty) AS qty FROM    ");
                            MaxSql.Append(" BakDly   ");
                            MaxSql.Append(" where Vchcode in(" + BillNumberID + ")) g,   ");
                            MaxSql.Append(" (select -SUM(TOTAL) AS YouHui FROM BakDly where ATypeid='000040000390000' and Vchcode in(" + BillNumberID + ")) h,   ");
                            MaxSql.Append(" (select SUM(TOTAL) AS SKTOTAL FROM BakDly    ");
                            MaxSql.Append(" where ( ATypeid LIKE '0000100003%' OR ATypeid LIKE '0000100004%'   OR ATypeid LIKE '0000200005%') and Vchcode in(" + BillNumberID + ") ) i   ");
                            MaxSql.Append(" where      ");
                            MaxSql.Append("  a.vchcode in(" + BillNumberID + ")  and a.vchtype='" + BillTypeID + "'   " + strTagPrice);
                        }
                        break;

                    // The processing family reads the Dly* detail tables (DlyOther, DLYBUY, DLYA,
                    // Dlybuy or Dlysale) rather than BakDly.
                    case "Woolprocess":
                        //采购退货，并且用往来款冲账
                        if (BillTypeID == "17")
                        {
                            // No PayATypeID column is produced here; only the account name is
                            // returned.
                            MaxSql.Append("  select '' STypeID,a.Vchcode BillID,a.VchType BillType,a.ktypeid2 kTypeID2_,d2.kfullname KTypeName2, a.inputno CheckID,f2.efullname CheckName, c.btypeid bTypeID_,f.etypeid eTypeID_,a.ktypeid kTypeID_,e.dtypeid dTypeID_,isnull(c.bfullname,'') AS BTypeName,isnull(f.efullname,'') AS ETypeName, isnull(e.dfullname,'') AS DTypeName,   ");
                            MaxSql.Append(" isnull(d.kfullname,'') AS KTypeName,(select top 1 ac.afullname  from dlya c,atype ac where c.vchcode in(" + BillNumberID + ") and c.vchtype='" + BillTypeID + "' and c.atypeid=ac.atypeid and c.usedtype='2' and ac.atypeid!='000040000390000' ) as PayMoneyAccount, ISNULL(a.Comment,'') AS  Commnet, ISNULL(a.summary,'') AS Explain, ISNULL(a.Number,'') AS BillCode, CONVERT(varchar(10),a.date,121) billdate,    ");
                            MaxSql.Append(" abs(g.qty) SumQty ,abs(a.Total)  as SumTotal,  ");
                            MaxSql.Append(" CASE WHEN Cast( abs(h.YouHui) as int)= abs(h.YouHui) THEN Cast(Cast( abs(h.YouHui) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(h.YouHui) as decimal(22,8)) as varchar(200)) END  as FreeTotal ,   ");
                            MaxSql.Append(" CASE WHEN Cast( abs(a.Total)-abs(h.YouHui) as int)=abs(a.Total)-abs(h.YouHui) THEN Cast(Cast(abs(a.Total)-abs(h.YouHui) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.Total)-abs(h.YouHui) as decimal(22,8)) as varchar(200)) END as BillTotal ,    ");
                            MaxSql.Append(" case WHEN Cast( abs(i.SKTOTAL) as int)= abs(i.SKTOTAL) THEN Cast(Cast( abs(i.SKTOTAL) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(i.SKTOTAL) as decimal(22,8)) as varchar(200)) END as ReTotal    ");
                            // Stock d is joined through the WHERE clause (a.ktypeid=d.ktypeId), so
                            // a bill whose ktypeid has no Stock row returns no row at all. g
                            // counts only DlyOther rows whose usedtype is an empty string.
                            MaxSql.Append(" from Stock d,(select sum(assqty) AS qty FROM DlyOther where Vchcode in(" + BillNumberID + ") and usedtype='') g,   ");
                            MaxSql.Append(" (select -SUM(TOTAL) AS YouHui FROM DLYA where ATypeid='000040000390000' and Vchcode in(" + BillNumberID + ")) h,   ");
                            // In this family, SKTOTAL is the negated sum of the DLYA rows, unlike
                            // the audit family, which sums without negating. ReTotal then applies
                            // abs, so the sign does not reach the output.
                            MaxSql.Append(" (select -SUM(TOTAL) AS SKTOTAL FROM DLYA    ");
                            MaxSql.Append(" where( ATypeid LIKE '0000100003%' OR ATypeid LIKE '0000100004%'  OR ATypeid LIKE '0000200005%' )and Vchcode in(" + BillNumberID + ") ) i ,Dlyndx a left join  employee f on  f.etypeid=a.etypeid  ");
                            MaxSql.Append(" left join Department e on a.DeptID=e.dtypeid   ");
                            MaxSql.Append(" left join employee b on a.etypeid=b.etypeId left join btype c on a.btypeid=c.btypeId  left join Stock d2  on a.ktypeid2=d2.ktypeId left join  employee f2 on  f2.etypeid=a.InputNo  ");
                            MaxSql.Append(" where a.ktypeid=d.ktypeId  ");
                            MaxSql.Append(" and a.vchcode in(" + BillNumberID + ")  and a.vchtype='" + BillTypeID + "'   " + strTagPrice);
                        }
                        //销售单、销售开票单、销售退货单、销售退货开票单、红冲蓝字开票单
                        else if (BillTypeID == "35" ||
                            BillTypeID == "66" ||
                            BillTypeID == "4" ||
                            BillTypeID == "36" ||
                            BillTypeID == "93"
                            )
                        {
                            // For the five sale types in this family, quantity is read from
                            // DLYBUY. As in the audit family, g only feeds the quantity sorts.
                            MaxSql.Append(" select '' STypeID,accessory FileName, a.Vchcode BillID,a.VchType BillType,'' kTypeID2_,'' KTypeName2, a.inputno CheckID,f2.efullname CheckName,  c.btypeid bTypeID_,f.etypeid eTypeID_,a.ktypeid kTypeID_,e.dtypeid dTypeID_, isnull(c.bfullname,'') AS BTypeName,isnull(f.efullname,'') AS ETypeName, isnull(e.dfullname,'') AS DTypeName,   ");
                            MaxSql.Append("  '' AS KTypeName, ISNULL(a.Comment,'') AS  Commnet, ISNULL(a.summary,'') AS Explain, ISNULL(a.Number,'') AS BillCode, CONVERT(varchar(10),a.date,121) billdate,    ");
                            MaxSql.Append("'' as SumQty ,  abs(a.Total) SumTotal,  ");
                            MaxSql.Append(" '' as FreeTotal ,   ");
                            MaxSql.Append(" '' as BillTotal , (select top 1 ac.afullname  from dlya c,atype ac where c.vchcode in(" + BillNumberID + ") and c.vchtype='" + BillTypeID + "' and c.atypeid=ac.atypeid and c.usedtype='2' and ac.atypeid!='000040000390000' ) as PayMoneyAccount,   ");
                            MaxSql.Append(" case WHEN Cast( abs(i.SKTOTAL) as int)= abs(i.SKTOTAL) THEN Cast(Cast( abs(i.SKTOTAL) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(i.SKTOTAL) as decimal(22,8)) as varchar(200)) END as ReTotal    ");
                            MaxSql.Append(" from Dlyndx a left join  Xw_Accessory on moudleno=a.Vchcode left join  employee f on  f.etypeid=a.etypeid left join  employee f2 on  f2.etypeid=a.InputNo  ");
                            MaxSql.Append(" left join Department e on a.DeptID=e.dtypeid   ");
                            MaxSql.Append(" left join  btype c on  a.btypeid=c.btypeId,(select SUM(QTY) AS qty FROM DLYBUY where Vchcode in(" + BillNumberID + ")) g,   ");
                            MaxSql.Append(" (select -SUM(TOTAL) AS SKTOTAL FROM DLYA    ");
                            // This receipt sum uses only two account prefixes; 0000200005 is not
                            // included here.
                            MaxSql.Append(" where( ATypeid LIKE '0000100003%' OR ATypeid LIKE '0000100004%' )and Vchcode in(" + BillNumberID + ") ) i   ");
                            MaxSql.Append(" where  a.vchcode in(" + BillNumberID + ")  and a.vchtype='" + BillTypeID + "' " + strTagPrice);
                        }
                        else
                        {
                            // Chooses the detail table for the quantity sum and the usedtype for
                            // the account lookup. Any type not listed below keeps DlyOther and an
                            // empty usedtype, so its account lookup matches only rows whose
                            // usedtype is ''.
                            string strQtyTable = "DlyOther";
                            string strUsedType = string.Empty;
                            // For example, BillTypeID "34" sums assqty from Dlybuy and looks up
                            // the account on usedtype '2' rows, while "142" uses Dlysale and
                            // usedtype '3'.
                            if (BillTypeID == "34" || BillTypeID == "6" || BillTypeID == "143")
                            {
                                strQtyTable = " Dlybuy ";
                                strUsedType = "2";
                            }
                            else if (BillTypeID == "11" || BillTypeID == "45")
                            {
                                strQtyTable = " Dlysale ";
                                strUsedType = "2";
                            }
                            else if (BillTypeID == "142")
                            {
                                strQtyTable = " Dlysale ";
                                strUsedType = "3";
                            }
                            // Every amount in this branch is returned as text through the same
                            // CASE pattern shown above, so SumQty and SumTotal cannot be sorted as
                            // numbers on the client without converting them.
                            MaxSql.Append(" select  '' STypeID,a.Vchcode BillID,Xw_Accessory.accessory FileName,a.VchType BillType,a.ktypeid2 kTypeID2_,d2.kfullname KTypeName2, a.inputno CheckID,f2.efullname CheckName, c.btypeid bTypeID_,f.etypeid eTypeID_,a.ktypeid kTypeID_,e.dtypeid dTypeID_,isnull(c.bfullname,'') AS BTypeName,isnull(f.efullname,'') AS ETypeName, isnull(e.dfullname,'') AS DTypeName,   ");
                            MaxSql.Append(" isnull(d.kfullname,'') AS KTypeName,(select top 1 ac.afullname  from dlya c,atype ac where c.vchcode in(" + BillNumberID + ") and c.vchtype='" + BillTypeID + "' and c.atypeid=ac.atypeid and c.usedtype='" + strUsedType + "' and ac.atypeid!='000040000390000' ) as PayMoneyAccount, ISNULL(a.Comment,'') AS  Commnet, ISNULL(a.summary,'') AS Explain, ISNULL(a.Number,'') AS BillCode, CONVERT(varchar(10),a.date,121) billdate,    ");
                            MaxSql.Append(" CASE WHEN Cast( abs(g.qty) as int)= abs(g.qty)  THEN Cast(Cast( abs(g.qty)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200)) END as SumQty ,   ");
                            MaxSql.Append(" CASE WHEN Cast( abs(a.Total) as int)= abs(a.Total) THEN Cast(Cast( abs(a.Total) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.Total) as decimal(22,8)) as varchar(200)) END as SumTotal,   ");
                            MaxSql.Append(" CASE WHEN Cast( abs(h.YouHui) as int)= abs(h.YouHui) THEN Cast(Cast( abs(h.YouHui) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(h.YouHui) as decimal(22,8)) as varchar(200)) END  as FreeTotal ,   ");
                            // The THEN side casts to varchar(20) and the ELSE side to
                            // varchar(200). The text is the same abs(Total) minus abs(YouHui)
                            // difference either way.
                            MaxSql.Append(" CASE WHEN Cast( abs(a.Total)-abs(h.YouHui) as int)=abs(a.Total)-abs(h.YouHui) THEN Cast(Cast(abs(a.Total)-abs(h.YouHui) as decimal(22,8)) as varchar(20))  ELSE Cast(Cast(abs(a.Total)-abs(h.YouHui) as decimal(22,8)) as varchar(200)) END as BillTotal ,    ");
                            MaxSql.Append(" case WHEN Cast( abs(i.SKTOTAL) as int)= abs(i.SKTOTAL) THEN Cast(Cast( abs(i.SKTOTAL) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(i.SKTOTAL) as decimal(22,8)) as varchar(200)) END as ReTotal    ");
                            MaxSql.Append(" from Dlyndx a  left join  Xw_Accessory on moudleno=a.Vchcode  ");
                            MaxSql.Append(" left join Department e on a.DeptID=e.dtypeid   ");
                            // The table name is spliced in from strQtyTable, which always holds
                            // one of the three fixed names set above. btype c is joined through
                            // the WHERE clause, so a bill with no matching btype row is dropped.
                            MaxSql.Append(" left join employee b on a.etypeid=b.etypeId  left join Stock d2  on a.ktypeid2=d2.ktypeId left join  employee f2 on  f2.etypeid=a.InputNo  left join employee f on f.etypeid=a.etypeid left join Stock d on a.ktypeid=d.ktypeId, btype c, (select SUM(assqty) AS qty FROM " + strQtyTable + " where Vchcode in(" + BillNumberID + ")) g,   ");
                            MaxSql.Append(" (select -SUM(TOTAL) AS YouHui FROM DLYA where ATypeid='000040000390000' and Vchcode in(" + BillNumberID + ")) h,   ");
                            MaxSql.Append(" (select -SUM(TOTAL) AS SKTOTAL FROM DLYA    ");
                            MaxSql.Append(" where( ATypeid LIKE '0000100003%' OR ATypeid LIKE '0000100004%'  OR ATypeid LIKE '0000200005%' )and Vchcode in(" + BillNumberID + ") ) i   ");
                            // This inner join on btype is the first WHERE condition; the bill and
                            // type filters follow it.
                            MaxSql.Append(" where a.btypeid=c.btypeId  ");
                            MaxSql.Append(" and a.vchcode in(" + BillNumberID + ")  and a.vchtype='" + BillTypeID + "'   " + strTagPrice);
                        }
                    break;



                    // Order bills are read from DlyNdxOrder and BakDlyOrder. Here every per-bill
                    // figure is grouped by Vchcode and left-joined on it, so with several bill
                    // numbers each row keeps its own sums. A bill with no detail rows gets NULLs
                    // rather than disappearing.
                    case "Woolorder":
                        // isUsed is 1 once any detail row of the order has a positive ToQty summed
                        // into g, and 0 otherwise, including when g is NULL.
                        MaxSql.Append(" select a.btypeid bTypeID_,a.etypeid eTypeID_,a.ktypeid kTypeID_,a.DeptID dTypeID_, ToDate , '' STypeID,CASE WHEN g.ToQty>0 THEN 1 ELSE 0 END AS isUsed,a.Vchcode BillID,a.VchType BillType,a.ktypeid2 kTypeID2_,s2.kfullname KTypeName2,a.inputno CheckID,e2.efullname CheckName, c.btypeid bTypeID_,f.etypeid eTypeID_,a.ktypeid kTypeID_,e.dtypeid dTypeID_, isnull(c.bfullname,'') AS BTypeName,f.etypeid as eTypeID_, isnull(f.efullname,'') AS ETypeName,e.dtypeid as dTypeID_,  isnull(e.dfullname,'') AS DTypeName,   ");
                        MaxSql.Append(" d.ktypeid AS  kTypeID_, payname.afullname as PayMoneyAccount, payid.atypeid  as PayATypeID,  isnull(d.kfullname,'') AS KTypeName, ISNULL(a.comment,'') AS  Commnet, ISNULL(a.summary,'') AS Explain, ISNULL(a.Number,'') AS BillCode, CONVERT(varchar(10),a.date,121) billdate,    ");
                        MaxSql.Append(" CASE WHEN Cast(abs(g.qty)  as int)= abs(g.qty)  THEN Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200)) END as SumQty,   ");
                        MaxSql.Append(" CASE WHEN Cast( abs(a.Total) as int)= abs(a.Total) THEN Cast(Cast( abs(a.Total) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.Total) as decimal(22,8)) as varchar(200)) END as SumTotal,   ");
                        // FreeTotal is always the text '0' for orders, even when YouHui below is
                        // non-zero.
                        MaxSql.Append("  '0'  as FreeTotal ,   ");
                        MaxSql.Append(" CASE WHEN Cast(abs(a.Total)-abs(h.YouHui) as int)=abs(a.Total)-abs(h.YouHui)  THEN Cast(Cast( abs(a.Total)-abs(h.YouHui)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.Total)-abs(h.YouHui)  as decimal(22,8)) as varchar(200)) END as BillTotal ,    ");
                        MaxSql.Append(" case WHEN Cast( abs(atotal.aptotal) as int)= abs(atotal.aptotal) THEN Cast(Cast( abs(atotal.aptotal) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(atotal.aptotal) as decimal(22,8)) as varchar(200)) END as ReTotal     ");
                        MaxSql.Append(" from DlyNdxOrder a   ");
                        // payname and payid are not aggregated. An order with two usedtype '2'
                        // rows on BakDlyorder yields one output row for each combination of
                        // matching payname and payid rows.
                        MaxSql.Append("  left join (select c.Vchcode,ac.afullname  from BakDlyorder c,atype ac where c.vchcode in(" + BillNumberID + ") and c.vchtype='" + BillTypeID + "' and c.atypeid=ac.atypeid and c.usedtype='2' ) payname   ON payname.Vchcode=a.Vchcode ");
                        MaxSql.Append("   left join (select c.Vchcode,ac.atypeid  from BakDlyorder c,atype ac where c.vchcode in(" + BillNumberID + ") and c.vchtype='" + BillTypeID + "' and c.atypeid=ac.atypeid and c.usedtype='2' )  payid   ON payid.Vchcode=a.Vchcode ");
                        MaxSql.Append(" left join Department e on a.DeptID=e.dtypeid    ");
                        // The Stock and employee tables are joined twice under different aliases
                        // (s2/d2 and e2/f2). Only s2 and e2 supply output columns.
                        MaxSql.Append(" left join employee b on a.etypeid=b.etypeId    left join Stock s2  on a.ktypeid2=s2.ktypeId left join  employee e2 on  e2.etypeid=a.InputNo   left join Stock d2  on a.ktypeid2=d2.ktypeId left join  employee f2 on  f2.etypeid=a.InputNo  left join  employee f on  f.etypeid=a.etypeid left join btype c on a.btypeid=c.btypeId left join Stock d on a.ktypeid=d.ktypeId left join (select Vchcode, SUM(AssQty) AS qty,SUM(toqty) ToQty  FROM    ");
                        MaxSql.Append(" BakDlyOrder   ");
                        MaxSql.Append(" where Vchcode in(" + BillNumberID + ") group by  Vchcode  ) g on g.vchcode=a.vchcode left join    ");
                        // For orders, YouHui is minus the sum of qty*(1-Discount) on account
                        // 0000100001. For example, qty 10 at Discount 0.9 gives -1, and BillTotal
                        // then subtracts abs(-1)=1 from abs(Total).
                        MaxSql.Append(" (select Vchcode,-SUM(qty*(1-Discount)) AS YouHui FROM BakDlyOrder where ATypeid='0000100001' and Vchcode in(" + BillNumberID + ") group by vchcode) h on h.vchcode=a.vchcode   ");
                        MaxSql.Append(" left join  (select Vchcode, SUM(TOTAL) AS SKTOTAL FROM BakDlyOrder    ");
                        // The sign of aptotal is flipped for VchType '7', but ReTotal takes abs of
                        // it, so the returned text is the same size either way. Because grouping
                        // is by Vchcode and VchType, one order row maps to one atotal row.
                        MaxSql.Append(" where ( ATypeid LIKE '0000100003%' OR ATypeid LIKE '0000100004%'  OR ATypeid LIKE '0000200005%' ) and Vchcode in(" + BillNumberID + ") group by Vchcode) i on i.vchcode=a.vchcode   LEFT JOIN (SELECT  vchcode,CASE WHEN VchType='7' THEN  CAST(-SUM(total) as decimal(22,8)) ELSE CAST(SUM(total)as decimal(22,8))  END aptotal  FROM dbo.BakDlyOrder WHERE Vchcode in(" + BillNumberID + ") AND usedtype='2' ");
                        MaxSql.Append("   GROUP BY vchcode,VchType)atotal ON  atotal.vchcode=a.Vchcode ");
                        MaxSql.Append(" where      ");
                        MaxSql.Append(" a.vchcode in(" + BillNumberID + ")  and a.vchtype='" + BillTypeID + "'   " + strTagPrice);
                        break;

                    // For an unrecognised IsBusiness, the command text is a single space and that
                    // is what is passed to sql_table.
                    default:
                        MaxSql.Append(" ");
                        break;
                }
                // A fresh table is passed in on each call, so no rows carry over between calls.
                DataTable tSumCessID = new DataTable();
                // The helper is chosen per call from DbName, so the same instance can report on
                // different databases.
                return DBManager.SQLDBManger.getDbHelper(DbName).sql_table(MaxSql.ToString(), tSumCessID);   
        }

        /// <summary>
        /// Keeps only digits, commas, single quotes and spaces, which is enough for lists such as
        /// 101,102 or '101','102' to pass through unchanged.
        /// </summary>
        private static string SafeIdList(string value)
        {
            // Null is passed back as null. When it is later concatenated into the SQL, C# inserts
            // nothing, which leaves an empty IN ().
            if (value == null)
            {
                return null;
            }
            // Every other character is removed, not replaced. For example, "12, 15;x" becomes "12,
            // 15", and "1a2" becomes "12".
            return Regex.Replace(value, "[^0-9,' ]", "");
        }
    }
}
