/*
 * Checks logins and changes passwords against the Belrator_User table of the database named by
 * DbName, which both methods resolve through SQLDBManger.getDbHelper. The SQL is built as text,
 * with every user value passed through QuoteSafe first.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility.DBManager;

namespace DBUtility.PhoneInterface
{
    public class LoginIF
    {
        /// <summary>
        ///帐套 和 账号  密码获取该账号信息与是否能登录成功
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="UserID"></param>
        /// <param name="PassWord"></param>
        /// <returns></returns>
        public bool GetLogin(string DbName, string UserID, string PassWord)
        {
            bool cxIsPass = false;
            // UserID may match either the login id or the login name, and only accounts with
            // IsStop and Deleted both '0' count.
            string strsql = " select * from Belrator_User where (loginid='" + QuoteSafe(UserID) + "' or LoginName='" + QuoteSafe(UserID) + "') and PassWord='" + QuoteSafe(PassWord) + "' and IsStop='0' and Deleted='0';";
            DataTable myDt = new DataTable();
            myDt = SQLDBManger.getDbHelper(DbName).Query(strsql).Tables[0];
            // Any matching row means success, so several matching accounts still give true.
            if (myDt.Rows.Count > 0)
            {
                cxIsPass = true;
            }

            return cxIsPass;
        }

        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="userid"></param>
        /// <param name="oldpwd"></param>
        /// <param name="newpwd"></param>
        /// <returns></returns>
        public string UpdatePassword(string DbName, string userid, string oldpwd, string newpwd)
        {
            string a = "";
            string sql1 = " select * from belrator_user where  LoginID ='" + QuoteSafe(userid) + "' ";
            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(sql1).Tables[0];
            if (dt.Rows.Count > 0)
            {
                // The old password is compared in C# with exact string equality, and only against
                // the first row for this LoginID.
                if (dt.Rows[0]["PassWord"].ToString() == oldpwd)
                {
                    string sql = " update belrator_user set PassWord='" + QuoteSafe(newpwd) + "' where  LoginID ='" + QuoteSafe(userid) + "' ";
                    int i = SQLDBManger.getDbHelper(DbName).ExecuteSql(sql);
                    // The result is a status string: "true" when the update touched a row,
                    // otherwise a failure text.
                    if (i > 0)
                        a = "true";
                    else
                        a = "fasle";
                }
                else
                    a = "原密码不正确！";
            }
            // An unknown LoginID returns the empty string.
            return a;
        }

        private static string QuoteSafe(string value)
        {
            // Doubles each single quote so the value stays inside a SQL string literal, e.g.
            // O'Neil becomes O''Neil. Null is returned as null, and concatenation then turns it
            // into an empty literal ''.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
