/*
 * Returns stock batch rows from GoodsStocks, joined with warehouse and product details and limited
 * to nonzero quantities. Optional product and warehouse filters are added as AND clauses. The
 * query runs against the account database named by DbName.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using Model;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 接口类
    /// </summary>
    public class IxreDex126 : IxreDex107
    {
        /// <summary>
        /// 获取批号
        /// </summary>
        /// <param name="DbName">账套</param>
        /// <param name="KTypeid">库房编号（为空时查询所有的库房批号）</param>
        /// <param name="PTypeid">商品编号</param>
        /// <returns></returns>
        public override DataTable GetGoodsNumber(string DbName, string KTypeid, string PTypeid)
        {
            DataTable dt = new DataTable();
            string sqlstr2 = "";
            StringBuilder str = new StringBuilder();

            // An empty or whitespace-only product id adds no filter, so every product is listed.
            if (PTypeid.ToString().Trim() != "")
            {
                sqlstr2 = sqlstr2 + " AND P.ptypeId = '" + SqlValue(PTypeid) + "'   ";
            }

            // Likewise, an empty warehouse id returns batches from all warehouses.
            if (KTypeid.ToString().Trim() != "")
            {
                sqlstr2 = sqlstr2 + " AND st.ktypeid = '" + SqlValue(KTypeid) + "'    ";
            }

            str.Append(" Select gs.KTypeID as KTypeID_,'' stockuniqueid, ");
            str.Append(" st.KUserCode,st.kfullname AS SFullName, ");
            str.Append(" gs.PTypeID as PTypeID_,p.PUserCode,p.pfullname AS PFullName, ");
            // Quantity is cast to two decimals and cost price to four.
            str.Append(" cast (gs.Qty as DECIMAL(10,2)) Qty,cast (gs.Price as DECIMAL(10,4)) AS CostPrice, ");
            // Convert style 120 formats the date as yyyy-mm-dd hh:mi:ss text.
            str.Append(" JobNumber as GoodsNumber, convert(varchar(100),OutFactoryDate,120) as ProduceDate, ");
            str.Append(" GS.UsefulEndDate ValidDate, GoodsOrder From GoodsStocks GS,dbo.Stock ST,dbo.ptype P  ");
            // Only zero-quantity rows are excluded; negative stock still appears.
            str.Append(" WHERE gs.KtypeId=st.ktypeid AND p.ptypeid=GS.PtypeId and gs.Qty<>0 ");
            str.Append("  " + sqlstr2);

            return DBManager.SQLDBManger.getDbHelper(DbName).sql_table(str.ToString(), dt);
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value">原始值</param>
        /// <returns></returns>
        private static string SqlValue(string value)
        {
            // Doubles each single quote, e.g. O'B becomes O''B, so the value stays inside its
            // quoted literal; null returns null.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
