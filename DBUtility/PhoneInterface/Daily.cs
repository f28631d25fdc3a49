using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using DBUtility.DBManager;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 数据访问类:Daily（表 Belrator_Daily，与 Plan 同形，多 PlanTime 列）
    /// </summary>
    public class Daily
    {
        private const string Columns = "Nub,EmployeeID,EmployeeName,DepartmentID,DepartmentName,Theme,Time,PlanTime,Content,CustomerID,CustomerName,obligate,obligate1,obligate2,obligate3,obligate4";

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId(string DbName)
        {
            return SQLDBManger.getDbHelper(DbName).GetMaxID(DbName, "Nub", "Belrator_Daily");
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string DbName, int Nub)
        {
            DataSet ds = SQLDBManger.getDbHelper(DbName).Query("select count(1) from Belrator_Daily where Nub=@Nub", new SqlParameter("@Nub", Nub));
            return Convert.ToInt32(ds.Tables[0].Rows[0][0]) > 0;
        }

        /// <summary>
        /// 列名和值（值为 null 的列不在其中）
        /// </summary>
        private static Dictionary<string, string> Values(Model.Daily model)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            values.Add("EmployeeID", model.EmployeeID);
            values.Add("EmployeeName", model.EmployeeName);
            values.Add("DepartmentID", model.DepartmentID);
            values.Add("DepartmentName", model.DepartmentName);
            values.Add("Theme", model.Theme);
            values.Add("Time", model.Time);
            values.Add("PlanTime", model.PlanTime);
            values.Add("Content", model.Content);
            values.Add("CustomerID", model.CustomerID);
            values.Add("CustomerName", model.CustomerName);
            values.Add("obligate", model.obligate);
            values.Add("obligate1", model.obligate1);
            values.Add("obligate2", model.obligate2);
            values.Add("obligate3", model.obligate3);
            values.Add("obligate4", model.obligate4);
            return values;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(string DbName, Model.Daily model)
        {
            StringBuilder strSql1 = new StringBuilder();
            StringBuilder strSql2 = new StringBuilder();
            List<SqlParameter> parameters = new List<SqlParameter>();
            foreach (KeyValuePair<string, string> item in Values(model))
            {
                if (item.Value != null)
                {
                    strSql1.Append(item.Key + ",");
                    strSql2.Append("@" + item.Key + ",");
                    parameters.Add(new SqlParameter("@" + item.Key, item.Value));
                }
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into Belrator_Daily(");
            strSql.Append(strSql1.ToString().Remove(strSql1.Length - 1));
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append(strSql2.ToString().Remove(strSql2.Length - 1));
            strSql.Append(")");
            return SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString(), parameters.ToArray());
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(string DbName, Model.Daily model)
        {
            StringBuilder strSql = new StringBuilder();
            List<SqlParameter> parameters = new List<SqlParameter>();
            strSql.Append("update Belrator_Daily set ");
            foreach (KeyValuePair<string, string> item in Values(model))
            {
                strSql.Append(item.Key + "=@" + item.Key + ",");
                parameters.Add(new SqlParameter("@" + item.Key, (object)item.Value ?? DBNull.Value));
            }
            strSql.Remove(strSql.Length - 1, 1);
            strSql.Append(" where Nub=@Nub");
            parameters.Add(new SqlParameter("@Nub", model.Nub));
            return SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString(), parameters.ToArray()) > 0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string DbName, int Nub)
        {
            return SQLDBManger.getDbHelper(DbName).ExecuteSql("delete from Belrator_Daily where Nub=@Nub", new SqlParameter("@Nub", Nub)) > 0;
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string DbName, string Nublist)
        {
            List<string> names = new List<string>();
            List<SqlParameter> parameters = new List<SqlParameter>();
            foreach (string item in Nublist.Split(','))
            {
                string name = "@Nub" + names.Count;
                names.Add(name);
                parameters.Add(new SqlParameter(name, int.Parse(item.Trim())));
            }
            string strSql = "delete from Belrator_Daily where Nub in (" + string.Join(",", names.ToArray()) + ")";
            return SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql, parameters.ToArray()) > 0;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Daily GetModel(string DbName, int Nub)
        {
            DataSet ds = SQLDBManger.getDbHelper(DbName).Query("select " + Columns + " from Belrator_Daily where Nub=@Nub", new SqlParameter("@Nub", Nub));
            if (ds.Tables[0].Rows.Count == 0)
            {
                return null;
            }
            DataRow row = ds.Tables[0].Rows[0];
            Model.Daily model = new Model.Daily();
            if (row["Nub"].ToString() != "")
            {
                model.Nub = int.Parse(row["Nub"].ToString());
            }
            model.EmployeeID = Text(row["EmployeeID"]);
            model.EmployeeName = Text(row["EmployeeName"]);
            model.DepartmentID = Text(row["DepartmentID"]);
            model.DepartmentName = Text(row["DepartmentName"]);
            model.Theme = Text(row["Theme"]);
            model.Time = Text(row["Time"]);
            model.PlanTime = Text(row["PlanTime"]);
            model.Content = Text(row["Content"]);
            model.CustomerID = Text(row["CustomerID"]);
            model.CustomerName = Text(row["CustomerName"]);
            model.obligate = Text(row["obligate"]);
            model.obligate1 = Text(row["obligate1"]);
            model.obligate2 = Text(row["obligate2"]);
            model.obligate3 = Text(row["obligate3"]);
            model.obligate4 = Text(row["obligate4"]);
            return model;
        }

        /// <summary>
        /// 单元格的文字；空值为 null
        /// </summary>
        private static string Text(object value)
        {
            string text = value == null ? "" : value.ToString();
            return text == "" ? null : text;
        }

        /// <summary>
        /// 获得数据列表（strWhere 是调用处拼好的条件）
        /// </summary>
        public DataSet GetList(string DbName, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select " + Columns + " FROM Belrator_Daily ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());
        }

        /// <summary>
        /// 获得记录数
        /// </summary>
        public int GetRecordCount(string DbName, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM Belrator_Daily ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            object obj = SQLDBManger.getDbHelper(DbName).GetSingle(strSql.ToString());
            return obj == null ? 0 : Convert.ToInt32(obj);
        }

        /// <summary>
        /// 分页获取数据列表（第 startIndex 到 endIndex 行，含两端）
        /// </summary>
        public DataSet GetListByPage(string DbName, string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.Nub desc");
            }
            strSql.Append(")AS Row, T.*  from Belrator_Daily T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            strSql.Append(" WHERE TT.Row between @startIndex and @endIndex");
            return SQLDBManger.getDbHelper(DbName).Query(strSql.ToString(), new SqlParameter("@startIndex", startIndex), new SqlParameter("@endIndex", endIndex));
        }
    }
}
