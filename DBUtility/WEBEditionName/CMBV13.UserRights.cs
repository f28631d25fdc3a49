/*
 * Runs the SQL Server reads and writes behind user accounts, per-user permission rows, permission
 * groups, phone binding, price-type rights and per-item rights on products, companies and
 * warehouses, plus a few product image and relationship helpers. Each method that touches the
 * database gets a helper from SQLDBManger.getDbHelper(DBName) on every call and builds SQL text,
 * passing most values through EscapeSql. The methods keep no state of their own between calls.
 * Inserts do not look for duplicates themselves; the matching Exists/Exist methods answer that
 * before an add or edit. Paged lists run a COUNT with the same filter and joins, then slice
 * ROW_NUMBER output using page as a zero-based row offset.
 */
namespace DBUtility.WEBEditionName
{
    using DBUtility.DBManager;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public partial class CMBV13 : BaseWEBEditionName
    {
        /// <summary>
        /// Returns how many relationship rows link the product id to the class id, so 0 means no
        /// link and a value above 1 means duplicates were stored.
        /// </summary>
        public override int ExistsRelationship(string ptypeid, string classid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from Belrator_PtypeClass_Related where Ptypeid_='" + EscapeSql(ptypeid) + "' and PtypeclassId='" + EscapeSql(classid) + "'");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0].Rows.Count;
        }

        /// <summary>
        /// Inserts the link with Deleted '0' without checking whether it already exists, so calling
        /// it twice stores two rows that ExistsRelationship will count.
        /// </summary>
        public override int NewRelationship(string nub, string ptypeid, string classid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into Belrator_PtypeClass_Related(Nub,Ptypeid_,Ptypeclassid,Deleted) values('" + EscapeSql(nub) + "','" + EscapeSql(ptypeid) + "','" + EscapeSql(classid) + "','0')");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        /// <summary>
        /// Deletes one image slot of a product and then renumbers the remaining NubCount values so
        /// they run 1, 2 with no gap. The delete runs first, so the count of remaining rows it
        /// reads decides the renumbering.
        /// </summary>
        public override int DeleteCommoditiesPhotoes(string ptypeid, string count, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from Belrator_PtypeImage where PtypeID_='" + EscapeSql(ptypeid) + "' and NubCount='" + EscapeSql(count) + "'");
            int value = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
            StringBuilder strcount = new StringBuilder();
            strcount.Append("select * from Belrator_PtypeImage where PtypeID_='" + EscapeSql(ptypeid) + "'");
            // This count is taken after the delete, so it is the number of images still left for
            // the product.
            int sounrow = SQLDBManger.getDbHelper(DBName).Query(strcount.ToString()).Tables[0].Rows.Count;
            StringBuilder sql = new StringBuilder();
            // With two images left, the gap depends on which slot went. Example: slots 1, 2 and 3
            // with slot 1 deleted leave 2 and 3, which become 1 and 2.
            if (sounrow == 2)
            {
                if (count == "1")
                {
                    // The two updates must run in this order. Moving 2 to 1 first frees slot 2
                    // before 3 moves into it; the reverse order would turn 3 into 2 and then both
                    // rows into 1.
                    sql.Append("update Belrator_PtypeImage set NubCount='1' where PtypeID_='" + EscapeSql(ptypeid) + "' and NubCount='2';update Belrator_PtypeImage set NubCount = '2' where PtypeID_ = '" + EscapeSql(ptypeid) + "' and NubCount = '3'");
                }
                else if (count == "2")
                {
                    sql.Append("update Belrator_PtypeImage set NubCount = '2' where PtypeID_ = '" + EscapeSql(ptypeid) + "' and NubCount = '3'");
                }
                else
                {
                    return value;
                }
            }
            else if (sounrow == 1)
            {
                // With one image left, it becomes slot 1 whatever its number was.
                sql.Append("update Belrator_PtypeImage set NubCount='1' where PtypeID_='" + EscapeSql(ptypeid) + "';");
            }
            else
            {
                // With no images left, or more than two, no renumbering is done and the delete's
                // affected-row count is returned. Otherwise the method returns the update's count
                // instead.
                return value;
            }
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql.ToString());
        }

        /// <summary>
        /// Returns the TypeValues of the first StockStandards setting, or an empty string when the
        /// setting row is missing.
        /// </summary>
        public override string IsStockStandards(string DBName)
        {
            string strSql = " SELECT TypeValues FROM Belrator_DealersSysdata WHERE TypeName='StockStandards'";
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0]["TypeValues"].ToString();
            }
            return "";
        }

        /// <summary>
        /// Copies the given id and full name into both the TypeID_/FullName and ETypeID_/EFullName
        /// columns of every non-deleted user whose TypeID_ is empty or null, skipping SysType '8'.
        /// Users that already have a TypeID_ are left alone. The return value is the number of
        /// users changed.
        /// </summary>
        public override int SetProducer(string btypeid, string fullname, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" update  Belrator_User set   TypeID_='" + EscapeSql(btypeid) + "',FullName='" + EscapeSql(fullname) + "',EFullName='" + EscapeSql(fullname) + "' ,ETypeID_='" + EscapeSql(btypeid) + "'   where Deleted='0' AND (TypeID_='' OR TypeID_ IS NULL) AND SysType!='8' ");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        /// <summary>
        /// Creates user accounts for employees picked by etypeid and returns how many employees
        /// were imported. It appends to fullName the names of employees whose login code was
        /// already taken.
        /// </summary>
        public override int PLImportEmploee(string DBName, ref string fullName, string etypeid)
        {
            string strWhere = string.Empty;
            // etypeid is a ';'-separated list whose segments each start with an id followed by a
            // comma, for example "001,x;00201,y". Every segment, including an empty one after a
            // trailing ';', must contain a comma, because Substring(0, -1) throws.
            if (!string.IsNullOrEmpty(etypeid))
            {
                string[] typeids = etypeid.Split(new char[] { ';' });
                for (int i = 0; i < typeids.Length; i++)
                {
                    string typeid = typeids[i].Substring(0, typeids[i].IndexOf(','));
                    // The id "00000" adds a condition that matches every leaf employee (soncount
                    // 0), not one branch.
                    if (typeid == "00000")
                    {
                        strWhere = strWhere + (i == 0 ? "" : " or") + string.Format("  e.soncount ={0}", 0);
                        continue;
                    }
                    if (i == 0)
                    {
                        // Each other id matches employees whose typeid starts with it and who have
                        // no children. AND binds tighter than OR, so each "like ... and soncount"
                        // pair stays grouped when joined with " or".
                        strWhere = strWhere + string.Format(" e.typeid like '{0}%' and e.soncount ='0'", EscapeSql(typeid));
                        continue;
                    }
                    strWhere = strWhere + string.Format(" or e.typeid like '{0}%' and e.soncount ='0'", EscapeSql(typeid));
                }
            }
            // An empty or null etypeid gives no condition, so nothing is imported and 0 is
            // returned.
            if (string.IsNullOrEmpty(strWhere))
            {
                return 0;
            }
            // Employees that already map to an active, non-deleted login are excluded. The whole
            // OR chain sits inside parentheses so it does not escape the other filters.
            string strSql = string.Format("SELECT e.typeId,e.FullName,e.Comment Comment,UserCode FROM  Employee e\r\n                         WHERE (Parid !='0') AND e.UserCode NOT IN (SELECT LoginID FROM Belrator_User WHERE IsStop=0 AND Deleted=0 )  AND ({0})", strWhere);
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
            int result = 0;
            if (dt.Rows.Count > 0)
            {
                new DataTable();
                strSql = string.Empty;
                string loginid = string.Empty;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // An employee can still match a non-deleted login that is stopped. In that
                    // case the new login gets a "_1" suffix, and the employee's name is reported
                    // through fullName.
                    string strSqlUser = "SELECT * FROM Belrator_User WHERE Deleted=0 AND LoginID='" + EscapeSql(dt.Rows[i]["UserCode"].ToString()) + "'";
                    if (SQLDBManger.getDbHelper(DBName).Query(strSqlUser).Tables[0].Rows.Count > 0)
                    {
                        fullName = fullName + dt.Rows[i]["FullName"].ToString() + ",";
                        loginid = dt.Rows[i]["UserCode"].ToString() + "_1";
                    }
                    else
                    {
                        loginid = dt.Rows[i]["UserCode"].ToString();
                    }
                    // Each new user gets its permission rows copied from the
                    // Belrator_UserLimitType template and one Belrator_UserRight row with LoginID
                    // '00001' and the new login as RightID. All statements are collected into one
                    // batch.
                    strSql = strSql + " Insert Into Belrator_User(SysType,LoginID,LoginName,loginset,Comment)\r\n                            values('0','" + EscapeSql(loginid) + "','" + EscapeSql(dt.Rows[i]["FullName"].ToString()) + "','1','" + EscapeSql(dt.Rows[i]["Comment"].ToString()) + "') ;Insert Into Belrator_UserLimit(TypeID_,Sort,SortName,LimitType,LimitName,LimitValue,Comment) Select '" + EscapeSql(loginid) + "',Sort,SortName,LimitType,LimitName,LimitValue,Comment From Belrator_UserLimitType;";
                    strSql = strSql + "insert into Belrator_UserRight(LoginID,RightID,xiwamaxtime) values('00001','" + EscapeSql(loginid) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "') ;";
                }
                // Drops the last character, meant to be the trailing comma. This happens whenever
                // fullName is non-empty, including a value passed in by the caller when no name
                // was appended in this call.
                if (!string.IsNullOrEmpty(fullName))
                {
                    fullName = fullName.Remove(fullName.Length - 1, 1);
                }
                // The whole batch runs in a single call and its result is ignored; the return
                // value is the number of employees found, not the number of rows written.
                SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql);
                result = dt.Rows.Count;
            }
            return result;
        }

        /// <summary>
        /// Counts the UserPower settings whose value equals the fixed literal and returns that
        /// count as text through sqltoname.
        /// </summary>
        public override string IsUserPower(string DBName)
        {
            string strSql = "  Select COUNT(*) From Belrator_Sysdata where TypeName='UserPower' and TypeValues='是'";
            return SQLDBManger.getDbHelper(DBName).sqltoname(strSql, 0);
        }

        /// <summary>
        /// Returns the limitvalue rows of the given login for the one LimitName literal; the table
        /// is empty when the login has no such row.
        /// </summary>
        public override DataTable IsUserLimit(string loginid, string DBName)
        {
            string strSql = "  select limitvalue from Belrator_UserLimit where TypeID_='" + EscapeSql(loginid) + "' and LimitName='基本信息授权' ";
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// Returns one page of non-deleted users, excluding SysType '8' and TypeID_ '00000'. The
        /// total count of matching rows is set through count.
        /// </summary>
        public override DataTable GetWLTUserRightsList(int page, int pagesize, ref int count, string DBName)
        {
            // The count query uses the same joins and filter as the page query, so count equals
            // the number of rows the paging can reach.
            string countsql = "SELECT COUNT(*) FROM BELRATOR_USER A  LEFT JOIN T_GBL_LOGINUSER B ON A.TYPEID_=B.ETYPEID \r\n                                LEFT JOIN EMPLOYEE C ON C.TYPEID=B.ETYPEID WHERE SYSTYPE<>'8' AND A.TYPEID_<>'00000' AND A.DELETED=0";
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(countsql);
            StringBuilder strSql = new StringBuilder();
            // Rows are numbered by NUM, and page is a row offset: page 20 with pagesize 10 returns
            // NID 21 to 30. BINDINGPNONEMODE is replaced by one of two literals depending on
            // whether a phone is bound, counting an empty string the same as NULL.
            strSql.Append(string.Format("SELECT * FROM (SELECT ROW_NUMBER() OVER(ORDER BY NUM)NID, CASE WHEN A.BINDINGPNONEMODE ='' OR A.BINDINGPNONEMODE IS NULL THEN '无' ELSE '有' END BINDINGPNONEMODE\r\n                                    ,A.LOGINID,A.NUM,A.SYSTYPE,STYPEID_,ETYPEID_,EFULLNAME,LOGINID AS LID,A.LOGINNAME,B.ETYPEID TYPEID_,C.FULLNAME\r\n                                    ,A.ISSTOP,A.LOGINSET,A.PASSWORD,A.COMMENT FROM BELRATOR_USER A LEFT JOIN T_GBL_LOGINUSER B ON A.TYPEID_=B.ETYPEID \r\n                                    LEFT JOIN EMPLOYEE C ON C.TYPEID=B.ETYPEID WHERE SYSTYPE<>'8' AND A.TYPEID_<>'00000' AND A.DELETED=0)T WHERE T.NID BETWEEN {0} AND {1}", page + 1, page + pagesize));
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// Lists registered devices and marks which one the given login is bound to. The left join
        /// fills U.BINDINGPNONEMODE only on the row whose IMIE equals that login's binding, and the
        /// typeid is echoed back as a TYPEID column.
        /// </summary>
        public override DataTable GetisstopUserRegister(string typeid, string VirualName, string DBName)
        {
            string strVitual = "";
            // A non-empty VirualName keeps only devices with exactly that Virtual value; otherwise
            // only devices whose Virtual is NULL or empty are kept.
            if (!string.IsNullOrEmpty(VirualName))
            {
                strVitual = " AND Virtual='" + EscapeSql(VirualName) + "' ";
            }
            else
            {
                strVitual = " AND (Virtual is null or Virtual='') ";
            }
            string strSql = "SELECT GUID,USEPEOPLE,IMIE,PHONETYPE,PHONETEL,LOGINDATE,U.BINDINGPNONEMODE,'" + EscapeSql(typeid) + "' TYPEID FROM  BELRATOR_REGISTERUSER R LEFT JOIN BELRATOR_USER U ON R.IMIE=U.BINDINGPNONEMODE AND U.LoginID='" + EscapeSql(typeid) + "' WHERE  1=1  AND (R.DELETED='0' OR R.DELETED='1'  OR R.DELETED IS NULL) " + strVitual + "  ORDER BY R.NUM  ";
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// Binds the login to the IMIE of the registered device with the given guid. The result
        /// depends only on whether a user row with that LoginID was updated.
        /// </summary>
        public override bool updateBindingPnoneMode(string loginid, string guid, string DBName)
        {
            // When no device has that guid, the subquery yields NULL and BindingPnoneMode is set
            // to NULL while still counting as success. SQL Server raises an error if the guid
            // matches more than one device.
            string strSql = "UPDATE belrator_user SET BindingPnoneMode =  (SELECT Imie FROM Belrator_RegisterUser WHERE guid='" + EscapeSql(guid) + "') WHERE LoginID='" + EscapeSql(loginid) + "'";
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) <= 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Clears the binding by writing an empty string, which GetWLTUserRightsList treats the
        /// same as NULL. Returns false only when no user row has that LoginID.
        /// </summary>
        public override bool delBindingPnoneMode(string loginid, string DBName)
        {
            string strSql = "UPDATE belrator_user SET BindingPnoneMode ='' WHERE LoginID='" + EscapeSql(loginid) + "'";
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) <= 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns one page of non-deleted permission groups ordered by LimitCode and sets their
        /// total through count. Unlike the other paged lists, pagesize comes before page; page is
        /// still a row offset (page 0, pagesize 15 gives Nid 1 to 15).
        /// </summary>
        public override DataTable GetRightsGroup(string DBName, int pagesize, int page, ref int count)
        {
            string strSql = string.Format("select Nid,Id,LimitCode,LimitName,Deleted,Comment from (\r\n                                    select ROW_NUMBER()over(order by LimitCode) Nid,Id,LimitCode,LimitName,Deleted,Comment \r\n                                    from \r\n                                    Belrator_LimitGroup where Deleted=0\r\n                                    )t\r\n                                    where Nid between {0} and {1}", page + 1, page + pagesize);
            string strcount = string.Format("select count(Id) from Belrator_LimitGroup where Deleted=0");
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(strcount);
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// strWhere is spliced into both the count and page queries as written, so it must be a
        /// complete condition that is valid against aliases a (user limits) and b (limit types).
        /// </summary>
        public override DataTable GetWLTRightsSetting(int page, int pagesize, ref int count, string strWhere, string DBName)
        {
            string countsql = "SELECT COUNT(*) FROM Belrator_UserLimit a right join Belrator_UserLimitType b on a.sort=b.sort and a.limitType=b.LimitType\r\n                                where " + strWhere;
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(countsql);
            StringBuilder strSql = new StringBuilder();
            // The right join keeps every limit type even when the user has no matching row;
            // USERLIMITVALUE is NULL for those.
            strSql.Append(string.Format("SELECT *  FROM (SELECT ROW_NUMBER()OVER(ORDER BY B.NUM) NID, B.Num,B.SORT,B.SORTNAME,B.LIMITTYPE,B.LIMITNAME,B.ISUSED,B.DELETED,B.COMMENT,A.LIMITVALUE AS USERLIMITVALUE FROM BELRATOR_USERLIMIT A \r\n                                    RIGHT JOIN BELRATOR_USERLIMITTYPE B ON A.SORT = B.SORT AND A.LIMITTYPE = B.LIMITTYPE WHERE " + strWhere + ")T WHERE T.NID BETWEEN {0} AND {1}", page + 1, page + pagesize));
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// True when any non-deleted group already uses the code or the name, so a clash on either
        /// one blocks an add.
        /// </summary>
        public override bool ExistLimitGroup(string limitCode, string limitName, string DBName)
        {
            string strSql = string.Format("select COUNT(*) from Belrator_LimitGroup where Deleted='0' and ( LimitCode='{0}' or LimitName='{1}')", EscapeSql(limitCode), EscapeSql(limitName));
            return (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(strSql) > 0;
        }

        /// <summary>
        /// Updates the group by Id without any uniqueness check (ExistEditLimitGroup does that) and
        /// returns true when at least one row changed.
        /// </summary>
        public override bool EditLimitGroup(string LimitId, string limitCode, string limitName, string comment, string DBName)
        {
            string strSql = string.Format(" update Belrator_LimitGroup set LimitCode='{0}',LimitName='{1}',Comment='{2}' where Id='{3}'", EscapeSql(limitCode), EscapeSql(limitName), EscapeSql(comment), EscapeSql(LimitId));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
        }

        /// <summary>
        /// Soft-deletes the group and then hard-deletes its settings. The settings are removed only
        /// when the group row was found, and the result of that second delete is ignored.
        /// </summary>
        public override bool DelLimitGroup(string id, string DBName)
        {
            string strSql = string.Format(" update Belrator_LimitGroup set Deleted='1' where Id='{0}'", EscapeSql(id));
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0)
            {
                strSql = string.Format("delete Belrator_LimitGroupSet where LimitId='{0}'", EscapeSql(id));
                SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns one row per permission sort among A to F that has non-deleted limit types, with
        /// its name, ordered by sort.
        /// </summary>
        public override DataTable GetWLTMobileTreeList(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" select Sort,SortName from Belrator_UserLimitType where Deleted='0' and( sort='A'  OR sort='B' OR sort='C' OR sort='D' OR sort='E' OR sort='F')   group by Sort,Sortname ORDER by sort");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// Adds a group and fills it with a copy of every limit type. The insert is positional, so
        /// the values must follow the table's column order: new id, code, name, deleted flag '0',
        /// comment and the current time as text.
        /// </summary>
        public override bool AddLimitGroup(string limitCode, string limitName, string comment, string DBName)
        {
            string strSql = string.Format("Insert into  Belrator_LimitGroup values(newid(),'{0}','{1}','0','{2}','{3}');", new object[] { EscapeSql(limitCode), EscapeSql(limitName), EscapeSql(comment), DateTime.Now.ToString() });
            bool result = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
            if (result)
            {
                // The new group's id is found again by LimitCode among non-deleted groups, which
                // relies on the code being unique there (see ExistLimitGroup). More than one match
                // makes the subquery fail.
                strSql = string.Format("Insert Into Belrator_LimitGroupSet(limitid,Sort,SortName,LimitType,LimitName,LimitValue,Comment,deleted)\r\n                            select (select id from Belrator_LimitGroup where LimitCode='{0}'and Deleted='0' ),Sort,SortName,LimitType,LimitName,LimitValue,Comment,deleted from Belrator_UserLimitType", EscapeSql(limitCode));
                // The result is whether template rows were copied; with an empty
                // Belrator_UserLimitType this returns false even though the group row was created.
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
            }
            return result;
        }

        /// <summary>
        /// Same clash test as ExistLimitGroup but ignores the group being edited, so saving a group
        /// under its own code and name is not a conflict.
        /// </summary>
        public override bool ExistEditLimitGroup(string LimitId, string limitCode, string limitName, string DBName)
        {
            string strSql = string.Format("select COUNT(*) from Belrator_LimitGroup where Deleted='0' and ( LimitCode='{0}' or LimitName='{1}') and Id!='{2}'", EscapeSql(limitCode), EscapeSql(limitName), EscapeSql(LimitId));
            return (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(strSql) > 0;
        }

        /// <summary>
        /// Same as GetWLTMobileTreeList but for sorts G to K.
        /// </summary>
        public override DataTable GetWLTServTreeList(string DBName)
        {
            string strSql = "select Sort,SortName from Belrator_UserLimitType where Deleted='0' and( sort='G'  OR sort='H' OR sort='I' OR sort='J' OR sort='K')   group by Sort,Sortname ORDER by sort";
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        public override DataTable GetFastSetRightsGroup(string DBName)
        {
            string strSql = "select * from Belrator_LimitGroup where Deleted =0 order by xiwamaxtime ";
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// Returns only the group's non-deleted settings that are switched on (LimitValue '1').
        /// </summary>
        public override DataTable GetRightsByRightsGroupId(string id, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" select * from  Belrator_LimitGroupSet where limitid='" + EscapeSql(id) + "' and deleted=0 and LimitValue='1'");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// Builds, but does not run, an update of the user's permission values. "all" sets every
        /// row of the user; any other value limits it to that limit type. The statement ends with
        /// ';' so several can be joined and run in one UpdateFastSetRightsGroup call.
        /// </summary>
        public override string AddFastSetRightsGroup(string userid, string limitType, string limitValue)
        {
            StringBuilder sbsql = new StringBuilder();
            if (limitType == "all")
            {
                sbsql.Append(" update Belrator_UserLimit set limitvalue='" + EscapeSql(limitValue) + "' where typeid_='" + EscapeSql(userid) + "' ;");
            }
            else
            {
                sbsql.Append(" update Belrator_UserLimit set limitvalue='" + EscapeSql(limitValue) + "' where typeid_='" + EscapeSql(userid) + "' and limittype='" + EscapeSql(limitType) + "';");
            }
            return sbsql.ToString();
        }

        /// <summary>
        /// Runs the given SQL text unchanged and returns the affected-row count reported by the
        /// helper.
        /// </summary>
        public override int UpdateFastSetRightsGroup(string sql, string DBName)
        {
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
        }

        /// <summary>
        /// Lists every price type once with isused '1' when the user has a Belrator_UserPriceLimit
        /// row for it and '0' otherwise. The two halves of the union exclude each other, and the
        /// GROUP BY merges repeated rows.
        /// </summary>
        public override DataTable GetWLTPriceRightsList(string userid, string DBName)
        {
            string strSql = "select s.PriceType,s.FullName,s.isused  from (select PriceType,FullName,'1' as isused from Belrator_PriceType where  PriceTypeID  in \r\n                            (select PriceType from Belrator_UserPriceLimit where Loginid='" + EscapeSql(userid) + "') union all  select PriceType,FullName,'0' as isused from Belrator_PriceType where PriceTypeID not in     (select PriceType from Belrator_UserPriceLimit where LoginID='" + EscapeSql(userid) + "')  ) s  group by s.PriceType,s.FullName,s.isused   ";
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// "check" inserts a price right; any other operation deletes it. A second "check" for the
        /// same pair inserts another row, which the listing above still shows once.
        /// </summary>
        public override int UpdateWLTPriceRights(string userid, string pricetypeid, string pricetypename, string operation, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            if (operation == "check")
            {
                strSql.Append("  insert into  Belrator_UserPriceLimit(LOGINID,pricetype,fullname ) values ('" + EscapeSql(userid) + "','" + EscapeSql(pricetypeid) + "','" + EscapeSql(pricetypename) + "');");
            }
            else
            {
                strSql.Append(" delete from Belrator_UserPriceLimit where LOGINID='" + EscapeSql(userid) + "' and PriceType='" + EscapeSql(pricetypeid) + "';");
            }
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        public override DataTable GetFastSetCommoditiesRights(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from Belrator_PtypeGroup where Deleted=0 ");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// Returns one level of the product tree with a permission state PZT for each node. Parent
        /// and child rows come from the same Ptype table, so the result can be expanded level by
        /// level.
        /// </summary>
        public override DataTable GetWLTCommoditiesRightsList(string sqlWhere, string order, string ParId, string UserId, string DBName)
        {
            string strSql = "";
            string strWhere = "";
            string backvalue = "";
            string backtypeid = "";
            string backfullname = "";
            string backusercode = "";
            // An empty ParId selects top-level nodes (leveal '0'); any other value selects that
            // node's direct children.
            if (ParId != "")
            {
                strWhere = " and p.ParId='" + EscapeSql(ParId) + "'";
            }
            if (ParId == "")
            {
                strWhere = " and p.leveal='0' ";
            }
            backvalue = "P.typeid  ";
            backtypeid = "P.sonnum ";
            backfullname = "fullname ";
            backusercode = "usercode";
            // For the id "00001", every node gets PZT '2'; the join to Belrator_PRight adds no
            // columns to this select.
            if (UserId == "00001")
            {
                strSql = string.Format("select  P.typeid , parid," + backtypeid + " Psonnum," + backusercode + " Pusercode," + backvalue + " PCode," + backvalue + " Ptypeid, " + backfullname + " Pfullname, PZT='2' from Ptype P left join Belrator_PRight T on T.RightID=" + backvalue + " and  t.etypeid='" + EscapeSql(UserId) + "' where p.deleted!='1' " + strWhere, new object[0]);
            }
            else
            {
                // For other users, the RState stored against RightId '00000' acts as a blanket
                // setting that decides which query is used.
                string sql = "Select RState From Belrator_PRight where etypeid='" + EscapeSql(UserId) + "' and RightId='00000'";
                string rstate = SQLDBManger.getDbHelper(DBName).sqltoname(sql, 0);
                // A blanket '2' gives every node PZT '2' and a blanket '0' gives every node an
                // empty PZT, without reading per-item rights.
                if (rstate == "2")
                {
                    strSql = string.Format("select  P.typeid , parid, " + backvalue + " Ptypeid, " + backtypeid + " Psonnum," + backusercode + " Pusercode," + backvalue + " PCode," + backfullname + " Pfullname,PZT='2' from Ptype P where p.deleted!='1' " + strWhere, new object[0]);
                }
                else if (rstate == "0")
                {
                    strSql = string.Format("select  P.typeid , parid, " + backvalue + " Ptypeid, " + backtypeid + " Psonnum," + backusercode + " Pusercode," + backvalue + " PCode," + backfullname + " Pfullname,PZT='' from Ptype P where p.deleted!='1' " + strWhere, new object[0]);
                }
                else
                {
                    // Any other blanket value, including none found, reads each node's own RState;
                    // nodes without a rights row get NULL.
                    strSql = string.Format("select P.typeid , parid, " + backvalue + " Ptypeid, " + backtypeid + " Psonnum," + backusercode + " Pusercode," + backvalue + " PCode," + backfullname + " Pfullname,T.RState PZT from Ptype P left join Belrator_PRight T on T.RightID=" + backvalue + " and  t.etypeid='" + EscapeSql(UserId) + "' where p.deleted!='1' " + strWhere, new object[0]);
                }
            }
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// Returns the non-deleted group settings stored for the given product id.
        /// </summary>
        public override DataTable GetCommoditiesByGroup(string PtypeCode, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Format("  select * from Belrator_PtypeGroupSet where PtypeId='{0}' and Deleted='0'", EscapeSql(PtypeCode)));
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// Sets one product's permission state through the Belrator_SetBaseRight procedure with
        /// mode "P", the same letter as the Belrator_PRight table the list above reads. Returns 1
        /// when the helper reports the procedure ran and 0 otherwise.
        /// </summary>
        public override int UpdateWLTCommoditiesRights(string EditionName, string PCode, string PZT, string UserId, string DBName)
        {
            string rightmodel = "P";
            IDataParameter[] parameters = new IDataParameter[] { new SqlParameter("@RightMode", rightmodel), new SqlParameter("@ETypeID", UserId), new SqlParameter("@szTypeID", PCode), new SqlParameter("@RState", PZT), new SqlParameter("@EditionName", EditionName) };
            if (SQLDBManger.getDbHelper(DBName).IsRunProcedure("Belrator_SetBaseRight", parameters))
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Same level-by-level listing as GetWLTCommoditiesRightsList, applied to the Btype table
        /// and Belrator_BRight, with the same "00001" and blanket RState '00000' rules.
        /// </summary>
        public override DataTable GetWTCompaniesRights(string sqlWhere, string order, string ParId, string UserId, string DBName)
        {
            string strSql = "";
            string strWhere = "";
            string backvalue = "";
            string backtypeid = "";
            string backfullname = "";
            string backusercode = "";
            if (ParId != "")
            {
                strWhere = " and b.ParId='" + EscapeSql(ParId) + "'";
            }
            if (ParId == "")
            {
                strWhere = " and b.leveal='0' ";
            }
            backvalue = "B.typeid  ";
            backtypeid = "B.sonnum ";
            backfullname = "fullname ";
            backusercode = "usercode";
            if (UserId == "00001")
            {
                strSql = string.Format("select  B.typeid,parid , " + backvalue + "Ptypeid, " + backtypeid + " Psonnum," + backusercode + " Pusercode," + backvalue + " PCode," + backfullname + " Pfullname,PZT='2' from Btype B left join Belrator_BRight T on T.RightID=" + backvalue + "  and  t.etypeid='" + EscapeSql(UserId) + "' where B.deleted!='1' " + strWhere, new object[0]);
            }
            else
            {
                // The blanket RState for RightId '00000' in Belrator_BRight chooses between all
                // '2', all empty, or per-row states, as for products.
                string sql = "Select RState From Belrator_BRight where etypeid='" + EscapeSql(UserId) + "' and RightId='00000'";
                string rstate = SQLDBManger.getDbHelper(DBName).sqltoname(sql, 0);
                if (rstate == "2")
                {
                    strSql = string.Format("select  B.typeid, parid, " + backvalue + "Ptypeid, " + backtypeid + " Psonnum," + backusercode + " Pusercode," + backvalue + " PCode," + backfullname + " Pfullname,PZT='2' from Btype B where B.deleted!='1' " + strWhere, new object[0]);
                }
                else if (rstate == "0")
                {
                    strSql = string.Format("select  B.typeid, parid, " + backvalue + "Ptypeid, " + backtypeid + " Psonnum," + backusercode + " Pusercode," + backvalue + " PCode," + backfullname + " Pfullname,PZT='' from Btype B where B.deleted!='1' " + strWhere, new object[0]);
                }
                else
                {
                    strSql = string.Format("select  B.typeid,parid , " + backvalue + "Ptypeid, " + backtypeid + " Psonnum," + backusercode + " Pusercode," + backvalue + " PCode," + backfullname + " Pfullname,T.RState PZT from Btype B left join Belrator_BRight T on T.RightID=" + backvalue + " and  t.etypeid='" + EscapeSql(UserId) + "' where B.deleted!='1' " + strWhere, new object[0]);
                }
            }
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// Same as UpdateWLTCommoditiesRights with mode "B", matching Belrator_BRight.
        /// </summary>
        public override int UpdateWLTCompaniesRights(string EditionName, string BCode, string BZT, string UserId, string DBName)
        {
            string rightmodel = "B";
            IDataParameter[] parameters = new IDataParameter[] { new SqlParameter("@RightMode", rightmodel), new SqlParameter("@ETypeID", UserId), new SqlParameter("@szTypeID", BCode), new SqlParameter("@RState", BZT), new SqlParameter("@EditionName", EditionName) };
            if (SQLDBManger.getDbHelper(DBName).IsRunProcedure("Belrator_SetBaseRight", parameters))
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Same listing applied to the Stock table and Belrator_KRight. The child-count column here
        /// is aliased PSonnum instead of Psonnum.
        /// </summary>
        public override DataTable GetWLTWarehousesRights(string sqlWhere, string order, string ParId, string UserId, string DBName)
        {
            string strSql = "";
            string strWhere = "";
            string backvalue = "";
            string backtypeid = "";
            string backfullname = "";
            string backusercode = "";
            if (ParId != "")
            {
                strWhere = " and k.ParId='" + EscapeSql(ParId) + "'";
            }
            if (ParId == "")
            {
                strWhere = " and k.leveal='0' ";
            }
            backvalue = "K.typeid  ";
            backtypeid = "K.sonnum ";
            backfullname = "fullname ";
            backusercode = "usercode";
            if (UserId == "00001")
            {
                strSql = string.Format("select  K.typeid, parid, " + backvalue + " Ptypeid," + backtypeid + " PSonnum," + backusercode + " Pusercode," + backvalue + " PCode," + backfullname + " Pfullname, PZT='2'  from Stock K left join Belrator_KRight T on T.RightID=" + backvalue + " and   t.etypeid='" + EscapeSql(UserId) + "' where K.deleted!='1' " + strWhere, new object[0]);
            }
            else
            {
                // The blanket RState for RightId '00000' in Belrator_KRight chooses between all
                // '2', all empty, or per-row states.
                string sql = "Select RState From Belrator_KRight where etypeid='" + EscapeSql(UserId) + "' and RightId='00000'";
                string rstate = SQLDBManger.getDbHelper(DBName).sqltoname(sql, 0);
                if (rstate == "2")
                {
                    strSql = string.Format("select  K.typeid,parid ," + backvalue + " Ptypeid," + backtypeid + " PSonnum," + backusercode + " Pusercode," + backvalue + " PCode," + backfullname + " Pfullname,PZT='2' from Stock K where K.deleted!='1' " + strWhere, new object[0]);
                }
                else if (rstate == "0")
                {
                    strSql = string.Format("select  K.typeid,parid, " + backvalue + " Ptypeid," + backtypeid + " PSonnum," + backusercode + " Pusercode," + backvalue + " PCode," + backfullname + " Pfullname,PZT='' from Stock K where K.deleted!='1' " + strWhere, new object[0]);
                }
                else
                {
                    strSql = string.Format("select  K.typeid,parid, " + backvalue + " Ptypeid," + backtypeid + " PSonnum," + backusercode + " Pusercode," + backvalue + " PCode," + backfullname + " Pfullname,T.RState PZT  from Stock K left join Belrator_KRight T on T.RightID=" + backvalue + " and   t.etypeid='" + EscapeSql(UserId) + "' where K.deleted!='1' " + strWhere, new object[0]);
                }
            }
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// Same as UpdateWLTCommoditiesRights with mode "K", matching Belrator_KRight.
        /// </summary>
        public override int UpdateWLTWarehousesRights(string EditionName, string SCode, string SZT, string UserId, string DBName)
        {
            string rightmodel = "K";
            IDataParameter[] parameters = new IDataParameter[] { new SqlParameter("@RightMode", rightmodel), new SqlParameter("@ETypeID", UserId), new SqlParameter("@szTypeID", SCode), new SqlParameter("@RState", SZT), new SqlParameter("@EditionName", EditionName) };
            if (SQLDBManger.getDbHelper(DBName).IsRunProcedure("Belrator_SetBaseRight", parameters))
            {
                return 1;
            }
            return 0;
        }
    }
}
