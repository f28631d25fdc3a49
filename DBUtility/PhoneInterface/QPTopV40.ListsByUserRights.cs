/*
 * Builds and runs permission-aware list queries for stock, customer, employee, department and
 * stype rows in the database chosen by DBName, and returns the first result table. The stock,
 * customer, employee and stype lists share one pattern. They read the UserPower setting from
 * belrator_sysdata into ymbl. They check a per-list rights table (Belrator_KRight, BRight, ERight
 * or SRight) for a rightid '00000' row with RState '2' and store the result in yjdx. They read
 * belrator_user.systype into sfxtglyz. A list is joined to its rights table only when ymbl is "1",
 * sfxtglyz is not "1" and yjdx is not "1". Each caller-supplied value passes through EscapeSql
 * before it is concatenated into SQL text.
 */
using DBUtility.DBManager;
using System;
using System.Data;
using System.Linq;
using System.Web;

namespace DBUtility.PhoneInterface
{
    public partial class QPTopV40 : BasePhoneInterface
    {
        /// <summary>
        /// Doubles each single quote so a value can sit inside a single-quoted SQL literal, so
        /// O'Hara becomes O''Hara. Null is returned as null, which C# string concatenation then
        /// renders as an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public override DataTable GetStockList(string DBName, string loginid, string parid)
        {
            string ymbl = "";
            string yjdx = "";
            string sfxtglyz = "";
            // Only the first row's typevalues is read. If the UserPower row is missing, all three
            // flags stay "" and the unjoined query below is used.
            string sqlstr = "select * from belrator_sysdata where typename='UserPower'";
            DataTable QXSetTable = SQLDBManger.getDbHelper(DBName).Query(sqlstr).Tables[0];
            if (QXSetTable != null && QXSetTable.Rows.Count != 0)
            {
                if (QXSetTable.Rows[0]["typevalues"].ToString() == "是")
                {
                    ymbl = "1";
                }
                else
                {
                    ymbl = "0";
                }

                // In this method the rights and user lookups run only when a UserPower row exists.
                // The other flagged list methods run them unconditionally.
                sqlstr = "select * from Belrator_KRight where Etypeid='" + EscapeSql(loginid) + "' and rightid='00000' and RState='2';";

                QXSetTable = SQLDBManger.getDbHelper(DBName).Query(sqlstr).Tables[0];
                if (QXSetTable != null && QXSetTable.Rows.Count != 0)
                {
                    yjdx = "1";
                }
                else
                {
                    yjdx = "0";
                }

                sqlstr = "select * from belrator_user where loginid='" + EscapeSql(loginid) + "';";

                QXSetTable = SQLDBManger.getDbHelper(DBName).Query(sqlstr).Tables[0];
                if (QXSetTable != null && QXSetTable.Rows.Count != 0)
                {
                    // A missing user row leaves sfxtglyz as "", which counts as not "1" in the
                    // restriction test below.
                    if (QXSetTable.Rows[0]["systype"].ToString() == "1")
                    {
                        sfxtglyz = "1";
                    }
                    else
                    {
                        sfxtglyz = "0";
                    }
                }
            }

            string tjstr = " 1=1 ";

            string Sqlstr = "";
            // Matches the children of parid, plus parid itself when it is a leaf (sonnum '0'). For
            // parid '00001' this returns rows whose ParID is '00001', or the row with typeid
            // '00001' if it has no children.
            tjstr += " and  (a.ParID ='" + EscapeSql(parid) + "' Or (a.typeid='" + EscapeSql(parid) + "' and a.sonnum='0'))  and a.deleted='0' ";
            // For parid "110" the filter collapses to 1=1, which drops both the parent test and
            // the deleted='0' test. Every Stock row then qualifies, subject only to the rights
            // join.
            if (parid == "110")
            {
                tjstr = " 1=1 ";
            }
            // Restriction applies only when ymbl is "1" and the user's systype is not "1". Even
            // then, a matching rightid '00000' row (yjdx "1") selects the same unjoined query as
            // the else branch.
            if (ymbl == "1" && sfxtglyz != "1")
            {
                if (yjdx == "1")
                {
                    Sqlstr = "select TypeID,ParID,Leveal,Sonnum,Soncount,UserCode,FullName from Stock a where " + tjstr;
                }
                else
                {
                    // The inner join keeps only Stock rows whose typeid appears as a RightID for
                    // this login with RState '1' or '2'. The login filter is appended after tjstr,
                    // so it still applies when tjstr is just 1=1.
                    Sqlstr = "select TypeID,ParID,Leveal,Sonnum,Soncount,UserCode,FullName from Stock a  join Belrator_KRight b on a.typeid=b.RightID where " + tjstr + " and b.etypeid='" + EscapeSql(loginid) + "' and (b.RState='2' or b.RState='1');";
                }
            }
            else
            {
                Sqlstr = "select TypeID,ParID,Leveal,Sonnum,Soncount,UserCode,FullName from Stock a where " + tjstr;
            }
            return SQLDBManger.getDbHelper(DBName).Query(Sqlstr).Tables[0];
        }

