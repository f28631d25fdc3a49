/*
 * Checks and lists account-set records in Belrator_ZT, always through the "master" database helper
 * rather than a named account set. Rows whose state is '3' are excluded from every query. The two
 * list methods also require State='0' and return at most five rows.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;

using DBUtility.DBManager;



namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 判断是否在使用状态
    /// </summary>
    public class TestZT
    {

        /// <summary>
        /// 判断是否在使用状态
        /// </summary>
        /// <param name="ZTCode">账套二维码</param>
        /// <returns>返回状态</returns>		
        public bool GetList(string ZTCode)
        {

           bool flage=false;
            // True when at least one record has this code and a state other than '3'.
            string sqlstr = " Select *  From Belrator_ZT where 1=1 and  ZTCode='"+SqlSafe(ZTCode)+"' and state!='3'";
          if( SQLDBManger.getDbHelper("master").Query(sqlstr).Tables[0].Rows.Count>0)
          {
              flage = true;
          }else{

              flage = false;
          }

          return flage;
        }

        /// <summary>
        /// 判断是否在使用状态
        /// </summary>
        /// <param name="ZTCode">账套二维码</param>
        /// <returns>返回状态</returns>		
        public bool GetListvirytual(string ZTCode,string virtualname)
        {

            bool flage = false;
            // Like GetList, but the record's Virtual value must also match virtualname.
            string sqlstr = " Select *  From Belrator_ZT where 1=1 and  ZTCode='" + SqlSafe(ZTCode) + "'  and Virtual='" + SqlSafe(virtualname) + "'  and state!='3' ";
            if (SQLDBManger.getDbHelper("master").Query(sqlstr).Tables[0].Rows.Count > 0)
            {
                flage = true;
            }
            else
            {

                flage = false;
            }

            return flage;
        }

         /// <summary>
        /// 查询账套
        /// </summary>
        /// <param name="virtualname">登陆名</param>
        /// <returns>账套列表</returns>		
        public DataTable GetListvirtualData(string  virtualname)
        {

              // TOP 5 has no ORDER BY, so which five rows come back is not fixed.
              string sqlstr = " Select top 5 *  From Belrator_ZT  where 1=1 and State='0'  and Virtual='" + SqlSafe(virtualname) + "'  and state!='3' ";
              return SQLDBManger.getDbHelper("master").Query(sqlstr).Tables[0];
        }

         /// <summary>
         /// 查询账套不带登陆名
        /// </summary>
        /// <returns>账套列表</returns>		
        public DataTable GetListData()
        {

            // Selects records with no Virtual value, whether that value is empty or NULL.
            string sqlstr = " Select top 5 *  From Belrator_ZT  where 1=1 and State='0'  and (Virtual='' or Virtual is null ) and state!='3' ";
            return SQLDBManger.getDbHelper("master").Query(sqlstr).Tables[0];
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlSafe(string value)
        {
            // Same quote doubling as in SubmitBill, so values can sit inside single-quoted SQL
            // literals.
            return value == null ? null : value.Replace("'", "''");
        }

    }
}
