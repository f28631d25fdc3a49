/*
 * Stores device records in Belrator_DevicePigeon keyed by IMIE. AddPigeon inserts only the model
 * fields that are not null. Exists and Update both match rows by imie alone, and Update overwrites
 * the login and device token fields of every matching row.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using DBUtility;
using System.Collections.Generic;
using Model;
using DBUtility.DBManager;
namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 鸽子
    /// </summary>
    public class Pigeon
    {
        /// <summary>
        /// 增加一条鸽子数据
        /// </summary>
        public bool AddPigeon(string DbName, Model.Pigeon model)
        {
            StringBuilder strSql = new StringBuilder();
            StringBuilder strSql1 = new StringBuilder();
            StringBuilder strSql2 = new StringBuilder();
            // The column list and value list are built in step; each non-null property appends its
            // column name and its quoted value, each followed by a comma.
            if (model.IMIE != null)
            {
                strSql1.Append("IMIE,");
                strSql2.Append("'" + SqlText(model.IMIE) + "',");
            }
            if (model.AccessId != null)
            {
                strSql1.Append("accessId,");
                strSql2.Append("'" + SqlText(model.AccessId) + "',");
            }
            if (model.SecretKey != null)
            {
                strSql1.Append("secretKey,");
                strSql2.Append("'" + SqlText(model.SecretKey) + "',");
            }
            if (model.Logindate != null)
            {
                strSql1.Append("LOGINDATE,");
                strSql2.Append("'" + SqlText(model.Logindate) + "',");
            }
            if (model.DeviceToken != null)
            {
                strSql1.Append("deviceToken,");
                strSql2.Append("'" + SqlText(model.DeviceToken) + "',");
            }
            if (model.LoginId != null)
            {
                strSql1.Append("LoginId,");
                strSql2.Append("'" + SqlText(model.LoginId) + "',");
            }
            if (model.LoginName != null)
            {
                strSql1.Append("LoginName,");
                strSql2.Append("'" + SqlText(model.LoginName) + "',");
            }
            if (model.TAG != null)
            {
                strSql1.Append("TAG,");
                strSql2.Append("'" + SqlText(model.TAG) + "',");
            }
            strSql.Append("insert into Belrator_DevicePigeon(");
            // Remove drops the trailing comma; if every property is null the builder is empty and
            // Remove(-1) throws ArgumentOutOfRangeException.
            strSql.Append(strSql1.ToString().Remove(strSql1.Length - 1));
            strSql.Append(")");
            strSql.Append(" values (");
            // With only IMIE and LoginId set, this gives "insert into
            // Belrator_DevicePigeon(IMIE,LoginId) values ('x','y')".
            strSql.Append(strSql2.ToString().Remove(strSql2.Length - 1));
            strSql.Append(")");

            // Returns true only when at least one row was inserted.
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString()) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否存在该鸽子数据
        /// </summary>
        public bool Exists(string DbName, Model.Pigeon model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from Belrator_DevicePigeon ");
            // A null IMIE becomes '' through SqlText, so the query then looks for rows with an
            // empty imie.
            strSql.Append("  where imie='" + SqlText(model.IMIE) + "'    ");
            return SQLDBManger.getDbHelper(DbName).Exists(strSql.ToString());
        }

        public bool Update(string DbName, Model.Pigeon model)
        {
            StringBuilder strSql = new StringBuilder();
            // Null model fields are written as empty strings, not NULL; accessId, secretKey and
            // TAG are left unchanged.
            strSql.Append("update Belrator_DevicePigeon set LoginId='" + SqlText(model.LoginId) + "' ,LoginName='" + SqlText(model.LoginName) + "',deviceToken='" + SqlText(model.DeviceToken) + "',LOGINDATE='" + SqlText(model.Logindate) + "' ");
            strSql.Append(" where imie='" + SqlText(model.IMIE) + "'   ");
            // Returns true when at least one row with that imie changed.
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString()) > 0)
            {
                return true;
            }
            return false;
        }

        private static string SqlText(object value)
        {
            // Any object is converted with ToString before single quotes are doubled; null becomes
            // an empty string.
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

    }
}