        public override DataTable GetCustomerList(string DBName, string loginid, string parid, string usercode, string fullname, string tel, string py)
        {
            string ymbl = "";
            string yjdx = "";
            string sfxtglyz = "";
            string sqlstr = "select * from belrator_sysdata where typename='UserPower'";
            DataTable QXSetTable = SQLDBManger.getDbHelper(DBName).Query(sqlstr).Tables[0];
            if (QXSetTable != null && QXSetTable.Rows.Count != 0)
            {
                if (QXSetTable.Rows[0]["typevalues"].ToString() == "是")
                {
                    ymbl = "1";
                }
                else
                {
                    ymbl = "0";
                }
            }

            // The rights and user lookups run even without a UserPower row. In that case ymbl
            // stays "" and the unjoined query is chosen regardless of yjdx.
            sqlstr = "select * from Belrator_BRight where Etypeid='" + EscapeSql(loginid) + "' and rightid='00000' and RState='2';";

            QXSetTable = SQLDBManger.getDbHelper(DBName).Query(sqlstr).Tables[0];
            if (QXSetTable != null && QXSetTable.Rows.Count != 0)
            {
                yjdx = "1";
            }
            else
            {
                yjdx = "0";
            }

            sqlstr = "select * from belrator_user where loginid='" + EscapeSql(loginid) + "';";

            QXSetTable = SQLDBManger.getDbHelper(DBName).Query(sqlstr).Tables[0];
            if (QXSetTable != null && QXSetTable.Rows.Count != 0)
            {
                if (QXSetTable.Rows[0]["systype"].ToString() == "1")
                {
                    sfxtglyz = "1";
                }
                else
                {
                    sfxtglyz = "0";
                }
            }

            string Sqlstr = "";

            string tjstr = " 1=1 ";
            // A null or empty parid adds no parent filter, so every non-deleted btype row
            // qualifies.
            if (!string.IsNullOrEmpty(parid))
            {
                tjstr += " and (a.ParID ='" + EscapeSql(parid) + "' Or (a.typeid='" + EscapeSql(parid) + "' and a.sonnum='0')) ";
            }
            // usercode is trimmed, so it must be non-null. When it is non-blank, fullname and py
            // are trimmed too and must also be non-null.
            if (!string.IsNullOrEmpty(usercode.Trim()))
            {
                // A search replaces the parent filter rather than adding to it. With usercode
                // "A1", fullname "North" and py "N", any row whose usercode contains A1, fullname
                // contains North or namepy contains N matches, whatever parid was given.
                tjstr = " 1=1 ";
                tjstr += " and ( a.usercode like '%" + EscapeSql(usercode.Trim()) + "%' or a.fullname like '%" + EscapeSql(fullname.Trim()) + "%' or a.namepy like '%" + EscapeSql(py.Trim()) + "%')";
            }
            if (ymbl == "1" && sfxtglyz != "1")
            {
                if (yjdx == "1")
                {
                    // deleted='0' sits outside tjstr here, so resetting tjstr never drops it.
                    // typeid is returned under the alias TypeID_, and rows are ordered by typeid
                    // ascending.
                    Sqlstr = " select typeid TypeID_,fullname fullname,sonnum,parid,usercode from btype a  where  a.deleted='0' and " + tjstr + " order by a.typeid asc;";
                }
                else
                {
                    // The rights join uses Belrator_BRight and keeps only btype rows granted to
                    // this login with RState '1' or '2'.
                    Sqlstr = " select typeid TypeID_,fullname fullname,sonnum,parid,usercode from btype a  join Belrator_BRight b on a.typeid=b.RightID  where  a.deleted='0' and " + tjstr + " and b.Etypeid='" + EscapeSql(loginid) + "' and (b.RState='2' or b.RState='1') order by a.typeid asc;";
                }
            }
            else
            {
                Sqlstr = " select typeid TypeID_,fullname fullname,sonnum,parid,usercode from btype a  where  a.deleted='0' and " + tjstr + " order by a.typeid asc;";
            }

            return SQLDBManger.getDbHelper(DBName).Query(Sqlstr).Tables[0];
        }

