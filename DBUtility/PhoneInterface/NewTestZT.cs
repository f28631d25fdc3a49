/*
 * Queries the Belrator_ZT table in the fixed RalmevelSystemData database and always leaves out
 * rows whose state is '3'. The two boolean methods report whether any row matches a ZTCode,
 * optionally together with a Virtual value. The two DataTable methods return up to five rows with
 * State '0', either for one Virtual value or for rows without one.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility.DBManager;
using DBUtility;
using Model;


namespace DBUtility.PhoneInterface
{
    //测试类
    public class NewTestZT
    {
        public bool GetList(string ZTCode)
        {
            bool cxIsPass = false;
            DataTable a = new DataTable();

            // The 1=1 lets each further condition start uniformly with "and".
            string strsql = " Select *  From Belrator_ZT where 1=1 and  ZTCode='" + QuoteSafe(ZTCode) + "' and state!='3'";

            if (SQLDBManger.getDbHelper("RalmevelSystemData").Query(strsql).Tables[0].Rows.Count > 0)
            {
                cxIsPass = true;
            }
            else
            {
                cxIsPass = false;
            }
            return cxIsPass;
        }

        public bool GetListvirytual(string ZTCode, string virtualname)
        {
            bool cxIsPass = false;
            DataTable a = new DataTable();

            string strsql = " Select *  From Belrator_ZT where 1=1 and  ZTCode='" + QuoteSafe(ZTCode) + "'  and Virtual='" + QuoteSafe(virtualname) + "'  and state!='3' ";

            if (SQLDBManger.getDbHelper("RalmevelSystemData").Query(strsql).Tables[0].Rows.Count > 0)
            {
                cxIsPass = true;
            }
            else
            {
                cxIsPass = false;
            }
            return cxIsPass;
        }

        public DataTable GetListvirtualData(string virtualname)
        {
            DataTable dt = new DataTable();

            // State='0' already excludes state '3'. Without an order by, which five rows top 5
            // returns is not fixed.
            string sql = " Select top 5 *  From Belrator_ZT  where 1=1 and State='0'  and Virtual='" + QuoteSafe(virtualname) + "'  and state!='3' ";

            return SQLDBManger.getDbHelper("RalmevelSystemData").Query(sql).Tables[0];


        }

        public DataTable GetListData()
        {
            DataTable dt = new DataTable();
            // An empty string and NULL in Virtual are treated alike as having no virtual name.
            string sql = " Select top 5 *  From Belrator_ZT  where 1=1 and State='0'  and (Virtual='' or Virtual is null ) and state!='3' ";

            return SQLDBManger.getDbHelper("RalmevelSystemData").Query(sql).Tables[0];
        }

        private static string QuoteSafe(string value)
        {
            // Doubles single quotes for the SQL literal, and null passes through as null.
            return value == null ? null : value.Replace("'", "''");
        }

    }
}
