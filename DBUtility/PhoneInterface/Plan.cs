/*
 * Builds and runs SQL text against the Belrator_Plan table, mapping rows to and from Model.Plan
 * objects, for a database chosen by name on each call. Every public method takes DbName, asks
 * SQLDBManger.getDbHelper for that database's helper, and hands it a statement assembled with
 * StringBuilder. No state is kept between calls, so the methods can be called in any order. String
 * fields are embedded as quoted literals after SqlText doubles their single quotes, while integer
 * keys are concatenated directly. Nub is the key for the single-row lookup, update and delete, and
 * Add never writes it.
 */
using System;
using System.Text;
using System.Data;
using DBUtility.DBManager;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 数据访问类:Plan
    /// </summary>
    public class Plan
    {
        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId(string DbName)
        {
             // Delegates to the helper for DbName, passing the database name, the column Nub and
             // the table Belrator_Plan; the result is whatever that helper returns.
             return SQLDBManger.getDbHelper(DbName).GetMaxID(DbName, "Nub", "Belrator_Plan");
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string DbName, int Nub)
        {
            StringBuilder strSql = new StringBuilder();
            // count(1) yields one numeric cell, which the helper's Exists turns into the bool
            // returned here.
            strSql.Append("select count(1) from Belrator_Plan");
            // Nub is an int, so concatenation always yields a plain numeric literal such as
            // "Nub=42".
            strSql.Append(" where " + "Nub="+Nub+" ");
           return SQLDBManger.getDbHelper(DbName).Exists(strSql.ToString());
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubling each quote keeps the value a single SQL string literal once it is wrapped
            // in quotes, e.g. A'b becomes A''b and is written as 'A''b'.
            return value.Replace("'", "''");
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(string DbName, Model.Plan model)
        {
            // strSql1 collects column names and strSql2 collects the matching quoted values. Each
            // property appends to both in the same order, so the two lists stay aligned position
            // by position.
            StringBuilder strSql1 = new StringBuilder();
            StringBuilder strSql2 = new StringBuilder();
            // A null property is left out of the INSERT entirely, so its column gets whatever the
            // table supplies by default instead of an explicit NULL.
            if (model.EmployeeID != null)
            {
                strSql1.Append("EmployeeID,");
                strSql2.Append("'" + SqlText(model.EmployeeID) + "',");
            }
            if (model.EmployeeName != null)
            {
                strSql1.Append("EmployeeName,");
                strSql2.Append("'" + SqlText(model.EmployeeName) + "',");
            }
            if (model.DepartmentID != null)
            {
                strSql1.Append("DepartmentID,");
                strSql2.Append("'" + SqlText(model.DepartmentID) + "',");
            }
            if (model.DepartmentName != null)
            {
                strSql1.Append("DepartmentName,");
                strSql2.Append("'" + SqlText(model.DepartmentName) + "',");
            }
            if (model.Theme != null)
            {
                strSql1.Append("Theme,");
                strSql2.Append("'" + SqlText(model.Theme) + "',");
            }
            if (model.Time != null)
            {
                strSql1.Append("Time,");
                strSql2.Append("'" + SqlText(model.Time) + "',");
            }
            if (model.Content != null)
            {
                strSql1.Append("Content,");
                strSql2.Append("'" + SqlText(model.Content) + "',");
            }
            if (model.CustomerID != null)
            {
                strSql1.Append("CustomerID,");
                strSql2.Append("'" + SqlText(model.CustomerID) + "',");
            }
            if (model.CustomerName != null)
            {
                strSql1.Append("CustomerName,");
                strSql2.Append("'" + SqlText(model.CustomerName) + "',");
            }
            if (model.obligate != null)
            {
                strSql1.Append("obligate,");
                strSql2.Append("'" + SqlText(model.obligate) + "',");
            }
            if (model.obligate1 != null)
            {
                strSql1.Append("obligate1,");
                strSql2.Append("'" + SqlText(model.obligate1) + "',");
            }
            if (model.obligate2 != null)
            {
                strSql1.Append("obligate2,");
                strSql2.Append("'" + SqlText(model.obligate2) + "',");
            }
            if (model.obligate3 != null)
            {
                strSql1.Append("obligate3,");
                strSql2.Append("'" + SqlText(model.obligate3) + "',");
            }
            if (model.obligate4 != null)
            {
                strSql1.Append("obligate4,");
                strSql2.Append("'" + SqlText(model.obligate4) + "',");
            }
            if (model.obligate5 != null)
            {
                strSql1.Append("obligate5,");
                strSql2.Append("'" + SqlText(model.obligate5) + "',");
            }
            // Example: with only EmployeeID "E1" and Theme "A'b" set, the statement becomes insert
            // into Belrator_Plan(EmployeeID,Theme) values ('E1','A''b').
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into Belrator_Plan(");
            // Remove(Length - 1) drops the trailing comma from each list. If every property is
            // null, both builders are empty, Remove(-1) throws ArgumentOutOfRangeException, and no
            // SQL runs.
            strSql.Append(strSql1.ToString().Remove(strSql1.Length - 1));
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append(strSql2.ToString().Remove(strSql2.Length - 1));
            strSql.Append(")");
            // Returns the helper's ExecuteSql result unchanged, unlike Update and Delete, which
            // reduce it to a bool.
            return SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString());
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(string DbName, Model.Plan model)
        {
            StringBuilder strSql = new StringBuilder();
            // Unlike Add, every column is assigned, and a null property sets its column to NULL.
            // Callers must therefore pass a fully populated model, for example one loaded with
            // GetModel, or they will clear the fields they left unset.
            strSql.Append("update Belrator_Plan set ");
            if (model.EmployeeID != null)
            {
                strSql.Append("EmployeeID='" + SqlText(model.EmployeeID) + "',");
            }
            else
            {
                strSql.Append("EmployeeID= null ,");
            }
            if (model.EmployeeName != null)
            {
                strSql.Append("EmployeeName='" + SqlText(model.EmployeeName) + "',");
            }
            else
            {
                strSql.Append("EmployeeName= null ,");
            }
            if (model.DepartmentID != null)
            {
                strSql.Append("DepartmentID='" + SqlText(model.DepartmentID) + "',");
            }
            else
            {
                strSql.Append("DepartmentID= null ,");
            }
            if (model.DepartmentName != null)
            {
                strSql.Append("DepartmentName='" + SqlText(model.DepartmentName) + "',");
            }
            else
            {
                strSql.Append("DepartmentName= null ,");
            }
            if (model.Theme != null)
            {
                strSql.Append("Theme='" + SqlText(model.Theme) + "',");
            }
            else
            {
                strSql.Append("Theme= null ,");
            }
            if (model.Time != null)
            {
                strSql.Append("Time='" + SqlText(model.Time) + "',");
            }
            else
            {
                strSql.Append("Time= null ,");
            }
            if (model.Content != null)
            {
                strSql.Append("Content='" + SqlText(model.Content) + "',");
            }
            else
            {
                strSql.Append("Content= null ,");
            }
            if (model.CustomerID != null)
            {
                strSql.Append("CustomerID='" + SqlText(model.CustomerID) + "',");
            }
            else
            {
                strSql.Append("CustomerID= null ,");
            }
            if (model.CustomerName != null)
            {
                strSql.Append("CustomerName='" + SqlText(model.CustomerName) + "',");
            }
            else
            {
                strSql.Append("CustomerName= null ,");
            }
            if (model.obligate != null)
            {
                strSql.Append("obligate='" + SqlText(model.obligate) + "',");
            }
            else
            {
                strSql.Append("obligate= null ,");
            }
            if (model.obligate1 != null)
            {
                strSql.Append("obligate1='" + SqlText(model.obligate1) + "',");
            }
            else
            {
                strSql.Append("obligate1= null ,");
            }
            if (model.obligate2 != null)
            {
                strSql.Append("obligate2='" + SqlText(model.obligate2) + "',");
            }
            else
            {
                strSql.Append("obligate2= null ,");
            }
            if (model.obligate3 != null)
            {
                strSql.Append("obligate3='" + SqlText(model.obligate3) + "',");
            }
            else
            {
                strSql.Append("obligate3= null ,");
            }
            if (model.obligate4 != null)
            {
                strSql.Append("obligate4='" + SqlText(model.obligate4) + "',");
            }
            else
            {
                strSql.Append("obligate4= null ,");
            }
            if (model.obligate5 != null)
            {
                strSql.Append("obligate5='" + SqlText(model.obligate5) + "',");
            }
            else
            {
                strSql.Append("obligate5= null ,");
            }
            // Each clause ends in a comma, so the last comma in the text is always the trailing
            // one after obligate5. Commas inside earlier quoted values come before it and are
            // untouched.
            int n = strSql.ToString().LastIndexOf(",");
            strSql.Remove(n, 1);
            // Only the row whose Nub equals model.Nub is updated.
            strSql.Append(" where Nub=" + model.Nub + "");
            // true means ExecuteSql returned a positive count. A Nub with no matching row gives
            // false.
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString())  > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string DbName,int Nub)
        {
            
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from Belrator_Plan ");
            // Nub is numeric, so the statement reads like "delete from Belrator_Plan  where
            // Nub=7". A missing row makes the method return false rather than throw.
            strSql.Append(" where "+"Nub="+Nub+"" );
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString())  > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string DbName, string Nublist )
        {
            StringBuilder nubs = new StringBuilder();
            // Nublist is a comma-separated list of keys. A null Nublist throws
            // NullReferenceException here.
            foreach (string item in Nublist.Split(','))
            {
                if (nubs.Length > 0)
                {
                    nubs.Append(",");
                }
                // Each item is trimmed and parsed back to an int, so "3, 5,7" becomes "3,5,7". An
                // empty or non-numeric item, as in "3,,5" or a trailing comma, throws
                // FormatException before any SQL is sent.
                nubs.Append(int.Parse(item.Trim()));
            }
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete from Belrator_Plan ");
            // The IN list holds only the re-serialised integers. The result is true if at least
            // one of the listed rows was deleted.
            strSql.Append(" where Nub in ("+nubs.ToString() + ")  ");
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString())  > 0)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Plan GetModel(string DbName,int Nub)
        {
            
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select  ");
            // The column list matches the fields copied below. If a column is added to the table,
            // it has to be added both here and in the copying block.
            strSql.Append(" Nub,EmployeeID,EmployeeName,DepartmentID,DepartmentName,Theme,Time,Content,CustomerID,CustomerName,obligate,obligate1,obligate2,obligate3,obligate4,obligate5 ");
            strSql.Append(" from Belrator_Plan ");
            strSql.Append(" where "+"Nub="+Nub+"" );
            Model.Plan model=new Model.Plan();
            // The code reads Tables[0] without checking Tables.Count, so it relies on the helper
            // returning at least one table for the query.
            DataSet ds=SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());
            // No matching row returns null rather than an empty model, so callers must check for
            // null.
            if(ds.Tables[0].Rows.Count>0)
            {
                // A database NULL arrives as DBNull, whose ToString() is empty, so the
                // empty-string test is what skips it. An empty-string column is skipped the same
                // way, and both leave the new model's default value in place.
                if(ds.Tables[0].Rows[0]["Nub"]!=null && ds.Tables[0].Rows[0]["Nub"].ToString()!="")
                {
                    // Nub is read through its text form with int.Parse, so the column's text must
                    // parse as an int.
                    model.Nub=int.Parse(ds.Tables[0].Rows[0]["Nub"].ToString());
                }
                if(ds.Tables[0].Rows[0]["EmployeeID"]!=null && ds.Tables[0].Rows[0]["EmployeeID"].ToString()!="")
                {
                    model.EmployeeID=ds.Tables[0].Rows[0]["EmployeeID"].ToString();
                }
                if(ds.Tables[0].Rows[0]["EmployeeName"]!=null && ds.Tables[0].Rows[0]["EmployeeName"].ToString()!="")
                {
                    model.EmployeeName=ds.Tables[0].Rows[0]["EmployeeName"].ToString();
                }
                if(ds.Tables[0].Rows[0]["DepartmentID"]!=null && ds.Tables[0].Rows[0]["DepartmentID"].ToString()!="")
                {
                    model.DepartmentID=ds.Tables[0].Rows[0]["DepartmentID"].ToString();
                }
                if(ds.Tables[0].Rows[0]["DepartmentName"]!=null && ds.Tables[0].Rows[0]["DepartmentName"].ToString()!="")
                {
                    model.DepartmentName=ds.Tables[0].Rows[0]["DepartmentName"].ToString();
                }
                if(ds.Tables[0].Rows[0]["Theme"]!=null && ds.Tables[0].Rows[0]["Theme"].ToString()!="")
                {
                    model.Theme=ds.Tables[0].Rows[0]["Theme"].ToString();
                }
                if(ds.Tables[0].Rows[0]["Time"]!=null && ds.Tables[0].Rows[0]["Time"].ToString()!="")
                {
                    model.Time=ds.Tables[0].Rows[0]["Time"].ToString();
                }
                if(ds.Tables[0].Rows[0]["Content"]!=null && ds.Tables[0].Rows[0]["Content"].ToString()!="")
                {
                    model.Content=ds.Tables[0].Rows[0]["Content"].ToString();
                }
                if(ds.Tables[0].Rows[0]["CustomerID"]!=null && ds.Tables[0].Rows[0]["CustomerID"].ToString()!="")
                {
                    model.CustomerID=ds.Tables[0].Rows[0]["CustomerID"].ToString();
                }
                if(ds.Tables[0].Rows[0]["CustomerName"]!=null && ds.Tables[0].Rows[0]["CustomerName"].ToString()!="")
                {
                    model.CustomerName=ds.Tables[0].Rows[0]["CustomerName"].ToString();
                }
                if(ds.Tables[0].Rows[0]["obligate"]!=null && ds.Tables[0].Rows[0]["obligate"].ToString()!="")
                {
                    model.obligate=ds.Tables[0].Rows[0]["obligate"].ToString();
                }
                if(ds.Tables[0].Rows[0]["obligate1"]!=null && ds.Tables[0].Rows[0]["obligate1"].ToString()!="")
                {
                    model.obligate1=ds.Tables[0].Rows[0]["obligate1"].ToString();
                }
                if(ds.Tables[0].Rows[0]["obligate2"]!=null && ds.Tables[0].Rows[0]["obligate2"].ToString()!="")
                {
                    model.obligate2=ds.Tables[0].Rows[0]["obligate2"].ToString();
                }
                if(ds.Tables[0].Rows[0]["obligate3"]!=null && ds.Tables[0].Rows[0]["obligate3"].ToString()!="")
                {
                    model.obligate3=ds.Tables[0].Rows[0]["obligate3"].ToString();
                }
                if(ds.Tables[0].Rows[0]["obligate4"]!=null && ds.Tables[0].Rows[0]["obligate4"].ToString()!="")
                {
                    model.obligate4=ds.Tables[0].Rows[0]["obligate4"].ToString();
                }
                if(ds.Tables[0].Rows[0]["obligate5"]!=null && ds.Tables[0].Rows[0]["obligate5"].ToString()!="")
                {
                    model.obligate5=ds.Tables[0].Rows[0]["obligate5"].ToString();
                }
                // Only the first row is used. Since Nub is the filter, any other row with the same
                // Nub would be ignored.
                return model;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string DbName, string strWhere)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select Nub,EmployeeID,EmployeeName,DepartmentID,DepartmentName,Theme,Time,Content,CustomerID,CustomerName,obligate,obligate1,obligate2,obligate3,obligate4,obligate5  ");
            strSql.Append(" FROM Belrator_Plan ");
            // An empty or whitespace-only strWhere returns every row. Otherwise the text is
            // appended verbatim after "where", so it must be a complete SQL condition, e.g.
            // "EmployeeID='E1'". A null strWhere throws NullReferenceException at Trim.
            if(strWhere.Trim()!="")
            {
                strSql.Append(" where "+strWhere);
            }
            // The DataSet holds the same columns, in the same order, as GetModel reads.
            return SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());
        }

        /// <summary>
        /// 获得记录数
        /// </summary>
        public int GetRecordCount(string DbName, string strWhere)
        {
            StringBuilder strSql=new StringBuilder();
            // strWhere follows the same rules as in GetList: blank means the whole table, and
            // otherwise the text is used verbatim as the condition.
            strSql.Append("select count(1) FROM Belrator_Plan ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            object obj = SQLDBManger.getDbHelper(DbName).GetSingle(strSql.ToString());
            // A null from GetSingle is reported as 0 records. Any other value is converted with
            // Convert.ToInt32.
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage(string DbName,string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // Trim runs before IsNullOrEmpty, so a null orderby throws NullReferenceException.
            // Pass an empty string to get the default order.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // orderby is prefixed with "T.", so it must start with a column of Belrator_Plan,
                // e.g. "Time desc" becomes "order by T.Time desc".
                strSql.Append("order by T." + orderby);
            }
            else
            {
                // Without an ordering, rows are numbered newest-Nub-first.
                strSql.Append("order by T.Nub desc");
            }
            // The inner query adds a Row column numbered from 1 in the chosen order. The result
            // rows carry Row followed by all table columns.
            strSql.Append(")AS Row, T.*  from Belrator_Plan T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                // The filter is applied before numbering, so Row counts only the rows that match
                // strWhere.
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            // BETWEEN is inclusive at both ends, so startIndex 11 and endIndex 20 return rows 11
            // through 20, ten rows at most. For a page of size s, page p uses (p-1)*s+1 to p*s.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());
        }
    }
}
