/*
 * Reads every row of Belrator_Sysdata from the database chosen by DbName and returns it as a
 * DataSet.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Data.OleDb;
using DBUtility.DBManager;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 数据访问类:DBBelrator_Sysdata
    /// </summary>
    public class DBBelrator_Sysdata
    {
        #region  BasicMethod
        /// <summary>
        /// 系统数据表
        /// </summary>
        public DataSet GetCYList(string DbName, string strWhere)
        {

            StringBuilder strSql = new StringBuilder();
          // SysValues is aliased to SysValue, so readers of the result must use the alias, not the
          // table's column name.
          strSql.Append(" Select SysID,TypeClass,SysValues SysValue,ValueType, TypeName,FullName,TypeValues,Comment,xiwamaxtime  From Belrator_Sysdata    ");
       
            return SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());
        }

        #endregion  BasicMethod
    }
}
