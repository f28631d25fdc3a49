/*
 * Builds the queries a phone client uses to browse the stock, customer, employee and department
 * trees one level at a time, filtered by the logged-in user's rights. The stock, customer and
 * employee lists each take three steps. They read the global UserPower switch from
 * belrator_sysdata, check whether the user holds the all-rights row in the matching rights table
 * (Belrator_KRight, Belrator_BRight or Belrator_ERight), and read the user's systype from
 * belrator_user. A list is restricted only when the switch is on and the user is not an
 * administrator. In that case a user with the all-rights row still sees the full level, while any
 * other user sees only the types joined to their own rights rows. Each query is built as a string
 * with values passed through EscapeSql, run through the helper for the named database, and the
 * first result table is returned.
 */
using System;
using System.Data;
namespace DBUtility.PhoneInterface
{
    partial class CMBV13 : BasePhoneInterface
    {
       

        public override DataTable GetStockList(string DBName,string loginid, string parid)
        {
            //权限，1,有系统限制，0，无限制
            string  iRight = "";
            string isall = "";
            string admin = "";
            string sql = "select * from belrator_sysdata where typename='UserPower'";
            DataTable dt = DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
            // Here the rights-table and user lookups run only inside this block, so with no
            // UserPower row all three flags stay empty and the full level is returned.
            if (dt != null && dt.Rows.Count != 0)
            {
                // The flag becomes "1" only when typevalues is exactly "是" (yes) and "0"
                // otherwise. It stays empty when no UserPower row exists, and an empty flag falls
                // to the unrestricted branch below.
                if (dt.Rows[0]["typevalues"].ToString() == "是")
                {
                    iRight = "1";
                }
                else
                {
                    iRight = "0";
                }
                // Rightid '00000' with RState '2' grants the whole list, so the join on
                // Belrator_KRight is skipped below.
                sql = "select * from Belrator_KRight where Etypeid='" + EscapeSql(loginid) + "' and rightid='00000' and RState='2';";
                dt = DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
                if (dt != null && dt.Rows.Count != 0)
                {
                    isall = "1";//拥有全部权限
                }
                else
                {
                    isall = "0";//没有全部权限
                }
                sql = "select * from belrator_user where loginid='" + EscapeSql(loginid) + "';";
                dt = DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
                if (dt != null && dt.Rows.Count != 0)
                {
                    if (dt.Rows[0]["systype"].ToString() == "1")
                    {
                        admin = "1";//是管理员用户
                    }
                    else
                    {
                        admin = "0";//不是管理员用户
                    }
                }
            }
            
            string condition = " 1=1 ";
            string sql2 = "";
            // Example: parid "0012" selects rows whose ParID is 0012 (its direct children) plus
            // row 0012 itself when its sonnum is '0'. Deleted rows are excluded in both cases.
            condition += " and  (a.ParID ='" + EscapeSql(parid) + "' Or (a.typeid='" + EscapeSql(parid) + "' and a.sonnum='0'))  and a.deleted='0' ";
            // The value "110" replaces the whole condition with 1=1, so every Stock row is
            // returned, with neither the parent filter nor the deleted filter applied.
            if (parid == "110")
            {
                condition = " 1=1 ";
            }
            // A user with no belrator_user row leaves admin empty and is treated as a
            // non-administrator.
            if (iRight == "1" && admin != "1")
            {
                if (isall == "1")
                {
                    sql2 = "select TypeID,ParID,Leveal,Sonnum,Soncount,UserCode,FullName from Stock a where " + condition;
                }
                else
                {
                    // The join keeps only the stock types whose TypeID appears as RightID in a
                    // Belrator_KRight row for this user whose RState is '2' or '1'.
                    sql2 = "select TypeID,ParID,Leveal,Sonnum,Soncount,UserCode,FullName from Stock a  join Belrator_KRight b on a.typeid=b.RightID where " + condition + " and b.etypeid='" + EscapeSql(loginid) + "' and (b.RState='2' or b.RState='1');";
                }
            }
            else
            {
                sql2 = "select TypeID,ParID,Leveal,Sonnum,Soncount,UserCode,FullName from Stock a where " + condition;
            }
            // The first table of the query result is returned as is, so a level with no matching
            // rows yields an empty table.
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(sql2).Tables[0];
        }

