/*
 * Builds and runs one SQL Server query that returns header rows for bills, and IsBusiness picks
 * the kind: saved drafts read Dlyndx with draft='1', processed bills read Dlyndx with draft='2',
 * and orders read DlyNdxOrder with line sums from BakDlyOrder. For drafts and processed bills, a
 * first query over BakDly or DlyA collects account IDs, totals and names. Those are joined into
 * comma-separated strings and embedded as literal columns of the main select. SortID picks one
 * ORDER BY suffix that every branch appends. ToSqlInList turns BillNumberID into a quoted IN list,
 * though some branches instead match the whole value as a single code.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using DBUtility.DBManager;

namespace DBUtility.PhoneInterface
{
    partial class FZSIIV80:FZSIIV30
    {
        /// <summary>
        /// Returns the table the database helper for DbName produces from the built text.
        /// IsBusiness must be exactly "Wooldraft", "Woolprocess" or "Woolorder" (case-sensitive)
        /// for a select to be built. BillTypeID picks the select variant and is also echoed back as
        /// the BillTypeID column. BillNumberID may hold several comma-separated codes, but only the
        /// branches that use BillNumberList match each of them.
        /// </summary>
        public override DataTable GetBusinessBillReport(string DbName, string SortID, string IsBusiness, string BillTypeID, string BillNumberID)
        {
            StringBuilder sbSql = new StringBuilder();
            // Stays as blank spaces when SortID is null or not "1" to "4", so the query is then
            // appended with no ORDER BY at all.
            string SortStr = "  ";
            if (SortID != null)
            {
                // Trim lets values such as " 3 " still select a sort; ToString on a string returns
                // the same string.
                if (SortID.ToString().Trim() == "1")
                {
                    // Sorts by quantity magnitude, so -5 and 5 rank together; "1" is descending
                    // and "2" ascending.
                    SortStr = " order by abs(a.qty) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    SortStr = " order by abs(a.qty) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    // "3" and "4" sort by Preferential plus Total, the same sum that is output as
                    // SumTotal in the Dlyndx branches.
                    SortStr = " order by a.Preferential+a.Total desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    SortStr = " order by a.Preferential+a.Total asc  ";
                }
            }
            // This must run before BillNumberID is quote-escaped below, because ToSqlInList
            // doubles quotes itself and would otherwise double them twice. Example: "A1, B'2"
            // becomes "'A1','B''2'".
            string BillNumberList = BillNumberID == null ? null : ToSqlInList(BillNumberID);
            // Doubling single quotes lets these values sit inside the '...' literals that the
            // branches concatenate, so an O'Neil-style value becomes O''Neil.
            BillTypeID = BillTypeID == null ? null : BillTypeID.Replace("'", "''");
            // From here on, BillNumberID is the escaped single string used by the branches that
            // compare a.vchcode with = and by the BillID column. An input of "A,B" is therefore
            // compared as the one code 'A,B'.
            BillNumberID = BillNumberID == null ? null : BillNumberID.Replace("'", "''");
            //单据主表
            //已存草稿
            string Dtype = "";
            // Dtype is the detail table read by the account-totals query; it stays empty for
            // "Woolorder" and any other value, which skips that query.
            if (IsBusiness == "Wooldraft")
            {
                Dtype = " BakDly ";
            }
            else if (IsBusiness == "Woolprocess")
            {
                Dtype = " DlyA ";
            }
            // Placeholder {1} is the detail table and {0} the escaped bill code. The query returns
            // distinct account ID, absolute Total as decimal(20,8), and account name, leaving out
            // zero totals and the listed account IDs.
            string sqlTotal = string.Format("SELECT  DISTINCT a.AtypeId,Cast(ABS(a.Total) as decimal(20,8)) Total,b.FullName FROM {1} a LEFT JOIN dbo.Atype b on a.AtypeId=b.TypeID " +
                        " AND  a.Vchcode='{0}' WHERE b.TypeID!='0000100001' and a.AtypeId<>'0000200001' and a.Total<>'0' AND AtypeId<>'0000100005' AND AtypeId<>'0000300001' " +
                        " AND AtypeId<>'0000400001'  AND AtypeId<>'000030000200004' ", BillNumberID, Dtype);
            // Starts empty so the loop below sees zero rows whenever Dtype is empty and the query
            // is not run.
            DataTable dtPayMoneyAccountTotal = new DataTable();
            if (Dtype != "")
            {
                // The empty table is passed in and the helper's returned table replaces it.
                dtPayMoneyAccountTotal = SQLDBManger.getDbHelper(DbName).sql_table(sqlTotal, dtPayMoneyAccountTotal);
            }
            // These three strings become literal columns in the main select and remain empty when
            // no account rows came back.
            string PayMoneyAccount = string.Empty;
            string TotalFun = string.Empty;
            string FullName = string.Empty;
            // Each value gets a trailing comma. For example, rows (A1, 50, Cash) and (A2, 20,
            // Bank) give "A1,A2,", "50.00000000,20.00000000," and "Cash,Bank,". The decimal(20,8)
            // cast is what produces the eight decimal places.
            if (dtPayMoneyAccountTotal.Rows.Count > 0)
            {
                for (int i = 0; i < dtPayMoneyAccountTotal.Rows.Count; i++)
                {
                    // Quotes are doubled here because each accumulated string is later placed
                    // between single quotes in the select list.
                    PayMoneyAccount = PayMoneyAccount + dtPayMoneyAccountTotal.Rows[i]["AtypeId"].ToString().Replace("'", "''") + ",";
                    TotalFun = TotalFun + dtPayMoneyAccountTotal.Rows[i]["Total"].ToString().Replace("'", "''") + ",";
                    // The lowercase "fullname" still finds the FullName column, because DataTable
                    // column lookup by name falls back to a case-insensitive match.
                    FullName += dtPayMoneyAccountTotal.Rows[i]["fullname"].ToString().Replace("'", "''") + ",";
                }
            }
            // Any other IsBusiness value leaves only a blank in the builder, so no select
            // statement is sent.
            switch (IsBusiness)
            {
                case "Wooldraft": //已存草稿
                    if (BillTypeID == "11")//----------11销售草稿----------------
                    {
                        //------草稿账类型（销售草稿）--
                        sbSql.Append(" select '" + BillTypeID + "' BillTypeID,'" + BillNumberID + "' BillID,'" + PayMoneyAccount + "' PayMoneyAccount,'" + TotalFun + "' atyeptotal,'" + FullName + "' FullName,a.VipCardID,VipCards.CardNo, a.Preferential, a.BranchId STypeID,branch.Name STypeName ,kk.AtypeId,kk.FullName,kk.UserCode,a.Preferential,c.typeid as bTypeID_,isnull(c.fullname,'') AS BTypeName,isnull(f.fullname,'') AS ETypeName,e.typeid as dTypeID_,isnull(e.FullName,'') AS DTypeName,d.typeid AS  kTypeID_,isnull(d.fullname,'') AS KTypeName, ISNULL(a.Comment,'') AS  Commnet, a.etypeid AS eTypeID_, ");
                        // Date style 121 truncated to varchar(10) yields yyyy-mm-dd, for example
                        // 2020-03-07.
                        sbSql.Append(" ISNULL(a.summary,'') AS Explain, ISNULL(a.Number,'') AS BillCode, CONVERT(varchar(10),a.Date,121) BillDate,  ");
                        // Both CASE branches produce the same text: abs(qty) is cast to
                        // decimal(20,8) and then to varchar, so a quantity of -3 gives
                        // '3.00000000'.
                        sbSql.Append(" CASE WHEN Cast(abs(a.qty)  as int)= abs(a.qty)  THEN Cast(Cast(abs(a.qty)  as decimal(20,8)) as varchar(2000)) ELSE Cast(Cast(abs(a.qty)  as decimal(20,8)) as varchar(2000)) END as SumQty,   ");
                        // SumTotal is Preferential plus Total. For example, 10 + 90 gives
                        // '100.00000000'.
                        sbSql.Append(" CASE WHEN Cast( a.Preferential+a.Total as int)= a.Preferential+a.Total THEN Cast(Cast(a.Preferential+a.Total as decimal(20,8)) as varchar(2000))  ");
                        sbSql.Append(" ELSE Cast(Cast(a.Preferential+a.Total as decimal(20,8)) as varchar(2000)) END as SumTotal,   ");
                        sbSql.Append(" CASE WHEN Cast( a.Preferential as int)= a.Preferential THEN Cast(Cast( a.Preferential as decimal(20,8)) as varchar(2000))ELSE Cast(Cast(a.Preferential as decimal(20,8)) as varchar(2000)) END  as FreeTotal , ");
                        sbSql.Append(" CASE WHEN Cast(a.Total as int)=a.Total THEN Cast(Cast( a.Total  as decimal(20,8)) as varchar(2000)) ELSE Cast(Cast(a.Total  as decimal(20,8)) as varchar(2000)) END as BillTotal ,   ");
                        sbSql.Append(" CASE WHEN Cast(a.AtypeTotal as int)=a.AtypeTotal   THEN Cast(Cast( a.AtypeTotal   as decimal(20,8)) as varchar(2000))   ");
                        sbSql.Append("  ELSE Cast(Cast(a.AtypeTotal   as decimal(20,8)) as varchar(2000)) END  as ReTotal    ");
                        // Every join is a LEFT JOIN, so a bill row is kept even when its branch,
                        // department, customer, stock or employee is missing; the names then fall
                        // back to '' through isnull.
                        sbSql.Append(" from Dlyndx a    LEFT JOIN dbo.Atype t ON t.TypeID=a.AtypeId  LEFT JOIN VipCards ON CardID=a.VipCardID left join Branch on Branch.BranchID=a.BranchId  left join Department e on a.DTypeId=e.typeid left join employee b on a.InputNo=b.typeId    ");
                        sbSql.Append(" left join btype c on a.btypeid=c.typeId left join Stock d on a.ktypeid=d.typeId  left join employee f on f.typeid=a.etypeid   ");
                        // The kk subquery takes BakDly lines with UsedType='2', attaches account
                        // code and name where UserCode is not null, and groups to remove exact
                        // duplicates. A bill with two such lines yields two result rows.
                        sbSql.Append("  left join  (select vchcode,AtypeId,UserCode,FullName,gg.total atyeptotal from (select vchcode,AtypeId,total from  bakdly where  ");
                        sbSql.Append("  UsedType='2')gg  ");
                        sbSql.Append(" left join Atype      on  Atype.TypeID=AtypeId     and UserCode is not null group by vchcode,AtypeId,UserCode,FullName,gg.total)kk     ");
                        sbSql.Append("  on kk.Vchcode=a.Vchcode ");
                        // Draft bills are selected by draft='1' and RedWord='F', and each code in
                        // BillNumberList is matched. VchType must equal BillTypeID, and the sort
                        // suffix is appended last.
                        sbSql.Append(" where a.vchcode in(" + BillNumberList + ")  and draft ='1' and RedWord='F'    and VchType='" + BillTypeID + "'  " + SortStr);
                    }
                    else if (BillTypeID == "12")//12-----------采购单
                    {

                        // Besides the columns of the "11" select, this one adds VchType as
                        // BillType, the ktypeid2 stock as kTypeID2_/KTypeName2, and kk.atyeptotal.
                        sbSql.Append(" select  '" + BillTypeID + "' BillTypeID,'" + BillNumberID + "' BillID,a.VchType BillType,d2.TypeID kTypeID2_,d2.FullName KTypeName2,'" + PayMoneyAccount + "' PayMoneyAccount,'" + TotalFun + "' atyeptotal,'" + FullName + "' FullName,a.VipCardID,VipCards.CardNo, a.Preferential, a.BranchId STypeID,branch.Name STypeName ,kk.AtypeId,kk.FullName,kk.UserCode,kk.atyeptotal,a.Preferential,c.typeid as bTypeID_,isnull(c.fullname,'') AS BTypeName,isnull(f.fullname,'') AS ETypeName,e.typeid as dTypeID_,isnull(e.FullName,'') AS DTypeName,d.typeid AS  kTypeID_,isnull(d.fullname,'') AS KTypeName, ISNULL(a.Comment,'') AS  Commnet, a.etypeid AS eTypeID_, ");
                        sbSql.Append(" ISNULL(a.summary,'') AS Explain, ISNULL(a.Number,'') AS BillCode, CONVERT(varchar(10),a.Date,121) BillDate,  ");
                        // Unlike the other draft branches, qty is not passed through abs here, so
                        // SumQty keeps its sign: -3 gives '-3.00000000'.
                        sbSql.Append(" CASE WHEN Cast((a.qty)  as int)= (a.qty)  THEN Cast(Cast((a.qty)  as decimal(20,8)) as varchar(2000)) ELSE Cast(Cast((a.qty)  as decimal(20,8)) as varchar(2000)) END as SumQty,   ");
                        sbSql.Append(" CASE WHEN Cast( a.Preferential+a.Total as int)= a.Preferential+a.Total THEN Cast(Cast(a.Preferential+a.Total as decimal(20,8)) as varchar(2000))  ");
                        sbSql.Append(" ELSE Cast(Cast(a.Preferential+a.Total as decimal(20,8)) as varchar(2000)) END as SumTotal,   ");
                        sbSql.Append(" CASE WHEN Cast( a.Preferential as int)= a.Preferential THEN Cast(Cast( a.Preferential as decimal(20,8)) as varchar(2000))ELSE Cast(Cast(a.Preferential as decimal(20,8)) as varchar(2000)) END  as FreeTotal , ");
                        sbSql.Append(" CASE WHEN Cast(a.Total as int)=a.Total THEN Cast(Cast( a.Total  as decimal(20,8)) as varchar(2000)) ELSE Cast(Cast(a.Total  as decimal(20,8)) as varchar(2000)) END as BillTotal ,   ");
                        sbSql.Append(" CASE WHEN Cast(a.AtypeTotal as int)=a.AtypeTotal   THEN Cast(Cast( a.AtypeTotal   as decimal(20,8)) as varchar(2000))   ");
                        sbSql.Append("  ELSE Cast(Cast(a.AtypeTotal   as decimal(20,8)) as varchar(2000)) END  as ReTotal    ");
                        sbSql.Append(" from Dlyndx a   LEFT JOIN dbo.Atype t ON t.TypeID=a.AtypeId   LEFT JOIN VipCards ON CardID=a.VipCardID left join Branch on Branch.BranchID=a.BranchId  left join Department e on a.DTypeId=e.typeid left join employee b on a.InputNo=b.typeId    ");
                        // d2 is the stock behind ktypeid2 and d is the stock behind ktypeid.
                        sbSql.Append("  left join Stock d2 on a.ktypeid2=d2.typeId left join btype c on a.btypeid=c.typeId left join Stock d on a.ktypeid=d.typeId  left join employee f on f.typeid=a.etypeid   ");
                        sbSql.Append("  left join  (select vchcode,AtypeId,UserCode,FullName,gg.total atyeptotal from (select vchcode,AtypeId,total from  bakdly where  ");
                        sbSql.Append("  UsedType='2')gg  ");
                        sbSql.Append(" left join Atype      on  Atype.TypeID=AtypeId     and UserCode is not null group by vchcode,AtypeId,UserCode,FullName,gg.total)kk     ");
                        sbSql.Append("  on kk.Vchcode=a.Vchcode ");
                        // Uses the same filters as the "11" draft branch, including the multi-code
                        // IN list.
                        sbSql.Append(" where a.vchcode in(" + BillNumberList + ")  and draft ='1' and RedWord='F'    and VchType='" + BillTypeID + "'  " + SortStr);
                    }
                    else if (BillTypeID == "17" || BillTypeID == "24")//17调拨单
                    {

                        // Column aliases are bound to d2 and d exactly as in the "12" branch, but
                        // the joins below are reversed.
                        sbSql.Append(" select  '" + BillTypeID + "' BillTypeID,'" + BillNumberID + "' BillID,a.VchType BillType,d2.TypeID kTypeID2_,d2.FullName KTypeName2,'" + PayMoneyAccount + "' PayMoneyAccount,'" + TotalFun + "' atyeptotal,'" + FullName + "' FullName,a.VipCardID,VipCards.CardNo, a.Preferential, a.BranchId STypeID,branch.Name STypeName ,kk.AtypeId,kk.FullName,kk.UserCode,kk.atyeptotal,a.Preferential,c.typeid as bTypeID_,isnull(c.fullname,'') AS BTypeName,isnull(f.fullname,'') AS ETypeName,e.typeid as dTypeID_,isnull(e.FullName,'') AS DTypeName,d.typeid AS  kTypeID_,isnull(d.fullname,'') AS KTypeName, ISNULL(a.Comment,'') AS  Commnet, a.etypeid AS eTypeID_, ");
                        sbSql.Append(" ISNULL(a.summary,'') AS Explain, ISNULL(a.Number,'') AS BillCode, CONVERT(varchar(10),a.Date,121) BillDate,  ");
                        // abs is applied to qty again in this branch, so sign is dropped in
                        // SumQty.
                        sbSql.Append(" CASE WHEN Cast(abs(a.qty)  as int)= abs(a.qty)  THEN Cast(Cast(abs(a.qty)  as decimal(20,8)) as varchar(2000)) ELSE Cast(Cast(abs(a.qty)  as decimal(20,8)) as varchar(2000)) END as SumQty,   ");
                        sbSql.Append(" CASE WHEN Cast( a.Preferential+a.Total as int)= a.Preferential+a.Total THEN Cast(Cast(a.Preferential+a.Total as decimal(20,8)) as varchar(2000))  ");
                        sbSql.Append(" ELSE Cast(Cast(a.Preferential+a.Total as decimal(20,8)) as varchar(2000)) END as SumTotal,   ");
                        sbSql.Append(" CASE WHEN Cast( a.Preferential as int)= a.Preferential THEN Cast(Cast( a.Preferential as decimal(20,8)) as varchar(2000))ELSE Cast(Cast(a.Preferential as decimal(20,8)) as varchar(2000)) END  as FreeTotal , ");
                        sbSql.Append(" CASE WHEN Cast(a.Total as int)=a.Total THEN Cast(Cast( a.Total  as decimal(20,8)) as varchar(2000)) ELSE Cast(Cast(a.Total  as decimal(20,8)) as varchar(2000)) END as BillTotal ,   ");
                        sbSql.Append(" CASE WHEN Cast(a.AtypeTotal as int)=a.AtypeTotal   THEN Cast(Cast( a.AtypeTotal   as decimal(20,8)) as varchar(2000))   ");
                        sbSql.Append("  ELSE Cast(Cast(a.AtypeTotal   as decimal(20,8)) as varchar(2000)) END  as ReTotal    ");
                        sbSql.Append(" from Dlyndx a   LEFT JOIN dbo.Atype t ON t.TypeID=a.AtypeId   LEFT JOIN VipCards ON CardID=a.VipCardID left join Branch on Branch.BranchID=a.BranchId  left join Department e on a.DTypeId=e.typeid left join employee b on a.InputNo=b.typeId    ");
                        // Here d2 is joined on ktypeid and d on ktypeid2. As a result,
                        // kTypeID2_/KTypeName2 report ktypeid's stock and kTypeID_/KTypeName
                        // report ktypeid2's stock, the reverse of the "12" branch.
                        sbSql.Append("  left join Stock d2 on a.ktypeid=d2.typeId left join btype c on a.btypeid=c.typeId left join Stock d on a.ktypeid2=d.typeId  left join employee f on f.typeid=a.etypeid   ");
                        sbSql.Append("  left join  (select vchcode,AtypeId,UserCode,FullName,gg.total atyeptotal from (select vchcode,AtypeId,total from  bakdly where  ");
                        sbSql.Append("  UsedType='2')gg  ");
                        sbSql.Append(" left join Atype      on  Atype.TypeID=AtypeId     and UserCode is not null group by vchcode,AtypeId,UserCode,FullName,gg.total)kk     ");
                        sbSql.Append("  on kk.Vchcode=a.Vchcode ");
                        // This branch compares vchcode with the single escaped BillNumberID rather
                        // than the IN list, so only one bill code can match.
                        sbSql.Append(" where a.vchcode='" + BillNumberID + "'  and draft ='1' and RedWord='F'    and VchType='" + BillTypeID + "'  " + SortStr);
                    }
                    else
                    {
                        // The stock columns are assigned the other way round from the "12" branch:
                        // kTypeID2_/KTypeName2 come from d (ktypeid) and kTypeID_/KTypeName from
                        // d2 (ktypeid2).
                        sbSql.Append(" select  '" + BillTypeID + "' BillTypeID,'" + BillNumberID + "' BillID,a.VchType BillType,d.typeid AS  kTypeID2_,isnull(d.fullname,'') AS KTypeName2,d2.TypeID kTypeID_,d2.FullName KTypeName,'" + PayMoneyAccount + "' PayMoneyAccount,'" + TotalFun + "' atyeptotal,'" + FullName + "' FullName,a.VipCardID,VipCards.CardNo, a.Preferential, a.BranchId STypeID,branch.Name STypeName ,kk.AtypeId,kk.FullName,kk.UserCode,kk.atyeptotal,a.Preferential,c.typeid as bTypeID_,isnull(c.fullname,'') AS BTypeName,isnull(f.fullname,'') AS ETypeName,e.typeid as dTypeID_,isnull(e.FullName,'') AS DTypeName, ISNULL(a.Comment,'') AS  Commnet, a.etypeid AS eTypeID_, ");
                        sbSql.Append(" ISNULL(a.summary,'') AS Explain, ISNULL(a.Number,'') AS BillCode, CONVERT(varchar(10),a.Date,121) BillDate,  ");
                        sbSql.Append(" CASE WHEN Cast(abs(a.qty)  as int)= abs(a.qty)  THEN Cast(Cast(abs(a.qty)  as decimal(20,8)) as varchar(2000)) ELSE Cast(Cast(abs(a.qty)  as decimal(20,8)) as varchar(2000)) END as SumQty,   ");
                        sbSql.Append(" CASE WHEN Cast( a.Preferential+a.Total as int)= a.Preferential+a.Total THEN Cast(Cast(a.Preferential+a.Total as decimal(20,8)) as varchar(2000))  ");
                        sbSql.Append(" ELSE Cast(Cast(a.Preferential+a.Total as decimal(20,8)) as varchar(2000)) END as SumTotal,   ");
                        sbSql.Append(" CASE WHEN Cast( a.Preferential as int)= a.Preferential THEN Cast(Cast( a.Preferential as decimal(20,8)) as varchar(2000))ELSE Cast(Cast(a.Preferential as decimal(20,8)) as varchar(2000)) END  as FreeTotal , ");
                        sbSql.Append(" CASE WHEN Cast(a.Total as int)=a.Total THEN Cast(Cast( a.Total  as decimal(20,8)) as varchar(2000)) ELSE Cast(Cast(a.Total  as decimal(20,8)) as varchar(2000)) END as BillTotal ,   ");
                        sbSql.Append(" CASE WHEN Cast(a.AtypeTotal as int)=a.AtypeTotal   THEN Cast(Cast( a.AtypeTotal   as decimal(20,8)) as varchar(2000))   ");
                        sbSql.Append("  ELSE Cast(Cast(a.AtypeTotal   as decimal(20,8)) as varchar(2000)) END  as ReTotal    ");
                        sbSql.Append(" from Dlyndx a   LEFT JOIN dbo.Atype t ON t.TypeID=a.AtypeId   LEFT JOIN VipCards ON CardID=a.VipCardID left join Branch on Branch.BranchID=a.BranchId  left join Department e on a.DTypeId=e.typeid left join employee b on a.InputNo=b.typeId    ");
                        // The join targets are the same as in the "12" branch; only the aliases in
                        // the select differ.
                        sbSql.Append("  left join Stock d2 on a.ktypeid2=d2.typeId left join btype c on a.btypeid=c.typeId left join Stock d on a.ktypeid=d.typeId  left join employee f on f.typeid=a.etypeid   ");
                        sbSql.Append("  left join  (select vchcode,AtypeId,UserCode,FullName,gg.total atyeptotal from (select vchcode,AtypeId,total from  bakdly where  ");
                        sbSql.Append("  UsedType='2')gg  ");
                        sbSql.Append(" left join Atype      on  Atype.TypeID=AtypeId     and UserCode is not null group by vchcode,AtypeId,UserCode,FullName,gg.total)kk     ");
                        sbSql.Append("  on kk.Vchcode=a.Vchcode ");
                        // Covers every draft BillTypeID other than "11", "12", "17" and "24", and
                        // matches all codes in the IN list.
                        sbSql.Append(" where a.vchcode in(" + BillNumberList + ")  and draft ='1' and RedWord='F'    and VchType='" + BillTypeID + "'  " + SortStr);
                    }
                    // Leaves the switch with the draft select complete; nothing else is appended.
                    break;
                case "Woolprocess": //已存档-----批发销售单
                    // Processed bills differ from drafts in three ways: draft='2', kk reads DlyA
                    // instead of BakDly, and every branch matches one code.
                    if (BillTypeID == "11") //11-----------批发销售单------
                    {
                        // Same column set as the "11" draft select, plus kk.atyeptotal.
                        sbSql.Append(" select  '" + BillTypeID + "' BillTypeID,'" + BillNumberID + "' BillID,'" + PayMoneyAccount + "' PayMoneyAccount,'" + TotalFun + "' atyeptotal,'" + FullName + "' FullName,a.VipCardID,VipCards.CardNo, a.Preferential,  a.BranchId STypeID,branch.Name STypeName ,kk.AtypeId,kk.FullName,kk.UserCode,kk.atyeptotal,a.Preferential,c.typeid as bTypeID_,isnull(c.fullname,'') AS BTypeName,isnull(f.fullname,'') AS ETypeName,e.typeid as dTypeID_,isnull(e.FullName,'') AS DTypeName,d.typeid AS  kTypeID_,isnull(d.fullname,'') AS KTypeName, ISNULL(a.Comment,'') AS  Commnet, a.etypeid AS eTypeID_,  ");
                        sbSql.Append(" ISNULL(a.summary,'') AS Explain, ISNULL(a.Number,'') AS BillCode, CONVERT(varchar(10),a.Date,121) BillDate,  ");
                        sbSql.Append(" CASE WHEN Cast(abs(a.qty)  as int)= abs(a.qty)  THEN Cast(Cast(abs(a.qty)  as decimal(20,8)) as varchar(2000)) ELSE Cast(Cast(abs(a.qty)  as decimal(20,8)) as varchar(2000)) END as SumQty,   ");
                        sbSql.Append(" CASE WHEN Cast( a.Preferential+a.Total as int)= a.Preferential+a.Total THEN Cast(Cast(a.Preferential+a.Total as decimal(20,8)) as varchar(2000))  ");
                        sbSql.Append(" ELSE Cast(Cast(a.Preferential+a.Total as decimal(20,8)) as varchar(2000)) END as SumTotal,   ");
                        sbSql.Append(" CASE WHEN Cast( a.Preferential as int)= a.Preferential THEN Cast(Cast( a.Preferential as decimal(20,8)) as varchar(2000))ELSE Cast(Cast(a.Preferential as decimal(20,8)) as varchar(2000)) END  as FreeTotal , ");
                        sbSql.Append(" CASE WHEN Cast(a.Total as int)=a.Total THEN Cast(Cast( a.Total  as decimal(20,8)) as varchar(2000)) ELSE Cast(Cast(a.Total  as decimal(20,8)) as varchar(2000)) END as BillTotal ,   ");
                        sbSql.Append(" CASE WHEN Cast(a.AtypeTotal as int)=a.AtypeTotal   THEN Cast(Cast( a.AtypeTotal   as decimal(20,8)) as varchar(2000))   ");
                        sbSql.Append("  ELSE Cast(Cast(a.AtypeTotal   as decimal(20,8)) as varchar(2000)) END  as ReTotal    ");
                        sbSql.Append(" from Dlyndx a   LEFT JOIN dbo.Atype t ON t.TypeID=a.AtypeId  LEFT JOIN VipCards ON CardID=a.VipCardID  left join Branch on Branch.BranchID=a.BranchId  left join Department e on a.DTypeId=e.typeid left join employee b on a.InputNo=b.typeId    ");
                        sbSql.Append(" left join btype c on a.btypeid=c.typeId left join Stock d on a.ktypeid=d.typeId  left join employee f on f.typeid=a.etypeid  ");
                        // kk draws from DlyA here, the same table the account-totals query used
                        // for "Woolprocess".
                        sbSql.Append("   left join  (select vchcode,AtypeId,UserCode,FullName,gg.total atyeptotal from (select vchcode,AtypeId,total from  DlyA where  ");
                        sbSql.Append("   UsedType='2')gg  ");
                        sbSql.Append("  left join Atype      on  Atype.TypeID=AtypeId     and UserCode is not null group by vchcode,AtypeId,UserCode,FullName,gg.total)kk    ");
                        sbSql.Append("  on kk.Vchcode=a.Vchcode  ");
                        // Only draft='2' rows whose vchcode equals the whole escaped BillNumberID
                        // are returned.
                        sbSql.Append(" where a.vchcode='" + BillNumberID + "'  and draft ='2' and RedWord='F'    and VchType='" + BillTypeID + "'  " + SortStr);
                    }
                    else if (BillTypeID == "17" || BillTypeID == "24")
                    {
                        //------------------17调拨单------------------
                        sbSql.Append(" select   '" + BillTypeID + "' BillTypeID,'" + BillNumberID + "' BillID, d2.TypeID kTypeID_,d2.FullName KTypeName,'" + PayMoneyAccount + "' PayMoneyAccount,'" + TotalFun + "' atyeptotal,'" + FullName + "' FullName,a.VipCardID,VipCards.CardNo, a.Preferential,  a.BranchId STypeID,branch.Name STypeName ,kk.AtypeId,kk.FullName,kk.UserCode,kk.atyeptotal,a.Preferential,c.typeid as bTypeID_,isnull(c.fullname,'') AS BTypeName,isnull(f.fullname,'') AS ETypeName,e.typeid as dTypeID_,isnull(e.FullName,'') AS DTypeName,d.typeid AS  kTypeID2_,isnull(d.fullname,'') AS KTypeName2, ISNULL(a.Comment,'') AS  Commnet, a.etypeid AS eTypeID_,  ");
                        // Here kTypeID_/KTypeName come from d2 (ktypeid2) and kTypeID2_/KTypeName2
                        // from d (ktypeid).
                        sbSql.Append(" ISNULL(a.summary ,'') AS Explain, ISNULL(a.Number,'') AS BillCode, CONVERT(varchar(10),a.Date,121) BillDate,  ");
                        sbSql.Append(" CASE WHEN Cast(abs(a.qty)  as int)= abs(a.qty)  THEN Cast(Cast(abs(a.qty)  as decimal(20,8)) as varchar(2000)) ELSE Cast(Cast(abs(a.qty)  as decimal(20,8)) as varchar(2000)) END as SumQty,   ");
                        // When Preferential plus Total is a whole number, SumTotal is cast to
                        // decimal(18,2). So 100 gives '100.00', while 100.5 takes the other branch
                        // and gives '100.50000000'.
                        sbSql.Append(" CASE WHEN Cast( a.Preferential+a.Total as int)= a.Preferential+a.Total THEN Cast(Cast(a.Preferential+a.Total as decimal(18,2)) as varchar(20))  ");
                        sbSql.Append(" ELSE Cast(Cast(a.Preferential+a.Total as decimal(20,8)) as varchar(2000)) END as SumTotal,   ");
                        sbSql.Append(" CASE WHEN Cast( a.Preferential as int)= a.Preferential THEN Cast(Cast( a.Preferential as decimal(20,8)) as varchar(2000))ELSE Cast(Cast(a.Preferential as decimal(20,8)) as varchar(2000)) END  as FreeTotal , ");
                        sbSql.Append(" CASE WHEN Cast(a.Total as int)=a.Total THEN Cast(Cast( a.Total  as decimal(20,8)) as varchar(2000)) ELSE Cast(Cast(a.Total  as decimal(20,8)) as varchar(2000)) END as BillTotal ,   ");
                        sbSql.Append(" CASE WHEN Cast(a.AtypeTotal as int)=a.AtypeTotal   THEN Cast(Cast( a.AtypeTotal   as decimal(20,8)) as varchar(2000))   ");
                        sbSql.Append("  ELSE Cast(Cast(a.AtypeTotal   as decimal(20,8)) as varchar(2000)) END  as ReTotal    ");
                        sbSql.Append(" from Dlyndx a  LEFT JOIN dbo.Atype t ON t.TypeID=a.AtypeId   LEFT JOIN VipCards ON CardID=a.VipCardID left join Branch on Branch.BranchID=a.BranchId  left join Department e on a.DTypeId=e.typeid left join employee b on a.InputNo=b.typeId    ");
                        // d2 is joined on ktypeid2 and d on ktypeid, so the column swap comes only
                        // from the aliases above.
                        sbSql.Append("  left join Stock d2 on a.ktypeid2=d2.typeId left join btype c on a.btypeid=c.typeId left join Stock d on a.ktypeid=d.typeId  left join employee f on f.typeid=a.etypeid  ");
                        sbSql.Append("   left join  (select vchcode,AtypeId,UserCode,FullName,gg.total atyeptotal from (select vchcode,AtypeId,total from  DlyA where  ");
                        sbSql.Append("   UsedType='2')gg  ");
                        sbSql.Append("  left join Atype      on  Atype.TypeID=AtypeId     and UserCode is not null group by vchcode,AtypeId,UserCode,FullName,gg.total)kk    ");
                        sbSql.Append("  on kk.Vchcode=a.Vchcode  ");
                        sbSql.Append(" where a.vchcode='" + BillNumberID + "'  and draft ='2' and RedWord='F'    and VchType='" + BillTypeID + "'  " + SortStr);
                    }
                    else
                    {
                        // Unlike the 17/24 branch, d2 (ktypeid2) feeds kTypeID2_/KTypeName2 and d
                        // (ktypeid) feeds kTypeID_/KTypeName.
                        sbSql.Append(" select   '" + BillTypeID + "' BillTypeID,'" + BillNumberID + "' BillID, d2.TypeID kTypeID2_,d2.FullName KTypeName2,'" + PayMoneyAccount + "' PayMoneyAccount,'" + TotalFun + "' atyeptotal,'" + FullName + "' FullName,a.VipCardID,VipCards.CardNo, a.Preferential,  a.BranchId STypeID,branch.Name STypeName ,kk.AtypeId,kk.FullName,kk.UserCode,kk.atyeptotal,a.Preferential,c.typeid as bTypeID_,isnull(c.fullname,'') AS BTypeName,isnull(f.fullname,'') AS ETypeName,e.typeid as dTypeID_,isnull(e.FullName,'') AS DTypeName,d.typeid AS  kTypeID_,isnull(d.fullname,'') AS KTypeName, ISNULL(a.Comment,'') AS  Commnet, a.etypeid AS eTypeID_,  ");
                        sbSql.Append(" ISNULL(a.summary ,'') AS Explain, ISNULL(a.Number,'') AS BillCode, CONVERT(varchar(10),a.Date,121) BillDate,  ");
                        sbSql.Append(" CASE WHEN Cast(abs(a.qty)  as int)= abs(a.qty)  THEN Cast(Cast(abs(a.qty)  as decimal(20,8)) as varchar(2000)) ELSE Cast(Cast(abs(a.qty)  as decimal(20,8)) as varchar(2000)) END as SumQty,   ");
                        // Uses the same two-precision SumTotal rule as the 17/24 processed branch.
                        sbSql.Append(" CASE WHEN Cast( a.Preferential+a.Total as int)= a.Preferential+a.Total THEN Cast(Cast(a.Preferential+a.Total as decimal(18,2)) as varchar(20))  ");
                        sbSql.Append(" ELSE Cast(Cast(a.Preferential+a.Total as decimal(20,8)) as varchar(2000)) END as SumTotal,   ");
                        sbSql.Append(" CASE WHEN Cast( a.Preferential as int)= a.Preferential THEN Cast(Cast( a.Preferential as decimal(20,8)) as varchar(2000))ELSE Cast(Cast(a.Preferential as decimal(20,8)) as varchar(2000)) END  as FreeTotal , ");
                        sbSql.Append(" CASE WHEN Cast(a.Total as int)=a.Total THEN Cast(Cast( a.Total  as decimal(20,8)) as varchar(2000)) ELSE Cast(Cast(a.Total  as decimal(20,8)) as varchar(2000)) END as BillTotal ,   ");
                        sbSql.Append(" CASE WHEN Cast(a.AtypeTotal as int)=a.AtypeTotal   THEN Cast(Cast( a.AtypeTotal   as decimal(20,8)) as varchar(2000))   ");
                        sbSql.Append("  ELSE Cast(Cast(a.AtypeTotal   as decimal(20,8)) as varchar(2000)) END  as ReTotal    ");
                        sbSql.Append(" from Dlyndx a  LEFT JOIN dbo.Atype t ON t.TypeID=a.AtypeId   LEFT JOIN VipCards ON CardID=a.VipCardID left join Branch on Branch.BranchID=a.BranchId  left join Department e on a.DTypeId=e.typeid left join employee b on a.InputNo=b.typeId    ");
                        sbSql.Append("  left join Stock d2 on a.ktypeid2=d2.typeId left join btype c on a.btypeid=c.typeId left join Stock d on a.ktypeid=d.typeId  left join employee f on f.typeid=a.etypeid  ");
                        sbSql.Append("   left join  (select vchcode,AtypeId,UserCode,FullName,gg.total atyeptotal from (select vchcode,AtypeId,total from  DlyA where  ");
                        sbSql.Append("   UsedType='2')gg  ");
                        sbSql.Append("  left join Atype      on  Atype.TypeID=AtypeId     and UserCode is not null group by vchcode,AtypeId,UserCode,FullName,gg.total)kk    ");
                        sbSql.Append("  on kk.Vchcode=a.Vchcode  ");
                        // Matches one code with draft='2', like the other processed branches.
                        sbSql.Append(" where a.vchcode='" + BillNumberID + "'  and draft ='2' and RedWord='F'    and VchType='" + BillTypeID + "'  " + SortStr);
                    }
                    break;
                // Orders read DlyNdxOrder and take quantity and money from BakDlyOrder sums. The
                // strings built from the account-totals query are not used here, because Dtype was
                // empty.
                case "Woolorder": //订单
                    //--------------599批发销售订单
                    sbSql.Append("    select  '" + BillTypeID + "' BillTypeID,a.todate,  a.BranchId STypeID,branch.Name STypeName,a.Vchcode BillID,a.VchType BillType, a.inputno CheckID,e2.fullname CheckName, c.typeid bTypeID_,f.typeid eTypeID_,e.typeid dTypeID_, isnull(c.fullname,'') AS BTypeName,f.typeid as eTypeID_, isnull(f.fullname,'') AS ETypeName,e.typeid as dTypeID_,  isnull(e.fullname,'') AS DTypeName,  ");
                    // For VchType '211' the two stock pairs swap: kTypeID_ takes KtypeId2 and its
                    // name from s2, while kTypeID2_ takes KtypeId and its name from d.
                    sbSql.Append("  case when a.VchType='211' then a.KtypeId2 else   d.typeid end AS  kTypeID_,");
                    sbSql.Append("  case when a.VchType='211' then s2.fullname else  isnull(d.fullname,'') end AS KTypeName,");
                    sbSql.Append(" case when a.VchType='211' then a.KtypeId  else a.ktypeid2 end kTypeID2_,");
                    sbSql.Append(" case when a.VchType='211' then isnull(d.fullname,'') else  s2.fullname end KTypeName2, ");
                    // PayMoneyAccount is the name of the first account returned among BakDly lines
                    // of the listed bills that have this VchType and UsedType='2'. It is NULL when
                    // none exist.
                    sbSql.Append(" (select top 1 ac.fullname  from BakDly c,atype ac where c.vchcode in(" + BillNumberList + ") and c.vchtype='" + BillTypeID + "' and c.atypeid=ac.typeid and c.usedtype='2' ) as PayMoneyAccount,  ISNULL(a.comment,'') AS  Commnet, ISNULL(a.summary,'') AS Explain, ISNULL(a.Number,'') AS BillCode, CONVERT(varchar(10),a.date,121) billdate,     ");
                    // g.qty and g.Total are per-bill sums from BakDlyOrder, and abs drops their
                    // sign.
                    sbSql.Append("  CASE WHEN Cast(abs(g.qty)  as int)= abs(g.qty)  THEN Cast(Cast(abs(g.qty)  as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(g.qty)  as decimal(20,8)) as varchar(2000)) END as SumQty,    ");
                    sbSql.Append("  CASE WHEN Cast( abs(g.Total) as int)= abs(g.Total) THEN Cast(Cast( abs(g.Total) as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(g.Total) as decimal(20,8)) as varchar(2000)) END as SumTotal,    ");
                    // FreeTotal is abs(h.YouHui). It is NULL when the bill has no line with the
                    // listed account ID, because h then has no row.
                    sbSql.Append("  CASE WHEN Cast( abs(h.YouHui) as int)= abs(h.YouHui) THEN Cast(Cast( abs(h.YouHui) as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(h.YouHui) as decimal(20,8)) as varchar(2000)) END  as FreeTotal ,  ");
                    // BillTotal is abs(g.Total) minus abs(h.YouHui). For example, Total -300 and
                    // YouHui 20 give '280.00000000'; a missing h row makes this NULL.
                    sbSql.Append("  CASE WHEN Cast(abs(g.Total)-abs(h.YouHui) as int)=abs(g.Total)-abs(h.YouHui)  THEN Cast(Cast( abs(g.Total)-abs(h.YouHui)  as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(g.Total)-abs(h.YouHui)  as decimal(20,8)) as varchar(2000)) END as BillTotal ,    ");
                    // ReTotal repeats SumTotal, the absolute line total.
                    sbSql.Append("  case WHEN Cast( abs(g.Total) as int)= abs(g.Total) THEN Cast(Cast( abs(g.Total) as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(g.Total) as decimal(20,8)) as varchar(2000)) END as ReTotal     ");
                    sbSql.Append("  from DlyNdxOrder a  left join Branch on Branch.BranchID=a.BranchId   ");
                    sbSql.Append("  left join Department e on a.Dtypeid=e.typeid     ");
                    sbSql.Append("  left join employee b on a.etypeid=b.typeId    left join Stock s2  on a.ktypeid2=s2.typeId left join  employee e2 on  e2.typeid=a.InputNo  ");
                    sbSql.Append("   left join Stock d2  on a.ktypeid2=d2.typeId left join  employee f2 on  f2.typeid=a.InputNo   ");
                    sbSql.Append("   left join  employee f on  f.typeid=a.etypeid left join btype c on a.btypeid=c.typeId left join Stock d on a.ktypeid=d.typeId left join  ");
                    // g collapses each bill's BakDlyOrder lines into one row, so each order header
                    // joins at most one g row.
                    sbSql.Append("   (select Vchcode,SUM(Qty) AS qty, SUM(Total) AS Total FROM     ");
                    sbSql.Append("  BakDlyOrder      ");
                    sbSql.Append("   where Vchcode in(" + BillNumberList + ")  GROUP BY Vchcode ) g ON g.Vchcode=a.Vchcode LEFT JOIN    ");
                    // YouHui is minus the sum of qty times (1 - Discount) over the listed
                    // account's lines. For example, qty 100 and Discount 0.9 give -10.
                    sbSql.Append("  (select Vchcode,-SUM(qty*(1-Discount)) AS YouHui FROM BakDlyOrder where ATypeid='0000100001' and Vchcode in(" + BillNumberList + ")  GROUP BY Vchcode ) h ON  h.Vchcode=a.Vchcode   ");
                    sbSql.Append("  left join (select  Vchcode,SUM(TOTAL) AS SKTOTAL FROM BakDlyOrder    ");
                    sbSql.Append("   where ( ATypeid LIKE '0000100003%' OR ATypeid LIKE '0000100004%' ) and Vchcode in(" + BillNumberList + ")  GROUP BY Vchcode ) i   ON i.Vchcode=a.Vchcode ");
                    sbSql.Append("  where       ");
                    // The sort suffix is rewritten to use the g sums, since DlyNdxOrder is aliased
                    // a but quantity and total come from g. For example, SortID "3" becomes "
                    // order by abs(g.Total) desc ".
                    sbSql.Append("  a.vchcode in(" + BillNumberList + ")  and vchtype='" + BillTypeID + "'   " + SortStr.Replace("abs(a.qty)", "abs(g.qty)").Replace("a.Preferential+a.Total", "abs(g.Total)"));
                    break;
                default:
                    sbSql.Append(" ");
                    break;
            }
            // The assembled text is executed through the helper for DbName, and the table it
            // returns is the method's result.
            DataTable dt = new DataTable();
            dt = SQLDBManger.getDbHelper(DbName).sql_table(sbSql.ToString(), dt);
            return dt;
        }

        /// <summary>
        /// Splits on commas, trims each piece, doubles its single quotes and wraps it in quotes,
        /// then rejoins the pieces with commas. For example, " 12, 3'4" gives "'12','3''4'". An
        /// empty string gives "''", and the caller only passes a non-null value.
        /// </summary>
        private static string ToSqlInList(string values)
        {
            return string.Join(",", values.Split(',').Select(v => "'" + v.Trim().Replace("'", "''") + "'").ToArray());
        }
    }
}
