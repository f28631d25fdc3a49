/*
 * Builds and runs read-only SQL Server queries for a phone interface, returning each result as a
 * DataTable from the helper that SQLDBManger.getDbHelper supplies for the named database. It
 * overrides lookups inherited from ERPV3IITop90: price tracking per customer and item, expense and
 * account item lists from Ac_Items, and unapproved bills. Most queries are assembled by string
 * concatenation. The private EscapeSql and ToSqlInList helpers double single quotes in values
 * placed inside SQL literals. Unapproved bills instead go through the stored procedure
 * PR_BelratorQueryDraft with SqlParameter values.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using DBUtility.DBManager;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Inherits any lookups it does not override, along with members such as EditionName that
    /// GetNoApproved reads.
    /// </summary>
    public class ERPV3IITop93 : ERPV3IITop90
    {
        /// <summary>
        /// 获取相应的客户物品的价格（价格跟踪）
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="PTypeID">物品ID</param>
        /// <param name="BTypeID">客户ID</param>
        public override DataTable GetPriceTrackOnLine(string DbName, string PTypeID, string BTypeID, string STYPEID)
        {
            StringBuilder strSQL = new StringBuilder();
            DataTable dt = new DataTable();
            string where = "";
            // A null PTypeID throws here on Trim. A blank one adds no item filter, so every item
            // for the customer is returned.
            if (PTypeID.Trim() != "")
            {
                try
                {
                    // One id gives an equality test. A comma list gives an IN list, so "A,B"
                    // becomes a.PtypeID in('A','B'). If building the list throws, the catch falls
                    // back to a single equality on the whole string.
                    if (PTypeID.Split(',').Length == 1)
                    {
                        where = " and  a.PtypeID='" + EscapeSql(PTypeID) + "' ";
                    }
                    else
                    {
                        where = " and a.PtypeID in(" + ToSqlInList(PTypeID) + ") ";
                    }             
                }
                catch
                {
                   where = " and  a.PtypeID='" + EscapeSql(PTypeID) + "' ";
                }
            }
            // A blank BTypeID drops the customer filter, so prices for all customers are returned.
            if (BTypeID.Trim() != "")
            {
                where = where + " and a.BtypeID='" + EscapeSql(BTypeID) + "' ";
            }

            strSQL.Append("  SELECT  b.UnitID_,BtypeID AS BTypeID_,a.PtypeID AS PTypeID_,   ");
            // Missing prices come back as 0 rounded to two places, so a null CostPrice reads 0.00.
            // Both discount columns are the constant text '1.00', not stored values.
            strSQL.Append(" Cast(Cast(ISNULL(a.CostPrice,'0') as decimal(18,2))  as decimal(18,2))  as CostPrice, '1.00'  salediscount, '1.00' buydiscount,  ");
            strSQL.Append("   Cast(Cast(ISNULL(a.SalePrice,'0') as decimal(18,2)) as decimal(18,2))  AS SalePrice   ");
            strSQL.Append(" FROM PriceTrack a, Belrator_units b, PType_Price c,PType_Units d ");
            strSQL.Append(" where 1=1  " + where);
            // Old-style joins link PriceTrack to PType_Price by item and to PType_Units by unit
            // id. Belrator_units is then matched through the unit FullName, so a unit without a
            // matching name drops its row.
            strSQL.Append(" AND a.PtypeID=c.PTypeID  AND d.UnitsId=a.uid AND b.FullName=d.FullName ");
            // Grouping collapses the duplicate rows the joins can produce for the same unit,
            // customer, item and prices.
            strSQL.Append(" group by b.UnitID_,BtypeID ,a.PtypeID ,a.costprice,a.SalePrice,Discount ");


            return SQLDBManger.getDbHelper(DbName).sql_table(strSQL.ToString(), dt);
        }

        /// <summary>
        /// 获费用项目列表
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        public override DataTable GetFeiYongCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();

            string strSQL = "";
            // Rows whose parent id is '0000400003' report ParID '00000'. Only non-deleted rows
            // with TypeName 'B' are listed, ordered by TypeId. The strWhere argument does not
            // enter the SQL.
            strSQL = @"   Select '' STypeID_, A.nTypeId as TypeID_,   Case When A.nParId='0000400003' Then '00000' else   A.nParId end as ParID,A.Leveal as Leveal,    a.SonNum as Sonnum, A.SonCount as Soncount,A.UserCode,a.FullName,a.PyCode as NamePy,a.Comment,a.IxveRixMaxNumber       From Ac_Items A Where a.Deleted='0'        And ( A.TypeName='B'  )       ORDER BY A.TypeId    ";
                return SQLDBManger.getDbHelper(DbName).sql_table(strSQL.ToString(), dt);
        }

        /// <summary>
        /// 获科目物品列表
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        public override DataTable GetATypeCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();

            string strSQL = "";
            // Same rows and mapping as GetFeiYongCYList, plus a constant Type column of '0'.
            strSQL = @"   Select '' STypeID_, A.nTypeId as TypeID_,   Case When A.nParId='0000400003' Then '00000' else   A.nParId end as ParID,A.Leveal as Leveal,    a.SonNum as Sonnum, A.SonCount as Soncount,A.UserCode,a.FullName,a.PyCode as NamePy,a.Comment,a.IxveRixMaxNumber,'0' Type       From Ac_Items A Where a.Deleted='0'        And (  A.TypeName='B'   )       ORDER BY A.TypeId    ";
            return SQLDBManger.getDbHelper(DbName).sql_table(strSQL.ToString(), dt);
        }

        /// <summary>
        /// 获取所有未审核的单
        /// </summary>
        public override DataTable GetNoApproved(string DbName, string STypeID_, string OperatorId, string StartDate, string EndDate,
            string BillCode, string BillTypeID, string Comment, string AudState)
        {
            // Sets the empty string only when BTypeID is null and the edition lookup yields blank.
            // The comment marks empty as meaning all bill types.
            if (Billtype.GetBillTypeid(BillTypeID, EditionName).Trim() == "" && BillTypeID == null)
            {
                BillTypeID = "";//代表全部
            }
            // Incoming ids are remapped before the procedure call: 35 becomes 158, 8 becomes 300,
            // 7 becomes 301, 141 becomes 201 and 145 becomes 202. Ids 66 and 34 stay as they are,
            // and any other id passes through unchanged.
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
            // The filters travel as parameters to PR_BelratorQueryDraft. STypeID_ is not among
            // them.
            IDataParameter[] parameters = {
					new SqlParameter("@OperatorId", OperatorId),
					new SqlParameter("@StartDate", StartDate),
					new SqlParameter("@EndDate", EndDate),
                    new SqlParameter("@BillCode", BillCode),
                    new SqlParameter("@BillTypeID", BillTypeID),
                    new SqlParameter("@Comment", Comment),
                    new SqlParameter("@AudState", AudState),
                    null
            };
            DataTable dt = new DataTable();
            return SQLDBManger.getDbHelper(DbName).RunProcedure("PR_BelratorQueryDraft", parameters, dt);
        }
        public override DataTable GetPriceTrack(string DbName, string BTypeID_, string PTypeID_, string UCode, string UintRate)
        {
            StringBuilder strSQL = new StringBuilder();
            DataTable dt = new DataTable();
            BTypeID_ = EscapeSql(BTypeID_);
            // Turns "1,2" into '1','2' for the IN lists below. Spaces next to commas are kept
            // inside each id, and a null PTypeID_ throws here.
            PTypeID_ = PTypeID_.Replace("'", "''").Replace(",", "','");
            PTypeID_ = "'" + PTypeID_ + "'";
            // The sale subquery reads PriceTrack_sale prices and discount rates. A missing
            // discount defaults to 1.00.
            strSQL.Append(" select sale.*,isnull(cast(buy.CostPrice as decimal(18,4)),'0.00')  CostPrice,isnull(cast(buy.buydiscount as decimal(18,4)),'0.00') buydiscount from ( SELECT  b.UnitID_,BtypeID AS BTypeID_,sale.PtypeID AS PTypeID_,  ");
            strSQL.Append(" isnull(cast(SALE.PRICE as decimal(18,4)),'0.00')  SalePrice,  isnull(cast(SALE.DiscountRate as decimal(18,4)),'1.00') salediscount    ");
            strSQL.Append("   FROM PriceTrack_sale sale, Belrator_units b, PType_Price c,PType_Units d ");
            strSQL.Append("  where sale.BtypeID='" + BTypeID_ + "' and sale.PtypeID in(" + PTypeID_ + ") AND ");
            strSQL.Append("  sale.PtypeID=c.PTypeID  AND d.UnitsId=sale.uid AND b.FullName=d.FullName ");
            strSQL.Append("  group by b.UnitID_,BtypeID ,sale.PtypeID, SALE.PRICE ,SALE.DiscountRate ");
            // A left join keeps every sale row even with no purchase history. In that case
            // CostPrice and buydiscount come back as 0.00 from the outer isnull.
            strSQL.Append("              )sale    left join (   ");
            strSQL.Append("  SELECT  b.UnitID_,BtypeID AS BTypeID_,Buy .PtypeID AS PTypeID_,   ");
            strSQL.Append("  BUY.PRICE CostPrice,isnull(cast(BUY.DiscountRate as decimal(18,4)),'1.00') buydiscount  ");
            strSQL.Append("  FROM PriceTrack_Buy Buy , Belrator_units b, PType_Price c,PType_Units d  ");
            strSQL.Append("  where buy.BtypeID='" + BTypeID_ + "' and buy.PtypeID in(" + PTypeID_ + ") AND  ");
            strSQL.Append("  Buy .PtypeID=c.PTypeID  AND d.UnitsId=Buy .uid AND b.FullName=d.FullName ");
            // Buy and sale rows pair only when unit, item and customer all match.
            strSQL.Append("  group by b.UnitID_,BtypeID ,Buy .PtypeID, Buy .PRICE ,Buy .DiscountRate )buy on sale.UnitID_=buy.UnitID_  and sale.PTypeID_=buy.PTypeID_    and sale.BTypeID_=buy.BTypeID_ ");
            return SQLDBManger.getDbHelper(DbName).sql_table(strSQL.ToString(), dt);

        }

        /// <summary>
        /// Doubles each single quote so a value stays inside its SQL literal, for example O'K
        /// becomes O''K. Null passes through as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds a quoted, comma-separated IN list from a comma-separated string.
        /// </summary>
        private static string ToSqlInList(string values)
        {
            string[] items = values.Split(',');
            for (int i = 0; i < items.Length; i++)
            {
                string item = items[i].Trim();
                // Already-quoted items are unwrapped first, so "A, 'B'" yields 'A','B' rather than
                // nesting the quotes.
                if (item.Length >= 2 && item.StartsWith("'") && item.EndsWith("'"))
                {
                    item = item.Substring(1, item.Length - 2);
                }
                // Each item is trimmed, escaped and requoted. An empty item between two commas
                // becomes '', which still joins the list.
                items[i] = "'" + EscapeSql(item) + "'";
            }
            return string.Join(",", items);
        }
    }
}
