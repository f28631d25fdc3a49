/*
 * Builds report queries for a SQL Server database as SQL text and runs them against the database
 * named by DbName through SQLDBManger.getDbHelper, returning each result as a DataTable. The
 * report methods first call getUserPower, which receives the rights flags (PNum, BNum, KNum, ANum,
 * SNum, ENum) by ref. They then double single quotes in the caller's strings with EscapeSqlValue,
 * choose table and join fragments from those flags and the UserId, and concatenate everything into
 * one statement run by sql_table. The summary reports group bill lines by a prefix of a type id,
 * so each listed row also counts the ids below it. The unapproved-bill query instead passes
 * SqlParameters to a stored procedure.
 */
using DBUtility.DBManager;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace DBUtility.PhoneInterface
{
    public partial class PELTEZA:BasePhoneInterface
    {
        /// <summary>
        /// Doubles every single quote so a value such as O'Neil becomes O''Neil and stays inside
        /// the quoted literal it is pasted into. Null comes back as null, and C# concatenation then
        /// adds nothing, so a null filter turns a LIKE 'x%' test into LIKE '%'.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #region 员工销售表
        /// <summary>
        ///员工销售表
        /// </summary>
        public override DataTable GetEmployeeSale(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string KNum, int j,string ENum)
        {
            // Rights flags go by ref so getUserPower can overwrite them before the query is built.
            // PNum, BNum, KNum and ENum are this method's own arguments, while ANum and SNum are
            // the instance fields.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref this.ANum, ref this.SNum, ref ENum);
            // Each value is quoted here before being concatenated into the SQL below. SortID is
            // only compared, so it is not quoted.
            BeginDate = EscapeSqlValue(BeginDate);
            EndDate = EscapeSqlValue(EndDate);
            KTypeID_ = EscapeSqlValue(KTypeID_);
            PTypeID_ = EscapeSqlValue(PTypeID_);
            ETypeID = EscapeSqlValue(ETypeID);
            BTypeID_ = EscapeSqlValue(BTypeID_);
            DataTable ds = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string StrSort = "";
            // SortID "1" to "6" picks Qty, Total or Price, descending for odd values and ascending
            // for even values. Any other value, or null, leaves StrSort empty.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    StrSort = " order by cast(Qty as DECIMAL(10,2)) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    StrSort = " order by cast(Qty as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    StrSort = " order by cast(Total as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    StrSort = " order by cast(Total as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    StrSort = " order by cast(Price as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    StrSort = " order by cast(Price as DECIMAL(10,2)) asc  ";
                }
            }

            // Only an empty string is replaced with "00000". A null ETypeID stays null and is
            // concatenated as nothing.
            if (ETypeID == "")
            {
                ETypeID = "00000";
            }


            // The fallback keeps rows in the employee list's own RowOrd order when no recognised
            // SortID was given.
            if (StrSort.Trim() == "")
            {
                StrSort = " order by i.RowOrd  ";
            }

            // The outer query adds three derived columns to each row of subquery I. MTotal is the
            // total minus cost for each flow, with the return flows subtracted. Income is the net
            // total of the same flows.
            strSql.Append("  SELECT I.*, ");
            strSql.Append("  (i.Total-i.salecosttotal)-(i.salebacktotal-i.salebackcosttotal)+ ");
            strSql.Append("  (i.retailtotal-i.retailcosttotal)-(i.retailbacktotal-i.retailbackcosttotal)  ");
            strSql.Append("  + (i.dTotal - i.dCostTotal) ");
            strSql.Append("  + (i.Sendtotal - i.SendCostTotal) ");
            strSql.Append(" - (i.SendBacktotal - i.SendBackCostTotal)   as MTotal, ");
            strSql.Append("   (i.Total-i.salebacktotal+i.retailtotal-i.retailbacktotal + i.Sendtotal - i.SendBacktotal + i.dTotal) as income, ");
            // The mlv column holds MTotal as a percentage of income and is 0 when income is
            // exactly 0. This avoids a division by zero. Example: income 200 and MTotal 50 give
            // 50*100/200 = 25.0000.
            strSql.Append("  mlv= case i.Total-i.salebacktotal+i.retailtotal-i.retailbacktotal + i.Sendtotal - i.SendBacktotal + i.dTotal when 0 then 0  ");
            strSql.Append("           else cast( ((i.Total-i.salecosttotal)-(i.salebacktotal-i.salebackcosttotal)+ ");
            strSql.Append("       (i.retailtotal-i.retailcosttotal)-(i.retailbacktotal-i.retailbackcosttotal)  ");
            strSql.Append("       + (i.dTotal - i.dCostTotal) + (i.Sendtotal - i.SendCostTotal) ");
            strSql.Append("        - (i.SendBacktotal - i.SendBackCostTotal))*100 as numeric(20,4))/cast((i.Total-i.salebacktotal+i.retailtotal-i.retailbacktotal + i.Sendtotal - i.SendBacktotal + i.dTotal) as numeric(20,4)) end  ");
            strSql.Append("  FROM(    ");
            // One row is built per employee type from fn_EtypeAll('N'). Every sum is wrapped in
            // isnull, so an employee with no matching bills gets zeros instead of NULL.
            strSql.Append(" select p.typeid ETypeID_,P.RowOrd,p.Parid ParID,p.sonnum Sonnum,p.UserCode ETypeCode,p.FullName ETypeName, ");
            strSql.Append("       sum(isnull(i.saleqty,0))  Qty, ");
            // Price is total divided by quantity. When the quantity rounds to 0.00, the string
            // '0.00' is returned instead, so no division by zero happens.
            strSql.Append("           sum(isnull(i.saletotal,0)) Total,case when  Cast(sum(isnull(i.saleqty,0)) as decimal(18,2))='0.00' then '0.00' else   sum(isnull(i.saletotal,0))/sum(isnull(i.saleqty,0)) end Price, ");
            strSql.Append("          sum(isnull(i.salecosttotal,0)) salecosttotal, ");
            strSql.Append("      sum(isnull(i.salebackqty,0)) salebackqty, ");
            strSql.Append("           sum(isnull(i.salebacktotal,0)) salebacktotal, ");
            strSql.Append("          sum(isnull(i.salebackcosttotal,0)) salebackcosttotal, ");
            strSql.Append("      sum(isnull(i.retailqty,0)) retailqty,  ");
            strSql.Append("          sum(isnull(i.retailtotal,0)) retailtotal, ");
            strSql.Append("          sum(isnull(i.retailcosttotal,0)) retailcosttotal,");
            strSql.Append("      sum(isnull(i.retailbackqty,0)) retailbackqty, ");
            strSql.Append("          sum(isnull(i.retailbacktotal,0)) retailbacktotal, ");
            strSql.Append("          sum(isnull(i.retailbackcosttotal,0)) retailbackcosttotal, ");
            strSql.Append("     sum(isnull(i.dQty,0)) dQty, ");
            strSql.Append("         sum(isnull(i.dtotal,0)) dtotal, ");
            strSql.Append("         sum(isnull(i.dCostTotal,0)) dCostTotal, ");
            strSql.Append("          sum(isnull(i.Sendqty,0)) Sendqty, ");
            strSql.Append("          sum(isnull(i.SendCostTotal,0)) SendCostTotal, ");
            strSql.Append("          sum(isnull(i.Sendtotal,0)) Sendtotal, ");
            strSql.Append("      sum(isnull(i.SendBackqty,0)) SendBackqty, ");
            strSql.Append("         sum(isnull(i.SendBackCostTotal,0)) SendBackCostTotal, ");
            strSql.Append("         sum(isnull(i.SendBacktotal,0)) SendBacktotal ");
            strSql.Append(" from dbo.fn_EtypeAll('N') p ");
            strSql.Append("            left join   (select  p.typeid  Etypeid, ");
            // Bill types 207/11, 151, 203 and 704 have their qty, cost and total negated. Types
            // 210/45, 152 and 707 are summed as stored. Each group lands in its own column, and
            // the outer formulas combine them.
            strSql.Append("	(SUM(CASE WHEN  b.billtype in(207,11) THEN -b.qty ELSE 0 END)) AS saleqty, ");
            strSql.Append("	(SUM(CASE WHEN  b.billtype in(207,11) THEN -b.costtotal ELSE 0 END)) AS SaleCostTotal, ");
            strSql.Append("	(SUM(CASE WHEN  b.billtype in(207,11) THEN -b.total ELSE 0 END)) AS saletotal, ");
            strSql.Append("	(SUM(CASE WHEN  b.billtype in(210,45) THEN b.qty ELSE 0 END)) AS salebackqty, ");
            strSql.Append("	(SUM(CASE WHEN  b.billtype in(210,45) THEN b.costtotal ELSE 0 END)) AS SalebackCostTotal, ");
            strSql.Append("	(SUM(CASE WHEN  b.billtype in(210,45) THEN b.total ELSE 0 END)) AS salebacktotal, ");
            strSql.Append("	(SUM(CASE b.billtype WHEN 151 THEN -b.qty ELSE 0 END)) AS retailqty, ");
            strSql.Append("	(SUM(CASE b.billtype WHEN 151 THEN -b.costtotal ELSE 0 END)) AS retailCostTotal, ");
            strSql.Append("	(SUM(CASE b.billtype WHEN 151 THEN -b.total ELSE 0 END)) AS retailtotal, ");
            strSql.Append("	(SUM(CASE b.billtype WHEN 152 THEN b.qty ELSE 0 END)) AS retailbackqty, ");
            strSql.Append("	(SUM(CASE b.billtype WHEN 152 THEN b.costtotal ELSE 0 END)) AS retailbackCostTotal, ");
            strSql.Append("	(SUM(CASE b.billtype WHEN 152 THEN b.total ELSE 0 END)) AS retailbacktotal, ");
            strSql.Append("	(SUM(CASE b.billtype WHEN 203 THEN -b.qty ELSE 0 END)) AS dqty, ");
            strSql.Append("	(SUM(CASE b.billtype WHEN 203 THEN -b.costtotal ELSE 0 END)) AS dCostTotal, ");
            strSql.Append("	(SUM(CASE b.billtype WHEN 203 THEN -b.total ELSE 0 END)) AS dtotal, ");
            strSql.Append("	(SUM(CASE b.billtype WHEN 704 THEN -b.qty ELSE 0 END)) AS Sendqty, ");
            strSql.Append("	(SUM(CASE b.billtype WHEN 704 THEN -b.costtotal ELSE 0 END)) AS SendCostTotal, ");
            strSql.Append("	(SUM(CASE b.billtype WHEN 704 THEN -b.total ELSE 0 END)) AS Sendtotal, ");
            strSql.Append("	(SUM(CASE b.billtype WHEN 707 THEN b.qty ELSE 0 END)) AS SendBackqty, ");
            strSql.Append("	(SUM(CASE b.billtype WHEN 707 THEN b.costtotal ELSE 0 END)) AS SendBackCostTotal, ");
            strSql.Append("	(SUM(CASE b.billtype WHEN 707 THEN b.total ELSE 0 END)) AS SendBacktotal ");
            strSql.Append(" from  vSaleSumDetail  b  INNER  JOIN EMPLOYEE p ON b.ERec = p.Rec ");
            // BETWEEN includes both BeginDate and EndDate, compared as the literal strings the
            // caller supplied.
            strSql.Append("  WHERE b.Billdate between  '" + BeginDate + "' and '" + EndDate + "' ");
            // The product, business-type and stock filters are prefix matches, so a filter id also
            // matches every id that begins with it. The business and stock rows are limited to
            // those returned by fn_BTypeRight('94') and fn_KTypeRight('94').
            strSql.Append("	and  exists (select 1 from Ptype  p1   where p1.Rec = b.PRec AND ");
            strSql.Append("	 (p1.typeid like '" + PTypeID_ + "%' )) ");
            strSql.Append("	AND (exists (SELECT 1 FROM (     select rec,typeid   from dbo.fn_BTypeRight('94')) r WHERE r.Rec = b.Brec AND (typeid LIKE '" + BTypeID_ + "%' ))) ");
            strSql.Append("	AND (exists (SELECT 1 FROM (select rec,typeid  from dbo.fn_KTypeRight('94')) k WHERE b.KRec =k.rec  AND (typeid LIKE '" + KTypeID_ + "%'))) ");
            // Bill lines are kept for employees whose Parid starts with ETypeID or whose typeid
            // equals it. The outer WHERE then narrows the listed rows.
            strSql.Append("	and ( p.Parid  like '" + ETypeID + "%' or p.typeid='" + ETypeID + "'  ) ");
            // An employee row collects every aggregated id that begins with its own typeid. For
            // example, row "001" sums the figures of "001" and "001002", which rolls descendants
            // up into their listed ancestor.
            strSql.Append("  group by p.typeid)  i   on (left(i.Etypeid,len(p.typeid))=p.typeid) ");
            // Only the ETypeID row itself and its direct children (ParId = ETypeID) are listed,
            // excluding "00000" and deleted rows.
            strSql.Append("      where  p.typeid<>'00000'  and p.deleted=0 and (ParId = '" + ETypeID + "' or p.typeid='" + ETypeID + "') ");
            
            strSql.Append("          GROUP BY p.typeid,P.RowOrd,p.Parid,p.sonnum,p.UserCode,p.FullName ");
            // The ORDER BY is appended after the closing alias I, so it sorts the final result.
            // The column names it uses (Qty, Total, Price, i.RowOrd) must exist in I.
            strSql.Append("     ) I " + StrSort);

            // The statement runs against the database chosen by DbName, and the filled table is
            // returned.
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), ds);
        }

        #endregion

        /// <summary>
        /// Lists stock rows with a nonzero quantity, with their product, stock and production
        /// details. The rows are optionally limited to one product and one stock by exact typeId
        /// match rather than by prefix.
        /// </summary>
        public override DataTable GetGoodsNumber(string DbName, string KTypeid, string PTypeid)
        {
            KTypeid = EscapeSqlValue(KTypeid);
            PTypeid = EscapeSqlValue(PTypeid);
            DataTable dt = new DataTable();
            string strSql2 = "";
            StringBuilder strSql = new StringBuilder();

            // Both ids must be non-null because ToString and Trim are called on them. An empty or
            // blank id adds no condition, so every product or stock is included.
            if (PTypeid.ToString().Trim() != "")
            {
                strSql2 = strSql2 + " AND P.typeId = '" + PTypeid + "'     ";

            }
            if (KTypeid.ToString().Trim() != "")
            {
                strSql2 = strSql2 + " AND S.typeId = '" + KTypeid + "'  ";
            }

            strSql.Append(" Select S.TypeID as KTypeID_,stockuniqueid,s.UserCode AS KUserCode,S.FullName AS SFullName,  ");
            strSql.Append(" P.TypeID as PTypeID_,p.UserCode AS PUserCode,p.FullName AS PFullName, Qty,Price as CostPrice, ");
            // Style 120 renders the dates as yyyy-mm-dd hh:mi:ss text. ISNULL turns a missing date
            // into an empty string instead of NULL.
            strSql.Append(" JobNumber GoodsNumber,ISNULL(convert(varchar(100),OutFactoryDate,120),'') as ProduceDate, ");
            strSql.Append(" ISNULL(convert(varchar(100),ValidityPeriod,120),'') as ValidDate, ");
            strSql.Append(" GoodsOrder From GoodsStocks GS,Ptype P,Stock S ");
            strSql.Append(" WHERE GS.PRec=P.Rec and GS.KRec=S.Rec  and Qty<>0 ");
            strSql.Append("   " + strSql2);
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }
        /// <summary>
        /// 未批准单据查询
        /// </summary>
        public override DataTable GetNoApproved(string DbName, string STypeID_, string OperatorId, string StartDate, string EndDate, string BillCode, string BillTypeID, string Comment, string AudState)
        {
            // A null BillTypeID becomes "" when the lookup also returns blank, so the procedure
            // receives an empty string instead of a null value.
            if (Billtype.GetBillTypeid(BillTypeID, EditionName).Trim() == "" && BillTypeID == null)
            {
                BillTypeID = "";
            }

            // The caller's bill type ids are translated to the ids the procedure expects. These
            // are separate ifs, not else-ifs, but none of the results (158, 300, 301, 201, 202)
            // matches a later test, so each id is mapped at most once.
            if (BillTypeID == "35")
            {
                BillTypeID = "158";
            }
            if (BillTypeID == "8")
            {
                BillTypeID = "300";
            }
            if (BillTypeID == "66")
            {
                BillTypeID = "66";
            }
            if (BillTypeID == "34")
            {
                BillTypeID = "34";
            }

            if (BillTypeID == "7")
            {
                BillTypeID = "301";
            }

            if (BillTypeID == "141")
            {
                BillTypeID = "201";
            }
            if (BillTypeID == "145")
            {
                BillTypeID = "202";
            }
            // Unlike the other reports, this query passes every filter as a typed parameter to
            // PR_Belratorsql_tableDraft. No filter text is concatenated into SQL.
            IDataParameter[] parameters =
					{
						new SqlParameter("@OperatorId",OperatorId),
						new SqlParameter("@StartDate",StartDate) ,
						new SqlParameter("@EndDate",EndDate),
						new SqlParameter("@BillCode",BillCode),
						new SqlParameter("@BillTypeID",BillTypeID),
						new SqlParameter("@sTypeId",STypeID_),
						new SqlParameter("@Comment",Comment),
						new SqlParameter("@AudState",AudState),
					};

            DataTable dt = new DataTable();
            return SQLDBManger.getDbHelper(DbName).RunProcedure("PR_Belratorsql_tableDraft", parameters, dt);
        }

        #region 采购明细表

        /// <summary>
        /// 采购明细表
        /// </summary>
        public override DataTable GetProcurementDetailStat(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId)
        {
            // Here PNum, BNum, KNum, ANum, SNum and ENum are all instance fields, so the values
            // getUserPower leaves in them decide the joins below. UserId is quoted after this call
            // because it is pasted into the rights joins.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            BeginDate = EscapeSqlValue(BeginDate);
            EndDate = EscapeSqlValue(EndDate);
            KTypeID_ = EscapeSqlValue(KTypeID_);
            PTypeID_ = EscapeSqlValue(PTypeID_);
            ETypeID = EscapeSqlValue(ETypeID);
            BTypeID_ = EscapeSqlValue(BTypeID_);
            UserId = EscapeSqlValue(UserId);
            DataTable ds = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string StrSort = "";
            // Qty, Total and Price are produced as varchar in this query. The sort casts them back
            // to decimal, so that "10.00" sorts after "9.00" instead of in text order.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    StrSort = " order by cast(Qty as DECIMAL(10,2)) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    StrSort = " order by cast(Qty as DECIMAL(10,2))  asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    StrSort = " order by cast(Total as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    StrSort = " order by cast(Total as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    StrSort = " order by cast(Price as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    StrSort = " order by cast(Price as DECIMAL(10,2)) asc  ";
                }
            }
            string strSql1, strSql3;
            string strSql4 = "";
            string str2 = "";
            string strSql5;
            string strSql6;
            string str5 = string.Empty;
            // For UserId "00000", no rights tables are joined and every product row is a
            // candidate.
            if (UserId == "00000")
            {
                strSql1 = " PType W ";
                strSql5 = " BB.TypeID=w.typeId";
                str5 = "BB.TypeID=W.typeId";
                strSql3 = "  ";
                strSql6 = "";
            }
            else
            {
                // When PNum is not "1", the outer source becomes the user's product-rights rows
                // joined to PType. The join to BB then uses w.RightID, and the WHERE compares
                // against p.typeId.
                if (PNum == "1")
                {
                    strSql1 = " PType W ";
                    strSql5 = " BB.TypeID=w.typeId";
                    str5 = "BB.TypeID=W.typeId";
                }
                else
                {
                    strSql1 = " Belrator_PRight W left join PType P on W.RightID=P.typeId and w.Etypeid='" + UserId + "'";
                    strSql5 = " BB.TypeID=w.rightid";
                    str5 = "BB.TypeID=p.typeId";
                }
                if (BNum == "1")
                {
                    strSql3 = "  ";
                    strSql6 = "";
                }
                else
                {
                    // strSql3 is appended right after the ON condition of the BB join. Its leading
                    // comma adds the user's business-rights rows as another FROM source, and
                    // strSql6 ties them to BB's business type in the WHERE.
                    strSql3 = " ,Belrator_BRight wb left join btype bbb on bbb.typeId=wb.RightID and wb.Etypeid='" + UserId + "' ";
                    strSql6 = " and bb.BTypeID=bbb.typeId";
                }
                if (ENum == "1")
                {
                }
                else
                {
                    // str2 left-joins employee rights onto Employee E inside the bill subquery,
                    // and strSql4 keeps only this user's rows of it.
                    str2 = " left join Belrator_eRight we  on e.typeId=we.RightID  ";
                    strSql4 = "  and we.Etypeid='" + UserId + "' ";
                }
            }


            // The outer source is left-joined to BB, but the WHERE compares BB.TypeID to a product
            // id. Product rows with no matching bill line therefore have a NULL BB.TypeID and drop
            // out, so only actual bill lines are returned.
            strSql.Append(" Select CONVERT(varchar(10),BB.BillDate,121) AS BillDate,BB.BTypeID AS BTypeID_,BB.BUserCode as BTypeCode,BB.BFullName as BTypeName, bb.PStandard,bb.PType,  ");
            strSql.Append(" BB.TypeID AS PTypeID_,BB.UserCode as PTypeCode,BB.FullName as PTypeName,   ");
            strSql.Append(" BB.Type, BB.Unit1 as Unit,BB.Qty,BB.Price,BB.Total  From " + strSql1);
            strSql.Append(" left join  ( select A.BillDate,BT.TypeID AS BTypeID,BT.UserCode AS BUserCode,BT.FullName AS BFullName,p.Standard AS PStandard,p.Type AS PType,P.TypeID,P.UserCode,P.FullName,    ");
            // Bill type 34 gets the first label, and every other included bill type gets the
            // second.
            strSql.Append(" Case A.BillType  When '34' Then '进货'  Else '退货' End as Type,  P.Unit1,  ");
            // Qty, Price and Total come out as strings with two decimals, e.g. 3 becomes '3.00'.
            strSql.Append(" CASE WHEN Cast(B.Qty  as int)=B.Qty  THEN Cast(Cast(B.Qty  as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(B.Qty  as decimal(18,2)) as varchar(20)) END  as Qty,  ");
            strSql.Append(" CASE WHEN Cast(b.Price  as bigint)=b.Price  THEN Cast(Cast(b.Price  as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(b.Price  as decimal(18,2)) as varchar(20)) END as Price, ");
            strSql.Append(" CASE WHEN Cast(b.Total  as bigint)=b.Total  THEN Cast(Cast(b.Total  as decimal(18,2))as varchar(20))  ELSE Cast(Cast(b.Total  as decimal(18,2)) as varchar(20)) END as Total ");
            strSql.Append("  from billindex A,InOutstocktable B,PType P,BType BT ,Stock S ,Employee E " + str2);
            // Only bills of types 34, 6, 204, 205 and 421 with RedWord and Draft both '0' are
            // read.
            strSql.Append(" Where (a.BillType ='34' or a.billtype='6' or a.billtype='204' or a.billtype='205' or a.billtype='421' )  ");
            strSql.Append(" and A.RedWord='0' and A.Draft='0'   and A.billId=B.billId  "+ strSql4);
            strSql.Append(" and B.PRec=P.Rec And P.Deleted='0'   and  BT.Rec=A.BRec And A.KRec=S.Rec and A.ERec=E.Rec");
            strSql.Append(" and A.BillDate>= '" + BeginDate + "' and A.BillDate<='" + EndDate + "' ");
            strSql.Append(" and P.TypeID LIKE '" + PTypeID_ + "%'  and BT.TypeID  Like  '" + BTypeID_ + "%'   ");
            strSql.Append("  And S.TypeID like '" + KTypeID_ + "%' and E.TypeID like  '" + ETypeID + "%'   ");
            // The final statement joins on strSql5 and adds strSql3, then filters on str5 and
            // strSql6, and ends with the chosen ORDER BY. No default sort is applied when SortID
            // is not "1" to "6".
            strSql.Append(" ) BB  on " + strSql5+strSql3);
            strSql.Append(" where " + str5+strSql6+"  " + StrSort);

            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), ds);
        }
        #endregion

        #region 采购货品汇总表
        /// <summary>
        /// 采购货品汇总表
        /// </summary>
        public override DataTable GetProcurementGoodsStat(string DbName, string BeginDate, string EndDate, string PTypeID_, string BTypeID_, string ETypeID, string KTypeID_, string STypeID_, string DTypeID_, int j, string UserId)
        {
            // Rights flags are refreshed by ref before being read below. UserId is quoted
            // afterwards because it is pasted into the rights conditions.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref this.ANum, ref this.SNum, ref ENum);
            BeginDate = EscapeSqlValue(BeginDate);
            EndDate = EscapeSqlValue(EndDate);
            PTypeID_ = EscapeSqlValue(PTypeID_);
            BTypeID_ = EscapeSqlValue(BTypeID_);
            ETypeID = EscapeSqlValue(ETypeID);
            KTypeID_ = EscapeSqlValue(KTypeID_);
            DTypeID_ = EscapeSqlValue(DTypeID_);
            UserId = EscapeSqlValue(UserId);
            DataTable ds = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string str = "";
            string strSql1 = "";
            string str3 = "";
            string strSql3 = "";

            // strSql1 is inserted after the bill subquery's FROM list, and it always ends in
            // "where" or "and" so that the bill-type condition completes it.
            if (UserId == "00000")
            {
                str = " PType P ";
                strSql1 = " where ";
            }
            else
            {
                if (PNum == "1")
                {
                    str = " PType P ";
                }
                else
                {
                    // With restricted product rights, the outer list is the user's rights rows
                    // joined to PType, and strSql3 appends the same user filter to the outer
                    // WHERE.
                    str = " Belrator_PRight W left join PType P on W.RightID=P.typeId and w.Etypeid='" + UserId + "' ";
                    strSql3 = "   and w.Etypeid='" + UserId + "'    ";
                }
                // The chain stops at the first true test. For example, with BNum "1" the bill
                // subquery gets no rights join at all, whatever PNum and ENum hold.
                if (BNum == "1")
                {
                    strSql1 = " where ";
                }
                else if (PNum == "1")
                {
                    strSql1 = " ,Belrator_BRight w where w.RightID=BT.TypeID and w.Etypeid='" + UserId + "' and ";
                }
                else if (ENum == "1")
                {
                    strSql1 = " ,Belrator_PRight wp,Belrator_BRight w where wp.RightID=P.TypeID and w.RightID=BT.TypeID and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and ";
                }
                else
                {
                    strSql1 = " ,Belrator_PRight wp,Belrator_BRight w,Belrator_ERight we where we.RightID=e.TypeID and wp.RightID=P.TypeID and w.RightID=BT.TypeID and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and we.Etypeid='" + UserId + "' and ";
                }
            }


            strSql.Append(" Select P.TypeID AS PTypeID_,P.ParID as ParID,P.Standard PStandard  , P.Type  PType,P.Sonnum as Sonnum, P.UserCode as PTypeCode,P.FullName as PTypeName,P.Unit1 as Unit,  ");
            // Qty is not wrapped in ISNULL, so it stays NULL for a listed product that has no
            // bills, while Price and Total default to '0'.
            strSql.Append(" cast( b.qty as decimal(18,2))  as Qty,  ");
            strSql.Append(" CASE WHEN Cast( ISNULL(CAST(B.Price AS DECIMAL(18,2)),'0') as bigint)= ISNULL(CAST(B.Price AS DECIMAL(18,2)),'0') THEN Cast(Cast(ISNULL(CAST(B.Price AS DECIMAL(18,2)),'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast( ISNULL(CAST(B.Price AS DECIMAL(18,2)),'0') as decimal(18,2)) as varchar(20)) END as Price,  ");
            // MTotal is the absolute total minus the absolute summed cost, each rounded to two
            // decimals and returned as text. For example, total -150.5 and cost 100 give '50.50'.
            strSql.Append(" CASE WHEN Cast( ISNULL(CAST(B.Total AS DECIMAL(18,2)),'0') as bigint)= ISNULL(CAST(B.Total AS DECIMAL(18,2)),'0') THEN Cast(Cast(ISNULL(CAST(B.Total AS DECIMAL(18,2)),'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast( ISNULL(CAST(B.Total AS DECIMAL(18,2)),'0') as decimal(18,2)) as varchar(20)) END as Total,Cast( Cast( ISNULL(CAST(abs(B.Total) AS DECIMAL(18,2)),'0') as decimal(18,2))-cast(abs(b.CostPrice) AS DECIMAL(18,2)) as varchar(20)) MTotal  ");
            strSql.Append(" From " + str + " Left Join  (  ");

            // Bill lines are grouped by the first len(PTypeID_)+j characters of their product id.
            // With PTypeID_ "001" and j 3, ids "001002" and "001002004" both fall into group
            // "001002".
            strSql.Append(" Select SubString(P.TypeID,1,len('" + PTypeID_ + "')+" + j + ")  as PTypeID,   Sum(B.Qty) as Qty,  ");
            // The average price is 0 when the summed quantity is 0, which avoids a division by
            // zero.
            strSql.Append(" Case When Sum(B.Qty)<>'0' Then IsNull(Sum(B.Total)/Sum(B.Qty),'0') Else '0' End as Price,  ");
            strSql.Append(" Sum(B.Total) as Total,sum( b.costtotal) CostPrice From billindex A,InOutstocktable B,Btype BT,Employee E,Stock K,Ptype P " + strSql1 + " (a.BillType ='34' or a.billtype='6' or a.billtype='204' or a.billtype='205' or a.billtype='421') and A.Draft='0' and A.RedWord='0' ");
            strSql.Append(" and A.billId=B.billId And A.ERec=E.Rec And A.BRec=BT.Rec And A.KRec=K.Rec And B.PRec=P.Rec ");
            strSql.Append(" and A.BillDate>='" + BeginDate + "'  and A.BillDate<='" + EndDate + "'  and BT.TypeID LIKE  '" + BTypeID_ + "%'  ");
            strSql.Append(" And K.TypeID like '" + KTypeID_ + "%' AND A.Department like  '" + DTypeID_ + "%'  and E.TypeID like  '" + ETypeID + "%'");
            strSql.Append(" Group By SubString(P.TypeID,1,len('" + PTypeID_ + "')+" + j + ")  ");
            // Each outer product row picks up the group whose key equals its TypeID, and only
            // groups with a nonzero summed quantity.
            strSql.Append(" ) B On SubString(B.PTypeID,1,len('" + PTypeID_ + "')+" + j + ")=P.TypeID and B.Qty<>0   ");
            strSql.Append(" Where  P.Deleted='0'  ");
            // The rows listed are the direct children of PTypeID_, or PTypeID_ itself when its
            // sonnum is '0', which lets a leaf product report its own figures.
            strSql.Append(" and (P.ParID ='" + PTypeID_ + "'  Or (P.TypeID='" + PTypeID_ + "'  and P.sonnum='0'))    " + strSql3 + "  " + str3);

            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), ds);
        }

        #endregion

        #region 采购供应商汇总表
        /// <summary>
        /// 采购供应商汇总表
        /// </summary>
        public override DataTable GetProcurementSupplierStat(string DbName, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string DTypeID_, int j, string UserId)
        {
            // Rights flags are refreshed by ref before they choose the joins. UserId is quoted
            // afterwards because it is pasted into the rights conditions.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref this.ANum, ref this.SNum, ref ENum);
            BeginDate = EscapeSqlValue(BeginDate);
            EndDate = EscapeSqlValue(EndDate);
            KTypeID_ = EscapeSqlValue(KTypeID_);
            PTypeID_ = EscapeSqlValue(PTypeID_);
            ETypeID = EscapeSqlValue(ETypeID);
            BTypeID_ = EscapeSqlValue(BTypeID_);
            DTypeID_ = EscapeSqlValue(DTypeID_);
            UserId = EscapeSqlValue(UserId);
            DataTable ds = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string strSql1 = "";
            string strSql2 = "";
            string str2 = "";
            string str32 = "";
            // For business type "00000", j is forced to 0, so the grouping key becomes the first
            // len("00000") = 5 characters of each business type id.
            if (BTypeID_ == "00000")
            {
                j = 0;
            }

            // strSql1 is the outer business-type source. strSql2 closes the bill subquery's FROM
            // list and always ends in "where" or "and", ready for the bill-type condition.
            if (UserId == "00000")
            {
                strSql1 = " BType BT ";
                strSql2 = " PType P where";
            }
            else
            {
                if (BNum == "1")
                {
                    strSql1 = " BType BT ";
                }
                else
                {
                    // With restricted business rights, the outer list comes from this user's
                    // rights rows joined to BType, and str32 repeats the user filter in the outer
                    // WHERE.
                    strSql1 = " Belrator_BRight W left join BType BT on W.RightID=BT.typeId and w.Etypeid='" + UserId + "' ";
                    str32 = "  and w.Etypeid='" + UserId + "' ";
                }
                // The chain stops at the first true test. PNum "1" adds no rights join inside the
                // subquery, and BNum "1" adds only product rights. ENum "1" adds business and
                // product rights, and otherwise employee rights are joined as well.
                if (PNum == "1")
                {
                    strSql2 = " PType P where ";
                }
                else if (BNum == "1")
                {
                    strSql2 = " Belrator_PRight Wp,PType P where Wp.RightID=P.typeId and wp.Etypeid='" + UserId + "' and  ";
                }
                else if (ENum == "1")
                {
                    strSql2 = " Belrator_BRight w ,Belrator_PRight Wp,PType P where Wp.RightID=P.typeId and bt.TypeID=w.RightID and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and ";
                }
                else
                {
                    strSql2 = " Belrator_BRight w ,Belrator_PRight Wp,Belrator_eRight we ,PType P where We.RightID=e.typeId and Wp.RightID=P.typeId and bt.TypeID=w.RightID and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and we.Etypeid='" + UserId + "' and ";
                }
            }

            strSql.Append("   Select BT.TypeID AS BTypeID_,BT.ParID as ParID,BT.Sonnum as Sonnum,  ");
            strSql.Append("  BT.UserCode as BTypeCode,BT.FullName as BTypeName,'' as Unit,IsNull(B.Qty,'0') as Qty,  ");
            // Total and cost are each rounded to whole units with DECIMAL(10,0) before
            // subtracting. For example, total 12.60 and cost 10.40 become 13 and 10, so MTotal is
            // '3.00'.
            strSql.Append("  IsNull(B.Price,'0') as Price,IsNull(B.Total,'0') as Total,  Cast( Cast( ISNULL(CAST(B.Total AS DECIMAL(10,0)),'0') as decimal(18,2))-cast(b.CostPrice AS DECIMAL(10,0)) as varchar(20))  MTotal  ");
            // Bill lines are grouped by the first len(BTypeID_)+j characters of their business
            // type id. Each listed business type then collects itself and every id that starts
            // with it.
            strSql.Append("  From " + strSql1 + " Left Join ( Select SubString(BT.TypeID,1,len('" + BTypeID_ + "')+" + j + ") as ETypeID,'' as Unit1,Cast(Sum(B.Qty) as decimal(18,2)) as Qty,  ");
            strSql.Append("  Case When Sum(B.QTY)<>0 Then Cast(IsNull(Sum(B.Total)/Sum(B.Qty),'0') as decimal(18,2)) Else '0' End as Price, Cast(Sum(B.Total) as decimal(18,2)) as Total,sum(B.CostTotal) CostPrice ");
            strSql.Append("  From billindex A,InOutstocktable B,Btype BT,Stock S,Employee E, " + strSql2);
            strSql.Append("  (a.BillType ='34' or a.billtype='6' or a.billtype='204' or a.billtype='205' or a.billtype='421' ) and A.Draft='0' and RedWord='0' ");
            strSql.Append("  and A.billId=B.billId and B.PRec=P.Rec AND B.BRec=BT.Rec And A.KRec=S.Rec And A.ERec=E.Rec And P.Deleted='0' ");
            strSql.Append("  and A.BillDate>='" + BeginDate + "' and A.BillDate<='" + EndDate + "'  and P.TypeID LIKE  '" + PTypeID_ + "%'   ");
            // Bill lines with zero quantity are dropped before grouping, so they do not affect the
            // sums.
            strSql.Append("  And S.TypeID like  '" + KTypeID_ + "%'  AND A.Department like  '" + DTypeID_ + "%' and E.TypeID like  '" + ETypeID + "%'  and B.Qty<>0  Group By SubString(BT.TypeID,1,len('" + BTypeID_ + "')+" + j + ")   ");
            // Only the direct children of BTypeID_ are listed, or BTypeID_ itself when its Sonnum
            // is '0'. Rows with no bills get '0' for quantity, price and total through IsNull.
            strSql.Append("  ) B On BT.TypeID=SubString(B.ETypeID,1,len('" + BTypeID_ + "')+" + j + ")  Where  (BT.ParID ='" + BTypeID_ + "' Or (BT.TypeID='" + BTypeID_ + "'  and BT.Sonnum='0'))    " + str32 + str2);

            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), ds);
        }
        #endregion
    }
}
