/*
 * Builds SQL text for the database chosen by DBName and runs it through
 * SQLDBManger.getDbHelper(DBName). It covers product tags and images, importing employees as
 * users, binding login devices, permission groups, feature and price limits, and per-user rights
 * over the Ptype, Btype and Stock trees. Text arguments go through EscapeSql before they are
 * spliced into the SQL, except where a raw condition is passed in; the three rights-update methods
 * call the stored procedure Belrator_SetBaseRight with parameters instead. AddFastSetRightsGroup
 * only builds SQL text, and UpdateFastSetRightsGroup runs such text, so callers pair them. The
 * paged lists fetch a total count first, then the rows numbered page+1 to page+pagesize.
 */
using System;
using DBUtility.DBManager;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Collections.Generic;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 云产品（旗舰店）V4.0
    /// </summary>
    public partial class QPTopV40 : BaseWEBEditionName
    {
        /// <summary>
        /// 商品资料-删除标签
        /// </summary>
        /// <param name="nub">序号</param>
        /// <param name="DBName">账套名称</param>
        /// <returns></returns>
        public override int DeleteTags(string nub, string DBName)
        {
            // Sends two statements as one batch: it removes the tag row whose nub matches, then
            // every relation row whose ptypeclassid equals that same nub, so no link points at a
            // removed tag. The result is whatever ExcueNoQuery reports for the whole batch.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from Belrator_PtypeClass where nub='" + EscapeSql(nub) + "';delete from Belrator_PtypeClass_Related where ptypeclassid='" + EscapeSql(nub) + "';");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        /// <summary>
        /// 商品资料-删除关联关系
        /// </summary>
        /// <param name="ptypeid">商品id</param>
        /// <returns></returns>
        public override int DeleteRelationship(string ptypeid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Removes every tag link of the product, whatever the tag.
            strSql.Append("delete from Belrator_PtypeClass_Related  where Ptypeid_='" + EscapeSql(ptypeid) + "'");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        /// <summary>
        /// 商品资料-判断标签
        /// </summary>
        /// <param name="ptypeid">商品id</param>
        /// <param name="classid">标签id</param>
        /// <returns></returns>
        public override int ExistsRelationship(string ptypeid, string classid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Loads the matching rows only to count them; 0 means the product and tag are not
            // linked.
            strSql.Append("select * from Belrator_PtypeClass_Related where Ptypeid_='" + EscapeSql(ptypeid) + "' and PtypeclassId='" + EscapeSql(classid) + "'");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0].Rows.Count;
        }
        /// <summary>
        /// 商品资料-新建关联关系
        /// </summary>
        /// <param name="nub">序号</param>
        /// <param name="ptypeid">商品id</param>
        /// <param name="classid">标签id</param>
        /// <returns></returns>
        public override int NewRelationship(string nub, string ptypeid, string classid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // The new link is stored with Deleted='0'. Nothing here checks for an existing link,
            // so ExistsRelationship can be called first.
            strSql.Append("insert into Belrator_PtypeClass_Related(Nub,Ptypeid_,Ptypeclassid,Deleted) values('" + EscapeSql(nub) + "','" + EscapeSql(ptypeid) + "','" + EscapeSql(classid) + "','0')");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        /// <summary>
        /// 商品资料-删除商品图片
        /// </summary>
        /// <param name="ptypeid">商品id</param>
        /// <param name="count">序号（排序）</param>
        /// <returns></returns>
        public override int DeleteCommoditiesPhotoes(string ptypeid, string count, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Removes the image at the given position; positions are kept as the text values '1',
            // '2' and '3'.
            strSql.Append("delete from Belrator_PtypeImage where PtypeID_='" + EscapeSql(ptypeid) + "' and NubCount='" + EscapeSql(count) + "'");

            int num = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());

            StringBuilder strSql1 = new StringBuilder();
            strSql1.Append("select * from Belrator_PtypeImage where PtypeID_='" + EscapeSql(ptypeid) + "'");
            // Counts the images still left for the product after the delete, to decide how to
            // close the gap in the positions.
            int countlast = SQLDBManger.getDbHelper(DBName).Query(strSql1.ToString()).Tables[0].Rows.Count;

            StringBuilder strSql2 = new StringBuilder();
            // With two images left, the positions are shifted down over the gap. Example: images
            // at 1, 2 and 3 with 2 deleted leaves 1 and 3, so 3 becomes 2. If position 3 was
            // deleted, nothing needs to move and the delete count is returned.
            if (countlast == 2)
            {
                if (count == "1")
                {
                    // Order matters: 2 becomes 1 before 3 becomes 2. The other way round, the row
                    // just moved to 2 would also be moved on to 1.
                    strSql2.Append("update Belrator_PtypeImage set NubCount='1' where PtypeID_='" + EscapeSql(ptypeid) + "' and NubCount='2';update Belrator_PtypeImage set NubCount = '2' where PtypeID_ = '" + EscapeSql(ptypeid) + "' and NubCount = '3'");
                }
                else if (count == "2")
                {
                    strSql2.Append("update Belrator_PtypeImage set NubCount = '2' where PtypeID_ = '" + EscapeSql(ptypeid) + "' and NubCount = '3'");
                }
                else
                {
                    return num;
                }
            }
            else if (countlast == 1)
            {
                // With one image left, it is set to position 1 wherever it was.
                strSql2.Append("update Belrator_PtypeImage set NubCount='1' where PtypeID_='" + EscapeSql(ptypeid) + "';");
            }
            else
            {
                // With none left, or more than two left (for example when the delete matched
                // nothing), no renumbering is done and the delete count is returned.
                return num;
            }
            // On this path the return value is the row count of the renumbering update, not of the
            // delete.
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql2.ToString());
        }
        /// <summary>
        /// 基本设置-
        /// </summary>
        /// <returns></returns>
        public override string IsStockStandards(string DBName)
        {
            // Reads the StockStandards setting from Belrator_DealersSysdata.
            string sql = " SELECT TypeValues FROM Belrator_DealersSysdata WHERE TypeName='StockStandards'";
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
            if (dt.Rows.Count > 0)
            {
                // Only the first row is used if there are several; with no row, the empty string
                // is returned.
                return dt.Rows[0]["TypeValues"].ToString();
            }
            return "";
        }
        /// <summary>
        /// 用户信息-批量修改应用服务商
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="fullname"></param>
        public override int SetProducer(string btypeid, string fullname, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Fills in only active users (Deleted='0') whose TypeID_ is empty or null and whose
            // SysType is not '8'; users that already have a value keep it. TypeID_ and ETypeID_
            // both get btypeid, and FullName and EFullName both get fullname.
            strSql.Append(" update  Belrator_User set   TypeID_='" + EscapeSql(btypeid) + "',FullName='" + EscapeSql(fullname) + "',EFullName='" + EscapeSql(fullname) + "' ,ETypeID_='" + EscapeSql(btypeid) + "'   where Deleted='0' AND (TypeID_='' OR TypeID_ IS NULL) AND SysType!='8' ");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());


        }

        /// <summary>
        /// 用户信息-导入
        /// </summary>
        /// <returns></returns>
        public override int PLImportEmploee(string DBName, ref string fullName, string etypeid)
        {
            // etypeid holds entries split by ';', and only the text before the first ',' of each
            // entry is used as an id. Example: "001,x;00000,y" gives the ids "001" and "00000".
            // Every entry, including an empty one after a trailing ';', must contain a comma, or
            // Substring(0, -1) throws.
            string condition = string.Empty;
            if (!string.IsNullOrEmpty(etypeid))
            {
                string[] str = etypeid.Split(';');
                string id = string.Empty;
                for (int i = 0; i < str.Length; i++)
                {
                    id = str[i].Substring(0, str[i].IndexOf(","));

                    // The id "00000" adds a clause that takes every employee with soncount 0, with
                    // no typeid prefix. Any other id matches employees under that typeid prefix
                    // that have soncount '0'. " or" is put in front of every clause but the first.
                    if (id == "00000")
                    {
                        condition += string.Format("{0}  e.soncount ={1}", i == 0 ? "" : " or", 0);
                        continue;
                    }
                    else if (i == 0)
                    {

                        // SQL gives AND a higher priority than OR, so each "like ... and soncount"
                        // pair stays together. The whole condition is wrapped in parentheses at
                        // the query below.
                        condition += string.Format(" e.typeid like '{0}%' and e.soncount ='0'", EscapeSql(id));
                    }
                    else
                    {
                        condition += string.Format(" or e.typeid like '{0}%' and e.soncount ='0'", EscapeSql(id));
                    }
                }
            }
            // No usable ids means nothing is imported: 0 is returned and fullName is left as it
            // was.
            if (string.IsNullOrEmpty(condition))
            {
                return 0;
            }
            // Candidates are employees whose parent is not 'root' or '00000' and whose UserCode is
            // not already the login of a user that is neither stopped nor deleted.
            string sql = string.Format(@"SELECT e.typeId typeId,e.FullName FullName,e.Comment Comment,UserCode FROM  Employee e
                         WHERE (Parid !='root' and parid!='00000') AND e.UserCode NOT IN (SELECT LoginID FROM Belrator_User WHERE IsStop=0 AND Deleted=0 )  AND ({0})", condition);
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
            int count = 0;
            if (dt.Rows.Count > 0)
            {
                DataTable dt1 = new DataTable();
                sql = string.Empty;
                string loginID = string.Empty;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // A candidate can still clash with a stopped user that is not deleted, because
                    // the query above only excluded users with IsStop=0. In that case the login
                    // gets "_1" appended and the name is added to fullName for the caller.
                    // Example: UserCode "E01" held by a stopped user becomes "E01_1".
                    string isRunSql1 = "SELECT * FROM Belrator_User WHERE Deleted=0 AND LoginID='" + EscapeSql(dt.Rows[i]["UserCode"].ToString()) + "'";
                    if (SQLDBManger.getDbHelper(DBName).Query(isRunSql1).Tables[0].Rows.Count > 0)
                    {
                        fullName += dt.Rows[i]["FullName"].ToString() + ",";
                        loginID = EscapeSql(dt.Rows[i]["UserCode"].ToString() + "_1");
                    }
                    else
                    {
                        loginID = EscapeSql(dt.Rows[i]["UserCode"].ToString());
                    }
                    // For each employee the batch creates the user, copies every
                    // Belrator_UserLimitType row as that user's limits, and inserts a
                    // Belrator_UserRight row with '00001' as LoginID, the new login as RightID and
                    // the current time.
                    sql += @" Insert Into Belrator_User(SysType,LoginID,LoginName,loginset,Comment)
                            values('0','" + loginID + "','" + EscapeSql(dt.Rows[i]["FullName"].ToString()) + "','1','" + EscapeSql(dt.Rows[i]["Comment"].ToString()) + "') ;Insert Into Belrator_UserLimit(TypeID_,Sort,SortName,LimitType,LimitName,LimitValue,Comment) Select '" + loginID + "',Sort,SortName,LimitType,LimitName,LimitValue,Comment From Belrator_UserLimitType;";
                    sql += "insert into Belrator_UserRight(LoginID,RightID,xiwamaxtime) values('00001','" + loginID + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "') ;";
                }
                // Strips the last character, which is the trailing comma added when a clashing
                // name was appended. fullName is a ref argument and keeps any text the caller
                // passed in.
                if (!string.IsNullOrEmpty(fullName))
                {
                    fullName = fullName.Remove(fullName.Length - 1, 1);
                }

                // All statements run as one batch. Its result is not checked, and the return value
                // is the number of employees selected, not the number of rows written.
                SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
                count = dt.Rows.Count;
            }
            return count;
        }
        /// <summary>
        /// 判断是否开启用户授权
        /// </summary>
        /// <returns></returns>
        public override string IsUserPower(string DBName)
        {
            // Counts the rows where UserPower has the stored "on" value. sqltoname returns column
            // 0 as text, for example "0" when the setting is missing or off.
            string sql = "  Select COUNT(*) From Belrator_Sysdata where TypeName='UserPower' and TypeValues='是'";
            return SQLDBManger.getDbHelper(DBName).sqltoname(sql, 0);
        }
        /// <summary>
        /// 获取用户授权
        /// </summary>
        /// <param name="loginid"></param>
        /// <returns></returns>
        public override DataTable IsUserLimit(string loginid, string DBName)
        {
            // Returns the limitvalue rows for that user and that one LimitName; the table is empty
            // when the user has no such row.
            string sql = "  select limitvalue from Belrator_UserLimit where TypeID_='" + EscapeSql(loginid) + "' and LimitName='基本信息授权' ";
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 获取权限设置列表
        /// </summary>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <returns></returns>
        public override DataTable GetWLTUserRightsList(int page, int pagesize, ref int count, string DBName)
        {
            // The count uses the same joins and filter as the page query below, so the total
            // agrees with the numbered rows.
            string sqlcount = @"SELECT COUNT(*) FROM BELRATOR_USER A  LEFT JOIN  LOGINUSER B ON  A.TYPEID_=B.ETYPEID LEFT JOIN EMPLOYEE C ON  
                                C.TYPEID=B.ETYPEID WHERE SYSTYPE<>'8' AND A.DELETED=0";
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlcount);
            StringBuilder strSql = new StringBuilder();
            // page is used as a row offset, not a page number. Example: page=20 and pagesize=10
            // select NID 21 to 30, ordered by LOGINID. BINDINGPNONEMODE is returned as one of two
            // fixed labels, depending on whether the stored value is empty or null.
            strSql.Append(string.Format(@"SELECT * FROM (SELECT ROW_NUMBER() OVER(ORDER BY LOGINID)NID, CASE WHEN A.BINDINGPNONEMODE ='' OR A.BINDINGPNONEMODE IS NULL THEN '无' ELSE '有' END BINDINGPNONEMODE,SYSTYPE
                                    ,A.NUM,STYPEID_,ETYPEID_,C.FULLNAME,A.LOGINID AS LID,A.LOGINNAME,B.ETYPEID TYPEID_,A.ISSTOP,A.LOGINSET,A.PASSWORD
                                    ,A.COMMENT FROM BELRATOR_USER A  LEFT JOIN  LOGINUSER B ON  A.TYPEID_=B.ETYPEID LEFT JOIN EMPLOYEE C ON  
                                    C.TYPEID=B.ETYPEID WHERE SYSTYPE<>'8' AND A.DELETED=0)T WHERE T.NID BETWEEN {0} AND {1}", page + 1, page + pagesize));
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// 获取停用用户登录授权
        /// </summary>
        /// <param name="typeid"></param>
        /// <param name="VirualName"></param>
        /// <returns></returns>
        public override DataTable GetisstopUserRegister(string typeid, string VirualName, string DBName)
        {
            string whereSql = "";
            // With a name, only registrations whose Virtual matches it exactly are listed; without
            // one, only those where Virtual is null or empty.
            if (!string.IsNullOrEmpty(VirualName))
            {
                whereSql = " AND Virtual='" + EscapeSql(VirualName) + "' ";
            }
            else
            {
                whereSql = " AND (Virtual is null or Virtual='') ";
            }
            // Lists registered devices whose DELETED is '0', '1' or null. The left join fills
            // BINDINGPNONEMODE only when the device's IMIE equals the binding of the user with
            // this typeid, so a non-null value marks the device bound to that user. typeid is also
            // returned as a constant column on every row.
            string sql = "SELECT GUID,USEPEOPLE,IMIE,PHONETYPE,PHONETEL,LOGINDATE,U.BINDINGPNONEMODE,'" + EscapeSql(typeid) + "' TYPEID FROM  BELRATOR_REGISTERUSER R " +
                "LEFT JOIN BELRATOR_USER U ON R.IMIE=U.BINDINGPNONEMODE AND U.TYPEID_='" + EscapeSql(typeid) + "' WHERE  1=1  AND (R.DELETED='0' OR R.DELETED='1'  " +
                "OR R.DELETED IS NULL) " + whereSql + "   ORDER BY R.NUM  ";
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }
        /// <summary>
        /// 绑定登录终端号
        /// </summary>
        /// <param name="loginid"></param>
        /// <param name="guid"></param>
        /// <returns></returns>
        public override bool updateBindingPnoneMode(string loginid, string guid, string DBName)
        {
            // Copies the IMIE of the registration with this guid into the user's binding. If no
            // registration has that guid, the subquery yields NULL and the binding becomes NULL,
            // yet true is still returned when the user row exists.
            string sql = "UPDATE belrator_user SET BindingPnoneMode =  (SELECT Imie FROM Belrator_RegisterUser WHERE guid='" + EscapeSql(guid) + "') WHERE LoginID='" + EscapeSql(loginid) + "'";
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) <= 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 解绑登录终端号
        /// </summary>
        /// <param name="loginid"></param>
        /// <returns></returns>
        public override bool delBindingPnoneMode(string loginid, string DBName)
        {
            // Clears the binding to an empty string rather than NULL; the user list treats both
            // the same. Returns false when no user has that LoginID.
            string sql = "UPDATE belrator_user SET BindingPnoneMode ='' WHERE LoginID='" + EscapeSql(loginid) + "'";
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) <= 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取权限组列表
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <returns></returns>
        public override DataTable GetRightsGroup(string DBName, int pagesize, int page, ref int count)
        {
            // Takes its arguments in a different order from the other list methods (DBName,
            // pagesize, page). page is again a row offset: rows page+1 to page+pagesize of the
            // non-deleted groups, ordered by LimitCode.
            string Sql = string.Format(@"select Nid,Id,LimitCode,LimitName,Deleted,Comment from (
                                    select ROW_NUMBER()over(order by LimitCode) Nid,Id,LimitCode,LimitName,Deleted,Comment 
                                    from 
                                    Belrator_LimitGroup where Deleted=0
                                    )t
                                    where Nid between {0} and {1}", page + 1, page + pagesize);
            string Cnt = string.Format(@"select count(Id) from Belrator_LimitGroup where Deleted=0");
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(Cnt);
            return SQLDBManger.getDbHelper(DBName).Query(Sql).Tables[0];

        }
        /// <summary>
        /// 获取功能权限设置列表
        /// </summary>
        /// <returns></returns>
        public override DataTable GetWLTRightsSetting(int page, int pagesize, ref int count, string strWhere, string DBName)
        {
            // strWhere goes into both queries as written, without EscapeSql. It must be a complete
            // SQL condition over the aliases a and b, for example "a.TypeID_='x'".
            string sqlcount = @"SELECT COUNT(*) FROM Belrator_UserLimit a right join Belrator_UserLimitType b on a.sort=b.sort and a.limitType=b.LimitType
                                where " + strWhere;
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlcount);
            StringBuilder strSql = new StringBuilder();
            // The right join keeps every limit type even when the user has no limit row for it;
            // USERLIMITVALUE is then null. Paged as in the other lists, ordered by B.NUM.
            strSql.Append(string.Format(@"SELECT *  FROM (SELECT ROW_NUMBER()OVER(ORDER BY B.NUM) NID, B.Num,B.SORT,B.SORTNAME,B.LIMITTYPE,B.LIMITNAME,B.ISUSED,B.DELETED,B.COMMENT,A.LIMITVALUE AS USERLIMITVALUE FROM BELRATOR_USERLIMIT A 
                                    RIGHT JOIN BELRATOR_USERLIMITTYPE B ON A.SORT = B.SORT AND A.LIMITTYPE = B.LIMITTYPE WHERE " + strWhere + ")T WHERE T.NID BETWEEN {0} AND {1}", page + 1, page + pagesize));
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// 判断是否存在权限组名或权限组code
        /// </summary>
        /// <param name="limitCode"></param>
        /// <param name="limitName"></param>
        /// <returns></returns>
        public override bool ExistLimitGroup(string limitCode, string limitName, string DBName)
        {
            // True when any non-deleted group already uses this code or this name; either match
            // counts as a clash.
            string sql = string.Format(@"select COUNT(*) from Belrator_LimitGroup where Deleted='0' and ( LimitCode='{0}' or LimitName='{1}')",
                EscapeSql(limitCode), EscapeSql(limitName));
            return (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(sql) > 0;

        }
        /// <summary>
        /// 修改权限信息
        /// </summary>
        /// <param name="LimitId"></param>
        /// <param name="limitCode"></param>
        /// <param name="limitName"></param>
        /// <param name="comment"></param>
        /// <returns></returns>
        public override bool EditLimitGroup(string LimitId, string limitCode, string limitName, string comment, string DBName)
        {
            // Updates by Id and returns true if a row changed. It does no duplicate check itself;
            // ExistEditLimitGroup serves that.
            string sql = string.Format(@" update Belrator_LimitGroup set LimitCode='{0}',LimitName='{1}',Comment='{2}' where Id='{3}'",
            EscapeSql(limitCode), EscapeSql(limitName), EscapeSql(comment), EscapeSql(LimitId));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }
        /// <summary>
        /// 删除权限组信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public override bool DelLimitGroup(string id, string DBName)
        {
            // Marks the group as deleted first. Only if that hit a row are its permission rows
            // removed for good. The result of the second statement is ignored, so a group with no
            // permission rows still returns true.
            string sql = string.Format(@" update Belrator_LimitGroup set Deleted='1' where Id='{0}'", EscapeSql(id));
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0)
            {
                sql = string.Format(@"delete Belrator_LimitGroupSet where LimitId='{0}'", EscapeSql(id));
                SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取手机端菜单
        /// </summary>
        /// <returns></returns>
        public override DataTable GetWLTMobileTreeList(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns one row per distinct Sort/SortName pair for the sorts 'A' to 'F' among
            // non-deleted limit types.
            strSql.Append(@" select Sort,SortName from Belrator_UserLimitType where Deleted='0' and( sort='A'  OR sort='B' OR sort='C' OR sort='D' OR sort='E' OR sort='F')   group by Sort,Sortname ORDER by sort");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// 添加权限组信息，并保存权限组权限
        /// </summary>
        /// <param name="limitCode"></param>
        /// <param name="limitName"></param>
        /// <returns></returns>
        public override bool AddLimitGroup(string limitCode, string limitName, string comment, string DBName)
        {
            // There is no column list, so the values must follow the table's column order: a new
            // id, the code, the name, '0', the comment, and DateTime.Now.ToString() in the current
            // thread's culture format.
            string sql1 = string.Format(@"Insert into  Belrator_LimitGroup values(newid(),'{0}','{1}','0','{2}','{3}');", EscapeSql(limitCode), EscapeSql(limitName), EscapeSql(comment), DateTime.Now.ToString());
            bool result = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql1) > 0;

            if (result)
            {
                // Copies every Belrator_UserLimitType row into the new group. It finds the group's
                // id by its code among non-deleted groups, so that code must be unique, or the
                // scalar subquery fails with more than one value; ExistLimitGroup checks this.
                sql1 = string.Format(@"Insert Into Belrator_LimitGroupSet(limitid,Sort,SortName,LimitType,LimitName,LimitValue,Comment,deleted)
                            select (select id from Belrator_LimitGroup where LimitCode='{0}'and Deleted='0' ),Sort,SortName,LimitType,LimitName,LimitValue,Comment,deleted from Belrator_UserLimitType", EscapeSql(limitCode));
                // True only if both inserts affect rows. An empty Belrator_UserLimitType gives
                // false even though the group row was created.
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql1) > 0;
            }
            return result;

        }
        /// <summary>
        /// 修改权限时验证重复
        /// </summary>
        /// <param name="LimitId"></param>
        /// <param name="limitCode"></param>
        /// <param name="limitName"></param>
        /// <returns></returns>
        public override bool ExistEditLimitGroup(string LimitId, string limitCode, string limitName, string DBName)
        {
            // Same test as ExistLimitGroup but leaves out the group being edited, so it may keep
            // its own code and name.
            string sql = string.Format(@"select COUNT(*) from Belrator_LimitGroup where Deleted='0' and ( LimitCode='{0}' or LimitName='{1}') and Id!='{2}'",
           EscapeSql(limitCode), EscapeSql(limitName), EscapeSql(LimitId));
            return (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(sql) > 0;
        }
        /// <summary>
        /// 获取Web端功能权限
        /// </summary>
        /// <returns></returns>
        public override DataTable GetWLTServTreeList(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Same as the list above, for the sorts 'G' to 'K'.
            strSql.Append(@" select Sort,SortName from Belrator_UserLimitType where Deleted='0' and( sort='G'  OR sort='H' OR sort='I' OR sort='J' OR sort='K')   group by Sort,Sortname ORDER by sort");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// 获取快捷权限组
        /// </summary>
        /// <returns></returns>
        public override DataTable GetFastSetRightsGroup(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns all non-deleted groups, ordered by xiwamaxtime.
            strSql.Append(@"select * from Belrator_LimitGroup where Deleted =0 order by xiwamaxtime ");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// 通过权限组获得该权限组中的权限信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public override DataTable GetRightsByRightsGroupId(string id, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns only the entries that are switched on (LimitValue '1') and not deleted.
            strSql.Append(@" select * from  Belrator_LimitGroupSet where limitid='" + EscapeSql(id) + "' and deleted=0 and LimitValue='1'");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// 完成应用权限组
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="limitType"></param>
        /// <param name="limitValue"></param>
        /// <returns></returns>
        public override string AddFastSetRightsGroup(string userid, string limitType, string limitValue)
        {
            StringBuilder strSql = new StringBuilder();
            // Touches no database and takes no DBName. "all" sets every limit of the user; any
            // other value sets only the limits of that limittype. Each statement ends with ';', so
            // several can be joined and passed to UpdateFastSetRightsGroup as one batch.
            if (limitType == "all")
            {
                strSql.Append(" update Belrator_UserLimit set limitvalue='" + EscapeSql(limitValue) + "' where typeid_='" + EscapeSql(userid) + "' ;");
            }
            else
            {
                strSql.Append(" update Belrator_UserLimit set limitvalue='" + EscapeSql(limitValue) + "' where typeid_='" + EscapeSql(userid) + "' and limittype='" + EscapeSql(limitType) + "';");
            }
            return strSql.ToString();
        }
        /// <summary>
        /// 完成应用权限组
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public override int UpdateFastSetRightsGroup(string sql, string DBName)
        {
            // Runs the given text exactly as passed, for example the statements built by
            // AddFastSetRightsGroup.
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
        }
        /// <summary>
        /// 获取价格权限设置
        /// </summary>
        /// <returns></returns>
        public override DataTable GetWLTPriceRightsList(string userid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Lists every price type with isused '1' when the user has a Belrator_UserPriceLimit
            // row for it and '0' otherwise; the two halves are joined with union all. The group by
            // collapses identical rows.
            strSql.Append(@"select s.PriceType,s.FullName,s.isused  from (select PriceType,FullName,'1' as isused from Belrator_PriceType where  PriceTypeID  in 
                            (select PriceType from Belrator_UserPriceLimit where Loginid='" + EscapeSql(userid) + @"') union all  select PriceType,FullName,'0' as isused from Belrator_PriceType where PriceTypeID not in     (select PriceType from Belrator_UserPriceLimit where LoginID='" + EscapeSql(userid) + "')  ) s  group by s.PriceType,s.FullName,s.isused   ");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// 修改价格权限表
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="pricetypeid"></param>
        /// <param name="pricetypename"></param>
        /// <param name="operation"></param>
        /// <returns></returns>
        public override int UpdateWLTPriceRights(string userid, string pricetypeid, string pricetypename, string operation, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // "check" adds the price type for the user, with no test for an existing row. Any
            // other operation removes it.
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
        /// <summary>
        /// 获取快捷商品权限组
        /// </summary>
        /// <returns></returns>
        public override DataTable GetFastSetCommoditiesRights(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns all non-deleted product groups.
            strSql.Append(@"select * from Belrator_PtypeGroup where Deleted=0 ");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// 通过商品ID获取Belrator_PRight表相关记录
        /// </summary>
        /// <param name="sqlWhere"></param>
        /// <param name="order"></param>
        /// <param name="ParId"></param>
        /// <param name="UserId"></param>
        /// <returns></returns>
        public override DataTable GetWLTCommoditiesRightsList(string sqlWhere, string order, string ParId, string UserId, string DBName)
        {
            string sqlSelect = "";
            string strWhere = "";
            string codeField = "";
            string sonnumField = "";
            string fullField = "";
            string usercodeField = "";
            // An empty ParId lists the top level (leveal='0'); any other value lists the direct
            // children of that parent.
            if (ParId != "")
            {
                strWhere = " and p.ParId='" + EscapeSql(ParId) + "'";
            }
            if (ParId == "")
            {
                strWhere = " and p.leveal='0' ";
            }
            codeField = "P.typeid  ";
            sonnumField = "P.sonnum ";
            fullField = "fullname ";
            usercodeField = "usercode";
            // For UserId '00001', every row gets PZT '2'.
            if (UserId == "00001")
            {
                sqlSelect = string.Format(@"select  P.typeid , parid," + sonnumField + " Psonnum," + usercodeField + " Pusercode," + codeField + " PCode," + codeField + " Ptypeid, " + fullField + " Pfullname, PZT='2' from Ptype P left join Belrator_PRight T on T.RightID=" + codeField + " and  t.etypeid='" + EscapeSql(UserId) + "' where p.deleted!='1' " + strWhere + " order by " + usercodeField);
            }
            else
            {
                // For other users, the RState of their row with RightId '00000' decides: '2' gives
                // every row PZT '2', '0' gives every row an empty PZT, and any other result takes
                // each item's own RState from Belrator_PRight. That RState is null where the user
                // has no row for the item.
                string selectSql = "Select RState From Belrator_PRight where etypeid='" + EscapeSql(UserId) + "' and RightId='00000'";
                string pd = SQLDBManger.getDbHelper(DBName).sqltoname(selectSql, 0);
                if (pd == "2")
                {
                    sqlSelect = string.Format(@"select P.typeid , parid, " + codeField + " Ptypeid, " + sonnumField + " Psonnum," + usercodeField + " Pusercode," + codeField + " PCode," + fullField + " Pfullname,PZT='2' from Ptype P where p.deleted!='1' " + strWhere + " order by " + usercodeField);
                }
                else if (pd == "0")
                {
                    sqlSelect = string.Format(@"select  P.typeid , parid, " + codeField + " Ptypeid, " + sonnumField + " Psonnum," + usercodeField + " Pusercode," + codeField + " PCode," + fullField + " Pfullname,PZT='' from Ptype P where p.deleted!='1' " + strWhere + " order by " + usercodeField);
                }
                else
                {
                    sqlSelect = string.Format(@"select  P.typeid , parid, " + codeField + " Ptypeid, " + sonnumField + " Psonnum," + usercodeField + " Pusercode," + codeField + " PCode," + fullField + " Pfullname,T.RState PZT from Ptype P left join Belrator_PRight T on T.RightID=" + codeField + " and  t.etypeid='" + EscapeSql(UserId) + "' where p.deleted!='1' " + strWhere + " order by " + usercodeField);
                }
            }

            return SQLDBManger.getDbHelper(DBName).Query(sqlSelect).Tables[0];
        }
        /// <summary>
        /// 获取商品相关联权限组
        /// </summary>
        /// <param name="PtypeCode"></param>
        /// <returns></returns>
        public override DataTable GetCommoditiesByGroup(string PtypeCode, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns the non-deleted group assignments of the product with this code.
            strSql.Append(string.Format(@"  select * from Belrator_PtypeGroupSet where PtypeId='{0}' and Deleted='0'", EscapeSql(PtypeCode)));
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// 更新功能权限设置
        /// </summary>
        /// <param name="PCode"></param>
        /// <param name="PZT"></param>
        /// <param name="UserId"></param>
        /// <returns></returns>

        public override int UpdateWLTCommoditiesRights(string EditionName, string PCode, string PZT, string UserId, string DBName)
        {
            // RightMode 'P' is passed to Belrator_SetBaseRight. The company and warehouse versions
            // pass 'B' and 'K' with the same other parameters.
            string RightMode = "P";

            IDataParameter[] spParms ={ 
										  new SqlParameter("@RightMode",RightMode),
										  new SqlParameter("@ETypeID",UserId),
										  new SqlParameter("@szTypeID",PCode),
										  new SqlParameter("@RState",PZT),
                                          new SqlParameter("@EditionName",EditionName)
									 };
            // IsRunProcedure's true or false is turned into 1 or 0.
            if (SQLDBManger.getDbHelper(DBName).IsRunProcedure("Belrator_SetBaseRight", spParms) != false)
            {
                return 1;
            }
            else
            {
                return 0;
            }

        }
        /// <summary>
        /// 通过单位ID获取Belrator_BRight表相关记录
        /// </summary>
        /// <param name="sqlWhere"></param>
        /// <param name="order"></param>
        /// <param name="ParId"></param>
        /// <param name="UserId"></param>
        /// <returns></returns>
        public override DataTable GetWTCompaniesRights(string sqlWhere, string order, string ParId, string UserId, string DBName)
        {
            string sqlSelect = "";
            string strWhere = "";
            string codeField = "";
            string sonnumField = "";
            string fullField = "";
            string usercodeField = "";
            // Same tree listing and RState rules as the product rights list, over Btype and
            // Belrator_BRight. The returned column names keep the P prefix, so callers read all
            // three lists the same way.
            if (ParId != "")
            {
                strWhere = " and b.ParId='" + EscapeSql(ParId) + "'";
            }
            if (ParId == "")
            {
                strWhere = " and b.leveal='0' ";
            }
            codeField = "B.typeid  ";
            sonnumField = "B.sonnum ";
            fullField = "fullname ";
            usercodeField = "usercode";
            if (UserId == "00001")
            {
                sqlSelect = string.Format(@"select B.typeid,parid , " + codeField + "Ptypeid, " + sonnumField + " Psonnum," + usercodeField + " Pusercode," + codeField + " PCode," + fullField + " Pfullname,PZT='2' from Btype B left join Belrator_BRight T on T.RightID=" + codeField + "  and  t.etypeid='" + EscapeSql(UserId) + "' where B.deleted!='1' " + strWhere + " order by " + usercodeField);
            }
            else
            {
                // The user's row with RightId '00000' in Belrator_BRight chooses between all '2',
                // all empty, or each item's own RState.
                string selectSql = "Select RState From Belrator_BRight where etypeid='" + EscapeSql(UserId) + "' and RightId='00000'";
                string pd = SQLDBManger.getDbHelper(DBName).sqltoname(selectSql, 0);
                if (pd == "2")
                {
                    sqlSelect = string.Format(@"select  B.typeid, parid, " + codeField + "Ptypeid, " + sonnumField + " Psonnum," + usercodeField + " Pusercode," + codeField + " PCode," + fullField + " Pfullname,PZT='2' from Btype B where B.deleted!='1' " + strWhere + " order by " + usercodeField);
                }
                else if (pd == "0")
                {
                    sqlSelect = string.Format(@"select  B.typeid, parid, " + codeField + "Ptypeid, " + sonnumField + " Psonnum," + usercodeField + " Pusercode," + codeField + " PCode," + fullField + " Pfullname,PZT='' from Btype B where B.deleted!='1' " + strWhere + " order by " + usercodeField);
                }
                else
                {
                    sqlSelect = string.Format(@"select  B.typeid,parid , " + codeField + "Ptypeid, " + sonnumField + " Psonnum," + usercodeField + " Pusercode," + codeField + " PCode," + fullField + " Pfullname,T.RState PZT from Btype B left join Belrator_BRight T on T.RightID=" + codeField + " and  t.etypeid='" + EscapeSql(UserId) + "' where B.deleted!='1' " + strWhere + " order by " + usercodeField);
                }
            }
            return SQLDBManger.getDbHelper(DBName).Query(sqlSelect).Tables[0];
        }
        /// <summary>
        /// 更新功能权限设置
        /// </summary>
        /// <param name="BCode"></param>
        /// <param name="BZT"></param>
        /// <param name="UserId"></param>
        /// <returns></returns>
        public override int UpdateWLTCompaniesRights(string EditionName, string BCode, string BZT, string UserId, string DBName)
        {
            // Mode 'B' sends company rights through the same procedure as the product and
            // warehouse versions; the result is 1 on success, 0 otherwise.
            string RightMode = "B";

            IDataParameter[] spParms ={ 
										  new SqlParameter("@RightMode",RightMode),
										  new SqlParameter("@ETypeID",UserId),
										  new SqlParameter("@szTypeID",BCode),
										  new SqlParameter("@RState",BZT),
                                          new SqlParameter("@EditionName",EditionName)
									 };
            if (SQLDBManger.getDbHelper(DBName).IsRunProcedure("Belrator_SetBaseRight", spParms) != false)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// 通过仓库ID获取Belrator_KRight表相关记录
        /// </summary>
        /// <param name="sqlWhere"></param>
        /// <param name="order"></param>
        /// <param name="ParId"></param>
        /// <param name="UserId"></param>
        /// <returns></returns>
        public override DataTable GetWLTWarehousesRights(string sqlWhere, string order, string ParId, string UserId, string DBName)
        {
            string sqlSelect = "";
            string strWhere = "";
            string codeField = "";
            string sonnumField = "";
            string fullField = "";
            string usercodeField = "";
            // Same layout over Stock and Belrator_KRight. The son count column is named PSonnum
            // here, differing only in case from the other two lists.
            if (ParId != "")
            {
                strWhere = " and k.ParId='" + EscapeSql(ParId) + "'";
            }
            if (ParId == "")
            {
                strWhere = " and k.leveal='0' ";
            }
            codeField = "K.typeid  ";
            sonnumField = "K.sonnum ";
            fullField = "fullname ";
            usercodeField = "usercode";
            if (UserId == "00001")
            {
                sqlSelect = string.Format(@"select  K.typeid, parid, " + codeField + " Ptypeid," + sonnumField + " PSonnum," + usercodeField + " Pusercode," + codeField + " PCode," + fullField + " Pfullname, PZT='2'  from Stock K left join Belrator_KRight T on T.RightID=" + codeField + " and   t.etypeid='" + EscapeSql(UserId) + "' where K.deleted!='1' " + strWhere + " order by " + usercodeField);
            }
            else
            {
                // The user's row with RightId '00000' in Belrator_KRight chooses between all '2',
                // all empty, or each warehouse's own RState.
                string selectSql = "Select RState From Belrator_KRight where etypeid='" + EscapeSql(UserId) + "' and RightId='00000'";
                string pd = SQLDBManger.getDbHelper(DBName).sqltoname(selectSql, 0);
                if (pd == "2")
                {
                    sqlSelect = string.Format(@"select K.typeid,parid ," + codeField + " Ptypeid," + sonnumField + " PSonnum," + usercodeField + " Pusercode," + codeField + " PCode," + fullField + " Pfullname,PZT='2' from Stock K where K.deleted!='1' " + strWhere + " order by " + usercodeField);
                }
                else if (pd == "0")
                {
                    sqlSelect = string.Format(@"select K.typeid,parid, " + codeField + " Ptypeid," + sonnumField + " PSonnum," + usercodeField + " Pusercode," + codeField + " PCode," + fullField + " Pfullname,PZT='' from Stock K where K.deleted!='1' " + strWhere + " order by " + usercodeField);
                }
                else
                {
                    sqlSelect = string.Format(@"select  K.typeid,parid, " + codeField + " Ptypeid," + sonnumField + " PSonnum," + usercodeField + " Pusercode," + codeField + " PCode," + fullField + " Pfullname,T.RState PZT  from Stock K left join Belrator_KRight T on T.RightID=" + codeField + " and   t.etypeid='" + EscapeSql(UserId) + "' where K.deleted!='1' " + strWhere + " order by " + usercodeField);
                }
            }
            return SQLDBManger.getDbHelper(DBName).Query(sqlSelect).Tables[0];
        }
        /// <summary>
        /// 更新功能权限设置
        /// </summary>
        /// <param name="SCode"></param>
        /// <param name="SZT"></param>
        /// <param name="UserId"></param>
        /// <returns></returns>
        public override int UpdateWLTWarehousesRights(string EditionName, string SCode, string SZT, string UserId, string DBName)
        {
            // Mode 'K' sends warehouse rights through Belrator_SetBaseRight, with the same 1 or 0
            // result as the other two update methods.
            string RightMode = "K";

            IDataParameter[] spParms ={ 
										  new SqlParameter("@RightMode",RightMode),
										  new SqlParameter("@ETypeID",UserId),
										  new SqlParameter("@szTypeID",SCode),
										  new SqlParameter("@RState",SZT),
                                          new SqlParameter("@EditionName",EditionName)
									 };
            if (SQLDBManger.getDbHelper(DBName).IsRunProcedure("Belrator_SetBaseRight", spParms) != false)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
    }
}