        public override DataTable GetEmployeeList(string DBName, string loginid, string parid)
        {
            string ymbl = "";
            string yjdx = "";
            string sfxtglyz = "";
            string sqlstr = "select * from belrator_sysdata where typename='UserPower'";
            DataTable QXSetTable = SQLDBManger.getDbHelper(DBName).Query(sqlstr).Tables[0];
            if (QXSetTable != null && QXSetTable.Rows.Count != 0)
            {
                if (QXSetTable.Rows[0]["typevalues"].ToString() == "是")
                {
                    ymbl = "1";
                }
                else
                {
                    ymbl = "0";
                }
            }

            // The flags are derived as in the customer list, but the one-row check is against
            // Belrator_ERight.
            sqlstr = "select * from Belrator_ERight where Etypeid='" + EscapeSql(loginid) + "'  and rightid='00000' and RState='2';";

            QXSetTable = SQLDBManger.getDbHelper(DBName).Query(sqlstr).Tables[0];
            if (QXSetTable != null && QXSetTable.Rows.Count != 0)
            {
                yjdx = "1";
            }
            else
            {
                yjdx = "0";
            }

            sqlstr = "select * from belrator_user where loginid='" + EscapeSql(loginid) + "';";

            QXSetTable = SQLDBManger.getDbHelper(DBName).Query(sqlstr).Tables[0];
            if (QXSetTable != null && QXSetTable.Rows.Count != 0)
            {
                if (QXSetTable.Rows[0]["systype"].ToString() == "1")
                {
                    sfxtglyz = "1";
                }
                else
                {
                    sfxtglyz = "0";
                }
            }

            string tjstr = " 1=1 ";


            string Sqlstr = "";
            // Same parent-or-leaf rule as the stock list. Here deleted='0' is part of tjstr, so
            // the "110" reset below removes it as well.
            tjstr += " and deleted='0' and (ParID ='" + EscapeSql(parid) + "' Or (typeid='" + EscapeSql(parid) + "' and sonnum='0')) ";
            if (parid == "110")
            {
                tjstr = " 1=1 ";
            }
            // Same three-way choice as the stock list. Only the unjoined queries end without a
            // semicolon, which matters if anything is ever appended to Sqlstr.
            if (ymbl == "1" && sfxtglyz != "1")
            {
                if (yjdx == "1")
                {
                    Sqlstr = "Select TypeID as TypeID,Parid,UserCode,FullName,Sonnum,Leveal From Employee a where " + tjstr;
                }
                else
                {
                    // Employee rows are limited to typeids that Belrator_ERight grants to this
                    // login with RState '1' or '2'.
                    Sqlstr = "Select TypeID as TypeID,Parid,UserCode,FullName,Sonnum,Leveal From Employee a join Belrator_ERight b on a.typeid=b.RightID where " + tjstr + " and b.Etypeid='" + EscapeSql(loginid) + "' and (b.RState='2' or b.RState='1');";
                }
            }
            else
            {
                Sqlstr = "Select TypeID as TypeID,Parid,UserCode,FullName,Sonnum,Leveal From Employee a where " + tjstr;
            }

            return SQLDBManger.getDbHelper(DBName).Query(Sqlstr).Tables[0];
        }