        public override DataTable GetCustomerList(string DBName,string loginid, string parid, string usercode, string fullname, string tel,string py)
        {
            
            //权限，1,有系统限制，0，无限制
            string PRight = "";
            string isall = "";
            string admin = "";
            string sql = "select * from belrator_sysdata where typename='UserPower'";
            DataTable dt = DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
            if (dt != null && dt.Rows.Count != 0)
            {
                if (dt.Rows[0]["typevalues"].ToString() == "是")
                {
                    PRight = "1";
                }
                else
                {
                    PRight = "0";
                }
            }
            // Unlike the stock list, these lookups run even when no UserPower row exists. Their
            // results only matter when PRight is "1".
            sql = "select * from Belrator_BRight where Etypeid='" + EscapeSql(loginid) + "' and rightid='00000' and RState='2';";
            dt = DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
            if (dt != null && dt.Rows.Count != 0)
            {
                isall = "1";//拥有全部权限
            }
            else
            {
                isall = "0";//没有全部权限
            }
            sql = "select * from belrator_user where loginid='" + EscapeSql(loginid) + "';";
            dt = DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
            if (dt != null && dt.Rows.Count != 0)
            {
                if (dt.Rows[0]["systype"].ToString() == "1")
                {
                    admin = "1";//是管理员用户
                }
                else
                {
                    admin = "0";//不是管理员用户
                }
            }
            string sql2 = "";
            string condition = " 1=1 ";
            // A null or empty parid leaves only 1=1, so unless a search term is given, every
            // non-deleted btype row is listed.
            if (!string.IsNullOrEmpty(parid))
            {
                condition += " and (a.ParID ='" + EscapeSql(parid) + "' Or (a.typeid='" + EscapeSql(parid) + "' and a.sonnum='0')) ";
                // Here "110" drops only the parent filter; deleted='0' still applies because it is
                // written into each sql2 rather than into condition.
                if (parid == "110")
                {
                    condition = " 1=1 ";
                }
            }
            // A non-empty usercode throws away any parent filter, so the search covers every
            // level. Example: usercode " A1 " is trimmed and matched as like '%A1%'. Trim is
            // called on usercode here, and on fullname and py below, so all three must be
            // non-null.
            if (usercode.Trim() != "")
            {
                condition = " 1=1 ";
                condition += " and ( a.usercode like '%" + EscapeSql(usercode.Trim()) + "%' or a.fullname like '%" + EscapeSql(fullname.Trim()) + "%' or a.namepy like '%" + EscapeSql(py.Trim()) + "%')";
            }
            if (PRight == "1" && admin != "1")
            {
                if (isall == "1")
                {
                    // TypeID is returned under the alias TypeID_, and rows are ordered by typeid
                    // in every branch.
                    sql2 = " select typeid TypeID_,fullname fullname,sonnum,parid,usercode from btype a  where  a.deleted='0' and " + condition + " order by a.typeid asc;";
                }
                else
                {
                    // The join keeps only customer types listed for this user in Belrator_BRight
                    // with RState '2' or '1'.
                    sql2 = " select typeid TypeID_,fullname fullname,sonnum,parid,usercode from btype a  join Belrator_BRight b on a.typeid=b.RightID  where  a.deleted='0' and " + condition + " and b.Etypeid='" + EscapeSql(loginid) + "' and (b.RState='2' or b.RState='1') order by a.typeid asc;";
                }
            }
            else
            {
                sql2 = " select typeid TypeID_,fullname fullname,sonnum,parid,usercode from btype a  where  a.deleted='0' and " + condition + " order by a.typeid asc;";
            }
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(sql2).Tables[0];
        }

        public override DataTable GetEmployeeList(string DBName, string loginid, string parid)
        {
            //权限，1,有系统限制，0，无限制
            string PRight = "";
            string isall = "";
            string admin = "";
            string sql = "select * from belrator_sysdata where typename='UserPower'";
            DataTable dt = DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
            if (dt != null && dt.Rows.Count != 0)
            {
                if (dt.Rows[0]["typevalues"].ToString() == "是")
                {
                    PRight = "1";
                }
                else
                {
                    PRight = "0";
                }
            }
            sql = "select * from Belrator_ERight where Etypeid='" + EscapeSql(loginid) + "'  and rightid='00000' and RState='2';";
            dt = DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
            if (dt != null && dt.Rows.Count != 0)
            {
                isall = "1";//拥有全部权限
            }
            else
            {
                isall = "0";//没有全部权限
            }
            sql = "select * from belrator_user where loginid='" + EscapeSql(loginid) + "';";
            dt = DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
            if (dt != null && dt.Rows.Count != 0)
            {
                if (dt.Rows[0]["systype"].ToString() == "1")
                {
                    admin = "1";//是管理员用户
                }
                else
                {
                    admin = "0";//不是管理员用户
                }
            }
            string condition = " 1=1 ";
            string sql2 = "";
            // The column names are unqualified here, unlike the a.-prefixed names used in the
            // stock and customer conditions.
            condition += " and deleted='0' and (ParID ='" + EscapeSql(parid) + "' Or (typeid='" + EscapeSql(parid) + "' and sonnum='0')) ";
            // As in the stock list, "110" resets the condition to 1=1, returning every Employee
            // row with no deleted filter.
            if (parid == "110")
            {
                condition = " 1=1 ";
            }
            // A user with no belrator_user row leaves admin empty and therefore counts as a
            // non-administrator.
            if (PRight == "1" && admin != "1")
            {
                if (isall == "1")
                {
                    sql2 = "Select TypeID as TypeID,Parid,UserCode,FullName,Sonnum,Leveal From Employee a where " + condition;
                }
                else
                {
                    // The join keeps only employee types listed for this user in Belrator_ERight
                    // with RState '2' or '1'.
                    sql2 = "Select TypeID as TypeID,Parid,UserCode,FullName,Sonnum,Leveal From Employee a join Belrator_ERight b on a.typeid=b.RightID where " + condition + " and b.Etypeid='" + EscapeSql(loginid) + "' and (b.RState='2' or b.RState='1');";
                }
            }
            else
            {
                sql2 = "Select TypeID as TypeID,Parid,UserCode,FullName,Sonnum,Leveal From Employee a where " + condition;
            }
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(sql2).Tables[0];
        }


        public override DataTable GetDepartmentList(string DBName,string loginid,string Parid)
        {
            // No rights check is made and loginid is not used. The same parent-or-leaf filter
            // applies, deleted rows are always excluded, and "110" has no special meaning here.
            string strSql = " Select TypeID,UserCode,FullName,Sonnum,Leveal,ParId From Department where (ParID ='" + EscapeSql(Parid) + "' Or (typeid='" + EscapeSql(Parid) + "' and sonnum='0')) and deleted='0'";
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }


        public override DataTable GetSTypeList(string DBName,string loginid,string parid)
        {
            return null;
        }
    }
}
