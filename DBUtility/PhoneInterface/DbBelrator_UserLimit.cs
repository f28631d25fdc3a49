using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Data.OleDb;
using DBUtility.DBManager;
namespace DBUtility.PhoneInterface
{
	public class DbBelrator_UserLimit
	{
		#region  BasicMethod

        /// <summary>
        /// 查询条件限制
        /// </summary>
        public DataSet GetCYList(string DbName, string strWhere)
		{

            StringBuilder strSql = new StringBuilder();
            // Select * makes the returned columns follow the table definition, so a column added
            // to belrator_userlimit reaches the phone without code changes. Only rows newer than
            // the given xiwamaxtime come back.
            strSql.Append("Select * From  belrator_userlimit where 1=1  and xiwamaxtime>'" + EscapeSql(strWhere) + "'");

            return SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());
		}
      
        /// <summary>
        /// 销售价权限
        /// </summary>
        public DataSet GetPriceCYList(string DbName, string strWhere)
		{

            StringBuilder strSql = new StringBuilder();
		


            // The same incremental xiwamaxtime filter, returning each login's price type.
            strSql.Append("Select LoginId,xiwamaxtime,PriceType From  Belrator_UserPriceLimit where  xiwamaxtime>'" + EscapeSql(strWhere) + "'");

            return SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());
		}

        /// <summary>
        /// Doubles single quotes so the value stays inside its literal; null passes through
        /// unchanged.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
		#endregion  BasicMethod
	}
}