        public override DataTable GetDepartmentList(string DBName, string loginid, string Parid)
        {
            // Department lists do no rights lookup and ignore loginid. They return the non-deleted
            // children of Parid, or Parid itself when it is a leaf, and have no "110" special
            // case, so parid "110" is filtered like any other value.
            string sqlstr = " Select TypeID,UserCode,FullName,Sonnum,Leveal,ParId From Department where (ParID ='" + EscapeSql(Parid) + "' Or (typeid='" + EscapeSql(Parid) + "' and sonnum='0')) and deleted='0'";

            return SQLDBManger.getDbHelper(DBName).Query(sqlstr).Tables[0];
        }

        public override DataTable GetSTypeList(string DBName, string loginid, string parid)
        {
            string ymbl = "";
            string yjdx = "";
            string sfxtglyz = "";
            string sqlstr = "select * from belrator_sysdata where typename='UserPower'";
            DataTable QXSetTable = SQLDBManger.getDbHelper(DBName).Query(sqlstr).Tables[0];
            if (QXSetTable != null && QXSetTable.Rows.Count != 0)
            {
                if (QXSetTable.Rows[0]["typevalues"].ToString() == "是")
                {
                    ymbl = "1";
                }
                else
                {
                    ymbl = "0";
                }
            }

            // The stype list reads its rights from Belrator_SRight. Otherwise the flag logic
            // matches the employee and customer lists.
            sqlstr = "select * from Belrator_SRight where Etypeid='" + EscapeSql(loginid) + "' and rightid='00000' and RState='2';";

            QXSetTable = SQLDBManger.getDbHelper(DBName).Query(sqlstr).Tables[0];
            if (QXSetTable != null && QXSetTable.Rows.Count != 0)
            {
                yjdx = "1";
            }
            else
            {
                yjdx = "0";
            }

            sqlstr = "select * from belrator_user where loginid='" + EscapeSql(loginid) + "';";

            QXSetTable = SQLDBManger.getDbHelper(DBName).Query(sqlstr).Tables[0];
            if (QXSetTable != null && QXSetTable.Rows.Count != 0)
            {
                if (QXSetTable.Rows[0]["systype"].ToString() == "1")
                {
                    sfxtglyz = "1";
                }
                else
                {
                    sfxtglyz = "0";
                }
            }

            string tjstr = " 1=1 ";


            string Sqlstr = "";
            // The parent-or-leaf and deleted filters are qualified with alias a, so they refer to
            // stype columns even inside the join below.
            tjstr += " and (a.ParID ='" + EscapeSql(parid) + "' Or (a.typeid='" + EscapeSql(parid) + "' and a.sonnum='0')) and a.deleted='0' ";
            // As in the stock and employee lists, parid "110" returns all stype rows, including
            // deleted ones, subject only to the rights join.
            if (parid == "110")
            {
                tjstr = " 1=1 ";
            }
            if (ymbl == "1" && sfxtglyz != "1")
            {
                if (yjdx == "1")
                {
                    Sqlstr = "select TypeID,ParID,Leveal,Sonnum,Soncount,UserCode,FullName from stype a where " + tjstr;
                }
                else
                {
                    // The join keeps stype rows whose typeid is granted to this login in
                    // Belrator_SRight with RState '1' or '2'.
                    Sqlstr = "select TypeID,ParID,Leveal,Sonnum,Soncount,UserCode,FullName from stype a join Belrator_SRight b on a.typeid=b.RightID  where " + tjstr + " and b.Etypeid='" + EscapeSql(loginid) + "' and (b.RState='2' or b.RState='1');";
                }
            }
            else
            {
                Sqlstr = "select TypeID,ParID,Leveal,Sonnum,Soncount,UserCode,FullName from stype a where " + tjstr;
            }


            return SQLDBManger.getDbHelper(DBName).Query(Sqlstr).Tables[0];
        }
    }
}
