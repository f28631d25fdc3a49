/*
 * Builds and runs SQL that returns stock, business-partner and employee lists for a phone client,
 * cut down to what the logged-in user may see, plus a department list with no rights check. The
 * stock, partner and employee methods first read up to three flags from the database named by
 * DBName: whether the UserPower setting is on, whether the user holds the all-access right '00000'
 * in state '2' in that list's rights table, and whether the user's systype is '1'. Each then
 * builds a WHERE fragment from the parent id or search text. It runs either a plain select or a
 * join against the rights table. Every query goes through SQLDBManger.getDbHelper(DBName).Query,
 * and the first table of the result is returned.
 */
using System;
using System.Data;
using System.Windows;
using DBUtility.DBManager;
using System.Security.Cryptography;

namespace DBUtility.PhoneInterface
    {
        public partial class PELTEZA : BasePhoneInterface
            {
                #region APP操作通用方法
                /// <summary>
                /// 获取商品分类列表
                /// </summary>
                /// <returns>返回商品分类列表</returns>
                public override DataTable GetStockList(string DBName, string loginid, string parid)
                    {

                        #region 简称获取权限

                        // A flag stays "" when its row is missing. An empty SysRight fails the "1"
                        // test below, so the user then gets the plain, unfiltered select.
                        string SysRight = "";
                        string DepartmentRight = "";
                        string SYSSYSTEM = "";

                        // Only the first UserPower row counts, and its typevalues must equal "是"
                        // exactly for rights filtering to be switched on.
                        string strsql = "select * from belrator_sysdata where typename='UserPower'";
                        DataTable dt = SQLDBManger.getDbHelper(DBName).Query(strsql).Tables[0];
                        if (dt != null && dt.Rows.Count > 0)
                            {
                                if (dt.Rows[0]["typevalues"].ToString() == "是")
                                    {
                                        SysRight = "1";
                                    }
                                else
                                    {
                                        SysRight = "0";
                                    }

                                // Here the rights and user lookups run only inside this block, so
                                // without a UserPower row both flags stay "". That does no harm,
                                // because SysRight is also "" then. A row with rightid '00000' and
                                // RState '2' grants the user every stock category.
                                strsql = "select * from Belrator_KRight where Etypeid='" + EscapeSql(loginid) + "' and rightid='00000' and RState='2';";
                                DataTable dtt = SQLDBManger.getDbHelper(DBName).Query(strsql).Tables[0];
                                if (dtt != null && dtt.Rows.Count > 0)
                                    {
                                        DepartmentRight = "1";
                                    }
                                else
                                    {
                                        DepartmentRight = "0";
                                    }

                                strsql = "select * from belrator_user where loginid='" + EscapeSql(loginid) + "';";
                                DataTable opstable = SQLDBManger.getDbHelper(DBName).Query(strsql).Tables[0];
                                if (opstable != null && opstable.Rows.Count > 0)
                                    {
                                        // Only systype "1" sets SYSSYSTEM, which exempts the user
                                        // from filtering below. A missing user row leaves it "",
                                        // which does not exempt.
                                        if (opstable.Rows[0]["systype"].ToString() == "1")
                                        {
                                            SYSSYSTEM = "1";
                                        }
                                        else
                                        {
                                            SYSSYSTEM = "0";
                                        }
                                    }
                            }
                        #endregion

                        string sqlstr = " 1=1 ";
                        string sql = "";
                        // Example with parid "00001": rows whose ParID is 00001 match, and so does
                        // row 00001 itself when its sonnum is '0'. Deleted rows are excluded in
                        // both cases.
                        sqlstr = sqlstr + " and (ParID ='" + EscapeSql(parid) + "' Or (typeid='" + EscapeSql(parid) + "' and sonnum='0'))  and deleted='0' ";

                        // "110" lists every undeleted row.
                        if (parid == "110")
                            {
                                sqlstr = " 1=1 and deleted='0' ";
                            }


                        // Filtering applies only when UserPower is on and the user's systype is
                        // not "1". Every other combination, including missing rows, falls to the
                        // plain select.
                        if (SysRight == "1" && SYSSYSTEM != "1")
                            {
                                if (DepartmentRight == "1")
                                    {
                                        sql = "select TypeID,ParID,Leveal,Sonnum,Soncount,UserCode,FullName from Stock a where " + sqlstr;
                                    }
                                else
                                    {
                                        // The join keeps only categories whose TypeID appears as
                                        // RightID in the user's Belrator_KRight rows with RState
                                        // '1' or '2', and each matching rights row yields one
                                        // result row. There is no ORDER BY, so row order is left
                                        // to the database.
                                        sql = "select TypeID,ParID,Leveal,Sonnum,Soncount,UserCode,FullName from Stock a  join Belrator_KRight b on a.typeid=b.RightID where " + sqlstr +
                                               "  and b.etypeid='" + EscapeSql(loginid) + "' and (b.RState='2' or b.RState='1');";
                                    }
                            }
                        else
                            {
                                sql = "select TypeID,ParID,Leveal,Sonnum,Soncount,UserCode,FullName from Stock a where " + sqlstr;
                            }
                        // Only the first table of the returned set is handed back.
                        return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
                    }

                /// <summary>
                /// 获取往来单位列表
                /// </summary>
                /// <returns>返回往来单位列表</returns>
                public override DataTable GetCustomerList(string DBName, string loginid, string parid, string usercode, string fullname, string tel, string py)
                    {
                        #region 简称获取权限
                        // These are the same three flags as in the stock list, but here only
                        // SysRight depends on the UserPower row being present.
                        string SysRight = "";
                        string DepartmentRight = "";
                        string SYSSYSTEM = "";

                        string strsql = "select * from belrator_sysdata where typename='UserPower'";
                        DataTable dt = SQLDBManger.getDbHelper(DBName).Query(strsql).Tables[0];
                        if (dt != null && dt.Rows.Count > 0)
                            {
                                if (dt.Rows[0]["typevalues"].ToString() == "是")
                                    {
                                        SysRight = "1";
                                    }
                                else
                                    {
                                        SysRight = "0";
                                    }
                            }

                        // Partner rights live in Belrator_BRight. Unlike the stock lookup, this
                        // runs even when the UserPower row is missing.
                        strsql = "select * from Belrator_BRight where Etypeid='" + EscapeSql(loginid) + "' and rightid='00000' and RState='2';";
                        DataTable dtt = SQLDBManger.getDbHelper(DBName).Query(strsql).Tables[0];
                        if (dtt != null && dtt.Rows.Count > 0)
                            {
                                DepartmentRight = "1";
                            }
                        else
                            {
                                DepartmentRight = "0";
                            }
                        // The systype check matches the stock list: "1" exempts the user, while
                        // anything else or a missing row does not.
                        strsql = "select * from belrator_user where loginid='" + EscapeSql(loginid) + "';";
                        DataTable opstable = SQLDBManger.getDbHelper(DBName).Query(strsql).Tables[0];
                        if (opstable != null && opstable.Rows.Count > 0)
                            {
                                if (opstable.Rows[0]["systype"].ToString() == "1")
                                {
                                    SYSSYSTEM = "1";
                                }
                                else
                                {
                                    SYSSYSTEM = "0";
                                }
                            }
                        #endregion

                        string sql = "";
                        string sqlstr = " 1=1 ";
                        // An empty or null parid adds no parent filter. All undeleted partners
                        // then match unless a search term replaces the fragment below.
                        if (!string.IsNullOrEmpty(parid))
                            {
                                sqlstr = sqlstr + " and (a.ParID ='" + EscapeSql(parid) + "' Or (a.typeid='" + EscapeSql(parid) + "' and a.sonnum='0')) ";
                                // "110" drops the parent filter. The deleted='0' test is still
                                // added by the final query, not by this fragment.
                                if (parid == "110")
                                {
                                    sqlstr = " 1=1 ";
                                }
                            }
                        // usercode is trimmed whatever its value, so it must not be null. A
                        // non-blank usercode throws away any parent filter built above, and the
                        // search then runs over the whole partner table.
                        if (!string.IsNullOrEmpty(usercode.Trim()))
                            {
                                sqlstr = " 1=1 ";
                                // When this branch runs, fullname, tel and py are trimmed as well,
                                // so they must be non-null too. The four LIKE tests are joined by
                                // OR, so a row matching any one of them is returned. A blank term
                                // becomes '%%': for example, usercode "A1" with fullname "" also
                                // matches every partner whose fullname is non-null.
                                sqlstr = sqlstr + " and ( a.usercode like '%" + EscapeSql(usercode.Trim()) + "%' or a.fullname like '%" + EscapeSql(fullname.Trim()) + "%' or a.linkphone like '%" + EscapeSql(tel.Trim()) + "%' or a.pyzjm like '%" + EscapeSql(py.Trim()) + "%')";
                            }

                        // The rule is the same as in the stock list, with DepartmentRight taken
                        // from Belrator_BRight.
                        if (SysRight == "1" && SYSSYSTEM != "1")
                            {
                                if (DepartmentRight == "1")
                                    {
                                        sql = " select typeid TypeID_,fullname fullname,sonnum,parid,usercode from btype a  where  a.deleted='0' and " + sqlstr + " order by a.typeid asc;";
                                    }
                                else
                                    {
                                        // The join limits partners to TypeIDs the user holds in
                                        // Belrator_BRight with RState '1' or '2'. In every branch
                                        // typeid is returned under the alias TypeID_, and rows are
                                        // ordered by typeid ascending.
                                        sql = " select typeid TypeID_,fullname fullname,sonnum,parid,usercode from btype a  join Belrator_BRight b on a.typeid=b.RightID where  a.deleted='0' and " + sqlstr +
                                               " and b.Etypeid='" + EscapeSql(loginid) + "' and (b.RState='2' or b.RState='1') order by a.typeid asc;";
                                    }
                            }
                        else
                            {
                                sql = " select typeid TypeID_,fullname fullname,sonnum,parid,usercode from btype a  where  a.deleted='0' and " + sqlstr + " order by a.typeid asc;";
                            }
                        return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
                    }

                /// <summary>
                /// 获取员工列表
                /// </summary>
                /// <returns>返回员工列表</returns>
                public override DataTable GetEmployeeList(string DBName, string loginid, string parid)
                    {
                        #region 简称获取权限

                        string SysRight = "";
                        string DepartmentRight = "";
                        string SYSSYSTEM = "";

                        string strsql = "select * from belrator_sysdata where typename='UserPower'";
                        DataTable dt = SQLDBManger.getDbHelper(DBName).Query(strsql).Tables[0];
                        if (dt != null && dt.Rows.Count > 0)
                            {
                                if (dt.Rows[0]["typevalues"].ToString() == "是")
                                    {
                                        SysRight = "1";
                                    }
                                else
                                    {
                                        SysRight = "0";
                                    }
                            }

                        // Employee rights live in Belrator_ERight, with the same '00000'
                        // all-access rule.
                        strsql = "select * from Belrator_ERight where Etypeid='" + EscapeSql(loginid) + "'  and rightid='00000' and RState='2';";
                        DataTable dtt = SQLDBManger.getDbHelper(DBName).Query(strsql).Tables[0];
                        if (dtt != null && dtt.Rows.Count > 0)
                            {
                                DepartmentRight = "1";
                            }
                        else
                            {
                                DepartmentRight = "0";
                            }
                        strsql = "select * from belrator_user where loginid='" + EscapeSql(loginid) + "';";
                        DataTable opstable = SQLDBManger.getDbHelper(DBName).Query(strsql).Tables[0];
                        if (opstable != null && opstable.Rows.Count > 0)
                            {
                                if (opstable.Rows[0]["systype"].ToString() == "1")
                                {
                                    SYSSYSTEM = "1";
                                }
                                else
                                {
                                    SYSSYSTEM = "0";
                                }
                            }
                        #endregion

                        string sqlstr = " 1=1 ";
                        string sql = "";
                        // The parent test matches the stock list's, except that deleted='0' comes
                        // first. A parid of "" matches only rows whose ParID or typeid is the
                        // empty string.
                        sqlstr = sqlstr + " and deleted='0' and (ParID ='" + EscapeSql(parid) + "' Or (typeid='" + EscapeSql(parid) + "' and sonnum='0')) ";

                        // As in the stock list, "110" lists every undeleted row.
                        if (parid == "110")
                            {
                                sqlstr = " 1=1 and deleted='0' ";
                            }

                        // The filtering rule is the same as in the other lists, with
                        // DepartmentRight taken from Belrator_ERight.
                        if (SysRight == "1" && SYSSYSTEM != "1")
                            {
                                if (DepartmentRight == "1")
                                    {
                                        sql = "Select TypeID as TypeID,Parid,UserCode,FullName,Sonnum,Leveal From Employee a where " + sqlstr;
                                    }
                                else
                                    {
                                        // The join keeps only employees whose TypeID is a RightID
                                        // in the user's Belrator_ERight rows with RState '1' or
                                        // '2'. Neither branch has an ORDER BY.
                                        sql = "Select TypeID as TypeID,Parid,UserCode,FullName,Sonnum,Leveal From Employee a join Belrator_ERight b on a.typeid=b.RightID where " + sqlstr +
                                           " and b.Etypeid='" + EscapeSql(loginid) + "' and (b.RState='2' or b.RState='1') ;";
                                    }
                            }
                        else
                            {
                                sql = "Select TypeID as TypeID,Parid,UserCode,FullName,Sonnum,Leveal From Employee a where " + sqlstr;
                            }
                        return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
                    }

                /// <summary>
                /// 获取仓库（客户端职能部门所有层级列表）
                /// </summary>
                /// <returns>返回部门列表</returns>
                public override DataTable GetDepartmentList(string DBName, string loginid, string Parid)
                    {
                        // There is no rights check here, and loginid is never used. Every
                        // undeleted child of Parid is returned, plus Parid itself when its sonnum
                        // is '0'. There is no "110" shortcut either, so "110" is treated like any
                        // other parent id.
                        string SqlStr = " Select TypeID,UserCode,FullName,Sonnum,Leveal,ParId From Department where (ParID ='" + EscapeSql(Parid) + "' Or (typeid='" + EscapeSql(Parid) + "' and sonnum='0')) and deleted='0'";
                        return SQLDBManger.getDbHelper(DBName).Query(SqlStr).Tables[0];
                    }

                /// <summary>
                /// 获取往来单位类型列表
                /// </summary>
                /// <returns>返回往来单位类型列表</returns>
                public override DataTable GetSTypeList(string DBName, string loginid, string parid)
                    {
                        // The method returns null rather than a table, so callers must test for
                        // null before reading any rows.
                        return null;
                    }

                #endregion

            }
    }
