/*
 * Builds T-SQL text for the phone interface's stock, membership, daily-sales and visit-plan
 * queries and runs it against the database chosen by DbName through SQLDBManger.getDbHelper,
 * returning the result as a DataTable. Caller strings placed into the SQL text first go through
 * SqlSafe and sit inside single-quoted literals. Many filters are LIKE prefix or substring
 * matches, so an empty value widens the match instead of removing the condition. GetTodaySaleInfo
 * is the one method that builds on another: it calls ExecQPProcedure twice, once per ordering key,
 * and merges the two results. The two visit-plan methods first query sign-in records and then pick
 * one of several query shapes from that result.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using DBUtility.DBManager;
using System.Text.RegularExpressions;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 全品V40对象
    /// </summary>
    public partial class QPTopV40 : BasePhoneInterface
    {

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlSafe(string value)
        {
            // Doubles every single quote so the value can sit inside a single-quoted T-SQL
            // literal, e.g. a'b becomes a''b. A null input comes back as null, and C# string
            // concatenation then inserts nothing, so a null filter behaves like an empty one.
            return value == null ? null : value.Replace("'", "''");
        }

        #region 手机接口1.0
        /// <summary>
        /// 商品明细账
        /// </summary>
        /// <param name="DbName"></param>
        public override DataTable GetStockDetailReport(string DbName, string SortID, string BeginDate, string EndDate, string PTypeID_, string BTypeID_, string ETypeID_, string KTypeID_, string STypeID_, string UserId)
        {
            DataTable dt = new DataTable();
            StringBuilder StrSql = new StringBuilder();
            string strOrder = "";
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    strOrder = " order by rqty  desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    strOrder = " order by rqty  asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    strOrder = " order by CostPrice  desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    strOrder = " order by CostPrice  asc  ";
                }
            }
            strOrder = "  order by a.billnumberid ";
            // Selects one row per stock movement line from inoutstocktable, joined to its bill
            // header, product, bill name and branch; CONVERT style 121 cut to varchar(10) leaves
            // BillDate as yyyy-mm-dd.
            StrSql.Append("  SELECT	c.BillNumberId,CONVERT(varchar(10),c.BillDate,121) AS BillDate,c.billtype,c.BillName,");
            // rqty and cqty split the quantity by sign into an incoming and an outgoing column,
            // each shown as an absolute value with two decimals; for header bill type 145 the sign
            // is flipped first. Example: type 145 with qty 3 gives -3, so rqty is empty and cqty
            // is 3.00; any other type with qty -2.5 gives an empty rqty and cqty 2.50, and qty 0
            // gives rqty 0.00.
            StrSql.Append("  ISNULL(CASE WHEN a.billtype=145 ");
            StrSql.Append(" AND -ISNULL(c.qty,0)>=0 THEN ");
            StrSql.Append("   CASE WHEN Cast(abs(-ISNULL(c.qty,0))  as int)= abs(-ISNULL(c.qty,0))  THEN Cast(Cast(abs(-ISNULL(c.qty,0))  ");
            StrSql.Append(" as decimal(18,2)) as varchar(20)) ");
            StrSql.Append("  ELSE Cast(Cast(abs(-ISNULL(c.qty,0))  as decimal(18,2)) as varchar(20)) END ");
            StrSql.Append(" WHEN a.billtype<>145 ");
            StrSql.Append(" AND ISNULL(c.qty,0)>=0 THEN ");
            StrSql.Append("  CASE WHEN Cast(abs(ISNULL(c.qty,0))  as int)= abs(ISNULL(c.qty,0))  THEN Cast(Cast(abs(ISNULL(c.qty,0))  ");
            StrSql.Append(" as decimal(18,2)) as varchar(20)) ");
            StrSql.Append(" ELSE Cast(Cast(abs(ISNULL(c.qty,0))  as decimal(18,2)) as varchar(20)) END ");
            StrSql.Append(" END,'') as rqty, ");
            StrSql.Append(" ISNULL(CASE WHEN a.billtype=145 AND -ISNULL(c.qty,0)<0 THEN ");
            StrSql.Append("  CASE WHEN Cast(abs(ISNULL(c.qty,0))  as int)= abs(ISNULL(c.qty,0))  ");
            StrSql.Append(" THEN Cast(Cast(abs(ISNULL(c.qty,0))  as decimal(18,2)) as varchar(20)) ");
            StrSql.Append(" ELSE Cast(Cast(abs(ISNULL(c.qty,0))  as decimal(18,2)) as varchar(20)) ");
            StrSql.Append(" END ");
            StrSql.Append(" WHEN a.billtype<>145 AND ISNULL(c.qty,0)<0 THEN ");
            StrSql.Append("  CASE WHEN Cast(abs(ISNULL(c.qty,0))  as int)= abs(ISNULL(c.qty,0))  ");
            StrSql.Append(" THEN Cast(Cast(abs(ISNULL(c.qty,0))  as decimal(18,2)) as varchar(20)) ");
            StrSql.Append(" ELSE Cast(Cast(abs(ISNULL(c.qty,0))  as decimal(18,2)) as varchar(20)) ");
            StrSql.Append(" END ");
            StrSql.Append(" END,'') as cqty, ");
            // CostPrice falls back to 0 when the line has none.
            StrSql.Append(" ISNULL(c.CostPrice,0) AS CostPrice, ");
            StrSql.Append(" a.BillCode, ");
            StrSql.Append(" c.comment, ");
            StrSql.Append(" c.ptypeid, ");
            StrSql.Append(" c.puserCode, ");
            StrSql.Append(" c.pfullname, ");
            StrSql.Append(" a.stypeid, ");
            StrSql.Append(" ss.UserCode AS susercode,c.Standard PStandard,c.Type PType, ");
            StrSql.Append(" ss.FullName AS sfullname ");
            StrSql.Append(" FROM  ");
            StrSql.Append("	BillIndex a ");
            StrSql.Append(" INNER JOIN  ");
            StrSql.Append(" dbo.SType ss ");
            StrSql.Append(" on a.stypeid=ss.typeid ");
            StrSql.Append(" INNER JOIN ");
            StrSql.Append("	( ");
            StrSql.Append("  ");
            StrSql.Append(" SELECT  ");
            StrSql.Append("	c.BillNumberId, ");
            StrSql.Append("	c.BillDate, ");
            StrSql.Append("	c.billtype, ");
            StrSql.Append("	bn.BillName, ");
            StrSql.Append("	c.CostPrice, ");
            StrSql.Append("	c.Costtotal, ");
            StrSql.Append("	c.atypeid, ");
            StrSql.Append("	c.ktypeid, ");
            StrSql.Append("	c.ptypeid, ");
            StrSql.Append("	p.userCode AS puserCode, ");
            StrSql.Append("	p.fullname AS pfullname, ");
            StrSql.Append("	c.qty, ");
            StrSql.Append("	c.total, ");
            StrSql.Append("	a.btypeid as btypeid, ");
            StrSql.Append("	bbb.usercode, ");
            StrSql.Append("	bbb.fullname as bfullname, ");
            StrSql.Append("	a.comment,  ");
            StrSql.Append(" c.EtypeId, ");
            StrSql.Append(" c.posttime, ");
            StrSql.Append("  c.goodsnumber,c.STypeID,p.Standard,p.Type ");
            // The inner query gathers movement lines with their product, optional partner and bill
            // name; its inner joins to stock and BillName drop any line whose warehouse or bill
            // type has no matching row.
            StrSql.Append(" FROM	inoutstocktable c ");
            StrSql.Append(" INNER JOIN  ");
            StrSql.Append(" dbo.BillIndex a ON c.BillNumberId = a.BillNumberId ");
            StrSql.Append("  inner join ptype p on c.ptypeid = p.typeid ");
            StrSql.Append("  left join btype bbb on bbb.typeid=c.btypeid ");
            StrSql.Append(" INNER JOIN stock sk ON sk.typeid = c.ktypeid ");
            StrSql.Append("  INNER JOIN BillName bn ON c.BillType=bn.Billtype ");
            StrSql.Append("   ");
            // Lines with bill number 0 or warehouse 10000 are excluded here, before the outer
            // filters apply.
            StrSql.Append(" WHERE c.BillNumBerId<>0 ");
            StrSql.Append(" AND c.ktypeid <> '10000' ");
            // Each LIKE filter is a prefix match on a hierarchical type id: PTypeID_ 00001 keeps
            // every product whose id starts with 00001. An empty prefix becomes LIKE '%', which
            // still drops rows where that column is NULL.
            StrSql.Append("  AND c.ptypeid like '" + SqlSafe(PTypeID_) + "%' ");
	        StrSql.Append(" ) c on	c.BillNumberId = a.BillNumberId ");
            StrSql.Append(" left JOIN ptype d on d.typeId=c.btypeid ");
            // Only bills with RedWord '0' and ifcheck 't' are reported, and both date bounds are
            // inclusive string literals compared against billdate.
            StrSql.Append(" WHERE	a.RedWord='0' and a.billdate>='" + SqlSafe(BeginDate) + "'  ");
            StrSql.Append(" AND a.billdate<='" + SqlSafe(EndDate) + "' ");
            StrSql.Append(" AND  c.KtypeId LIKE '" + SqlSafe(KTypeID_) + "%' ");
            // btypeid here is the partner id taken from the bill header inside the inner query, so
            // lines whose bill has no partner are removed by this LIKE even when BTypeID_ is
            // empty.
            StrSql.Append(" AND  c.btypeid LIKE '" + SqlSafe(BTypeID_) + "%' ");
            StrSql.Append(" and c.etypeid like '" + SqlSafe(ETypeID_) + "%' ");
            StrSql.Append(" and c.ptypeid like '" + SqlSafe(PTypeID_) + "%' ");
            StrSql.Append(" AND a.ifcheck='t' ");
	        StrSql.Append("  " + strOrder);


            // sql_table fills the DataTable passed in, and its return value is handed back
            // unchanged.
            dt = DBManager.SQLDBManger.getDbHelper(DbName).sql_table(StrSql.ToString(), dt);
            return dt;
        }


        /// <summary>
        /// 商品库存数量查询
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="PTypeid">商品编号</param>
        /// <param name="KTypeid">仓库编号</param>
        /// <returns></returns>
        public override DataTable GetStockGoodsNumber(string DbName, string KTypeid, string PTypeid)
        {
            string WhereStr = "";
            DataTable dt = new DataTable();
            StringBuilder StrSql = new StringBuilder();
            // PTypeid and KTypeid must not be null, since ToString().Trim() is called on them; a
            // blank value omits that exact-match filter, so two blanks list every nonzero stock
            // line.
            if (PTypeid.ToString().Trim() != "")
            {
                WhereStr = WhereStr + " AND P.typeId = '" + SqlSafe(PTypeid) + "'     ";
            }
            if (KTypeid.ToString().Trim() != "")
            {
                WhereStr = WhereStr + " AND S.typeId = '" + SqlSafe(KTypeid) + "'  ";
            }
            // Rows come from GOODSSTOCKS_QTY; Qty is summed over the GROUP BY columns and
            // CostPrice is taken from the left-joined GoodsStocks row, so it is NULL when no cost
            // row matches.
            StrSql.Append(" SELECT GSQ.KTypeID AS KTypeID_,'' stockuniqueid,s.UserCode AS KUserCode,S.FullName AS SFullName,GSQ.PTypeID as PTypeID_, ");
            StrSql.Append(" p.UserCode AS PUserCode,p.FullName AS PFullName,Cast(Sum(GSQ.Qty) as decimal(18,2)) as Qty, ");
            StrSql.Append("Cast(GS.Price as decimal(16,2)) as CostPrice,GSQ.GoodsNumber,   ");
            StrSql.Append(" convert(varchar(100),GSQ.ProduceDate,120) as ProduceDate,  Convert(varchar(100),GSQ.ValidDate,120) as ValidDate,  ");
            StrSql.Append(" gs.GoodsOrder   ");
            StrSql.Append("  FROM Stock S,ptype p,GOODSSTOCKS_QTY GSQ ");
            StrSql.Append(" LEFT JOIN GoodsStocks GS ON GS.PtypeId=GSQ.PTypeID AND GS.KtypeId=GSQ.KTypeID   ");
            // The costing setting in sysdata, read with an extra query on each call, decides how
            // tightly GoodsStocks is matched: any value other than '0' extends the ON clause of
            // the LEFT JOIN just appended with batch number, cost price, production date and valid
            // date, so a quantity row pairs only with the cost row of the same batch. This text
            // must be added before the WHERE clause, because it continues the ON condition; with
            // '0' the pairing uses product and warehouse alone.
            if (SQLDBManger.getDbHelper(DbName).sqltoname("SELECT SubValue FROM dbo.sysdata WHERE SubName='costing'", 0) != "0")
            {
                StrSql.Append(" AND GS.GoodsNumber=GSQ.GoodsNumber AND GS.Price=GSQ.GoodsCostPrice   AND GSQ.ProduceDate = GS.ProduceDate AND GSQ.ValidDate = GS.ValidDate ");
            }
            // Stock and ptype are joined through the WHERE clause, and lines with zero quantity
            // are skipped before grouping.
            StrSql.Append("  WHERE S.typeId=GSQ.KTypeID  AND p.typeId=GSQ.PTypeID  and GSQ.Qty<>0 " + WhereStr + "");
            StrSql.Append(" Group by S.STypeID,GSQ.KTypeID,GSQ.PTypeID,S.FullName,GSQ.GoodsNumber,GSQ.ProduceDate,  ");
            StrSql.Append(" GSQ.ValidDate,GS.OutFactoryDate,GS.Price,s.UserCode,s.FullName,p.FullName,p.UserCode,gs.GoodsOrder");
            // Query returns a DataSet whose first table holds the result.
            dt = SQLDBManger.getDbHelper(DbName).Query(StrSql.ToString()).Tables[0];
            return dt;
        }


        /// <summary>
        /// 库存查询
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="SortID">排序ID</param>
        /// <param name="KTypeID_">仓库编号</param>
        /// <param name="PTypeID_">商品编号</param>
        /// <param name="STypeID_">分店编号</param>
        /// <param name="j">j</param>
        /// <param name="UserId">UserId值</param>
        /// <returns></returns>

        public override DataTable GetStockReport(string DbName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, int j, string UserId, int NotZreo)
        {
            // Passes the instance fields PNum, BNum, KNum, ANum, SNum and ENum by reference to
            // getUserPower for this user before the query is built.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable dt = new DataTable();
            StringBuilder StrSql = new StringBuilder();
            String strOrder = "";
            // SortID 1 and 2 sort by Qty, 3 and 4 by Total, 5 and 6 by Price, descending then
            // ascending; any other value sorts by product code, and null leaves no ORDER BY. The
            // DECIMAL casts matter because these columns are produced as varchar, and text order
            // would put 10.00 before 9.00.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    strOrder = " order by cast(Qty as DECIMAL(10,2)) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    strOrder = " order by cast(Qty as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    strOrder = " order by cast(Total as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    strOrder = " order by cast(Total as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    strOrder = " order by cast(Price as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    strOrder = " order by cast(Price as DECIMAL(10,2)) asc  ";
                }
                else
                {
                    strOrder = " order by  PTypeCode ";
                }
            }
            // For the id 00000 the extra length j is forced to 0, so the grouping prefix length is
            // just len('00000') = 5.
            if (PTypeID_ == "00000")
            {
                j = 0;
            }

            // Lists the product types under PTypeID_, each with the stock of its whole subtree;
            // quantity, price and total come back as two-decimal strings, and a type with no stock
            // aggregate shows 0.00.
            StrSql.Append(" Select P.UserCode AS PTypeCode,P.TypeID as PTypeID_,P.ParID as ParID_,P.sonnum as Sonnum,P.FullName as PTypeName,P.Unit1 as  Unit, ");
            StrSql.Append("  CASE WHEN Cast(IsNull(GS.Qty,'0') as int)=IsNull(GS.Qty,'0') THEN Cast(Cast(IsNull(GS.Qty,'0') as decimal(18,2)) as varchar(20))  ");
            StrSql.Append("  ELSE Cast(Cast(IsNull(GS.Qty,'0') as decimal(18,2)) as varchar(20)) END as Qty, ");
            // qty1 describes the second unit when Unit2 is set, built as 1 + Unit2 + '=' + rate +
            // Unit1 with a '.0000' suffix removed, e.g. Unit2 box, rate 12.0000 and Unit1 pc give
            // 1box=12pc. The column named Unit1 is always an empty string, while P.Unit1 is
            // returned as Unit.
            StrSql.Append(" '' Unit1,case when  Unit2='' then '' else  '1'+Unit2+'='+CAST(Replace(CAST(unitRate1 AS varchar),'.0000','') AS varchar(100))+Unit1 end qty1,");
            StrSql.Append("  CASE WHEN Cast(IsNull(GS.Price,'0') as int)=IsNull(GS.Price,'0') THEN Cast(Cast(IsNull(GS.Price,'0') as decimal(18,2)) as varchar(20))  ");
            StrSql.Append("  ELSE Cast(Cast(IsNull(GS.Price,'0') as decimal(18,2)) as varchar(20)) END  as Price, ");
            StrSql.Append("  CASE WHEN Cast(IsNull(GS.Total,'0')  as int)=IsNull(GS.Total,'0')  THEN Cast(Cast(IsNull(GS.Total,'0')  as decimal(18,2)) as varchar(20))  ");
            StrSql.Append("  ELSE Cast(Cast(IsNull(GS.Total,'0')  as decimal(18,2)) as varchar(20)) END as Total ");
            // The subquery rolls GoodsStocks up to child level: each stock row's PTypeID is cut to
            // len(PTypeID_)+j characters and summed under that prefix. Example: PTypeID_ 00001 and
            // j 5 cut 000010000300007 to 0000100003, which then joins the child type with that
            // TypeID. Only warehouses whose KTypeID starts with KTypeID_ are counted.
            StrSql.Append("  From PType P left join ( Select SubString(GS.PTypeID,1,len('" + SqlSafe(PTypeID_) + "')+" + j + ") as PTypeID,ISnull(Sum(GS.Qty),'0') as Qty, ");
            // Price is the weighted average Sum(Total)/Sum(Qty), e.g. total 100 over qty 4 gives
            // 25; when the summed quantity is 0 the CASE yields '0' instead of dividing by zero.
            StrSql.Append("  Case When Sum(GS.Qty)<>0 Then ISnull(Sum(Total)/Sum(GS.Qty),'0') Else '0' End as Price, ");
            StrSql.Append("  ISnull(Sum(Total),'0') as Total  From GoodsStocks GS where  GS.KTypeID Like '" + SqlSafe(KTypeID_) + "%'   Group By SubString(GS.PTypeID,1,len('" + SqlSafe(PTypeID_) + "')+" + j + ") ");
            StrSql.Append("  )GS on  SubString(GS.PTypeID,1,len('" + SqlSafe(PTypeID_) + "')+" + j + ")=P.TypeID where P.Deleted='0'  ");
            // Only non-deleted types are listed: the direct children of PTypeID_, or PTypeID_
            // itself when it has no children (sonnum '0). The ordering chosen above is appended
            // last.
            StrSql.Append("  and (P.ParID ='" + SqlSafe(PTypeID_) + "' Or (P.TypeID='" + SqlSafe(PTypeID_) + "' and P.sonnum='0'))     " + strOrder + "");
            dt = DBManager.SQLDBManger.getDbHelper(DbName).Query(StrSql.ToString()).Tables[0];
            return dt;
        }

        /// <summary>
        /// Reads the DbDateTimer entry from Belrator_Sysdata through sqltoname and returns "-1" in
        /// place of an empty result string.
        /// </summary>
        public override string GetTimes(string DbName)
        {
            string time = SQLDBManger.getDbHelper(DbName).sqltoname(" SELECT typevalues FROM Belrator_Sysdata WHERE TypeName='DbDateTimer'", 0);
            if (time.Length == 0)
            {
                return "-1";
            }
            return time;
        }


        #endregion 手机接1.0

        #region 手机接口2.0
        /// <summary>
        /// 获取会员卡信息列表
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="VipCardCode">会员卡号</param>
        /// <param name="VipCardName">会员姓名</param>
        /// <param name="VipCardPhone">联系电话</param>
        /// <param name="BeginDate">开始日期</param>
        /// <param name="EndDate">结束日期</param>
        /// <param name="STypeID_">分店编号</param>
        /// <param name="CardType">卡类型</param>
        /// <param name="CardZT">卡状态</param>
        /// <returns></returns>
        public override DataTable GetVipCard(string DbName, string VipCardCode, string VipCardName, string VipCardPhone, string BeginDate, string EndDate, string STypeID_, string CardType, string CardZT)
        {
            DataTable dt = new DataTable();
            StringBuilder StrSql = new StringBuilder();
            string whereStr = string.Empty;
            // VipCardCode, VipCardName and VipCardPhone must be non-null because each is trimmed;
            // a blank one adds no condition, otherwise the column must equal the value exactly.
            if (VipCardCode.Trim().Length > 0)
            {
                whereStr = whereStr + "AND ISNULL(S.VipCardCode,'') = '" + SqlSafe(VipCardCode) + "' ";
            }
            if (VipCardName.Trim().Length > 0)
            {
                whereStr = whereStr + "AND ISNULL(S.BName,'') = '" + SqlSafe(VipCardName) + "' ";
            }
            if (VipCardPhone.Trim().Length > 0)
            {
                whereStr = whereStr + "AND s.Btel = '" + SqlSafe(VipCardPhone) + "' ";
            }
            // Deleted codes 0 to 3 are mapped to status labels, but the final filter keeps only
            // code 0, so every returned row shows '启用'. UndoIntegral adds the two point columns
            // without ISNULL and is NULL when either is NULL, whereas LjJf and LjTotal count a
            // missing value as 0.
            StrSql.Append("  SELECT	(s.BeginCent+s.totalCent)as UndoIntegral,s.totalMoney as SaveMoney,S.VipCardCode,S.VipCardID as CardID,C.TypeName,S.BName,CASE S.Deleted WHEN 0 THEN '启用' WHEN 1 THEN '删除' WHEN 2 THEN '停用' WHEN 3 THEN '挂失' END AS Deleted, ");
            StrSql.Append(" E.FullName,ISNULL(S.BeginMoney,0)+ISNULL(S.TotalMoney,0) AS LjTotal,ISNULL(S.TotalCent,0)+ISNULL(S.BeginCent,0) AS LjJf,ISNULL(S.Comment,'') AS Comment, ");
            StrSql.Append(" ISNULL(S.BeginMoney,0) AS BeginMoney,ISNULL(S.BeginCent,0) AS BeginCent ");
            // The joins to nVipCardSet and employee drop cards whose card type or employee has no
            // matching row.
            StrSql.Append(" FROM nVipCardSign S,nVipCardSet C,dbo.employee E ");
            StrSql.Append(" WHERE	S.VipCardTypeID = C.VipCardTypeID AND E.TypeId = S.ETypeId ");
            StrSql.Append(" " + whereStr + "  ");
            StrSql.Append(" AND ISNULL(S.Deleted,'') = '0' ORDER BY S.VipCardCode ASC ");
            dt = SQLDBManger.getDbHelper(DbName).sql_table(StrSql.ToString(), dt);
            return dt;
        }

        /// <summary>
        /// 获取当日营业统计数据
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="StypeId">店铺编号</param>
        /// <param name="Cmode">类型（P|S）</param>
        /// <param name="Operatorid">操作员ID</param>
        /// <returns></returns>
        public override DataTable GetTodaySaleInfo(string DbName, string StypeId, string Cmode, string Operatorid)
        {
            DataTable dtResult = new DataTable();
            // Fetches today's figures with the Qty ordering key and tags each row with ToadymAX
            // "1".
            dtResult = ExecQPProcedure(DbName, StypeId, Cmode, Operatorid, "Qty").Copy();
            dtResult.Columns.Add("ToadymAX", typeof(string));
            foreach (DataRow dr in dtResult.Rows)
            {
                dr["ToadymAX"] = "1";
            }
            // Every row whose Qty text differs from row 0's is deleted, so only row 0 and rows
            // tied with it stay; e.g. Qty values 8, 8, 5 leave the two 8 rows.
            if (dtResult.Rows.Count > 0)
            {
                for (int i = 0; i < dtResult.Rows.Count; i++)
                {
                    if (dtResult.Rows[i]["Qty"].ToString() != dtResult.Rows[0]["Qty"].ToString())
                    {
                        dtResult.Rows[i].Delete();
                    }
                }
            }

            //合计
            DataTable dt2 = ExecQPProcedure(DbName, StypeId, Cmode, Operatorid, "TOTAL").Copy();
            // The same procedure with the TOTAL key supplies the summary row, tagged ToadymAX "0"
            // to set it apart from the "1" rows.
            dt2.Columns.Add("ToadymAX", typeof(string));
            foreach (DataRow dr in dt2.Rows)
            {
                dr["ToadymAX"] = "0";
            }
            if (dt2.Rows.Count > 0)
            {
                for (int i = 0; i < dt2.Rows.Count; i++)
                {
                    if (dt2.Rows[i]["TOTAL"].ToString() != dt2.Rows[0]["TOTAL"].ToString())
                    {
                        dt2.Rows[i].Delete();
                    }
                }
            }
            // Only row 0 of the second result is appended, so the output is the tied Qty rows
            // followed by at most one TOTAL row; ImportRow copies values into the columns of the
            // same names, including ToadymAX.
            if (dt2.Rows.Count > 0)
            {
                dtResult.ImportRow(dt2.Rows[0]);
            }
            return dtResult;
        }


        /// <summary>
        /// 执行Q+P过程
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="StypeId">店铺编号</param>
        /// <param name="Cmode">类型（P|S）</param>
        /// <param name="Operatorid">操作员ID</param>
        /// <param name="StrWhere">条件</param>
        /// <returns></returns>
        public DataTable ExecQPProcedure(string DbName, string StypeId, string Cmode, string Operatorid, string StrWhere)
        {
            DataTable dt = new DataTable();
            Dictionary<string, Object> par = new Dictionary<string, object>();

            // Fills the named parameters of pr_TodaySale; start and end date are both today's date
            // on the application machine, formatted yyyy-MM-dd.
            par.Add("inputType", Cmode);
            par.Add("chkDiscountQuery", '0');
            par.Add("startDate", DateTime.Now.ToString("yyyy-MM-dd"));
            par.Add("endDate", DateTime.Now.ToString("yyyy-MM-dd"));
            // The comparison is case-sensitive: only a lowercase p selects parid 00000, so P, S or
            // any other value gets 00001.
            if (Cmode == "p")
            {
                par.Add("parid", "00000");
            }
            else
            {
                par.Add("parid", "00001");
            }
            par.Add("ptypeid", "");
            par.Add("btypeid", "");
            par.Add("etypeid", "");
            par.Add("ktypeid", "");
            par.Add("userCode", "");
            par.Add("fullName", "");
            par.Add("sortfield", "");
            par.Add("sorttype", "");
            // Page number and page size are both sent as 1.
            par.Add("intPageNo", 1);
            par.Add("intPageSize", 1);
            par.Add("chvOperatorID", Operatorid);
            par.Add("delView", "");
            par.Add("chkDx", "");
            par.Add("chkXs", "");
            par.Add("chkPf", "");
            par.Add("chkPe", "");
            par.Add("chkRed", "");
            // billType is passed as one comma-separated text value listing five bill types.
            par.Add("billType", "11,305,45,141,160");
            par.Add("PriceMode", "");
            par.Add("dtypeid", "");
            par.Add("atypeid", "");
            par.Add("chrFlag", "1");
            // StypeId is sent twice, as stypeid and as Comment, and StrWhere goes in as orderby,
            // which is how GetTodaySaleInfo chooses its Qty or TOTAL key.
            par.Add("stypeid", StypeId);
            par.Add("Explain", "");
            par.Add("Comment", StypeId);
            par.Add("orderby", StrWhere);
            // sql_table_erpv runs pr_TodaySale with these parameters, and the filled table is
            // copied before being returned.
            dt = SQLDBManger.getDbHelper(DbName).sql_table_erpv("pr_TodaySale", dt, par).Copy();
            return dt;
        }


        /// <summary>
        /// 获得业务员拜访计划中的客户数据
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="LoginID"></param>
        /// <param name="ConditionType"></param>
        /// <param name="Condition"></param>
        /// <returns></returns>
        public override DataTable GetWeiBTypeVisitList(string DbName, string LoginID, string ConditionType, string Condition)
        {
            string wheres = "";
            StringBuilder sqlcmd = new StringBuilder();
            DataTable dt = new DataTable();
            string safeCondition = SqlSafe(Condition);
            string safeLoginID = SqlSafe(LoginID);
            // ConditionType picks the customer column for a substring match on Condition: All
            // searches pinyin code, user code, full name and first phone together, each named type
            // searches one column, and any other value adds no filter. With the '%...%' pattern an
            // empty Condition matches every non-NULL value.
            if (ConditionType == "All")
            {
                wheres = " and ( g.pycode like '%" + safeCondition + "%' or g.usercode like '%" + safeCondition + "%' or g.fullname like '%" + safeCondition + "%'  or g.tel1 like '%" + safeCondition + "%'    )";
            }
            else if (ConditionType == "Namepy")
            {
                wheres = " and   g.pycode like '%" + safeCondition + "%' ";
            }
            else if (ConditionType == "UserCode")
            {
                wheres = " and   g.usercode like '%" + safeCondition + "%' ";
            }
            else if (ConditionType == "FullName")
            {
                wheres = " and   g.fullname like '%" + safeCondition + "%' ";
            }
            else if (ConditionType == "MoPhone")
            {
                wheres = " and   g.tel1 like '%" + safeCondition + "%' ";
            }

            // Looks up partners this employee has signed in at today; the first 11 characters of
            // Time are compared with today's yyyy-MM-dd from both sides, and empty BtypeID values
            // are excluded.
            string Btypeids = " select BtypeID from Belrator_Signing where SUBSTRING([Time],1,11)<='" + DateTime.Now.ToString("yyyy-MM-dd") + "' and SUBSTRING([Time],1,11)>='" + DateTime.Now.ToString("yyyy-MM-dd") + "' and  employeeid ='" + safeLoginID + "' and btypeid!='' ";
            DataTable keybtypeids = DBManager.SQLDBManger.getDbHelper(DbName).Query(Btypeids).Tables[0];
            // With such sign-ins the first query also drops plan customers already closed out
            // today, meaning a sign-in row with non-empty EndTime, and requires the employee's own
            // sign-in today through the join on Belrator_Signing; otherwise every customer in the
            // active plan is listed.
            if (keybtypeids.Rows.Count > 0)
            {
                if (keybtypeids.Rows[0][0].ToString() != "")
                {
                    // Customers come from plan headers whose range covers today (BillDate up to
                    // today, enddate from today on) and their list lines, deduplicated by the
                    // inner GROUP BY. Customer details, coordinates, route assignment, route name
                    // and the route user who is not deleted or stopped are left-joined, so missing
                    // ones give NULL columns, and rows are ordered by the plan's sort value.
                    sqlcmd.Append("       select CUSlode.LODEID, c.Comment,c.sort, la.Longitude,la.Latitude,g.person Person,g.tel1 Tel,g.linkmobile1 MoPhone,c.sort,g.usercode BTypeCode, c.Customerid BTypeID,c.ETypeid,g.FullName BTypeName ,g.TelAndAddress Address,'' as  qiandaoadd,'' QiandaoAddress,'' QiandaoDate,CUSlode.lodeid ,TYPEE.FullName lodename,TYPEE.ETypeId lodeloginid,uu.LoginName lodeLOGINname  from(      ");
                    sqlcmd.Append("   SELECT aa.etypeid,b.Customerid,b.sort,aa.Comment FROM Belrator_EmBaiCusPlan aa, ");
                    sqlcmd.Append("   Belrator_EmBaiCusPlan_list b WHERE aa.billid=b.billid and aa.etypeid ='" + safeLoginID + "' and aa.enddate>='" + DateTime.Now.ToString("yyyy-MM-dd") + "' and aa.BillDate<='" + DateTime.Now.ToString("yyyy-MM-dd") + "'  ");
                    sqlcmd.Append("   and b.Customerid not in (select BtypeID from Belrator_Signing where SUBSTRING([Time],1,11)<='" + DateTime.Now.ToString("yyyy-MM-dd") + "' and SUBSTRING([Time],1,11)>='" + DateTime.Now.ToString("yyyy-MM-dd") + "' and EndTime!='' and ");
                    sqlcmd.Append("   EmployeeID ='" + safeLoginID + "' and btypeid!='')");
                    sqlcmd.Append("   group by aa.etypeid,b.Customerid,b.sort,aa.Comment) c left join btype g on c.Customerid =g.TypeID left join Belrator_Latitude la on  la.btypeid=g.typeid left join Belrator_Signing s on s.EmployeeID=c.ETypeid ");
                    sqlcmd.Append("    LEFT JOIN Belrator_BtypeCusLode CUSlode");
                    sqlcmd.Append("    ON  CUSlode.BTYPEID=g.typeid and CUSlode.LoginID=c.ETypeid  ");
                    sqlcmd.Append("   left join(select * from Belrator_user where deleted='0' and isstop='0' )uu on uu.LoginID =CUSlode.LoginID LEFT JOIN Belrator_BtypeLode TYPEE ");
                    sqlcmd.Append("    ON TYPEE.Num=CUSlode.lodeid  ");
                    sqlcmd.Append("   where SUBSTRING(s.[Time],1,11)<='" + DateTime.Now.ToString("yyyy-MM-dd") + "' and SUBSTRING(s.[Time],1,11)>='" + DateTime.Now.ToString("yyyy-MM-dd") + "' " + wheres + "  group by  c.Customerid,g.usercode   ,c.ETypeid,g.FullName,g.TelAndAddress ,g.area ,CUSlode.lodeid ,TYPEE.FullName ,TYPEE.ETypeId ,uu.LoginName ,c.Comment, la.Longitude,la.Latitude,g.person  ,g.tel1  ,g.linkmobile1  ,c.sort  order by c.sort");
                }
                else
                {
                    // Same shape as above without the closed-out exclusion or the join to today's
                    // sign-ins.
                    sqlcmd.Append("     select CUSlode.LODEID,c.Comment, la.Longitude,la.Latitude,g.person Person,g.tel1 Tel,g.linkmobile1 MoPhone,c.sort,g.usercode BTypeCode, c.Customerid BTypeID,c.ETypeid,g.FullName BTypeName ,g.TelAndAddress Address,'' as  qiandaoadd,'' QiandaoAddress,'' QiandaoDate,CUSlode.lodeid ,TYPEE.FullName lodename,TYPEE.ETypeId lodeloginid,uu.LoginName lodeLOGINname  from(      ");
                    sqlcmd.Append(" SELECT aa.etypeid,b.Customerid,b.sort,aa.Comment  FROM Belrator_EmBaiCusPlan aa, ");
                    sqlcmd.Append(" Belrator_EmBaiCusPlan_list b WHERE aa.billid=b.billid and aa.etypeid ='" + safeLoginID + "' and aa.enddate>='" + DateTime.Now.ToString("yyyy-MM-dd") + "' and aa.BillDate<='" + DateTime.Now.ToString("yyyy-MM-dd") + "'  ");
                    sqlcmd.Append(" group by aa.etypeid,b.Customerid,b.sort,aa.Comment) c left join btype g on c.Customerid =g.TypeID left join Belrator_Latitude la on  la.btypeid=g.typeid  ");
                    sqlcmd.Append("  LEFT JOIN Belrator_BtypeCusLode CUSlode ");
                    sqlcmd.Append("  ON  CUSlode.BTYPEID=g.typeid and CUSlode.LoginID=c.ETypeid  ");
                    sqlcmd.Append("  left join(select * from Belrator_user where deleted='0' and isstop='0' )uu on uu.LoginID =CUSlode.LoginID LEFT JOIN Belrator_BtypeLode TYPEE ");
                    sqlcmd.Append(" ON TYPEE.Num=CUSlode.lodeid   where 1=1  " + wheres + "");
                    sqlcmd.Append(" group by c.Customerid,g.usercode   ,c.ETypeid,g.FullName ,g.area,CUSlode.lodeid ,TYPEE.FullName ,TYPEE.ETypeId ,uu.LoginName,g.TelAndAddress ,c.Comment, la.Longitude,la.Latitude,g.person  ,g.tel1  ,g.linkmobile1  ,c.sort order by c.sort   ");
                }
            }
            else
            {
                // Used when the employee has no sign-in today; the query matches the one just
                // above.
                sqlcmd.Append("    select CUSlode.LODEID,c.Comment, la.Longitude,la.Latitude,g.person Person,g.tel1 Tel,g.linkmobile1 MoPhone,c.sort,g.usercode BTypeCode, c.Customerid BTypeID,c.ETypeid,g.FullName BTypeName ,g.TelAndAddress Address,'' as  qiandaoadd,'' QiandaoAddress,'' QiandaoDate,CUSlode.lodeid ,TYPEE.FullName lodename,TYPEE.ETypeId lodeloginid,uu.LoginName lodeLOGINname  from(  ");
                sqlcmd.Append(" SELECT aa.etypeid,b.Customerid,b.sort,aa.Comment  FROM Belrator_EmBaiCusPlan aa, ");
                sqlcmd.Append(" Belrator_EmBaiCusPlan_list b WHERE aa.billid=b.billid and aa.etypeid ='" + safeLoginID + "' and aa.enddate>='" + DateTime.Now.ToString("yyyy-MM-dd") + "' and aa.BillDate<='" + DateTime.Now.ToString("yyyy-MM-dd") + "'  ");
                sqlcmd.Append(" group by aa.etypeid,b.Customerid,b.sort,aa.Comment) c left join btype g on c.Customerid =g.TypeID left join Belrator_Latitude la on  la.btypeid=g.typeid ");
                sqlcmd.Append("  LEFT JOIN Belrator_BtypeCusLode CUSlode ");
                sqlcmd.Append("  ON  CUSlode.BTYPEID=g.typeid and CUSlode.LoginID=c.ETypeid  ");
                sqlcmd.Append("  left join(select * from Belrator_user where deleted='0' and isstop='0' )uu on uu.LoginID =CUSlode.LoginID LEFT JOIN Belrator_BtypeLode TYPEE ");
                sqlcmd.Append(" ON TYPEE.Num=CUSlode.lodeid  where 1=1  " + wheres + "");
                sqlcmd.Append(" group by c.Customerid,g.usercode   ,c.ETypeid,g.FullName ,g.area,CUSlode.lodeid ,TYPEE.FullName ,TYPEE.ETypeId ,uu.LoginName,g.TelAndAddress ,c.Comment, la.Longitude,la.Latitude,g.person  ,g.tel1  ,g.linkmobile1  ,c.sort  order by c.sort  ");
            }
            return DBManager.SQLDBManger.getDbHelper(DbName).sql_table(sqlcmd.ToString(), dt);
        }

        /// <summary>
        /// 获得业务员未完成的拜访计划中的客户数据
        /// </summary>
        /// <param name="ename"></param>
        /// <param name="edate"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override DataTable GetWeifang(string ename, string edate, string DbName)
        {
            DataTable dt = new DataTable();
            string sqlcmd = "";
            string ename_ = "";
            string ename__ = "";
            string ename___ = "";
            string ename____ = "";
            // Works on a given day edate rather than today, matched exactly against BillDate and
            // against the first 11 characters of the sign-in Time.
            string safeEdate = SqlSafe(edate);
            // ename must not be null since it is trimmed; a blank ename leaves all three employee
            // filters empty, so plans and sign-ins of every employee are included.
            if (ename.Trim() != "")
            {
                ename_ = " and aa.ETypeid ='" + SqlSafe(ename) + "' ";
                ename____ = " and EmployeeID ='" + SqlSafe(ename) + "' ";
                ename___ = " and  EmployeeID ='" + SqlSafe(ename) + "' ";
            }

            string Btypeids = " select BtypeID from Belrator_Signing where SUBSTRING([Time],1,11)='" + safeEdate + "'  " + ename____ + "  and btypeid!='' ";//该计划当天的已签到客户
            DataTable keybtypeids = DBManager.SQLDBManger.getDbHelper(DbName).Query(Btypeids).Tables[0];
            // Only the presence of a row, and a non-empty first BtypeID, decide which of the query
            // shapes below is used.
            if (keybtypeids.Rows.Count > 0)
            {
                if (keybtypeids.Rows[0][0].ToString() != "")
                {
                    // With sign-ins on that day, plan customers already signed in on edate are
                    // removed, and the join to Belrator_Signing keeps only employees who signed in
                    // on edate; columns are customer id, employee, name, area as Address, comment
                    // and TelAndAddress.
                    sqlcmd = "      select c.Customerid,c.ETypeid,g.FullName ,g.area Address,g.comment COMMENT,g.TelAndAddress  from(       SELECT aa.etypeid,b.Customerid FROM Belrator_EmBaiCusPlan aa,  Belrator_EmBaiCusPlan_list b WHERE aa.billid=b.billid " + ename_ + "  and aa.BillDate='" + safeEdate + "'   and b.Customerid not in (select BtypeID from Belrator_Signing where SUBSTRING([Time],1,11)='" + safeEdate + "'  " + ename___ + " and btypeid!='')  group by aa.etypeid,b.Customerid) c left join btype g on c.Customerid =g.TypeID left join Belrator_Signing s  on s.EmployeeID=c.ETypeid where SUBSTRING(s.[Time],1,11)='" + safeEdate + "' group by c.Customerid,c.ETypeid,g.FullName ,g.area,g.comment,g.TelAndAddress  ";
                }
                else
                {
                    // Without the exclusion, every customer on that day's plans is returned, one
                    // row per customer and employee.
                    sqlcmd = "      select c.Customerid,c.ETypeid,g.FullName ,g.area Address,g.comment COMMENT,g.TelAndAddress  from(       SELECT aa.etypeid,b.Customerid FROM Belrator_EmBaiCusPlan aa,  Belrator_EmBaiCusPlan_list b WHERE aa.billid=b.billid " + ename_ + " and aa.BillDate='" + safeEdate + "'   group by aa.etypeid,b.Customerid) c left join btype g on c.Customerid =g.TypeID  group by c.Customerid,c.ETypeid,g.FullName ,g.area ,g.comment,g.TelAndAddress ";
                }
            }
            else
            {
                // Used when nobody matching the filter signed in on edate; it returns the same
                // columns from that day's plans.
                sqlcmd = "      select c.Customerid,c.ETypeid,g.FullName ,g.area Address,g.comment COMMENT,g.TelAndAddress  from(       SELECT aa.etypeid,b.Customerid FROM Belrator_EmBaiCusPlan aa,  Belrator_EmBaiCusPlan_list b WHERE aa.billid=b.billid  " + ename_ + " and aa.BillDate='" + safeEdate + "'   group by aa.etypeid,b.Customerid) c left join btype g on c.Customerid =g.TypeID    group by c.Customerid,c.ETypeid,g.FullName ,g.area,g.comment,g.TelAndAddress  ";
            }
          return  DBManager.SQLDBManger.getDbHelper(DbName).sql_table(sqlcmd.ToString(), dt);   
        }
        #endregion
    }

}
