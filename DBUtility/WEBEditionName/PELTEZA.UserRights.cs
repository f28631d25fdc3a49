/*
 * Reads and writes user-permission data for one edition: product tags and tag bindings, product
 * image slots, user accounts imported from employees, phone binding, limit groups, price-type
 * rights, and per-user rights over product, company and warehouse trees. Every method picks a
 * database through SQLDBManger.getDbHelper(DBName) and builds its SQL by string concatenation,
 * passing caller values through SqlText; the three Update*Rights methods instead pass SqlParameter
 * values to the stored procedure Belrator_SetBaseRight. Paged lists return a total through a ref
 * count from a separate COUNT query, then fetch one page with TOP n ... NOT IN (TOP skip ...),
 * where the page argument is a row offset, not a page index. AddFastSetRightsGroup only returns
 * SQL text, which the caller must later run through UpdateFastSetRightsGroup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DBUtility.DBManager;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    public partial class PELTEZA : BaseWEBEditionName
    {
        #region 商品标签
        /// <summary>
        /// 删除商品标签
        /// </summary>
        /// <param name="nub">类型nub</param>
        /// <param name="DBName">数据库名</param>
        /// <returns></returns>
        public override int DeleteTags(string nub, string DBName)
        {
            // Both deletes run as one batch: the tag row is found by its nub, and its bindings are
            // found because their ptypeclassid holds that same nub value. The return is the
            // helper's affected-row result for the whole batch.
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("delete from Belrator_PtypeClass where nub='" + SqlText(nub) + "';delete from Belrator_PtypeClass_Related where ptypeclassid='" + SqlText(nub) + "';");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sbSql.ToString());
        }
        /// <summary>
        /// 删除商品标签关系
        /// </summary>
        /// <param name="ptypeid">条码id</param>
        /// <param name="DBName">数据库名</param>
        /// <returns></returns>
        public override int DeleteRelationship(string ptypeid, string DBName)
        {
            // Removes every tag binding of one product, whatever the tag, so it can be used to
            // clear a product before rebinding.
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("delete from Belrator_PtypeClass_Related  where Ptypeid_='" + SqlText(ptypeid) + "'");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sbSql.ToString());
        }
        /// <summary>
        /// 商品标签关系在商品标签绑定关系表存不存在
        /// </summary>
        /// <param name="ptypeid">条码id</param>
        /// <param name="classid">类型id</param>
        /// <param name="DBName">数据库名</param>
        /// <returns></returns>
        public override int ExistsRelationship(string ptypeid, string classid, string DBName)
        {
            // Returns the raw row count rather than a bool: 0 means no binding, and a value above
            // 1 means the same pair was bound more than once.
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("select * from Belrator_PtypeClass_Related where Ptypeid_='" + SqlText(ptypeid) + "' and PtypeclassId='" + SqlText(classid) + "'");
            return SQLDBManger.getDbHelper(DBName).Query(sbSql.ToString()).Tables[0].Rows.Count;
        }
        /// <summary>
        /// 把标签绑定到条码数据表中
        /// </summary>
        /// <param name="nub">标签类型nub</param>
        /// <param name="ptypeid">条码id</param>
        /// <param name="classid">类型id</param>
        /// <param name="DBName">数据库名</param>
        /// <returns></returns>
        public override int NewRelationship(string nub, string ptypeid, string classid, string DBName)
        {
            // Inserts with Deleted '0' and does no duplicate check of its own, so callers that
            // must avoid double bindings should test ExistsRelationship first.
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("insert into Belrator_PtypeClass_Related(Nub,Ptypeid_,Ptypeclassid,Deleted) values('" + SqlText(nub) + "','" + SqlText(ptypeid) + "','" + SqlText(classid) + "','0')");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sbSql.ToString());
        }
        #endregion

        #region 删除对应需要图片
        /// <summary>
        /// 删除对应需要图片
        /// </summary>
        /// <param name="ptypeid">条码nub</param>
        /// <param name="count">图片顺序</param>
        /// <param name="DBName">数据库名</param>
        /// <returns></returns>
        public override int DeleteCommoditiesPhotoes(string ptypeid, string count, string DBName)
        {
            // Deletes the image at slot count, then renumbers the remaining images so their slots
            // stay contiguous from 1.
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("delete from Belrator_PtypeImage where PtypeID_='" + SqlText(ptypeid) + "' and NubCount='" + SqlText(count) + "'");
            int ret = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sbSql.ToString());


            // The images left after the delete decide which renumbering is needed.
            StringBuilder sqlpiclist = new StringBuilder();
            sqlpiclist.Append("select * from Belrator_PtypeImage where PtypeID_='" + SqlText(ptypeid) + "'");

            DataTable picList = SQLDBManger.getDbHelper(DBName).Query(sqlpiclist.ToString()).Tables[0];
            int piccount = picList.Rows.Count;
            StringBuilder sbSqlUpdate = new StringBuilder();
            // Two images left means one of three slots was removed. Example: slots 1,2,3 and count
            // "1" leaves 2,3, which become 1,2; count "2" leaves 1,3, and 3 becomes 2; count "3"
            // leaves 1,2, already contiguous.
            if (piccount == 2)
            {
                if (count == "1")
                {
                    // The order matters: 2 is moved to 1 before 3 is moved to 2. Reversed, the
                    // second update would also catch the image just moved into slot 2, and both
                    // would end in slot 1.
                    sbSqlUpdate.Append("update Belrator_PtypeImage set NubCount='1' where PtypeID_='" + SqlText(ptypeid) + "' and NubCount='2';update Belrator_PtypeImage set NubCount = '2' where PtypeID_ = '" + SqlText(ptypeid) + "' and NubCount = '3'");
                }
                else if (count == "2")
                {
                    sbSqlUpdate.Append("update Belrator_PtypeImage set NubCount = '2' where PtypeID_ = '" + SqlText(ptypeid) + "' and NubCount = '3'");
                }
                else
                {
                    // Deleting slot 3 needs no renumbering, so the delete's own result is
                    // returned.
                    return ret;
                }
            }
            else if (piccount == 1)
            {
                // One image left: whatever slot it holds is set to 1.
                sbSqlUpdate.Append("update Belrator_PtypeImage set NubCount='1' where PtypeID_='" + SqlText(ptypeid) + "';");
            }
            else
            {
                // With zero or three or more images left, nothing is renumbered and only the
                // delete result is returned; otherwise the caller gets the update's result
                // instead.
                return ret;
            }

            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sbSqlUpdate.ToString());
        }
        #endregion

        public override string IsStockStandards(string DBName)
        {
            // Reads one setting row from Belrator_DealersSysdata by its TypeName.
            string sql = @" SELECT TypeValues FROM Belrator_DealersSysdata WHERE TypeName='StockStandards'";
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
            // Only the first matching row counts; with no row the method returns an empty string
            // rather than null.
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0]["TypeValues"].ToString();
            }
            return "";
        }

        public override int SetProducer(string btypeid, string fullname, string DBName)
        {

            StringBuilder sb = new StringBuilder();
            // Fills the type and name fields of every non-deleted user whose TypeID_ is empty or
            // null, leaving SysType '8' users out. Users that already have a TypeID_ are not
            // touched, so a second call affects only rows blanked since the first.
            sb.Append(" update  Belrator_User set   TypeID_='" + SqlText(btypeid) + "',FullName='" + SqlText(fullname) + "',EFullName='" + SqlText(fullname) + "' ,ETypeID_='" + SqlText(btypeid) + "'   where Deleted='0' AND (TypeID_='' OR TypeID_ IS NULL) AND SysType!='8' ");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sb.ToString());
        }


        public override int PLImportEmploee(string DBName, ref string fullName, string etypeid)
        {
            // etypeid is a ';'-separated list whose items each start with an id followed by a
            // comma. Each item must contain a comma, or IndexOf returns -1 and Substring throws; a
            // trailing ';' yields an empty item and throws the same way.
            string wheretype = string.Empty;
            if (!string.IsNullOrEmpty(etypeid))
            {
                string[] tidlist = etypeid.Split(';');
                for (int i = 0; i < tidlist.Length; i++)
                {
                    string tid = tidlist[i].Substring(0, tidlist[i].IndexOf(','));
                    // The literal "00000" adds a condition on soncount alone; any other id adds a
                    // prefix match on typeid plus soncount '0'.
                    if (tid == "00000")
                    {
                        // Conditions are joined with " or"; SQL gives AND higher precedence than
                        // OR, so each like-and-soncount pair stays together. Example:
                        // "00000,a;0001,b" gives "  e.soncount =0 or e.typeid like '0001%' and
                        // e.soncount ='0'".
                        wheretype += (wheretype.Length > 0 ? " or" : "") + string.Format("  e.soncount ={0}", 0);
                    }
                    else
                    {
                        if (wheretype.Length == 0)
                        {
                            wheretype += string.Format(" e.typeid like '{0}%' and e.soncount ='0'", SqlText(tid));
                        }
                        else
                        {
                            wheretype += string.Format(" or e.typeid like '{0}%' and e.soncount ='0'", SqlText(tid));
                        }
                    }
                }
            }

            // With no usable ids there is no filter, and nothing is imported.
            if (string.IsNullOrEmpty(wheretype))
            {
                return 0;
            }

            // Picks employees under the filter that are not root-level and whose UserCode is not
            // yet the LoginID of an active, non-deleted user.
            string sql = string.Format(@"SELECT e.typeId typeId,e.FullName FullName,e.Comment Comment,UserCode FROM  Employee e
                         WHERE (Parid !='root' and parid!='00000') AND e.UserCode NOT IN (SELECT LoginID FROM Belrator_User WHERE IsStop=0 AND Deleted=0 )  AND  ({0})",wheretype);
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];

            int count = 0;
            if (dt.Rows.Count > 0)
            {
                sql = string.Empty;
                string loginid = string.Empty;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // This second check ignores IsStop, so it also finds stopped users holding the
                    // same LoginID. Such employees are still imported, but under UserCode + "_1",
                    // and their names are collected in fullName for the caller.
                    string sqluser = "SELECT * FROM Belrator_User WHERE Deleted=0 AND LoginID='" + SqlText(dt.Rows[i]["UserCode"].ToString()) + "'";
                    if (SQLDBManger.getDbHelper(DBName).Query(sqluser).Tables[0].Rows.Count > 0)
                    {
                        fullName += dt.Rows[i]["FullName"].ToString() + ",";
                        loginid = dt.Rows[i]["UserCode"].ToString() + "_1";
                    }
                    else
                    {
                        loginid = dt.Rows[i]["UserCode"].ToString();
                    }

                    // Each employee adds three statements to one batch: the user row, a copy of
                    // every Belrator_UserLimitType row as that user's limits, and a
                    // Belrator_UserRight row stamped with the current local time.
                    sql += @" Insert Into Belrator_User(SysType,LoginID,LoginName,loginset,Comment)
                            values('0','" + SqlText(loginid) + "','" + SqlText(dt.Rows[i]["FullName"].ToString()) + "','1','" + SqlText(dt.Rows[i]["Comment"].ToString()) + "') ;Insert Into Belrator_UserLimit(TypeID_,Sort,SortName,LimitType,LimitName,LimitValue,Comment) Select '" + SqlText(loginid) + "',Sort,SortName,LimitType,LimitName,LimitValue,Comment From Belrator_UserLimitType;";

                    //用户权限
                    sql += "insert into Belrator_UserRight(LoginID,RightID,xiwamaxtime) values('00000','" + SqlText(loginid) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "') ;";
                }

                // Drops the trailing comma left by the name loop.
                if (!string.IsNullOrEmpty(fullName))
                {
                    fullName = fullName.Remove(fullName.Length - 1, 1);
                }

                // All inserts run as one call after the loop. The returned count is the number of
                // employees selected, not the rows the batch affected.
                SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);

                count = dt.Rows.Count;
            }
            return count;
        }

        public override string IsUserPower(string DBName)
        {
            // The COUNT result comes back as a string through sqltoname, so callers compare text
            // rather than a number.
            string sql = @"  Select COUNT(*) From Belrator_Sysdata where TypeName='UserPower' and TypeValues='是'";
            return SQLDBManger.getDbHelper(DBName).sqltoname(sql, 0);
        }

        public override DataTable IsUserLimit(string loginid, string DBName)
        {
            // Returns the limitvalue rows of one user for a single fixed LimitName; an empty table
            // means the user has no such limit row.
            string sql = @"  select limitvalue from Belrator_UserLimit where TypeID_='" + SqlText(loginid) + "' and LimitName='基本信息授权' ";
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        public override DataTable GetWLTUserRightsList(int page, int pagesize, ref int count, string DBName)
        {
            #region 修改SQL
            // The count uses the same join and filter as the page query below, so the total
            // matches the rows that can be paged through.
            string str1 = "SELECT COUNT(*) FROM BELRATOR_USER A "
                          + " LEFT JOIN EMPLOYEE C ON  C.TYPEID=A.TYPEID_   WHERE SYSTYPE<>'8' AND A.DELETED=0";
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(str1);
            // Arguments map as {0}=pagesize, {1}=page (rows to skip) and {2}=the ORDER BY, applied
            // both inside and outside so skip and take follow the same order. Example: pagesize
            // 10, page 20 returns rows 21 to 30. BINDINGPNONEMODE is reduced to one of two fixed
            // labels, and LOGINID is repeated as LID.
            string str2 = String.Format(@"SELECT TOP {0} CASE WHEN A.BINDINGPNONEMODE ='' OR A.BINDINGPNONEMODE IS NULL THEN '无' ELSE '有' END BINDINGPNONEMODE,A.NUM
            ,A.SYSTYPE,A.LOGINID,A.LOGINID LID, ETYPEID_,A.LOGINNAME,C.FULLNAME,A.ISSTOP,A.LOGINSET,A.PASSWORD,A.COMMENT FROM BELRATOR_USER 
            A LEFT JOIN EMPLOYEE C ON  C.TYPEID=A.TYPEID_   WHERE SYSTYPE<>'8' AND A.DELETED=0 AND A.NUM NOT IN (SELECT TOP {1} A.NUM  
            FROM BELRATOR_USER A LEFT JOIN EMPLOYEE C ON  C.TYPEID=A.TYPEID_   WHERE SYSTYPE<>'8' AND A.DELETED=0  {2}  )  {2}", pagesize,page," ORDER BY A.LOGINID ASC ");
            #endregion
            return SQLDBManger.getDbHelper(DBName).Query(str2).Tables[0];
        }

        public override DataTable GetisstopUserRegister(string typeid, string VirualName, string DBName)
        {
            // A given VirualName selects only registrations with that Virtual value; otherwise
            // only those with a null or empty Virtual.
            string strWhereTmp = "";
            if (!string.IsNullOrEmpty(VirualName))
            {
                strWhereTmp = " AND Virtual='" + SqlText(VirualName) + "' ";
            }
            else
            {
                strWhereTmp = " AND (Virtual is null or Virtual='') ";
            }
            // typeid is echoed back as a constant TYPEID column. The LEFT JOIN keeps every
            // registration: U.BINDINGPNONEMODE is filled only where that login is bound to the
            // row's IMIE. The Deleted filter accepts '0', '1' and null.
            string sql = @"SELECT GUID,USEPEOPLE,IMIE,PHONETYPE,PHONETEL,LOGINDATE,U.BINDINGPNONEMODE,'" + SqlText(typeid) + "' TYPEID FROM " +
               " BELRATOR_REGISTERUSER R LEFT JOIN BELRATOR_USER U ON R.IMIE=U.BINDINGPNONEMODE AND U.LoginID='" + SqlText(typeid) + "' WHERE  1=1  AND (R.DELETED='0' OR R.DELETED='1'  OR R.DELETED IS NULL) " + strWhereTmp + "   ORDER BY R.NUM  ";
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        public override bool updateBindingPnoneMode(string loginid, string guid, string DBName)
        {
            // Copies the Imie of the registration with this guid into the user's BindingPnoneMode.
            // If no registration matches, the subquery yields null and the update still runs, so
            // success depends only on a user row with this LoginID.
            string sql = "UPDATE belrator_user SET BindingPnoneMode =  (SELECT Imie FROM Belrator_RegisterUser WHERE guid='" + SqlText(guid) + "') WHERE LoginID='" + SqlText(loginid) + "'";
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) <= 0)
            {
                return false;
            }
            return true;
        }

        public override bool delBindingPnoneMode(string loginid, string DBName)
        {
            // Clears the binding by writing an empty string, not null, which the CASE in
            // GetWLTUserRightsList treats the same way.
            string sql = "UPDATE belrator_user SET BindingPnoneMode ='' WHERE LoginID='" + SqlText(loginid) + "'";
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) <= 0)
            {
                return false;
            }
            return true;
        }

        public override DataTable GetRightsGroup(string DBName, int pagesize, int page, ref int count)
        {
            // Parameters arrive as (pagesize, page) but map to TOP {0} = pagesize and the skip TOP
            // {1} = page, matching the offset paging of GetWLTUserRightsList.
            string strwhere = String.Format(@"select Top {0} Id,LimitCode,LimitName,Deleted,Comment 
	                                        from Belrator_LimitGroup 
                                        where Deleted=0 AND Num NOT IN 
	                                        (
	                                        select Top {1} Num 
		                                        from Belrator_LimitGroup 
	                                        where Deleted=0
	                                        )", pagesize, page);
            string sqlcount = String.Format(@"select count(Id) from Belrator_LimitGroup where Deleted=0");
            // The total counts only non-deleted groups, the same set the page is drawn from.
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlcount);

            return SQLDBManger.getDbHelper(DBName).Query(strwhere).Tables[0];
        }

        public override DataTable GetWLTRightsSetting(int page, int pagesize, ref int count, string strWhere, string DBName)
        {
            // strWhere goes verbatim into both queries, so it must be a complete condition that
            // uses the aliases a and b. The RIGHT JOIN keeps every limit type, even one with no
            // user limit row, whose USERLIMITVALUE is then null.
            string sqlount = "SELECT COUNT(*) FROM Belrator_UserLimit a right join Belrator_UserLimitType b on a.sort=b.sort and a.limitType=b.LimitType\r\n                                where " + strWhere;
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlount);
            StringBuilder strwhere = new StringBuilder();
            // Arguments map as {0}=strWhere, {1}=pagesize and {2}=page, so page is again a count
            // of rows to skip.
            strwhere.Append(String.Format(@"SELECT Top {1} B.Num,B.SORT,B.SORTNAME,B.LIMITTYPE,B.LIMITNAME,B.ISUSED,B.DELETED,B.COMMENT,A.LIMITVALUE AS USERLIMITVALUE 
                                        FROM BELRATOR_USERLIMIT A 
                                        RIGHT JOIN BELRATOR_USERLIMITTYPE B ON A.SORT = B.SORT AND A.LIMITTYPE = B.LIMITTYPE 
                                      WHERE {0} AND B.Num NOT IN 
                                        (
                                        SELECT Top {2} B.Num
                                            FROM BELRATOR_USERLIMIT A 
                                            RIGHT JOIN BELRATOR_USERLIMITTYPE B ON A.SORT = B.SORT AND A.LIMITTYPE = B.LIMITTYPE 
                                        WHERE {0}
                                        )", strWhere, pagesize, page));
            return SQLDBManger.getDbHelper(DBName).Query(strwhere.ToString()).Tables[0];
        }

        public override bool ExistLimitGroup(string limitCode, string limitName, string DBName)
        {
            // True when any non-deleted group already uses either the code or the name. Checking
            // both with OR keeps each of them unique.
            string sql = String.Format(@"select COUNT(*) from Belrator_LimitGroup where Deleted='0' and ( LimitCode='{0}' or LimitName='{1}')", SqlText(limitCode), SqlText(limitName));
            return (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(sql) > 0;
        }

        public override bool EditLimitGroup(string LimitId, string limitCode, string limitName, string comment, string DBName)
        {
            // Changes code, name and comment only; uniqueness is left to ExistEditLimitGroup,
            // which callers check first.
            string strSql = String.Format(@" update Belrator_LimitGroup set LimitCode='{0}',LimitName='{1}',Comment='{2}' where Id='{3}'", SqlText(limitCode), SqlText(limitName), SqlText(comment), SqlText(LimitId));
            return (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0);
        }

        public override bool DelLimitGroup(string id, string DBName)
        {
            // Soft-deletes the group by setting Deleted to '1'.
            string strSql = String.Format(@" update Belrator_LimitGroup set Deleted='1' where Id='{0}'", SqlText(id));
            // The group's right rows in Belrator_LimitGroupSet are hard-deleted only when the
            // group row was found. The result reflects the first update alone.
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0)
            {
                strSql = String.Format(@"delete Belrator_LimitGroupSet where LimitId='{0}'", SqlText(id));
                SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql);
                return true;
            }
            return false;
        }

        public override DataTable GetWLTMobileTreeList(string DBName)
        {
            StringBuilder str = new StringBuilder();
            // Lists each Sort and SortName once for the fixed sorts A to F; GROUP BY removes the
            // repeats caused by many limit types in one sort.
            str.Append(" select Sort,SortName from Belrator_UserLimitType where Deleted='0' and( sort='A'  OR sort='B' OR sort='C' OR sort='D' OR sort='E' OR sort='F')   group by Sort,Sortname ORDER by sort");
            return SQLDBManger.getDbHelper(DBName).Query(str.ToString()).Tables[0];
        }

        public override bool AddLimitGroup(string limitCode, string limitName, string comment, string DBName)
        {
            // Positional insert: a new GUID id, code, name, '0', comment, then the current time in
            // the server's culture format.
            string sql = String.Format(@"Insert into  Belrator_LimitGroup values(newid(),'{0}','{1}','0','{2}','{3}');", SqlText(limitCode), SqlText(limitName), SqlText(comment), DateTime.Now.ToString());
            bool isok = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
            if (isok)
            {
                // Seeds the new group with a copy of every limit type. The group id is looked up
                // by LimitCode among non-deleted groups, so that code must be unique, as
                // ExistLimitGroup ensures; two matches make the subquery fail.
                sql = String.Format(@"Insert Into Belrator_LimitGroupSet(limitid,Sort,SortName,LimitType,LimitName,LimitValue,Comment,deleted)
                            select (select id from Belrator_LimitGroup where LimitCode='{0}'and Deleted='0' ),Sort,SortName,LimitType,LimitName,LimitValue,Comment,deleted from Belrator_UserLimitType", SqlText(limitCode));
                // The result reflects this second insert, so an empty Belrator_UserLimitType gives
                // false even though the group row was created.
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
            }

            return isok;
        }

        public override bool ExistEditLimitGroup(string LimitId, string limitCode, string limitName, string DBName)
        {
            // Same test as ExistLimitGroup, but it skips the group being edited, so keeping its
            // own code or name is not a clash.
            string sql = String.Format(@"select COUNT(*) from Belrator_LimitGroup where Deleted='0' and ( LimitCode='{0}' or LimitName='{1}') and Id!='{2}'", SqlText(limitCode), SqlText(limitName), SqlText(LimitId));
            return (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(sql) > 0;
        }

        public override DataTable GetWLTServTreeList(string DBName)
        {
            StringBuilder str = new StringBuilder();
            // Same as GetWLTMobileTreeList, but for the fixed sorts G to K.
            str.Append(" select Sort,SortName from Belrator_UserLimitType where Deleted='0' and( sort='G'  OR sort='H' OR sort='I' OR sort='J' OR sort='K')   group by Sort,Sortname ORDER by sort");
            return SQLDBManger.getDbHelper(DBName).Query(str.ToString()).Tables[0];
        }

        public override DataTable GetFastSetRightsGroup(string DBName)
        {
            StringBuilder str = new StringBuilder();
            // Non-deleted groups ordered by xiwamaxtime.
            str.Append(@"select * from Belrator_LimitGroup where Deleted =0 order by xiwamaxtime ");

            return SQLDBManger.getDbHelper(DBName).Query(str.ToString()).Tables[0];
        }

        public override DataTable GetRightsByRightsGroupId(string id, string DBName)
        {
            StringBuilder str = new StringBuilder();
            // Returns only the rights the group grants (LimitValue '1'), not its full right set.
            str.Append(" select * from  Belrator_LimitGroupSet where limitid='" + SqlText(id) + "' and deleted=0 and LimitValue='1'");

            return SQLDBManger.getDbHelper(DBName).Query(str.ToString()).Tables[0];
        }

        public override string AddFastSetRightsGroup(string userid, string limitType, string limitValue)
        {
            StringBuilder str = new StringBuilder();
            // Returns SQL text only and runs nothing. "all" sets every limit of the user to
            // limitValue; any other value sets only rows of that limittype.
            if (limitType == "all")
            {
                // Each statement ends with ';', so several results can be joined into one batch
                // for UpdateFastSetRightsGroup.
                str.Append(" update Belrator_UserLimit set limitvalue='" + SqlText(limitValue) + "' where typeid_='" + SqlText(userid) + "' ;");
            }
            else
            {
                str.Append(" update Belrator_UserLimit set limitvalue='" + SqlText(limitValue) + "' where typeid_='" + SqlText(userid) + "' and limittype='" + SqlText(limitType) + "';");
            }

            return str.ToString();
        }

        public override int UpdateFastSetRightsGroup(string sql, string DBName)
        {
            // Runs the given batch as is, usually text built from AddFastSetRightsGroup calls.
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
        }


        public override DataTable GetWLTPriceRightsList(string userid, string DBName)
        {
            StringBuilder str = new StringBuilder();
            // Lists every price type once: those linked to the user through
            // Belrator_UserPriceLimit get isused '1', the rest '0'. The outer GROUP BY removes
            // repeats, for example when the same price type was granted twice.
            str.Append(@"select s.PriceType,s.FullName,s.isused  from (select PriceType,FullName,'1' as isused from Belrator_PriceType where  PriceTypeID  in 
                            (select PriceType from Belrator_UserPriceLimit where Loginid='" + SqlText(userid) + "') union all " +
          " select PriceType,FullName,'0' as isused from Belrator_PriceType where PriceTypeID not in " +
          "    (select PriceType from Belrator_UserPriceLimit where LoginID='" + SqlText(userid) + "')" +
          " ) s  group by s.PriceType,s.FullName,s.isused   ");

            return SQLDBManger.getDbHelper(DBName).Query(str.ToString()).Tables[0];
        }

        public override int UpdateWLTPriceRights(string userid, string pricetypeid, string pricetypename, string operation, string DBName)
        {
            StringBuilder str = new StringBuilder();
            // "check" grants the price type; any other operation value revokes it. The insert does
            // no duplicate check.
            if (operation == "check")
            {
                str.Append(@"  insert into  Belrator_UserPriceLimit(LOGINID,pricetype,fullname ) values ('" + SqlText(userid) + "','" + SqlText(pricetypeid) + "','" + SqlText(pricetypename) + "');");
            }
            else
            {
                str.Append(" delete from Belrator_UserPriceLimit where LOGINID='" + SqlText(userid) + "' and PriceType='" + SqlText(pricetypeid) + "';");
            }

            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(str.ToString());
        }

        public override DataTable GetFastSetCommoditiesRights(string DBName)
        {
            StringBuilder str = new StringBuilder();
            // Returns all non-deleted product groups.
            str.Append("select * from Belrator_PtypeGroup where Deleted=0 ");

            return SQLDBManger.getDbHelper(DBName).Query(str.ToString()).Tables[0];
        }

        public override DataTable GetWLTCommoditiesRightsList(string sqlWhere, string order, string ParId, string UserId, string DBName)
        {
            #region 在sql上进行修改操作 (3936)
            string safsql = "";
            string str1 = "";
            string str2 = "";
            string str3 = "";
            string str4 = "";
            string str5 = "";

            // A non-empty ParId lists that node's children; an empty one lists the top level
            // (leveal '1').
            if (ParId != "")
            {
                str1 = " and p.ParId='" + SqlText(ParId) + "'";
            }
            if (ParId == "")
            {
                str1 = " and p.leveal='1' ";
            }
            str2 = "P.typeid  ";
            str3 = "P.sonnum ";
            str4 = "fullname ";
            str5 = "usercode";
            // For the literal UserId "00001", every row gets PZT '2', whatever the join finds.
            if (UserId == "00001")
            {
                safsql = String.Format("select  P.typeid , parid," + str3 + " Psonnum," + str5 + " Pusercode," + str2 + " PCode," + str2 + " Ptypeid, " + str4 + " Pfullname, PZT='2' from Ptype P left join Belrator_PRight T on T.RightID=" + str2 + " and  t.etypeid='" + SqlText(UserId) + "' where p.deleted!='1' " + str1 + " order by " + str5);
            }
            else
            {
                // Other users: the RState stored for the literal RightId "00000" decides the whole
                // list.
                string zt = "Select RState From Belrator_PRight where etypeid='" + SqlText(UserId) + "' and RightId='00000'";
                string d = SQLDBManger.getDbHelper(DBName).sqltoname(zt, 0);
                // Stored "2" gives '2' on every row, and stored "0" gives an empty PZT on every
                // row.
                if (d == "2")
                {
                    safsql = String.Format("select P.typeid , parid, " + str2 + " Ptypeid, " + str3 + " Psonnum," + str5 + " Pusercode," + str2 + " PCode," + str4 + " Pfullname,PZT='2' from Ptype P where p.deleted!='1' " + str1 + " order by " + str5);
                }
                else if (d == "0")
                {
                    safsql = String.Format("select  P.typeid , parid, " + str2 + " Ptypeid, " + str3 + " Psonnum," + str5 + " Pusercode," + str2 + " PCode," + str4 + " Pfullname,PZT='' from Ptype P where p.deleted!='1' " + str1 + " order by " + str5);
                }
                else
                {
                    // Any other value, including no row, reads each node's own RState through the
                    // LEFT JOIN, so nodes without a right row get a null PZT.
                    safsql = String.Format("select  P.typeid , parid, " + str2 + " Ptypeid, " + str3 + " Psonnum," + str5 + " Pusercode," + str2 + " PCode," + str4 + " Pfullname,T.RState PZT from Ptype P left join Belrator_PRight T on T.RightID=" + str2 + " and  t.etypeid='" + SqlText(UserId) + "' where p.deleted!='1' " + str1 + " order by " + str5);

                }
            }
            #endregion
            return SQLDBManger.getDbHelper(DBName).Query(safsql).Tables[0];
        }

        public override System.Data.DataTable GetCommoditiesByGroup(string PtypeCode, string DBName)
        {
            StringBuilder str = new StringBuilder();
            str.Append(@"  select * from Belrator_PtypeGroupSet where PtypeId='" + SqlText(PtypeCode) + "' and Deleted='0'");

            return SQLDBManger.getDbHelper(DBName).Query(str.ToString()).Tables[0];
        }

        public override int UpdateWLTCommoditiesRights(string EditionName, string PCode, string PZT, string UserId, string DBName)
        {
            #region 菜单按顺序修改后修改过程 (3936 )
            // "P" makes the procedure apply the state to product rights. PCode and PZT use the
            // codes and values returned by GetWLTCommoditiesRightsList.
            string psdt = "P";
            IDataParameter[] sendParm2 = {
                                             new SqlParameter("@RightMode", psdt),
                                             new SqlParameter("@ETypeID", UserId),
                                             new SqlParameter("@szTypeID", PCode),
                                             new SqlParameter("@RState", PZT),
                                                new SqlParameter("@EditionName",EditionName)

                                         };
            // The procedure's success flag is mapped to 1 or 0; no row count is available here.
            bool isOk = SQLDBManger.getDbHelper(DBName).IsRunProcedure("Belrator_SetBaseRight", sendParm2);
            #endregion
            return isOk ? 1 : 0;
        }

        public override DataTable GetWTCompaniesRights(string sqlWhere, string order, string ParId, string UserId, string DBName)
        {
            #region 在sql上进行修改操作 (3938)
            string safsql = "";
            string str1 = "";
            string str2 = "";
            string str3 = "";
            string str4 = "";
            string str5 = "";

            // Same pattern as GetWLTCommoditiesRightsList, applied to Btype and Belrator_BRight:
            // ParId selects children or, when empty, the top level.
            if (ParId != "")
            {
                str1 = " and b.ParId='" + SqlText(ParId) + "'";
            }
            if (ParId == "")
            {
                str1 = " and b.leveal='1' ";
            }
            str2 = "B.typeid  ";
            str3 = "B.sonnum ";
            str4 = "fullname ";
            str5 = "usercode";
            // The literal UserId "00001" gets '2' on every row.
            if (UserId == "00001")
            {
                safsql = String.Format("select B.typeid,parid , " + str2 + "Ptypeid, " + str3 + " Psonnum," + str5 + " Pusercode," + str2 + " PCode," + str4 + " Pfullname,PZT='2' from Btype B left join Belrator_BRight T on T.RightID=" + str2 + "  and  t.etypeid='" + SqlText(UserId) + "' where B.deleted!='1' " + str1 + " order by " + str5);
            }
            else
            {
                // Other users: the RState of RightId "00000" in Belrator_BRight chooses all '2',
                // all empty, or each row's own RState.
                string zt = "Select RState From Belrator_BRight where etypeid='" + SqlText(UserId) + "' and RightId='00000'";
                string d = SQLDBManger.getDbHelper(DBName).sqltoname(zt, 0);
                if (d == "2")
                {
                    safsql = String.Format("select  B.typeid, parid, " + str2 + "Ptypeid, " + str3 + " Psonnum," + str5 + " Pusercode," + str2 + " PCode," + str4 + " Pfullname,PZT='2' from Btype B where B.deleted!='1' " + str1 + " order by " + str5);
                }
                else if (d == "0")
                {
                    safsql = String.Format("select  B.typeid, parid, " + str2 + "Ptypeid, " + str3 + " Psonnum," + str5 + " Pusercode," + str2 + " PCode," + str4 + " Pfullname,PZT='' from Btype B where B.deleted!='1' " + str1 + " order by " + str5);
                }
                else
                {
                    // Nodes with no right row for this user come back with a null PZT.
                    safsql = String.Format("select  B.typeid,parid , " + str2 + "Ptypeid, " + str3 + " Psonnum," + str5 + " Pusercode," + str2 + " PCode," + str4 + " Pfullname,T.RState PZT from Btype B left join Belrator_BRight T on T.RightID=" + str2 + " and  t.etypeid='" + SqlText(UserId) + "' where B.deleted!='1' " + str1 + " order by " + str5);

                }
            }
            #endregion
            return SQLDBManger.getDbHelper(DBName).Query(safsql).Tables[0];
        }

        public override int UpdateWLTCompaniesRights(string EditionName, string BCode, string BZT, string UserId, string DBName)
        {
            #region 菜单按顺序修改后修改过程 (3938 )
            // "B" routes the shared procedure to company rights.
            string bsdt = "B";
            IDataParameter[] sendParm2 = {
                                             new SqlParameter("@RightMode", bsdt),
                                             new SqlParameter("@ETypeID", UserId),
                                             new SqlParameter("@szTypeID", BCode),
                                             new SqlParameter("@RState", BZT),
                                                new SqlParameter("@EditionName",EditionName)

                                         };
            // As with the product version, success or failure is the only result, returned as 1 or
            // 0.
            bool isOk = SQLDBManger.getDbHelper(DBName).IsRunProcedure("Belrator_SetBaseRight", sendParm2);
            #endregion
            return isOk ? 1 : 0;
        }

        public override DataTable GetWLTWarehousesRights(string sqlWhere, string order, string ParId, string UserId, string DBName)
        {
            #region 这是通过sql语句进行修改菜单的方式 (3939 )

            string safsql = "";
            string str1 = "";
            string str2 = "";
            string str3 = "";
            string str4 = "";
            string str5 = "";
            // Same pattern again, applied to Stock and Belrator_KRight; here the count column is
            // aliased PSonnum.
            if (ParId != "")
            {
                str1 = " and k.ParId='" + SqlText(ParId) + "'";
            }
            if (ParId == "")
            {
                str1 = " and k.leveal='1' ";
            }
            str2 = "K.typeid  ";
            str3 = "K.sonnum ";
            str4 = "fullname ";
            str5 = "usercode";
            // The literal UserId "00001" gets '2' on every row.
            if (UserId == "00001")
            {
                safsql = String.Format("select  K.typeid, parid, " + str2 + " Ptypeid," + str3 + " PSonnum," + str5 + " Pusercode," + str2 + " PCode," + str4 + " Pfullname, PZT='2'  from Stock K left join Belrator_KRight T on T.RightID=" + str2 + " and   t.etypeid='" + SqlText(UserId) + "' where K.deleted!='1' " + str1 + " order by " + str5);
            }
            else
            {
                // Other users: the RState of RightId "00000" in Belrator_KRight chooses all '2',
                // all empty, or each row's own RState.
                string zt = "Select RState From Belrator_KRight where etypeid='" + SqlText(UserId) + "' and RightId='00000'";
                string d = SQLDBManger.getDbHelper(DBName).sqltoname(zt, 0);
                if (d == "2")
                {
                    safsql = String.Format("select K.typeid,parid ," + str2 + " Ptypeid," + str3 + " PSonnum," + str5 + " Pusercode," + str2 + " PCode," + str4 + " Pfullname,PZT='2' from Stock K where K.deleted!='1' " + str1 + " order by " + str5);
                }
                else if (d == "0")
                {
                    safsql = String.Format("select K.typeid,parid, " + str2 + " Ptypeid," + str3 + " PSonnum," + str5 + " Pusercode," + str2 + " PCode," + str4 + " Pfullname,PZT='' from Stock K where K.deleted!='1' " + str1 + " order by " + str5);
                }
                else
                {
                    // A null PZT marks warehouses with no right row for this user.
                    safsql = String.Format("select  K.typeid,parid, " + str2 + " Ptypeid," + str3 + " PSonnum," + str5 + " Pusercode," + str2 + " PCode," + str4 + " Pfullname,T.RState PZT  from Stock K left join Belrator_KRight T on T.RightID=" + str2 + " and   t.etypeid='" + SqlText(UserId) + "' where K.deleted!='1' " + str1 + " order by " + str5);
                }
            }
            #endregion
            return SQLDBManger.getDbHelper(DBName).Query(safsql).Tables[0];
        }

        public override int UpdateWLTWarehousesRights(string EditionName, string SCode, string SZT, string UserId, string DBName)
        {
            // "K" routes the shared procedure to warehouse rights.
            string bsdt = "K";
            IDataParameter[] sendParm2 = {
                                             new SqlParameter("@RightMode", bsdt),
                                             new SqlParameter("@ETypeID", UserId),
                                             new SqlParameter("@szTypeID", SCode),
                                             new SqlParameter("@RState", SZT),
                                                new SqlParameter("@EditionName",EditionName)

                                         };
            // Returns 1 when the procedure reports success and 0 otherwise.
            bool isOk = SQLDBManger.getDbHelper(DBName).IsRunProcedure("Belrator_SetBaseRight", sendParm2);

            return isOk ? 1 : 0;
        }
    }
}
