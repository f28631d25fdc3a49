/*
 * Copies one page of rows out of a DataTable into a new table with the same columns.
 */
using DBUtility.DBManager;

namespace BLL.Interface
{
    public class BaseInterfaceBLL
    {
        /// <summary>
        /// 获取下一页数据
        /// </summary>
        /// <param name="dt">原表</param>
        /// <param name="begin">开始行数</param>
        /// <param name="end">结束行数</param>
        /// <returns></returns>
        public System.Data.DataTable getTable(System.Data.DataTable dt, int begin, int end)
        {
            // Copying and then clearing keeps the schema but no rows. begin is inclusive and end
            // is exclusive, so 0 and 10 import rows 0 to 9, and end must not exceed the row count.
            System.Data.DataTable newdt = dt.Copy();
            newdt.Rows.Clear();
            for (int i = begin; i < end; i++)
            {
                newdt.ImportRow(dt.Rows[i]);
            }
            return newdt;
        }
    }
}
