/*
 * Builds SQL text for the phone-side stock, sales, account and VIP-card reports of this board,
 * runs it through SQLDBManger.getDbHelper(DbName), and returns the resulting DataTable. Several
 * methods first call getUserPower, which can overwrite the permission flags passed by ref (class
 * fields, or same-named parameters where a method declares them). Those flags then decide whether
 * rights tables such as Belrator_KRight or Belrator_PRight are joined in. Text inputs are passed
 * through EscapeSql before they are concatenated into the query. A SortID code from "1" to "6"
 * selects an ORDER BY clause, and any other code leaves the rows unordered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Globalization;
using DBUtility.DBManager;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 90号板
    /// </summary>
    public partial class ERPA8Top90 : BasePhoneInterface
    {

        /// <summary>
        /// 库存分类报表
        /// </summary>
        public override DataTable GetStockAreaReport(string DbName,string SortID, string KTypeID_, string PTypeID_, string STypeID_, string KNum, string LoginID, string CargoID)
        {
            // KNum here is the method parameter, and it is passed by ref, so getUserPower can
            // replace the caller's value. PNum, BNum and the other flags refer to the class
            // members.
            getUserPower(DbName,LoginID,ref PNum, ref BNum,ref  KNum, ref ANum, ref SNum, ref ENum);
            KTypeID_ = EscapeSql(KTypeID_);
            PTypeID_ = EscapeSql(PTypeID_);
            STypeID_ = EscapeSql(STypeID_);

            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();
            string SortIDString = "";
            // A null SortID, or a code outside "1"–"6", leaves SortIDString empty, so the query
            // has no ORDER BY. For example, "5" sorts by the average price Sum(Total)/Sum(Qty),
            // rounded to DECIMAL(10,2), in descending order.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")//按数量降序
                    SortIDString = " order by cast(Sum(GS.Qty) as DECIMAL(10,2)) desc ";
                else if (SortID.ToString().Trim() == "2")//按数量升序
                    SortIDString = " order by cast(Sum(GS.Qty) as DECIMAL(10,2)) asc  ";
                else if (SortID.ToString().Trim() == "3")//按总额降序
                    SortIDString = " order by cast(Sum(Total) as DECIMAL(10,2)) desc  ";
                else if (SortID.ToString().Trim() == "4")//按总额升序
                    SortIDString = " order by cast(Sum(Total) as DECIMAL(10,2)) asc  ";
                else if (SortID.ToString().Trim() == "5")//按单价降序
                    SortIDString = " order by cast(Sum(Total)/Sum(GS.Qty) as DECIMAL(10,2)) desc  ";
                else if (SortID.ToString().Trim() == "6")//按单价升序
                    SortIDString = " order by cast(Sum(Total)/Sum(GS.Qty) as DECIMAL(10,2)) asc  ";
            }

            string verificationStockWhere = "";
            string verificationPTypeWhere = "";
            // An empty STypeID_ still adds a clause, "like '%'". That matches every row with a
            // non-null STypeID, so the rest of the query can always rely on this fragment starting
            // with "and".
            if (STypeID_.ToString().Trim() == "")
            {
                verificationPTypeWhere = "   and S.STypeID like  '" + STypeID_ + "%'  ";
            }
            else
            {
                // A comma list becomes one OR group inside parentheses. For example, "01,02,03"
                // gives "And ( S.STypeID like '01%' or S.STypeID like '02%' or S.STypeID like
                // '03%' )". Split on a string that contains a comma always yields at least two
                // parts, so the bracket opened at index 0 is always closed by the last part. A
                // trailing comma makes the last part empty, which turns it into '%'.
                if (STypeID_.ToString().Contains(","))
                {
                    string[] sArray = STypeID_.Split(',');
                    for (int i = 0; i < sArray.Length; i++)
                    {
                        if (i == 0)
                        {
                            verificationPTypeWhere = verificationPTypeWhere + "  And ( S.STypeID like '" + sArray[i] + "%'  ";
                        }
                        else if (i == sArray.Length - 1)
                        {
                            verificationPTypeWhere = verificationPTypeWhere + "  or S.STypeID like '" + sArray[i] + "%' ) ";
                        }
                        else
                        {
                            verificationPTypeWhere = verificationPTypeWhere + "  or S.STypeID like '" + sArray[i] + "%'  ";
                        }
                    }
                }
                else
                {
                    verificationPTypeWhere = "   and S.STypeID like  '" + STypeID_ + "%'  ";
                }
            }

            // Builds the warehouse filter on GS.KTypeID with exactly the same rules as the STypeID
            // filter above: an empty value gives '%', a single value gives a prefix match, and a
            // comma list gives a bracketed OR group.
            if (KTypeID_.ToString().Trim() == "")
            {
                verificationStockWhere = "   and GS.KTypeID Like  '" + KTypeID_ + "%'  ";
            }
            else
            {
                if (KTypeID_.ToString().Contains(","))
                {
                    string[] sArray = KTypeID_.Split(',');
                    for (int i = 0; i < sArray.Length; i++)
                    {
                        if (i == 0)
                        {
                            verificationStockWhere = verificationStockWhere + "  and (GS.KTypeID Like  '" + sArray[i] + "%' ";
                        }
                        else if (i == sArray.Length - 1)
                        {
                            verificationStockWhere = verificationStockWhere + "  or GS.KTypeID like '" + sArray[i] + "%' ) ";
                        }
                        else
                        {
                            verificationStockWhere = verificationStockWhere + "  or GS.KTypeID like '" + sArray[i] + "%'  ";
                        }
                    }
                }
                else
                {
                    verificationStockWhere = "   and GS.KTypeID Like  '" + KTypeID_ + "%'  ";
                }
            }

            // Rows are grouped per product and warehouse. Both branches of each CASE produce the
            // sum cast to decimal(18,2) and then to text, so a quantity of 5 comes back as "5.00".
            // Price is Sum(Total)/Sum(Qty); for example, a total of 30 over a quantity of 4 gives
            // "7.50".
            sb.Append("   Select  P.TypeID as PTypeID_,P.FullName as PTypeName, P.Standard PStandard  , P.Type  PType,s.TypeID as KTypeID_,s.FullName as KTypeName,c.fullname as Unit,   ");
            sb.Append("  CASE WHEN Cast(Sum(GS.Qty)  as int)=Sum(GS.Qty)  THEN Cast(Cast(Sum(GS.Qty)  as decimal(18,2)) as varchar(20))   ");
            sb.Append("  ELSE Cast(Cast(Sum(GS.Qty)  as decimal(18,2)) as varchar(20)) END as Qty,    CASE WHEN Cast(Sum(Total)/Sum(GS.Qty) as int)=Sum(Total)/Sum(GS.Qty)  ");
            sb.Append("  THEN Cast(Cast(Sum(Total)/Sum(GS.Qty) as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(Sum(Total)/Sum(GS.Qty) as decimal(18,2)) as varchar(20)) END as Price,   ");
            sb.Append("  CASE WHEN Cast(Sum(Total) as int)=Sum(Total)  THEN Cast(Cast(Sum(Total) as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(Sum(Total) as decimal(18,2)) as varchar(20)) END  as Total    ");
            // PType_Units_Ext is joined with IsDefaultUnit='1' so that each product contributes
            // the name of its default unit as Unit, which also becomes a grouping column.
            sb.Append("  From GoodsStocks GS,PType P,Stock S ,PType_Units_Ext b  ,PType_Units c ");
            // The two sonnum branches share the same PTypeID prefix, so together they accept every
            // product under that prefix whatever its sonnum value. Only stock lines with a
            // non-zero quantity are included.
            sb.Append("  Where P.typeid=b.ptypeid and b.IsDefaultUnit='1' and b.unitsid=c.unitsid and GS.PTypeID=P.TypeID and GS.KTypeID=s.TypeID And P.Deleted='0'  and   ((GS.PTypeID Like '" + PTypeID_ + "%' and P.sonnum='0')   ");
            sb.Append("  Or (GS.PTypeID Like '" + PTypeID_ + "%' and P.sonnum<>'0')) " + verificationStockWhere + verificationPTypeWhere + "  and GS.Qty!='0'   ");
            sb.Append("  Group By P.TypeID,s.TypeID  ,s.FullName,P.FullName,c.fullname,P.Standard , P.Type  " + SortIDString);
            return SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dt);
        }

        public override DataTable GetXNStockAreaReport(string DbName, string SortID, string STypeID_, string KTypeID_, string PTypeID_, string KNum, string PNum, string LoginID)
        {
            // PNum and KNum are parameters of this method, so getUserPower can overwrite them
            // before they reach XNStockRightsWhere below.
            getUserPower(DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            STypeID_ = EscapeSql(STypeID_);
            KTypeID_ = EscapeSql(KTypeID_);
            PTypeID_ = EscapeSql(PTypeID_);
            DataTable dt = new DataTable();
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            string SortIDString = "";

            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")//按数量降序
                    SortIDString = " order by cast(Qty as DECIMAL(10,2)) desc ";
                else if (SortID.ToString().Trim() == "2")//按数量升序
                    SortIDString = " order by cast(Qty as DECIMAL(10,2)) asc  ";
                else if (SortID.ToString().Trim() == "3")//按总额降序
                    SortIDString = " order by cast(Total as DECIMAL(10,2)) desc  ";
                else if (SortID.ToString().Trim() == "4")//按总额升序
                    SortIDString = " order by cast(Total as DECIMAL(10,2)) asc  ";
                else if (SortID.ToString().Trim() == "5")//按单价降序
                    SortIDString = " order by cast(Price as DECIMAL(10,2)) desc  ";
                else if (SortID.ToString().Trim() == "6")//按单价升序
                    SortIDString = " order by cast(Price as DECIMAL(10,2)) asc  ";
            }


            // KTypeWhere is a subquery of allowed warehouse ids, reached through the STypeID_
            // chain of functions. When KTypeID_ is given, f_split breaks it on commas and keeps
            // only warehouses whose id starts with one of the pieces. For example, "01,02" keeps
            // ids that start with 01 or 02.
            string KTypeWhere = "";
            if (KTypeID_ == "")
            {
                KTypeWhere = "  SELECT k.TypeId FROM F_GetManDetailKTypeSType('00001') k INNER JOIN ( SELECT A.Typeid FROM F_GetAllBaseTypeId('" + STypeID_ + "',11)  AS A  INNER JOIN (SELECT Typeid FROM F_GetManDetailSType('00001')) s  ON A.TypeId=s.Typeid) s ON k.STypeId=s.TypeId  ";
            }
            else
            {
                KTypeWhere = " SELECT k.TypeId FROM F_GetManDetailKTypeSType('00001') k  INNER JOIN (SELECT A.Typeid FROM F_GetAllBaseTypeId('" + STypeID_ + "',11) AS A  INNER JOIN (SELECT Typeid FROM F_GetManDetailSType('00001')) s  ON A.TypeId=s.Typeid) s ON k.STypeId=s.TypeId  INNER JOIN (SELECT A FROM f_split('" + KTypeID_ + "',',')) K1 ON K.TypeId LIKE K1.A + '%'";
            }
            if (STypeID_ == "")
            {
                STypeID_ = "00000";
            }

            sb.Append(" SELECT S.Fullname AS KTypeName, p.Standard PStandard,p.type PType, P.FullName AS PTypeName, C.PTypeid PTypeID_,'' as Unit, C.Ktypeid KTypeID_,cast( C.Qty as decimal(18,2)) as Qty, ");
            sb.Append(" cast( C.Total as decimal(18,2)) Total, cast(	C.Price as decimal(18,2)) Price  ");
            sb.Append(" FROM  ");
            sb.Append(" ( ");
            // Price per product and warehouse comes from GoodsStocks as sum(total)/sum(qty), or 0
            // when the quantity sums to 0. Quantity comes from GoodsStocks_Qty, and Total is that
            // quantity multiplied by the price. For example, 100/4 gives a price of 25, and a
            // GoodsStocks_Qty sum of 6 then gives a Total of 150.
            sb.Append(" SELECT q.PtypeId AS PTypeid, q.KtypeId, SUM(q.Qty) AS Qty, (SUM(Q.qty)*g.price) AS Total, g.price AS Price ");
            sb.Append("  FROM    ");
            sb.Append(" (SELECT PtypeId,KtypeId, case when sum(qty)=0 then 0 else sum(total)/sum(qty) end as price FROM dbo.GoodsStocks GROUP BY PtypeId,KtypeId)g ");
            sb.Append(" INNER JOIN dbo.GoodsStocks_Qty Q ON  g.KtypeId=q.KTypeID AND g.PtypeId=q.PTypeID	   ");
            sb.Append(" Inner Join F_GetManPTypeAll('00001') p1 on (p1.typeid=g.Ptypeid) ");
            sb.Append(" Inner Join (");
            sb.Append(" " + KTypeWhere + " )sk on (sk.typeid=g.ktypeid)  ");
            // With a comma list, the prefix test on sk.TypeId collapses to '%' because the f_split
            // join has already limited the warehouses. A single id is applied here as a prefix
            // instead. XNStockRightsWhere adds the permission filter on the product and warehouse
            // columns.
            sb.Append(" WHERE g.Ptypeid like '" + PTypeID_ + "%'  and sk.TypeId like '" + (KTypeID_.Contains(",") ? "" : KTypeID_) + "%' " + XNStockRightsWhere("g.Ptypeid", "g.KtypeId", LoginID, PNum, KNum));
            sb.Append(" GROUP BY q.PtypeId, q.KtypeId,g.price ");
            sb.Append(" ) C INNER JOIN	dbo.PType P ON (C.PTypeid = P.Typeid ) ");
            // SortIDString refers to the outer aliases Qty, Total and Price, so it is appended
            // after the final join instead of inside the grouped subquery.
            sb.Append(" 	INNER JOIN	dbo.Stock S ON (C.KTypeid = S.typeid)  " + SortIDString);


            return SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dt);
        }

        public override DataTable GetXNStockReport(string DbName, string SortID, string STypeID_, string KTypeID_, string PTypeID_, int j, string UserId, string PNum, string KNum)
        {
            // SortID is dereferenced without a null check, so it must not be null. Codes "1"–"4"
            // sort by quantity or total, and anything else falls back to "order by sortid". This
            // clause text is handed to the procedure through the ORDER entry.
            string SortIDString = "";

            if (SortID.ToString().Trim() == "1")//按数量降序
                SortIDString = " order by cast(Qty as DECIMAL(10,2)) desc ";
            else if (SortID.ToString().Trim() == "2")//按数量升序
                SortIDString = " order by cast(Qty as DECIMAL(10,2)) asc  ";
            else if (SortID.ToString().Trim() == "3")//按总额降序
                SortIDString = " order by cast(Total as DECIMAL(10,2)) desc  ";
            else if (SortID.ToString().Trim() == "4")//按总额升序
                SortIDString = " order by cast(Total as DECIMAL(10,2)) asc  ";
            else
                SortIDString = " order by  sortid ";

            string startdate = "";
            // The date range is read from SchemeDetail entries for scheme '4'. The first row's
            // value is used when present; otherwise the variable stays empty.
            string CONSql = "   SELECT DataValue FROM  SchemeDetail WHERE DataField ='startdate' AND  SchemeId='4' AND ControlType='DateEdit' ";
            DataTable dt_ = SQLDBManger.getDbHelper(DbName).Query(CONSql).Tables[0];
            // Any error while reading the row is swallowed, which leaves startdate empty so that
            // the fallback below applies.
            try
            {
                if (dt_.Rows.Count > 0)
                {
                    startdate = dt_.Rows[0][0].ToString();
                }
            }
            catch
            {
            }
            string enddate = "";

            CONSql = "   SELECT DataValue FROM  SchemeDetail WHERE DataField ='enddate' AND  SchemeId='4' AND ControlType='DateEdit' ";
            DataTable dt__ = SQLDBManger.getDbHelper(DbName).Query(CONSql).Tables[0];
            try
            {
                if (dt__.Rows.Count > 0)
                {
                    enddate = dt__.Rows[0][0].ToString();
                }

            }
            catch
            {
            }
            // Either missing bound becomes today's date in yyyy-MM-dd form. With both settings
            // absent, the range covers only the current day.
            if (startdate.ToString() == "")
            {
                startdate = System.DateTime.Now.ToString("yyyy-MM-dd");
            }
            if (enddate.ToString() == "")
            {
                enddate = System.DateTime.Now.ToString("yyyy-MM-dd");
            }
            // Every report input, the fixed bill-type list, the unit conversion mode and the sort
            // clause are gathered by name into this dictionary. sql_table_erp receives it together
            // with the procedure name Belrator_VirtualStockStatus.
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("OperatorID", UserId);
            dic.Add("Parid", PTypeID_);
            dic.Add("szKtypeId", KTypeID_);
            dic.Add("sortfield", "");
            dic.Add("stypeid", STypeID_);
            dic.Add("virtualqtysql", "");
            dic.Add("unitconvert", "3");
            dic.Add("billtype", "11,45,305,160,140,142,141,215,402,403");
            dic.Add("startdate", startdate);
            dic.Add("enddate", enddate);
            dic.Add("showstockstop", "0");
            dic.Add("ORDER", SortIDString);
            DataTable dtGet = new DataTable();
            return SQLDBManger.getDbHelper(DbName).sql_table_erp("Belrator_VirtualStockStatus", dtGet, dic);
        }

        public override DataTable GetSaleTotalReport(string DbName, string stypeid, string BeginDate, string EndDate)
        {
            BeginDate = EscapeSql(BeginDate);
            EndDate = EscapeSql(EndDate);
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();

            // Three single-row derived tables are cross-joined: fffg (sales), ffff (collections)
            // and ggg (payments). Grouping by fffg.saleCount therefore returns one row. ISNULL
            // turns missing sums into '0'.
            sb.Append("   selecT fffg.saleCount,isnull( cast( sum(fffg.saleqty) as DECIMAL(10,2)),'0') saleqty,  ");
            sb.Append("   isnull(cast(sum(fffg.saletotal) as DECIMAL(10,2)),'0') saletotal,   ");
            sb.Append("   isnull(cast(sum(ffff.CollectionTotal) as DECIMAL(10,2)) ,'0') CollectionTotal,   ");
            sb.Append("   isnull(cast( sum(ggg.payTotal) as DECIMAL(10,2))  ,'0')  payTotal  ");
            sb.Append("   ,isnull(cast(sum(fffg.SaleProfit) as DECIMAL(10,2)) ,'0')  SaleProfit    from (   ");
            sb.Append("    selecT count(*) saleCount,isnull( cast( sum(ff.saleqty) as DECIMAL(10,2)),'0') saleqty,   ");
            sb.Append("   isnull(cast(sum(ff.saletotal) as DECIMAL(10,2)),'0') saletotal ,isnull(cast(sum(ff.SaleProfit) as DECIMAL(10,2)) ,'0')  SaleProfit  from(   ");
            // Each inner row is one bill, so count(*) in the next level counts bills. Signs are
            // flipped when quantities and totals are summed. For example, lines with Qty -2 and -3
            // and Total -50 and -70 give saleqty 5 and saletotal 120. With CostTotal -80,
            // SaleProfit is -(-120 - -80) = 40.
            sb.Append("    Select   a.BillNumberId  Vchcode, -Sum(B.Qty) as saleqty,   ");
            sb.Append(" Case When Sum(B.Qty)<>'0' Then IsNull(Sum(B.Total)/Sum(B.Qty),'0') Else '0' End as Price,    ");
            sb.Append("  -Sum(B.Total) as saletotal,-Sum(B.Total-CostTotal) as SaleProfit From billindex A,InOutstocktable B  Where (A.BillType='11' Or A.BillType='45'   ");
            sb.Append("  or A.BillType='305' Or A.BillType='160') and A.Draft='0'    ");
            sb.Append("  and A.billNumberId=B.billNumberId     ");

            // Both date bounds are inclusive, and they are compared against BillDate using the
            // text the caller passed in.
            sb.Append(" and A.BillDate>='" + BeginDate + "'  and A.BillDate<='" + EndDate + "'   group by  a.BillNumberId ");

            sb.Append("    )ff)fffg,   ");
            // The collection total adds the absolute totalmoney of non-draft bills of five bill
            // types within the same date range. The payment total below does the same for three
            // other types.
            sb.Append("    (select sum(total) CollectionTotal from (    ");
            sb.Append("  select isnull(sum(abs(totalmoney)),'0') total from BillIndex  where    billtype='4' and  draft='0'   AND BillDate>='" + BeginDate + "' and BillDate<='" + EndDate + "'   ");
            sb.Append("  union all  ");
            sb.Append("  select isnull(sum(abs(totalmoney)) ,'0') total from BillIndex where billtype='11' and  draft='0'   AND BillDate>='" + BeginDate + "' and BillDate<='" + EndDate + "'  ");
            sb.Append("  union all  ");
            sb.Append("  select isnull(sum(abs(totalmoney)) ,'0') total from BillIndex where billtype='142' and  draft='0'    AND BillDate>='" + BeginDate + "' and BillDate<='" + EndDate + "'   ");
            sb.Append("  union all  ");
            sb.Append("  select isnull(sum(abs(totalmoney)),'0') total from BillIndex where billtype='6'  and  draft='0'   AND BillDate>='" + BeginDate + "' and BillDate<='" + EndDate + "'   ");
            sb.Append("  union all  ");
            sb.Append("  select isnull(sum(abs(totalmoney)),'0') total from BillIndex where billtype='93' and  draft='0'    AND BillDate>='" + BeginDate + "' and BillDate<='" + EndDate + "'  ");
            sb.Append("  )fff)ffff,   ");
            sb.Append("  (select sum(total) payTotal from (   ");
            sb.Append("  select isnull(sum(abs(totalmoney)),'0') total from BillIndex where billtype='66'  and  draft='0'   AND BillDate>='" + BeginDate + "' and BillDate<='" + EndDate + "'  ");
            sb.Append("   union all  ");
            sb.Append("    select isnull(sum(abs(totalmoney)),'0') total from BillIndex where billtype='34' and  draft='0'   AND BillDate>='" + BeginDate + "' and BillDate<='" + EndDate + "'  ");
            sb.Append("   union all  ");
            sb.Append("   select isnull(sum(abs(totalmoney)),'0') total from BillIndex where billtype='45' and  draft='0'  AND BillDate>='" + BeginDate + "' and BillDate<='" + EndDate + "'  ");
            sb.Append("   )gg)ggg group by fffg.saleCount ");
            return SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dt);
        }

        public override DataTable GetStockARTotalReport(string DbName, string stypeid, string KTypeID_, string Loginid)
        {
            getUserPower(DbName, Loginid, ref PNum, ref  BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            stypeid = EscapeSql(stypeid);
            KTypeID_ = EscapeSql(KTypeID_);
            Loginid = EscapeSql(Loginid);
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();
            //总计处理
            string sqlwhere = "";
            string StockType = "";
            string sqlJoin = "";
            string qksqlwhere = "";
            // The stypeid filter is applied only when stypeid is non-empty. With no warehouse
            // filter either, the sums cover all stock rows.
            if (stypeid.ToString() != "")
            {
                qksqlwhere = "  and STypeID like '" + stypeid + "%' ";
            }
            // Login "00000" skips every rights join. For other users, KNum "1" means no join at
            // all. Otherwise Belrator_KRight restricts warehouses, and Belrator_PRight also
            // restricts products, but only when PNum is not "1".
            if (Loginid == "00000")
            {
                StockType = " stock, GoodsStocks GS where ";
            }
            else
            {
                if (PNum == "1")
                {
                    if (KNum == "1")
                    {
                        StockType = " stock, GoodsStocks GS where ";
                    }
                    else
                    {
                        StockType = " stock,  GoodsStocks GS inner join  Belrator_KRight W on w.RightID=GS.KtypeId and w.Etypeid='" + Loginid + "' where ";
                    }
                }
                else
                {
                    if (KNum == "1")
                    {
                        StockType = " stock, GoodsStocks GS where ";
                    }
                    else
                    {
                        StockType = "  stock,  GoodsStocks GS inner join  Belrator_KRight W on w.RightID=GS.KtypeId and w.Etypeid='" + Loginid + "'  inner join Belrator_PRight wp on    GS.PtypeId=wp.RightID  and wp.Etypeid='" + Loginid + "' where ";
                    }
                }
            }


            if (KTypeID_.ToString() != "")
            {
                sqlwhere = " and KtypeId like '" + KTypeID_ + "%' ";
            }
            // "1=1" lets each optional filter start with "and". The aggregate has no GROUP BY, so
            // dt always holds exactly one row, with null sums when nothing matches.
            sb.Append(@" select SUM(Qty) qty,sum(Total) Total from   " + StockType + "  1=1 and stock.typeId=GS.KtypeId   " + sqlwhere + qksqlwhere);

            dt = SQLDBManger.getDbHelper(DbName).Query(sb.ToString()).Tables[0];

            // The three extra columns are added as strings so that the account and receivable
            // figures can be written into dt's single row.
            if (!dt.Columns.Contains("AccountTotal"))
            {
                dt.Columns.Add("AccountTotal", typeof(string));
            }

            //账户处理
            sb = new StringBuilder();
            sqlwhere = "";
            sqlJoin = "";
            if (Loginid == "00000")
            {
                StockType = " Ac_Items A     ";
            }
            else
            {
                if (ANum == "1")
                {
                    StockType = "  Ac_Items A     ";
                }
                else
                {
                    StockType = "  Ac_Items A inner join  Belrator_ARight W on w.RightID=A.NID and w.Etypeid='" + Loginid + "'    ";
                }
            }
            // Sums AType_Total across leaf accounts (SonNum '0') whose ntypeid starts with either
            // of the two prefixes. Without a GROUP BY the result is one row, and it can be DBNull,
            // which ToString writes as an empty string.
            sb.Append("   SELECT sum(AT.Total)   From   " + StockType + "   LEFT JOIN AType_Total AT ON A.NID=AT.ATypeID WHERE (ntypeid LIKE '0000100003%' OR ntypeid  LIKE '0000100004%') AND A.SonNum='0'  ");
            DataTable dtAccount = SQLDBManger.getDbHelper(DbName).Query(sb.ToString()).Tables[0];
            if (dtAccount.Rows.Count > 0)
            {
                foreach (System.Data.DataRow dr in dt.Rows)
                {
                    dr["AccountTotal"] = dtAccount.Rows[0][0].ToString();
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
            //往来单位
            sb = new StringBuilder();
            sqlwhere = "";
            sqlJoin = "";
            if (Loginid == "00000")
            {
                StockType = "  BType B   ";
            }
            else
            {
                if (BNum == "1")
                {
                    StockType = "   BType B   ";
                }
                else
                {
                    // For users without full customer rights, Belrator_BRight is left-joined. The
                    // Etypeid test is appended to the WHERE clause through sqlJoin, which
                    // restricts the result to rows granted to this login.
                    StockType = "   BType B  left join  Belrator_BRight W on w.RightID=B.typeId     ";
                    sqlJoin = " and w.Etypeid='" + Loginid + "' ";
                }
            }
            // A null ARTotal fails the int comparison and falls through to the ELSE branch, where
            // ISNULL gives "0.00". That keeps every value parseable by Convert.ToDecimal below.
            sb.Append("     Select B.TypeID as BTypeID_,B.ParID,B.Sonnum as Sonnum, B.FullName as BTypeName,  CASE WHEN Cast(BB.ARTotal as int)=BB.ARTotal  ");
            sb.Append("    THEN Cast(Cast(BB.ARTotal as decimal(18,2)) as varchar(20))      ELSE Cast(Cast(IsNull(BB.ARTotal,'0') as decimal(18,2)) as varchar(20))   ");
            sb.Append("    END as ARTotal ,     CASE WHEN Cast(BB.APTotal as int)=BB.APTotal THEN Cast(Cast(BB.APTotal as decimal(18,2)) as varchar(20))     ");
            sb.Append("     ELSE Cast(Cast(IsNull(BB.APTotal,'0') as decimal(18,2)) as varchar(20)) END  as APTotal     From " + StockType + "  Left Join (     ");
            // Each BTypeID in BType_ArApTotal is cut to its first Len('00000') = 5 characters, so
            // deeper ids roll up into their top-level customer. For example, "0000100002" counts
            // toward "00001".
            sb.Append("      Select SubString(BTypeID,1,Len('00000')+0) as TypeID,Sum(ARTotal) as ARTotal,Sum(APTotal) as APTotal    ");
            sb.Append("      From BType_ArApTotal  where  BTypeID Like '%' Group By SubString(BTypeID,1,Len('00000')+0) ) BB On BB.TypeID=B.TypeID   ");
            // Only top-level customers are listed: children of "00000", or the root itself when it
            // has no children. Deleted customers are excluded.
            sb.Append("     Where B.Deleted='0' and (B.ParID ='00000'  Or (B.TypeID='00000'  and B.sonnum='0'))   " + sqlJoin);

            DataTable dtReceivable = SQLDBManger.getDbHelper(DbName).Query(sb.ToString()).Tables[0];
            if (dtReceivable.Rows.Count > 0)
            {
                // The per-customer text totals are parsed with the invariant culture and summed.
                // For example, "12.50" and "7.50" give an ARTotal of "20.00". The sums are then
                // written into every row of dt.
                decimal arSum = 0, apSum = 0;
                foreach (System.Data.DataRow r in dtReceivable.Rows)
                {
                    arSum += Convert.ToDecimal(r["ARTotal"], CultureInfo.InvariantCulture);
                    apSum += Convert.ToDecimal(r["APTotal"], CultureInfo.InvariantCulture);
                }
                foreach (System.Data.DataRow dr in dt.Rows)
                {
                    dr["ARTotal"] = arSum.ToString(CultureInfo.InvariantCulture);
                    dr["APTotal"] = apSum.ToString(CultureInfo.InvariantCulture);
                }

            }
            return dt;
        }
        public override DataTable GetVipCard(string DbName, string VipCardCode, string VipCardName, string VipCardPhone, string BeginDate, string EndDate, string STypeID_, string CardType, string CardZT)
        {
            VipCardCode = EscapeSql(VipCardCode);
            VipCardName = EscapeSql(VipCardName);
            VipCardPhone = EscapeSql(VipCardPhone);
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();

            // The discount is the card type's discount to 4 decimals when DiscountType is '10',
            // and '1' otherwise. While EndDate is still in the future, the Deleted code 0–3 maps
            // to a status text; any other code yields NULL. Past the end date, the expiry text is
            // shown instead.
            sb.Append("  SELECT s.btel VipCardPhone,CASE WHEN DiscountType='10' THEN  CAST(c.CardTypeDiscount AS DECIMAL(10,4)) ELSE '1' END discount,		(s.BeginCent+s.totalCent)as UndoIntegral,s.lJczMoney as SaveMoney,S.VipCardCode,S.VipCardID as CardID,C.TypeName,S.BName,  CASE WHEN CONVERT(datetime,S.EndDate,101)-CONVERT(datetime,GETDATE(),101)>0  ");
            sb.Append("  THEN CASE S.Deleted  ");
            sb.Append("  WHEN 0 THEN '启用' WHEN 1 THEN '删除' WHEN 2 THEN '停用' WHEN 3 THEN '挂失' END ELSE   '过期'  END AS Deleted, ");
            // Accumulated spend and points are the opening value plus the running total. ISNULL
            // treats a missing side as 0, so a card with only TotalMoney 200 shows 200.
            sb.Append(" E.FullName,ISNULL(S.BeginMoney,0)+ISNULL(S.TotalMoney,0) AS LjTotal,ISNULL(S.TotalCent,0)+ISNULL(S.BeginCent,0) AS LjJf,ISNULL(S.Comment,'') AS Comment, ");
            sb.Append(" ISNULL(S.BeginMoney,0) AS BeginMoney,ISNULL(S.BeginCent,0) AS BeginCent ");
            sb.Append(" FROM nVipCardSign S,nVipCardSet C,dbo.employee E ");
            sb.Append(" WHERE	S.VipCardTypeID = C.VipCardTypeID AND E.TypeId = S.ETypeId ");
            // All three inputs are substring matches, and an empty input gives '%%', which matches
            // everything. The code input is matched against both the card code and the phone, so a
            // phone number typed into the code field still finds the card.
            sb.Append(" AND (ISNULL(S.VipCardCode,'') LIKE '%" + VipCardCode + "%' or  S.Btel LIKE '%" + VipCardCode + "%') AND ISNULL(S.BName,'') LIKE '%" + VipCardName + "%' AND ISNULL(s.Btel,'') LIKE '%" + VipCardPhone + "%' ");
            sb.Append("  ORDER BY S.VipCardCode ASC ");

            return SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dt);
        }

        public override DataTable GetVipCardRecharge(string DbName, string VipCardCode, string LoginId, string StratDate, string EndDate)
        {
            VipCardCode = EscapeSql(VipCardCode);
            StratDate = EscapeSql(StratDate);
            EndDate = EscapeSql(EndDate);
            DataTable dt = new DataTable();
            string s = "";
            string i = "";

            // Each filter is added only when its input is non-empty. The date range needs both
            // bounds; if either one is missing, no date filter is applied.
            if (!string.IsNullOrEmpty(VipCardCode))
            {
                i += " and a.vipcardcode='" + VipCardCode + "' ";
            }
            if (!string.IsNullOrEmpty(StratDate) && !string.IsNullOrEmpty(EndDate))
            {

                // Style 20 formats BillDate as yyyy-mm-dd hh:mi:ss, and varchar(10) keeps just the
                // date part. BETWEEN then includes both end days, provided the bounds are passed
                // as yyyy-mm-dd text.
                i += " and CONVERT(varchar(10), b.BillDate, 20)  between '" + StratDate.ToString() + "' and '" + EndDate.ToString() + "' ";
            }
            // Only BillType '181' bills on cards whose deleted flag is 0 are listed. Both amounts
            // are cast to numeric(10,0), which rounds them to whole units, so 12.60 becomes 13.
            s = "select a.vipcardcode as cardno,d.typename as cardtype,CAST(a.czyemoney as numeric(10,0)) total,CAST(b.totalmoney as numeric(10,0)) cztotal,CONVERT(varchar(10),b.BillDate,121) as billdate,a.comment  from nVipCardSign a join BillIndex b on a.VipCardID=b.VipCardID  join nVipCardSet d on a.vipcardtypeid=d.vipcardtypeid  where BillType='181' and a.deleted=0 " + i;

            return SQLDBManger.getDbHelper(DbName).sql_table(s, dt);
        }

        public override DataTable GetVipCardConsumption(string DbName, string VipCardCode, string LoginId, string StratDate, string EndDate, string CardType, string VipCardName, string VipCardPhone)
        {
            VipCardCode = EscapeSql(VipCardCode);
            StratDate = EscapeSql(StratDate);
            EndDate = EscapeSql(EndDate);
            DataTable dt = new DataTable();
            string s = "";
            string i = "";

            // Same optional card and date filters as in GetVipCardRecharge, with the same
            // inclusive date range.
            if (!string.IsNullOrEmpty(VipCardCode))
            {
                i += " and a.vipcardcode='" + VipCardCode + "' ";
            }
            if (!string.IsNullOrEmpty(StratDate) && !string.IsNullOrEmpty(EndDate))
            {

                i += " and CONVERT(varchar(10), b.BillDate, 20)  between '" + StratDate.ToString() + "' and '" + EndDate.ToString() + "' ";
            }
            // Selects the same bill type and card rows as GetVipCardRecharge, adding each bill's
            // id and type as BillID and BillTypeID.
            s = "select b.BillNumberId BillID,b.BillType BillTypeID,a.vipcardcode as cardno,d.typename as cardtype,CAST(a.czyemoney as numeric(10,0)) total,CAST(b.totalmoney as numeric(10,0)) cztotal,CONVERT(varchar(10),b.BillDate,121) as billdate,a.comment  from nVipCardSign a join BillIndex b on a.VipCardID=b.VipCardID  join nVipCardSet d on a.vipcardtypeid=d.vipcardtypeid  where BillType='181' and a.deleted=0 " + i;

            return SQLDBManger.getDbHelper(DbName).sql_table(s, dt);


        }

        /// <summary>
        /// 黄页
        /// </summary>
        public override DataTable GetLinearList(string EditionName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, int j, string UserId, string DbName, int NotZreo)
        {
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            UserId = EscapeSql(UserId);
            KTypeID_ = EscapeSql(KTypeID_);
            PTypeID_ = EscapeSql(PTypeID_);
            STypeID_ = EscapeSql(STypeID_);
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();
            string PTypeWhere = "";
            string KTypeWhere = "";

            string SortIDString = "";
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")//按数量降序
                    SortIDString = " order by cast(Qty as DECIMAL(10,2)) desc ";
                else if (SortID.ToString().Trim() == "2")//按数量升序
                    SortIDString = " order by cast(Qty as DECIMAL(10,2)) asc  ";
                else if (SortID.ToString().Trim() == "3")//按总额降序
                    SortIDString = " order by cast(Total as DECIMAL(10,2)) desc  ";
                else if (SortID.ToString().Trim() == "4")//按总额升序
                    SortIDString = " order by cast(Total as DECIMAL(10,2)) asc  ";
                else if (SortID.ToString().Trim() == "5")//按单价降序
                    SortIDString = " order by cast(Price as DECIMAL(10,2)) desc  ";
                else if (SortID.ToString().Trim() == "6")//按单价升序
                    SortIDString = " order by cast( Price as DECIMAL(10,2)) asc  ";
            }

            if (PTypeID_ == "00000") //如果查询编码是总码只查大类
            {
                j = 0;
            }
            // With full product rights, PType is used directly. Otherwise Belrator_PRight is
            // left-joined to PType, with the login's Etypeid placed in the join condition.
            if (PNum == "1")
            {
                PTypeWhere = " PType P ";
            }
            else
            {
                PTypeWhere = " Belrator_PRight W left join PType P on W.RightID=P.typeId and w.Etypeid='" + UserId + "'";
            }
            // Without full warehouse rights, Belrator_KRight must match both the stock line's
            // warehouse and the Stock row for this login. The fragment ends with "and" so that the
            // caller's conditions follow it directly.
            if (KNum == "1")
            {
                KTypeWhere = " GoodsStocks GS ,Stock S where ";
            }
            else
            {
                KTypeWhere = " Belrator_KRight W , GoodsStocks GS,Stock S where W.RightID=GS.KtypeId and W.RightID=S.typeId and w.Etypeid='" + UserId + "' and ";
            }

            sb.Append(" Select P.UserCode AS PTypeCode,P.TypeID as PTypeID_,P.ParID as ParID_,P.sonnum as Sonnum,p.Standard AS PStandard,p.Type AS PType,P.FullName as PTypeName,P.Unit1 as  Unit,       ");
            sb.Append(" CASE WHEN Cast(IsNull(GS.Qty,'0') as int)=IsNull(GS.Qty,'0') THEN Cast(Cast(IsNull(GS.Qty,'0') as decimal(18,2)) as varchar(20))     ");
            sb.Append(" ELSE Cast(Cast(IsNull(GS.Qty,'0') as decimal(18,2)) as varchar(20)) END as Qty,     ");
            sb.Append(" CASE WHEN Cast(IsNull(GS.Price,'0') as int)=IsNull(GS.Price,'0') THEN Cast(Cast(IsNull(GS.Price,'0') as decimal(18,2)) as varchar(20))    ");
            sb.Append(" ELSE Cast(Cast(IsNull(GS.Price,'0') as decimal(18,2)) as varchar(20)) END  as Price,     ");
            sb.Append(" CASE WHEN Cast(IsNull(GS.Total,'0')  as int)=IsNull(GS.Total,'0')  THEN Cast(Cast(IsNull(GS.Total,'0')  as decimal(18,2)) as varchar(20))     ");
            sb.Append(" ELSE Cast(Cast(IsNull(GS.Total,'0')  as decimal(18,2)) as varchar(20)) END as Total    ");
            sb.Append(" From " + PTypeWhere + "  ,   ");
            // Stock is aggregated per product over matching warehouses, using the KTypeID_ and
            // STypeID_ prefix filters and ignoring zero-quantity lines. Price is Total/Qty, or '0'
            // when the quantity sums to 0; for example, 90 over 6 gives 15.
            sb.Append(" ( Select GS.PTypeID as PTypeID,ISnull(Sum(GS.Qty),'0') as Qty,     ");
            sb.Append(" Case When Sum(GS.Qty)<>0 Then ISnull(Sum(Total)/Sum(GS.Qty),'0') Else '0' End as Price,    ");
            sb.Append(" ISnull(Sum(Total),'0') as Total  From ptype p ," + KTypeWhere + " S.TypeId like '" + KTypeID_ + "%' and GS.Qty<>0 and p.typeId=GS.PtypeId and GS.KTypeID=S.TypeId And S.StypeId like '" + STypeID_ + "%'  ");
            sb.Append("  Group By GS.PTypeID  )GS  Where  ");
            // Product rows are kept only when their id starts with PTypeID_ and they have an
            // aggregated stock row. SortIDString then applies to the Qty, Total and Price aliases
            // of the outer select.
            sb.Append("  (P.TypeID like '" + PTypeID_ + "%' and GS.PTypeID=P.TypeID )   " + SortIDString);

            return SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dt);
        }
    }
}
