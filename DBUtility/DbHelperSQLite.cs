using System.Data;
using Mono.Data.Sqlite;

namespace DBUtility
{
    /// <summary>
    /// 数据访问基础类 (SQLite, Mono.Data.Sqlite)：写手机端的 SQLite 库。
    /// </summary>
    public static class DbHelperSQLite
    {
        /// <summary>
        /// 把 ds.Tables[0] 中的新增行（RowState 为 Added）写入 SQLite 表。
        /// SQLString 是该表的 select 语句（列名与 ds 的列名对应），插入语句由它生成；
        /// 全部行在一个事务里写入，出错时回滚并把异常抛给调用者。
        /// </summary>
        public static void ExecuteSqlUpte(string SQLString, DataSet ds, string connectionString)
        {
            using (SqliteConnection connection = new SqliteConnection(connectionString))
            {
                connection.Open();
                using (SqliteTransaction trans = connection.BeginTransaction())
                using (SqliteDataAdapter adapter = new SqliteDataAdapter(SQLString, connection))
                using (SqliteCommandBuilder builder = new SqliteCommandBuilder(adapter))
                {
                    adapter.SelectCommand.Transaction = trans;
                    adapter.InsertCommand = builder.GetInsertCommand();
                    adapter.InsertCommand.Transaction = trans;
                    // 表中有而查询结果没有的列（如 xiwamaxtime）写入 NULL
                    foreach (SqliteParameter parameter in adapter.InsertCommand.Parameters)
                    {
                        if (!ds.Tables[0].Columns.Contains(parameter.SourceColumn))
                        {
                            ds.Tables[0].Columns.Add(parameter.SourceColumn);
                        }
                    }
                    adapter.Update(ds.Tables[0]);
                    trans.Commit();
                }
            }
        }
    }
}
