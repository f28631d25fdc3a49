/*
 * Inserts customer-network and customer-communication records into the database named by DbName.
 * For each model property that is not null, each method appends a column name to one builder and a
 * quoted value to another. It then joins both into one INSERT followed by select @@IDENTITY. The
 * column list and the value list are matched by position, so they must stay in step. The new
 * identity comes back as an int, or 0 when the helper returns null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using DBUtility.DBManager;
using Model;
using DBUtility;

namespace DBUtility.PhoneInterface
{
    public class MyCustomerNetworkDB
    {

        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="model"></param>
        public int Add(string DbName, Model.MyCustomerNetwork model)
        {
            // sql2 holds the finished statement, sql3 the column names and sql4 the matching
            // values, each entry ending in a comma.
            System.Text.StringBuilder sql2 = new System.Text.StringBuilder();
            System.Text.StringBuilder sql3 = new System.Text.StringBuilder();
            System.Text.StringBuilder sql4 = new System.Text.StringBuilder();

            if (model.BillNumberID != null)
            {
                sql3.Append("BillNumberID,");
                sql4.Append("'" + QuoteSafe(model.BillNumberID) + "',");
            }
            if (model.LoginID != null)
            {
                sql3.Append("LoginID,");
                sql4.Append("'" + QuoteSafe(model.LoginID) + "',");
            }
            if (model.Person != null)
            {
                sql3.Append("Person,");
                sql4.Append("'" + QuoteSafe(model.Person) + "',");
            }
            if (model.TypeName != null)
            {
                // The TypeName property is written to the Typeid column.
                sql3.Append("Typeid,");
                sql4.Append("'" + QuoteSafe(model.TypeName) + "',");
            }
            if (model.LoginName != null)
            {
                sql3.Append("LoginName,");
                sql4.Append("'" + QuoteSafe(model.LoginName) + "',");
            }
            if (model.CustomID != null)
            {
                sql3.Append("CustomID,");
                sql4.Append("'" + QuoteSafe(model.CustomID) + "',");
            }
            if (model.CustomName != null)
            {
                sql3.Append("CustomName,");
                sql4.Append("'" + QuoteSafe(model.CustomName) + "',");
            }
            if (model.Tel != null)
            {
                sql3.Append("tel,");
                sql4.Append("'" + QuoteSafe(model.Tel) + "',");
            }
            if (model.Address != null)
            {
                sql3.Append("address,");
                sql4.Append("'" + QuoteSafe(model.Address) + "',");
            }
            if (model.Longitude != null)
            {
                sql3.Append("longitude,");
                sql4.Append("'" + QuoteSafe(model.Longitude) + "',");
            }
            if (model.Latitude != null)
            {
                sql3.Append("latitude,");
                sql4.Append("'" + QuoteSafe(model.Latitude) + "',");
            }
            if (model.Comment != null)
            {
                sql3.Append("Comment,");
                sql4.Append("'" + QuoteSafe(model.Comment) + "',");
            }
            if (model.Deleted != null)
            {
                sql3.Append("deleted,");
                sql4.Append("'" + QuoteSafe(model.Deleted) + "',");
            }
            if (model.Isstop != null)
            {
                sql3.Append("isstop,");
                sql4.Append("'" + QuoteSafe(model.Isstop) + "',");
            }
            sql2.Append("insert into Belrator_MyCustomerNetwork(");
            // Remove(Length - 1) drops the trailing comma. At least one property must be non-null,
            // or the builder is empty and Remove(-1) throws ArgumentOutOfRangeException.
            sql2.Append(sql3.ToString().Remove(sql3.Length - 1));
            sql2.Append(")");
            sql2.Append(" values (");
            sql2.Append(sql4.ToString().Remove(sql4.Length - 1));
            sql2.Append(")");
            // Appending select @@IDENTITY returns the identity generated by the insert in the same
            // round trip.
            sql2.Append(";select @@IDENTITY");
            object obj = SQLDBManger.getDbHelper(DbName).GetSingle(sql2.ToString());
            // A null result maps to 0. Otherwise the identity, which SQL Server returns as a
            // numeric value, is narrowed to int by Convert.ToInt32.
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
        /// Builds its INSERT the same way as Add, for a communication entry. CusName goes to the
        /// CustomName column, and Date is written as whatever text QuoteSafe produces for it.
        /// </summary>
        public int MyCustomerCommunicateAdd(string DbName, Model.MyCustomerCommunicate model)
        {
            System.Text.StringBuilder sql2 = new System.Text.StringBuilder();
            System.Text.StringBuilder sql3 = new System.Text.StringBuilder();
            System.Text.StringBuilder sql4 = new System.Text.StringBuilder();

            if (model.LoginID != null)
            {
                sql3.Append("LoginID,");
                sql4.Append("'" + QuoteSafe(model.LoginID) + "',");
            }
            if (model.CusName != null)
            {
                sql3.Append("CustomName,");
                sql4.Append("'" + QuoteSafe(model.CusName) + "',");
            }
            if (model.Person != null)
            {
                sql3.Append("Person,");
                sql4.Append("'" + QuoteSafe(model.Person) + "',");
            }
            if (model.Tel != null)
            {
                sql3.Append("tel,");
                sql4.Append("'" + QuoteSafe(model.Tel) + "',");
            }
            if (model.Content != null)
            {
                sql3.Append("Content,");
                sql4.Append("'" + QuoteSafe(model.Content) + "',");
            }
            if (model.Date != null)
            {
                sql3.Append("Date,");
                sql4.Append("'" + QuoteSafe(model.Date) + "',");
            }
            sql2.Append("insert into Belrator_MyCustomerCommunicate(");
            // The same trailing-comma trim applies, so at least one of these six properties must
            // be set.
            sql2.Append(sql3.ToString().Remove(sql3.Length - 1));
            sql2.Append(")");
            sql2.Append(" values (");
            sql2.Append(sql4.ToString().Remove(sql4.Length - 1));
            sql2.Append(")");
            sql2.Append(";select @@IDENTITY");
            object obj = SQLDBManger.getDbHelper(DbName).GetSingle(sql2.ToString());
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }
        #endregion  BasicMethod

        /// <summary>
        /// Takes any object and never returns null. Convert.ToString turns null into an empty
        /// string and formats other values with the current culture, and then each single quote is
        /// doubled.
        /// </summary>
        private static string QuoteSafe(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

    }
}
