/*
 * Reads five permission tables (Belrator_PRight, Belrator_KRight, Belrator_eRight, Belrator_ARight
 * and Belrator_SRight) from the database chosen by DbName. Each returns the same four columns:
 * Etypeid, RightID, RState and xiwamaxtime. Every method builds a fixed query and hands it to the
 * helper from SQLDBManger.getDbHelper, whose Query returns a DataSet. No method depends on another
 * or on shared state.
 */
using System.Data;
using System.Text;
using System.Data.SqlClient;
using DBUtility.DBManager;
namespace DBUtility.PhoneInterface
{
	/// <summary>
	/// 数据访问类:DbBelrator_PRight
	/// </summary>
	public class DbBelrator_PRight
	{
		#region  BasicMethod
		/// <summary>
		/// 数据库人员权限表
		/// </summary>
		public DataSet GetCYList(string DbName, string typeid)
		{
            // The query ends in where 1=1 so that conditions can be appended with "and".
            // CondistionStr is empty, so every row of Belrator_PRight is returned.
            string CondistionStr = "";
          
            StringBuilder strSql = new StringBuilder();
            // DISTINCT drops rows that repeat all four columns, so a grant stored twice reaches
            // the caller once.
            strSql.Append("select distinct Etypeid,RightID,RState,xiwamaxtime FROM Belrator_PRight where 1=1 " + CondistionStr);
            return SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());

		}
        /// <summary>
        /// 40.	同步仓库人员权限表
        /// </summary>
        public DataSet GetCYkTYPEList(string DbName, string typeid)
        {
            // Same shape as GetCYList, against Belrator_KRight; the empty condition again leaves
            // every row in the result.
            string CondistionStr = "";

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select distinct Etypeid,RightID,RState,xiwamaxtime FROM Belrator_KRight where 1=1 " + CondistionStr);
            return SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());

        }
        /// <summary>
        /// 41.	费用人员权限表
        /// </summary>
        public DataSet GetCYeTYPEList(string DbName, string typeid)
        {
            string CondistionStr = "";

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select distinct Etypeid,RightID,RState,xiwamaxtime FROM Belrator_eRight where 1=1 " + CondistionStr);
            return SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());

        }
        /// <summary>
        ///42.	费用开支分摊比例表
        /// </summary>
        public DataSet GetCYATYPEList(string DbName, string typeid)
        {
            string CondistionStr = "";

            StringBuilder strSql = new StringBuilder();
            // ERPV3IITop92.GetCostReport joins Belrator_ARight on RightID to limit the expense
            // items a login may see; here the table is read whole.
            strSql.Append("select distinct Etypeid,RightID,RState,xiwamaxtime FROM Belrator_ARight where 1=1 " + CondistionStr);
            return SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());

        }
        /// <summary>
        /// 43.	业务组成表（组成组员，销售目标设定等）
        /// </summary>
        public DataSet GetCYsTYPEList(string DbName, string typeid)
        {
           
          

            // GROUP BY lists the same four columns as DISTINCT, so both collapse identical rows
            // and the result matches a plain DISTINCT read.
            StringBuilder strSql = new StringBuilder();
            //2017/11/2经过讨论，紧急处理的问题的处理方式
            strSql.Append("SELECT distinct Etypeid,RightID,RState,xiwamaxtime FROM Belrator_SRight GROUP BY Etypeid,RightID,RState,xiwamaxtime ");
            return SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());

        }
 
		#endregion  BasicMethod
	}
}
