using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility
{
    /// <summary>
    /// 数据访问基础类 (SQL Server, System.Data.SqlClient)。
    /// One instance per database: SQLDBManger.getDbHelper sets connectionString (with the
    /// database as Initial Catalog) and keeps the instance; the web app (EVTAVIA) builds its own the same way.
    /// Every call opens its own connection and closes it before returning.
    /// </summary>
    public class DbHelperSQL
    {
        /// <summary>
        /// 数据库连接字符串
        /// </summary>
        public string connectionString = PubConstant.ConnectionString;

        public DbHelperSQL()
        {
        }

        #region 执行简单SQL语句

        /// <summary>
        /// 执行SQL语句，返回影响的记录数；出错时返回 -1
        /// </summary>
        public int ExecuteSql(string SQLString)
        {
            return ExecuteSql(SQLString, new SqlParameter[0]);
        }

        /// <summary>
        /// 执行带参数的SQL语句，返回影响的记录数；出错时返回 -1
        /// </summary>
        public int ExecuteSql(string SQLString, params SqlParameter[] cmdParms)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(connectionString))
                using (SqlCommand cmd = BuildCommand(connection, SQLString, CommandType.Text, cmdParms))
                {
                    connection.Open();
                    int rows = cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                    return rows;
                }
            }
            catch (SqlException)
            {
                return -1;
            }
        }

        /// <summary>
        /// 执行SQL语句，返回影响的记录数；出错时返回 -1
        /// </summary>
        public int ExcueNoQuery(string SQLString)
        {
            return ExecuteSql(SQLString);
        }

        /// <summary>
        /// 执行一条计算查询结果语句，返回第一行第一列（没有结果时为 null，原样不转换）
        /// </summary>
        public object GetFirstCell(string SQLString, params SqlParameter[] cmdParms)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand cmd = BuildCommand(connection, SQLString, CommandType.Text, cmdParms))
            {
                connection.Open();
                object obj = cmd.ExecuteScalar();
                cmd.Parameters.Clear();
                return obj;
            }
        }

        /// <summary>
        /// 执行一条计算查询结果语句，返回查询结果（object）；无结果或 DBNull 时返回 null
        /// </summary>
        public object GetSingle(string SQLString, params SqlParameter[] cmdParms)
        {
            object obj = GetFirstCell(SQLString, cmdParms);
            if (Object.Equals(obj, null) || Object.Equals(obj, System.DBNull.Value))
            {
                return null;
            }
            return obj;
        }

        /// <summary>
        /// 查询第一行的第 col 列，以字符串返回；没有行时返回 ""
        /// </summary>
        public string sqltoname(string SQLString, int col)
        {
            DataTable dt = Query(SQLString).Tables[0];
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0][col].ToString();
            }
            return "";
        }

        /// <summary>
        /// 是否存在（语句返回的第一个值不为 0）
        /// </summary>
        public bool Exists(string strSql, params SqlParameter[] cmdParms)
        {
            object obj = GetSingle(strSql, cmdParms);
            int cmdresult = obj == null ? 0 : int.Parse(obj.ToString());
            return cmdresult != 0;
        }

        /// <summary>
        /// 取最大的ID加一（表为空时为 1）。DbName 只为和调用处对应：连接已经指向该库。
        /// </summary>
        public int GetMaxID(string DbName, string FieldName, string TableName)
        {
            object obj = GetSingle("select max(" + FieldName + ")+1 from " + TableName);
            if (obj == null)
            {
                return 1;
            }
            return int.Parse(obj.ToString());
        }

        /// <summary>
        /// 执行查询语句，返回DataSet
        /// </summary>
        public DataSet Query(string SQLString)
        {
            return Query(SQLString, "ds");
        }

        /// <summary>
        /// 执行查询语句，返回DataSet；Times 为命令超时（秒，0 为不限）
        /// </summary>
        public DataSet Query(string SQLString, int Times)
        {
            DataSet ds = new DataSet();
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlDataAdapter command = new SqlDataAdapter(SQLString, connection))
            {
                command.SelectCommand.CommandTimeout = Times;
                command.Fill(ds, "ds");
            }
            return ds;
        }

        /// <summary>
        /// 执行查询语句，返回DataSet，结果表以 TableName 命名
        /// </summary>
        public DataSet Query(string SQLString, string TableName)
        {
            DataSet ds = new DataSet();
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlDataAdapter command = new SqlDataAdapter(SQLString, connection))
            {
                command.Fill(ds, TableName);
            }
            return ds;
        }

        /// <summary>
        /// 执行带参数的查询语句，返回DataSet
        /// </summary>
        public DataSet Query(string SQLString, params SqlParameter[] cmdParms)
        {
            DataSet ds = new DataSet();
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlDataAdapter command = new SqlDataAdapter(BuildCommand(connection, SQLString, CommandType.Text, cmdParms)))
            {
                command.Fill(ds, "ds");
                command.SelectCommand.Parameters.Clear();
            }
            return ds;
        }

        /// <summary>
        /// 执行查询语句，把结果填入调用者给的 dt 并返回它
        /// </summary>
        public DataTable sql_table(string SQLString, DataTable dt, params SqlParameter[] cmdParms)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlDataAdapter command = new SqlDataAdapter(BuildCommand(connection, SQLString, CommandType.Text, cmdParms)))
            {
                command.Fill(dt);
                command.SelectCommand.Parameters.Clear();
            }
            return dt;
        }

        #endregion

        #region 图片（二进制）字段

        /// <summary>
        /// 向数据库里插入图像格式的字段：SQL 中的参数为 @image；返回影响的记录数
        /// </summary>
        public int Write(string strSQL, byte[] fs)
        {
            return WriteBytes(strSQL, "@image", fs);
        }

        /// <summary>
        /// 同 Write（参数 @image），cmdParms 为语句的其他参数
        /// </summary>
        public int Writre(string strSQL, byte[] fs, params SqlParameter[] cmdParms)
        {
            return WriteBytes(strSQL, "@image", fs, cmdParms);
        }

        /// <summary>
        /// 向数据库里插入图像格式的字段：SQL 中的参数为 @TypeImage；返回影响的记录数
        /// </summary>
        public int WriteImage(string strSQL, byte[] fs)
        {
            return WriteBytes(strSQL, "@TypeImage", fs);
        }

        private int WriteBytes(string strSQL, string parameterName, byte[] fs, params SqlParameter[] cmdParms)
        {
            SqlParameter myParameter = new SqlParameter(parameterName, SqlDbType.Image);
            myParameter.Value = (object)fs ?? DBNull.Value;
            List<SqlParameter> parameters = new List<SqlParameter>(cmdParms);
            parameters.Add(myParameter);
            return ExecuteSql(strSQL, parameters.ToArray());
        }

        #endregion

        #region 存储过程操作

        /// <summary>
        /// 执行存储过程，把结果填入 dt 并返回它
        /// </summary>
        public DataTable RunProcedure(string storedProcName, IDataParameter[] parameters, DataTable dt)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlDataAdapter sqlDA = new SqlDataAdapter(BuildCommand(connection, storedProcName, CommandType.StoredProcedure, parameters)))
            {
                sqlDA.Fill(dt);
                sqlDA.SelectCommand.Parameters.Clear();
            }
            return dt;
        }

        /// <summary>
        /// 执行存储过程，成功返回 true，数据库报错返回 false
        /// </summary>
        public bool IsRunProcedure(string storedProcName, IDataParameter[] parameters)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(connectionString))
                using (SqlCommand cmd = BuildCommand(connection, storedProcName, CommandType.StoredProcedure, parameters))
                {
                    connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                }
                return true;
            }
            catch (SqlException)
            {
                return false;
            }
        }

        /// <summary>
        /// 执行存储过程（无参数），成功返回 true，数据库报错返回 false
        /// </summary>
        public bool sql_table_run(string storedProcName)
        {
            return IsRunProcedure(storedProcName, new IDataParameter[0]);
        }

        /// <summary>
        /// 执行存储过程，参数为 BillId（单据号）的记账过程，结果填入 dt
        /// </summary>
        public DataTable sql_table_billposting(string storedProcName, string BillId, DataTable dt)
        {
            return RunProcedure(storedProcName, new IDataParameter[] { new SqlParameter("@Vchcode", BillId) }, dt);
        }

        /// <summary>
        /// 分场配发单的记账过程：参数为单据编号 BillNumberID，结果填入 dt
        /// </summary>
        public DataTable sql_table_fznetbillposting(string storedProcName, string BillNumberID, DataTable dt)
        {
            return RunProcedure(storedProcName, new IDataParameter[] { new SqlParameter("@BillNumberID", BillNumberID) }, dt);
        }

        /// <summary>
        /// 执行存储过程，字典的每一项作为一个 @参数（键不带 @），结果填入 dt 并返回它
        /// </summary>
        private DataTable ProcedureTable(string storedProcName, DataTable dt, Dictionary<string, object> paras)
        {
            return RunProcedure(storedProcName, ToParameters(paras), dt);
        }

        /// <summary>
        /// 执行存储过程，字典的每一项作为一个 @参数，不取结果
        /// </summary>
        private void ProcedureRun(string storedProcName, Dictionary<string, object> paras)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand cmd = BuildCommand(connection, storedProcName, CommandType.StoredProcedure, ToParameters(paras)))
            {
                connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Parameters.Clear();
            }
        }

        private static IDataParameter[] ToParameters(Dictionary<string, object> paras)
        {
            List<IDataParameter> list = new List<IDataParameter>();
            if (paras != null)
            {
                foreach (KeyValuePair<string, object> kv in paras)
                {
                    list.Add(new SqlParameter("@" + kv.Key, kv.Value ?? DBNull.Value));
                }
            }
            return list.ToArray();
        }

        public DataTable sql_table_cm(string storedProcName, DataTable dt, Dictionary<string, object> paras) { return ProcedureTable(storedProcName, dt, paras); }
        public DataTable sql_table_erp(string storedProcName, DataTable dt, Dictionary<string, object> paras) { return ProcedureTable(storedProcName, dt, paras); }
        public DataTable sql_table_erpfz(string storedProcName, DataTable dt, Dictionary<string, object> paras) { return ProcedureTable(storedProcName, dt, paras); }
        public DataTable sql_table_erpfzNET(string storedProcName, DataTable dt, Dictionary<string, object> paras) { return ProcedureTable(storedProcName, dt, paras); }
        public DataTable sql_table_erpfzyaohuo(string storedProcName, DataTable dt, Dictionary<string, object> paras) { return ProcedureTable(storedProcName, dt, paras); }
        public DataTable sql_table_erpv(string storedProcName, DataTable dt, Dictionary<string, object> paras) { return ProcedureTable(storedProcName, dt, paras); }
        public DataTable sql_table_cz(string storedProcName, DataTable dt, Dictionary<string, object> paras) { return ProcedureTable(storedProcName, dt, paras); }
        public DataTable sql_table_fzUpdate(string storedProcName, DataTable dt, Dictionary<string, object> paras) { return ProcedureTable(storedProcName, dt, paras); }
        public DataTable sql_table_fzban(string storedProcName, DataTable dt, Dictionary<string, object> paras) { return ProcedureTable(storedProcName, dt, paras); }
        public DataTable sql_table_fznet(string storedProcName, DataTable dt, Dictionary<string, object> paras) { return ProcedureTable(storedProcName, dt, paras); }
        public DataTable sql_table_fznet92(string storedProcName, DataTable dt, Dictionary<string, object> paras) { return ProcedureTable(storedProcName, dt, paras); }
        public DataTable sql_table_fznet93(string storedProcName, DataTable dt, Dictionary<string, object> paras) { return ProcedureTable(storedProcName, dt, paras); }
        public DataTable sql_table_fznetUpdate(string storedProcName, DataTable dt, Dictionary<string, object> paras) { return ProcedureTable(storedProcName, dt, paras); }
        public DataTable sql_table_fzpj(string storedProcName, DataTable dt, Dictionary<string, object> paras) { return ProcedureTable(storedProcName, dt, paras); }
        public DataTable sql_table_fzpu(string storedProcName, DataTable dt, Dictionary<string, object> paras) { return ProcedureTable(storedProcName, dt, paras); }
        public DataTable sql_table_fzye(string storedProcName, DataTable dt, Dictionary<string, object> paras) { return ProcedureTable(storedProcName, dt, paras); }
        public DataTable sql_table_hh(string storedProcName, DataTable dt, Dictionary<string, object> paras) { return ProcedureTable(storedProcName, dt, paras); }
        public DataTable sql_table_hhc(string storedProcName, DataTable dt, Dictionary<string, object> paras) { return ProcedureTable(storedProcName, dt, paras); }
        public DataTable sql_table_hhc158(string storedProcName, DataTable dt, Dictionary<string, object> paras) { return ProcedureTable(storedProcName, dt, paras); }
        public DataTable sql_table_hhc160(string storedProcName, DataTable dt, Dictionary<string, object> paras) { return ProcedureTable(storedProcName, dt, paras); }
        public DataTable sql_table_hhc165(string storedProcName, DataTable dt, Dictionary<string, object> paras) { return ProcedureTable(storedProcName, dt, paras); }
        public DataTable sql_table_hhcard(string storedProcName, DataTable dt, Dictionary<string, object> paras) { return ProcedureTable(storedProcName, dt, paras); }
        public DataTable sql_table_insertqf(string storedProcName, DataTable dt, Dictionary<string, object> paras) { return ProcedureTable(storedProcName, dt, paras); }
        public DataTable sql_table_qf(string storedProcName, DataTable dt, Dictionary<string, object> paras) { return ProcedureTable(storedProcName, dt, paras); }
        public DataTable sql_table_updatebtype(string storedProcName, DataTable dt, Dictionary<string, object> paras) { return ProcedureTable(storedProcName, dt, paras); }
        public DataTable sql_table_GetBillCode(string storedProcName, DataTable dt, Dictionary<string, object> paras) { return ProcedureTable(storedProcName, dt, paras); }

        /// <summary>
        /// 新增往来单位：字典之外再传上级 @ParID
        /// </summary>
        public DataTable sql_table_fz(string storedProcName, DataTable dt, Dictionary<string, object> paras, string ParID)
        {
            Dictionary<string, object> all = new Dictionary<string, object>(paras);
            all["ParID"] = ParID;
            return ProcedureTable(storedProcName, dt, all);
        }

        public void sql_table_runfzz(string storedProcName, Dictionary<string, object> paras) { ProcedureRun(storedProcName, paras); }
        public void sql_table_runfz(string storedProcName, Dictionary<string, object> paras) { ProcedureRun(storedProcName, paras); }
        public void sql_table_run80U(string storedProcName, Dictionary<string, object> paras) { ProcedureRun(storedProcName, paras); }
        public void sql_table_runfzzbar(string storedProcName, Dictionary<string, object> paras) { ProcedureRun(storedProcName, paras); }

        #endregion

        /// <summary>
        /// 构建 SqlCommand；数组中的 null 项跳过；值为 null 的输入参数改为 DBNull（否则 SqlClient 不发送该参数）
        /// </summary>
        private static SqlCommand BuildCommand(SqlConnection connection, string text, CommandType type, IDataParameter[] parameters)
        {
            SqlCommand command = new SqlCommand(text, connection);
            command.CommandType = type;
            if (parameters != null)
            {
                foreach (IDataParameter parameter in parameters)
                {
                    if (parameter == null) continue; // callers leave null slots in their arrays (SubmitBill.FZPosting)
                    if ((parameter.Direction == ParameterDirection.InputOutput || parameter.Direction == ParameterDirection.Input) && parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                    command.Parameters.Add(parameter);
                }
            }
            return command;
        }
    }
}
