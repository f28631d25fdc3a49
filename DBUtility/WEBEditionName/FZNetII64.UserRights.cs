/*
 * Reads and writes the permission and catalogue tables for this web edition: product tags and
 * their product links, product image slots, importing employees as login users, per-user limit
 * flags, phone device binding, permission groups, quick authorization, price rights, and per-user
 * product, company and warehouse rights trees. Each method gets a helper for the named database
 * from SQLDBManger.getDbHelper and runs one or more SQL statements. Most statements are built by
 * concatenating arguments passed through EscapeSqlValue; the three rights updates call a stored
 * procedure with SqlParameter values instead. The methods share no state. Two pairs depend on call
 * order: AddFastSetRightsGroup only builds text that UpdateFastSetRightsGroup later runs, and
 * AddLimitGroup must insert the group row before it can copy settings keyed by the group's code.
 */
using DBUtility.DBManager;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class FZNetII64 : BaseWEBEditionName
    {
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            // Doubles each single quote so the value stays inside its surrounding quotes, e.g.
            // O'Neil becomes O''Neil. Null stays null, and C# concatenation turns null into
            // nothing, so a null argument produces an empty literal ''.
            return value == null ? null : value.Replace("'", "''");
        }

        #region  删除商品标签
        /// <summary>
        /// nub 标签编号 
        /// </summary>
        /// <returns></returns>
        public override int DeleteTags(string nub, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Sends both deletes in one batch: the tag row itself, then every product link whose
            // ptypeclassid equals the same number. The returned value is whatever ExcueNoQuery
            // reports for the whole batch.
            strSql.Append("delete from Belrator_PtypeClass where nub='" + EscapeSqlValue(nub) + "';delete from Belrator_PtypeClass_Related where ptypeclassid='" + EscapeSqlValue(nub) + "';");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        #endregion

        #region  根据ID删除商品所属标签关系
        /// <summary>
        ///<param name="ptypeid">被删除标签的商品编号</param>
        /// </summary>
        /// <returns></returns>
        public override int DeleteRelationship(string ptypeid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Removes every tag link of the product at once, whatever the tag, so a caller that
            // wants to keep some links must add them again with NewRelationship.
            strSql.Append("delete from Belrator_PtypeClass_Related  where Ptypeid_='" + EscapeSqlValue(ptypeid) + "'");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        #endregion

        #region  判断是否已关联标签
        /// <summary>
        ///<param name="ptypeid">商品编号</param>
        ///<param name="classid">标签编号</param>
        /// </summary>
        /// <returns></returns>
        public override int ExistsRelationship(string ptypeid, string classid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from Belrator_PtypeClass_Related where Ptypeid_='" + EscapeSqlValue(ptypeid) + "' and PtypeclassId='" + EscapeSqlValue(classid) + "'");
            // Returns the number of matching link rows instead of a flag. Zero means the product
            // and tag are not linked. It can be more than 1 if duplicate links exist, so compare
            // with zero rather than with 1.
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0].Rows.Count;
        }

        #endregion

        #region  根据商品编号和标签编号新建关系
        /// <summary>
        ///<param name="ptypeid">商品编号</param>
        ///<param name="classid">标签编号</param>
        /// </summary>
        /// <returns></returns>
        public override int NewRelationship(string nub, string ptypeid, string classid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // The caller supplies the link number, and Deleted is stored as the string '0'. No
            // check for an existing link happens here; ExistsRelationship is the query for that.
            strSql.Append("insert into Belrator_PtypeClass_Related(Nub,Ptypeid_,Ptypeclassid,Deleted) values('" + EscapeSqlValue(nub) + "','" + EscapeSqlValue(ptypeid) + "','" + EscapeSqlValue(classid) + "','0')");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        #endregion

        #region  根据商品编号删除对应的图片
        /// <summary>
        ///<param name="ptypeid">商品编号</param>
        ///<param name="count">图片编号1,2,3</param>
        /// </summary>
        /// <returns></returns>
        public override int DeleteCommoditiesPhotoes(string ptypeid, string count, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from Belrator_PtypeImage where PtypeID_='" + EscapeSqlValue(ptypeid) + "' and NubCount='" + EscapeSqlValue(count) + "'");
            // Image slots are stored as NubCount '1', '2' or '3'. After the delete, the remaining
            // images for the product are counted and renumbered so the slots run from 1 with no
            // gap.
            int result = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
            StringBuilder strSqls = new StringBuilder();
            strSqls.Append("select * from Belrator_PtypeImage where PtypeID_='" + EscapeSqlValue(ptypeid) + "'");
            int COUNT = SQLDBManger.getDbHelper(DBName).Query(strSqls.ToString()).Tables[0].Rows.Count;
            StringBuilder Sqls = new StringBuilder();
            // Example with slots 1, 2 and 3 present. Deleting 1 leaves 2 and 3, so the first
            // branch moves 2 to 1 and 3 to 2. Deleting 2 leaves 1 and 3, so 3 moves to 2. Deleting
            // 3 leaves 1 and 2, so nothing changes and the delete result is returned.
            if (COUNT == 2)
            {
                if (count == "1")
                {
                    // Order matters here. Slot 2 becomes 1 before slot 3 becomes 2. If the
                    // statements were swapped, the second update would match both images and put
                    // them both in slot 1.
                    Sqls.Append("update Belrator_PtypeImage set NubCount='1' where PtypeID_='" + EscapeSqlValue(ptypeid) + "' and NubCount='2';" +
                        "update Belrator_PtypeImage set NubCount = '2' where PtypeID_ = '" + EscapeSqlValue(ptypeid) + "' and NubCount = '3'");
                }
                else if (count == "2")
                {
                    Sqls.Append("update Belrator_PtypeImage set NubCount = '2' where PtypeID_ = '" + EscapeSqlValue(ptypeid) + "' and NubCount = '3'");
                }
                else
                {
                    return result;
                }
            }
            else if (COUNT == 1)
            {
                // With one image left, it is set to slot 1 whatever slot it was in before.
                Sqls.Append("update Belrator_PtypeImage set NubCount='1' where PtypeID_='" + EscapeSqlValue(ptypeid) + "';");
            }
            else
            {
                // With no images left, or more than two, no renumbering is done. In that case the
                // caller gets the delete's result; otherwise it gets the renumbering result.
                return result;
            }
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(Sqls.ToString());
        }

        #endregion

        #region  判断是否是标准版
        /// <summary>
        ///<returns>返回版本编号VID 没有返回空</returns>
        /// </summary>
        /// <returns></returns>
        public override string IsStockStandards(string DBName)
        {
            // Always returns an empty string, whatever database is named.
            return "";
        }

        #endregion

        #region  设置商品批量导入用户的生产厂家
        /// <summary>
        /// 设置商品批量导入用户的生产厂家
        /// </summary>
        /// <param name="DBName">数据库名称</param> 
        /// <param name="btypeid">厂家视图编号</param>
        /// <param name="fullname">厂家名称</param>
        /// <returns>返回是否更改成功( 1/0)</returns>
        public override int SetProducer(string btypeid, string fullname, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Only active users (Deleted '0') with an empty or null TypeID_ and a SysType other
            // than '8' are changed. Both TypeID_ and ETypeID_ get btypeid, and both name columns
            // get fullname. Users that already have a TypeID_ are left alone, so calling this
            // again only affects users added since the last call.
            strSql.Append(" update  Belrator_User set   TypeID_='" + EscapeSqlValue(btypeid) + "',FullName='" + EscapeSqlValue(fullname) + "',EFullName='" + EscapeSqlValue(fullname) + "' ,ETypeID_='" + EscapeSqlValue(btypeid) + "'   where Deleted='0' AND (TypeID_='' OR TypeID_ IS NULL) AND SysType!='8' ");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        #endregion

        #region  批量导入客户登录用户
        /// <summary>
        /// 批量导入客户登录用户
        /// <returns>返回批量导入的数量</returns>
        /// </summary>
        public override int PLImportEmploee(string DBName, ref string fullName, string etypeid)
        {
            string where = string.Empty;
            if (!string.IsNullOrEmpty(etypeid))
            {
                // etypeid is a ';'-separated list of entries, and each entry holds a type id
                // followed by a comma. Only the part before the first comma is used. An entry with
                // no comma, including an empty entry left by a trailing ';', makes Substring throw
                // ArgumentOutOfRangeException.
                string[] etypeids = etypeid.Split(';');
                for (int u = 0; u < etypeids.Length; u++)
                {
                    string typeids = etypeids[u].Substring(0, etypeids[u].IndexOf(','));
                    // The id "00000" adds e.soncount = 0, which matches every leaf employee
                    // regardless of type id.
                    if (typeids == "00000")
                    {
                        where += (u == 0 ? "" : " or") + string.Format("  e.soncount ={0}", 0);
                        continue;
                    }
                    // Example: "00101,A;00203,B" builds " e.typeid like '00101%' and e.soncount
                    // ='0' or e.typeid like '00203%' and e.soncount ='0'". SQL gives AND higher
                    // precedence than OR, so each like/soncount pair stays together. The whole
                    // text is wrapped in parentheses at the next query.
                    if (u == 0)
                        where += string.Format(" e.typeid like '{0}%' and e.soncount ='0'", EscapeSqlValue(typeids));
                    else
                        where += string.Format(" or e.typeid like '{0}%' and e.soncount ='0'", EscapeSqlValue(typeids));
                }
            }
            // An empty or null etypeid leaves the condition empty, and nothing is imported.
            if (string.IsNullOrEmpty(where))
                return 0;
            // Picks employees whose Parid is not '0' and whose typeId is not yet the LoginID of a
            // user that is both not stopped and not deleted.
            string sql = string.Format(@"SELECT e.typeId,e.FullName ,e.Comment , UserCode FROM  Employee e
                            WHERE Parid !='0'  AND e.TypeId NOT IN 
                            (SELECT LoginID FROM Belrator_User WHERE IsStop=0 AND Deleted=0 )  and ({0})
                            ", where);
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
            int result = 0;
            if (dt.Rows.Count > 0)
            {
                string sqlstr = string.Empty;
                string TI = string.Empty;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // This check ignores IsStop, so it finds stopped users that the import query
                    // let through. Such an employee is imported as typeId + "_1", and its name is
                    // added to fullName with a trailing comma. Example: employee 00101 already
                    // held by a stopped user is inserted as 00101_1.
                    string u = @"SELECT * FROM Belrator_User WHERE Deleted=0 AND LoginID='" + EscapeSqlValue(dt.Rows[i]["typeId"].ToString()) + "'";
                    if (SQLDBManger.getDbHelper(DBName).Query(u).Tables[0].Rows.Count > 0)
                    {
                        fullName = fullName + dt.Rows[i]["FullName"].ToString() + ",";
                        TI = dt.Rows[i]["typeId"].ToString() + "_1";
                    }
                    else
                    {
                        TI = dt.Rows[i]["typeId"].ToString();
                    }
                    // Each employee gets three statements: a user row with SysType '0' and
                    // loginset '1', one limit row per template row in Belrator_UserLimitType, and
                    // a Belrator_UserRight row with LoginID '00000', RightID set to the new login
                    // id, and the current time.
                    sqlstr += @" Insert Into Belrator_User(SysType,LoginID,LoginName,loginset,Comment)
                            values('0','" + EscapeSqlValue(TI) + "','" + EscapeSqlValue(dt.Rows[i]["FullName"].ToString()) + "','1','" + EscapeSqlValue(dt.Rows[i]["Comment"].ToString()) + "') ;";
                    sqlstr += "Insert Into Belrator_UserLimit(TypeID_,Sort,SortName,LimitType,LimitName,LimitValue,Comment) Select '"
                                    + EscapeSqlValue(TI) + @"',Sort,SortName,LimitType,LimitName,LimitValue,Comment From Belrator_UserLimitType;";

                    //权限
                    sqlstr += "insert into Belrator_UserRight(LoginID,RightID,xiwamaxtime) values('00000','" + EscapeSqlValue(TI) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "') ;";
                }
                // Removes the last character of fullName, which is the comma added after the last
                // duplicate name.
                if (!string.IsNullOrEmpty(fullName))
                {
                    fullName = fullName.Remove(fullName.Length - 1, 1);
                }
                // All statements for all employees run as one batch after the loop, so nothing is
                // written until every row has been processed. The result is the number of
                // employees found, not a count of rows written.
                SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlstr);
                result = dt.Rows.Count;
            }
            return result;
        }

        #endregion

        #region  是否启用用户授权
        /// <summary>
        /// 是否启用用户授权
        /// </summary>
        /// <param name="DBName">数据库链接</param> 
        /// <returns>是，否</returns>
        public override string IsUserPower(string DBName)
        {
            string sql = "  Select COUNT(*) From Belrator_Sysdata where TypeName='UserPower' and TypeValues='是'";
            // Counts settings rows where UserPower is set to '是'. The count comes back as whatever
            // sqltoname returns for column 0.
            return SQLDBManger.getDbHelper(DBName).sqltoname(sql, 0);
        }

        #endregion

        #region  判断是否有基本信息授权
        /// <summary>
        /// 判断用户是否有基本信息授权
        /// </summary>
        /// <param name="LoginID">用户ID</param> 
        /// <param name="DBName">数据库链接</param> 
        /// <returns>是，否</returns>
        public override DataTable IsUserLimit(string loginid, string DBName)
        {
            // Returns the limitvalue rows for this user's limit named '基本信息授权'. The table is empty
            // when the user has no such row.
            string sql = "  select limitvalue from Belrator_UserLimit where TypeID_='" + EscapeSqlValue(loginid) + "' and LimitName='基本信息授权' ";
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        #endregion

        #region  用户授权查询
        /// <summary>
        /// 用户授权查询
        /// <param name="page">头枕</param> 
        /// <param name="pagesize">页尾</param> 
        /// <param name="count">总数</param> 
        /// </summary> 
        /// <returns>返回表</returns>
        public override DataTable GetWLTUserRightsList(int page, int pagesize, ref int count, string DBName)
        {
            string sqlcount = @"SELECT COUNT(*) FROM BELRATOR_USER A  LEFT JOIN LOGINUSER B ON A.TYPEID_=B.ETYPEID LEFT JOIN EMPLOYEE C 
                                ON C.TYPEID=B.ETYPEID WHERE SYSTYPE<>'8' AND A.DELETED='0'";
            // The total uses the same joins and filters as the page query: not deleted, and
            // SysType other than '8'.
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlcount);
            // Paging skips the first {1} rows by A.NUM and takes the next {0}, so page is a row
            // offset, not a page number. Example: pagesize 20 and page 40 return rows 41–60.
            // BINDINGPNONEMODE is shown as '无' when empty or null and '有' otherwise.
            string sqlj = string.Format(@" SELECT TOP {0} SYSTYPE,A.NUM,CASE WHEN A.BINDINGPNONEMODE ='' OR A.BINDINGPNONEMODE IS NULL THEN '无' ELSE '有' END BINDINGPNONEMODE
                                        ,STYPEID_,A.ETYPEID_,A.EFULLNAME,C.FULLNAME AS FULLNAME,A.LOGINID AS LID,A.LOGINNAME,B.ETYPEID TYPEID_,A.ISSTOP,A.LOGINSET
                                        ,A.PASSWORD,A.COMMENT  FROM BELRATOR_USER A LEFT JOIN LOGINUSER B ON A.TYPEID_=B.ETYPEID LEFT JOIN EMPLOYEE C 
                                        ON C.TYPEID=B.ETYPEID WHERE SYSTYPE<>'8' AND  A.DELETED='0' AND A.NUM NOT IN (SELECT TOP {1} A.NUM  
                                        FROM BELRATOR_USER A LEFT JOIN LOGINUSER B ON A.TYPEID_=B.ETYPEID LEFT JOIN EMPLOYEE C ON C.TYPEID=B.ETYPEID WHERE SYSTYPE<>'8' AND A.DELETED='0'  {2})  {2}", pagesize, page, " ORDER BY A.NUM ASC ");
            return SQLDBManger.getDbHelper(DBName).Query(sqlj).Tables[0];
        }

        #endregion
        #region  绑定手机机器码
        /// <summary>
        /// 绑定手机机器码
        /// <param name="typeid">视图编号</param> 
        /// <param name="VirualName">虚加股份企业名称</param> 
        /// <returns>返回表</returns>
        public override DataTable GetisstopUserRegister(string typeid, string VirualName, string DBName)
        {
            string strwhere = "";
            // A non-empty VirualName limits the list to that Virtual value. Otherwise only devices
            // with no Virtual value are listed.
            if (!string.IsNullOrEmpty(VirualName))
            {
                strwhere = " AND Virtual='" + EscapeSqlValue(VirualName) + "' ";
            }
            else
            {
                strwhere = " AND (Virtual is null or Virtual='') ";
            }

            // Each registered device is listed with typeid echoed back. U.BINDINGPNONEMODE is
            // non-null only on the device whose IMIE equals that user's bound value, which shows
            // the caller which device is bound. The Deleted filter accepts '0', '1' and null.
            string sql = "SELECT GUID,USEPEOPLE,IMIE,PHONETYPE,PHONETEL,LOGINDATE,U.BINDINGPNONEMODE,'" + EscapeSqlValue(typeid) + "' TYPEID FROM " +
                " BELRATOR_REGISTERUSER R LEFT JOIN BELRATOR_USER U ON R.IMIE=U.BINDINGPNONEMODE AND U.LoginID='" + EscapeSqlValue(typeid) + "' " +
                "WHERE " +
                " 1=1 " +
                " AND (R.DELETED='0' OR R.DELETED='1'  OR R.DELETED IS NULL) " +
                strwhere +
                "  ORDER BY R.NUM  ";
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 更新绑定手机机器码
        /// <param name="loginid">视图编号</param> 
        /// <param name="guid">guid</param> 
        /// <returns>返回表</returns>
        public override bool updateBindingPnoneMode(string loginid, string guid, string DBName)
        {
            // Copies the IMIE of the registered device with this guid into the user's binding. If
            // no device has that guid, the subquery yields NULL and the column is set to NULL.
            // True is returned only when ExcueNoQuery reports more than zero.
            string strsql = "UPDATE belrator_user SET BindingPnoneMode =  (SELECT Imie FROM Belrator_RegisterUser WHERE guid='" + EscapeSqlValue(guid) + "') WHERE LoginID='" + EscapeSqlValue(loginid) + "'";
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql) <= 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// 解除绑定手机机器码
        /// <param name="loginid">视图编号</param> 
        /// <returns>返回表</returns>
        public override bool delBindingPnoneMode(string loginid, string DBName)
        {
            // Clears the binding to an empty string, not NULL. GetWLTUserRightsList shows both as
            // '无'.
            string strsql = "UPDATE belrator_user SET BindingPnoneMode ='' WHERE LoginID='" + EscapeSqlValue(loginid) + "'";
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql) <= 0)
                return false;
            else
                return true;
        }
        #endregion

        #region  权限组设置
        /// <summary>
        /// 权限组设置
        /// <param name="page">头枕</param> 
        /// <param name="pagesize">页尾</param> 
        /// <param name="count">总数</param> 
        /// </summary>		
        ///<returns>返回datatable</returns>	
        public override DataTable GetRightsGroup(string DBName, int pagesize, int page, ref int count)
        {
            // Paging works as in GetWLTUserRightsList: skip {1} rows by Num and take {0}. page is
            // a row offset. Note the argument order here: DBName first, then pagesize, then page.
            string sqlj = string.Format(@"select Top {0} Id,LimitCode,LimitName,Deleted,Comment 
	                                        from Belrator_LimitGroup 
                                        where Deleted=0 AND Num NOT IN 
	                                        (
	                                        select Top {1} Num 
		                                        from Belrator_LimitGroup 
	                                        where Deleted=0
	                                        )", pagesize, page);
            string sqlcount = string.Format("select count(Id) from Belrator_LimitGroup where Deleted=0");
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlcount);
            return SQLDBManger.getDbHelper(DBName).Query(sqlj).Tables[0];
        }
        #endregion

        #region  权限组权限查询
        /// <summary>
        /// 权限数据分页查询
        /// <param name="page">头枕</param>
        /// <param name="pagesize">页尾</param>
        /// <param name="count">总数</param>		
        /// <param name="strWhere">查询条件</param>
        /// </summary> 
        /// <returns>返回表</returns>
        public override DataTable GetWLTRightsSetting(int page, int pagesize, ref int count, string strWhere, string DBName)
        {
                // strWhere goes into both queries exactly as written. It must be a complete SQL
                // condition that uses the a/b aliases, and it also serves as the inner condition
                // at {0} in the page query.
                string sqlcount = "SELECT COUNT(*) FROM Belrator_UserLimit a right join Belrator_UserLimitType b on a.sort=b.sort and a.limitType=b.LimitType\r\n" +
                                "                                where " + strWhere + " AND A.LIMITTYPE NOT IN ('StockQty',   'WltRegister')";
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlcount);
            StringBuilder strSql = new StringBuilder();
            // {0} is strWhere, {1} is pagesize and {2} is page. Both the skipped rows and the
            // returned rows are ordered by b.sortnum, so the offset follows the same order as the
            // result.
            strSql.Append(string.Format(@"SELECT Top {1} B.Num,B.SORT,B.SORTNAME,B.LIMITTYPE,B.LIMITNAME,B.ISUSED,B.DELETED,B.COMMENT,A.LIMITVALUE AS USERLIMITVALUE 
                                        FROM BELRATOR_USERLIMIT A 
                                        RIGHT JOIN BELRATOR_USERLIMITTYPE B ON A.SORT = B.SORT AND A.LIMITTYPE = B.LIMITTYPE 
                                      WHERE {0} AND B.Num NOT IN 
                                        (
                                        SELECT Top {2} B.Num
                                            FROM BELRATOR_USERLIMIT A 
                                            RIGHT JOIN BELRATOR_USERLIMITTYPE B ON A.SORT = B.SORT AND A.LIMITTYPE = B.LIMITTYPE 
                                        WHERE {0} AND A.LIMITTYPE NOT IN ('StockQty',   'WltRegister' ) order by b.sortnum
                                        ) AND A.LIMITTYPE NOT IN ('StockQty',   'WltRegister')  order by b.sortnum", strWhere, pagesize, page));
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        #endregion

        #region  判断是否存在权限组编号和名称
        /// <summary>
        /// 判断是否存在权限组编号和名称
        /// <param name="limitCode">视图编号</param>		
        /// <param name="limitName">分组名称</param>
        /// </summary> 
        /// <returns>是否存在</returns>
        public override bool ExistLimitGroup(string limitCode, string limitName, string DBName)
        {
            // Returns true if any non-deleted group already uses this code or this name. Either
            // match is enough, so a new group must differ in both.
            string strsql = string.Format(@"select COUNT(*) from Belrator_LimitGroup where Deleted='0' and ( LimitCode='{0}' or LimitName='{1}')", EscapeSqlValue(limitCode), EscapeSqlValue(limitName));
            return (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(strsql) > 0;
        }
        #endregion

        #region  编辑权限组
        /// <summary>
        /// 编辑权限组
        /// <param name="LimitId">权限组ID</param>		
        /// <param name="limitCode">视图编号</param>		
        /// <param name="limitName">分组名称</param>
        /// <param name="comment">说明</param>
        /// </summary> 
        /// <returns>成功标记</returns>
        public override bool EditLimitGroup(string LimitId, string limitCode, string limitName, string comment, string DBName)
        {
            // Returns true only when ExcueNoQuery reports more than zero for the update by Id.
            string strsql = string.Format(@" update Belrator_LimitGroup set LimitCode='{0}',LimitName='{1}',Comment='{2}' where Id='{3}'", EscapeSqlValue(limitCode), EscapeSqlValue(limitName), EscapeSqlValue(comment), EscapeSqlValue(LimitId));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql) > 0;
        }
        #endregion

        #region  删除权限组
        /// <summary>
        /// 删除权限组
        /// <param name="Id">ID</param>		
        /// </summary> 
        /// <returns>成功标记</returns>
        public override bool DelLimitGroup(string id, string DBName)
        {
            // Marks the group deleted instead of removing its row. Only after that succeeds are
            // its settings rows in Belrator_LimitGroupSet physically deleted. The second
            // statement's result is ignored, and the method returns true as soon as the first
            // update succeeds.
            string strsql = string.Format(@" update Belrator_LimitGroup set Deleted='1' where Id='{0}'", EscapeSqlValue(id));
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql) > 0)
            {
                strsql = string.Format(@"delete Belrator_LimitGroupSet where LimitId='{0}'", EscapeSqlValue(id));
                SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql);
                return true;
            }
            return false;
        }
        #endregion

        #region 权限管理树形列表（移动、基础、商业、商品、往来、仓库）
        /// <summary>
        /// 权限管理树形列表
        /// </summary>  
        /// <returns>返回表</returns>
        public override DataTable GetWLTMobileTreeList(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Lists sorts A through F, one row per Sort/SortName pair because of the group by.
            // GetWLTServTreeList covers G through K the same way.
            strSql.Append(" select Sort,SortName from Belrator_UserLimitType where Deleted='0' and( sort='A'  OR sort='B' OR sort='C' OR sort='D' OR sort='E' OR sort='F')   group by Sort,Sortname ORDER by sort");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        #endregion

        #region  新建权限组
        /// <summary>
        /// 新建权限组
        /// <param name="limitCode">视图编号</param>		
        /// <param name="limitName">分组名称</param>
        /// <param name="comment">说明</param>
        /// </summary> 
        /// <returns>成功标记</returns>
        public override bool AddLimitGroup(string limitCode, string limitName, string comment, string DBName)
        { 
            // The insert has no column list, so the values follow the table's column order:
            // newid(), code, name, '0', comment, then the current time in DateTime.ToString()'s
            // culture-dependent format.
            string strsql = string.Format(@"Insert into  Belrator_LimitGroup values(newid(),'{0}','{1}','0','{2}','{3}');",EscapeSqlValue(limitCode),EscapeSqlValue(limitName)
                              , EscapeSqlValue(comment), DateTime.Now.ToString());
            
            bool Abools = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql) > 0;
            if (Abools)
            {
                // Copies every template row from Belrator_UserLimitType into the new group's
                // settings. The group id is found again by its code among non-deleted groups. This
                // relies on the code being unique there, which ExistLimitGroup checks; in SQL
                // Server, a scalar subquery that returns more than one row raises an error.
                strsql = string.Format(@"Insert Into Belrator_LimitGroupSet(limitid,Sort,SortName,LimitType,LimitName,LimitValue,Comment,deleted)
                            select (select id from Belrator_LimitGroup where LimitCode='{0}'and Deleted='0' ),Sort,SortName,LimitType,LimitName,LimitValue,Comment,deleted from Belrator_UserLimitType", EscapeSqlValue(limitCode));
                // True only when both inserts report rows. With an empty template table the second
                // insert reports zero, so the method returns false even though the group row was
                // already created.
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql) > 0;
            }
            return Abools;
        }
        #endregion

        #region  判断是否存在权限组编号和名称
        /// <summary>
        /// 判断是否存在权限组编号和名称
        /// <param name="LimitId">权限组ID</param> 
        /// <param name="limitCode">视图编号</param>		
        /// <param name="limitName">分组名称</param>
        /// </summary> 
        /// <returns>是否存在</returns>
        public override bool ExistEditLimitGroup(string LimitId, string limitCode, string limitName, string DBName)
        {
            // Same test as ExistLimitGroup, but the group's own Id is excluded. That way, saving a
            // group with its current code or name does not count as a clash.
            string strsql = string.Format(@"select COUNT(*) from Belrator_LimitGroup where Deleted='0' and ( LimitCode='{0}' or LimitName='{1}') and Id!='{2}'", EscapeSqlValue(limitCode), EscapeSqlValue(limitName), EscapeSqlValue(LimitId));
            return (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(strsql) > 0;
        }
        #endregion

        #region 权限管理树形列表（服务）
        /// <summary>
        /// 权限管理树形列表
        /// </summary>  
        /// <returns>返回表</returns>
        public override DataTable GetWLTServTreeList(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" select Sort,SortName from Belrator_UserLimitType where Deleted='0' and( sort='G'  OR sort='H' OR sort='I' OR sort='J' OR sort='K')   group by Sort,Sortname ORDER by sort");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        #endregion

        #region   快速授权之权限组列表
        /// <summary>
        /// 权限组列表
        /// </summary>
        /// <returns>返回表</returns>
        public override DataTable GetFastSetRightsGroup(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from Belrator_LimitGroup where Deleted =0 order by xiwamaxtime ");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];

        }
        /// <summary>
        /// 权限组列表
        /// </summary>
        /// <returns>返回表</returns>
        public override DataTable GetRightsByRightsGroupId(string id, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Only enabled settings (LimitValue '1') of the group are returned.
            strSql.Append(" select * from  Belrator_LimitGroupSet where limitid='" + EscapeSqlValue(id) + "' and deleted=0 and LimitValue='1'");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        #endregion

        #region 加入快速设置权限
        /// <summary>
        /// 加入快速设置权限
        /// </summary>
        /// <param name="userid">用户ID</param>
        /// <param name="limitType">权限名称</param>
        /// <param name="limitValue">权限状态</param>
        /// <returns>返回是否更改成功( 1/0)</returns>
        public override string AddFastSetRightsGroup(string userid, string limitType, string limitValue)
        {

            StringBuilder strSql = new StringBuilder();
            // Only builds SQL text and touches no database. "all" sets every limit row of the
            // user. Any other value sets only the row with that limittype. Each statement ends
            // with ';' so that several can be joined and run together through
            // UpdateFastSetRightsGroup.
            if (limitType == "all")
            {
                strSql.Append(" update Belrator_UserLimit set limitvalue='" + EscapeSqlValue(limitValue) + "' where typeid_='" + EscapeSqlValue(userid) + "' ;");
            }
            else
            {
                strSql.Append(" update Belrator_UserLimit set limitvalue='" + EscapeSqlValue(limitValue) + "' where typeid_='" + EscapeSqlValue(userid) + "' and limittype='" + EscapeSqlValue(limitType) + "';");
            }
            return strSql.ToString();
        }

        /// <summary>
        /// 执行加入快速设置权限
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns>返回是否更改成功( 1/0)</returns>
        public override int UpdateFastSetRightsGroup(string sql, string DBName)
        {
            // Runs the supplied text as it is, such as the statements joined from
            // AddFastSetRightsGroup.
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);

        }
        #endregion

        #region  快速设置的价格权限查询
        /// <summary>
        /// 价格权限查询
        /// </summary>
        /// <param name="userid">用户ID</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns>返回表</returns>
        public override DataTable GetWLTPriceRightsList(string userid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Lists every price type once. Those named in the user's Belrator_UserPriceLimit rows
            // get isused '1', and the rest get '0'. The group by collapses duplicate rows, and the
            // list is ordered by Num.
            strSql.Append("select s.Num,s.PriceType,s.FullName,s.isused  from (select Num,PriceType,FullName,'1' as isused from Belrator_PriceType where  PriceTypeID  in " +
                            "            (select PriceType from Belrator_UserPriceLimit where Loginid='" + EscapeSqlValue(userid) + "') union all " +
                            " select Num,PriceType,FullName,'0' as isused from Belrator_PriceType where PriceTypeID not in " +
                            "    (select PriceType from Belrator_UserPriceLimit where LoginID='" + EscapeSqlValue(userid) + "')" +
                            "  ) s" +
                            "  group by s.Num,s.PriceType,s.FullName,s.isused " +
                            "  order by s.Num ");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        #endregion

        #region   价格权限更新
        /// <summary>
        /// 价格权限更新
        /// <param name="userid">视图编号</param> 
        /// <param name="pricetypeid">价格编号</param>
        /// <param name="pricetypename">价格名称</param>
        /// <param name="operation">状态</param>
        /// <returns>更新条数</returns>
        /// </summary> 
        public override int UpdateWLTPriceRights(string userid, string pricetypeid, string pricetypename, string operation, string DBName)
        {

            StringBuilder strSql = new StringBuilder();
            // "check" inserts a price right, and any other operation value deletes it. The insert
            // does not check for an existing row, so repeated checks add duplicates, which the
            // listing's group by hides.
            if (operation == "check")
            {
                strSql.Append("  insert into  Belrator_UserPriceLimit(LOGINID,pricetype,fullname ) values ('" + EscapeSqlValue(userid) + "','" + EscapeSqlValue(pricetypeid) + "','" + EscapeSqlValue(pricetypename) + "');");
            }
            else
            {
                strSql.Append(" delete from Belrator_UserPriceLimit where LOGINID='" + EscapeSqlValue(userid) + "' and PriceType='" + EscapeSqlValue(pricetypeid) + "';");
            }
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        #endregion

        #region  快速授权之商品权限组列表
        /// <summary>
        /// 商品权限组列表
        /// </summary>
        /// <returns>返回表</returns>
        public override DataTable GetFastSetCommoditiesRights(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from Belrator_PtypeGroup where Deleted=0 ");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];

        }
        #endregion

        #region  商品权限设置查询
        /// <summary>
        /// 商品权限分页查询
        /// <param name="sqlWhere">查询条件</param> 
        /// <param name="order">排序</param> 
        /// <param name="ParId">上级ID</param>
        /// <param name="UserId">用户ID</param> 
        /// </summary> 
        /// <returns>返回表</returns>
        public override DataTable GetWLTCommoditiesRightsList(string sqlWhere, string order, string ParId, string UserId, string DBName)
        { 

            string sql = ""; string strpid = "";
            string Bid = ""; string sonnum = ""; string fullname = ""; string usercode = "";
            // An empty ParId lists the top level (leveal '0'), and any other value lists that
            // parent's children. A null ParId goes into the first branch, and its escaped null
            // concatenates to ParId=''.
            if (ParId != "")
            {
                strpid = " and p.ParId='" + EscapeSqlValue(ParId) + "'";
            }
            if (ParId == "")
            {
                strpid = " and p.leveal='0' ";
            }
            Bid = "P.typeid  ";
            sonnum = "P.sonnum ";
            fullname = "fullname ";
            usercode = "usercode";
            // User "00001" gets PZT '2' on every product. The join to Belrator_PRight in this
            // query supplies no columns.
            if (UserId == "00001")
            {
                sql = string.Format(@"select  P.typeid , parid," + sonnum + " Psonnum," + usercode + " Pusercode," + Bid + " PCode," + Bid + " Ptypeid, " + fullname + " Pfullname, PZT='2' from Ptype P left join Belrator_PRight T on T.RightID=" + Bid + " and  t.etypeid='" + EscapeSqlValue(UserId) + "' where p.deleted!='1' " + strpid + " order by " + usercode);

            }
            else
            {
                // For other users, the RState of their root rights row (RightId '00000') decides
                // the whole list. '2' marks every item '2', and '0' marks every item ''. Any other
                // result falls through to each item's own RState, which is null where the user has
                // no row.
                string strsql = "Select RState From Belrator_PRight where etypeid='" + EscapeSqlValue(UserId) + "' and RightId='00000'";
                string state = SQLDBManger.getDbHelper(DBName).sqltoname(strsql, 0);
                if (state == "2")
                {
                    sql = string.Format(@"select P.typeid , parid, " + Bid + @" Ptypeid, " + sonnum + " Psonnum," + usercode + " Pusercode," + Bid + " PCode," + fullname + " Pfullname,PZT='2' from Ptype P where p.deleted!='1' " + strpid + " order by " + usercode);

                }
                else if (state == "0")
                {
                    sql = string.Format(@"select  P.typeid , parid, " + Bid + @" Ptypeid, " + sonnum + " Psonnum," + usercode + " Pusercode," + Bid + " PCode," + fullname + " Pfullname,PZT='' from Ptype P where p.deleted!='1' " + strpid + "  order by " + usercode);

                }
                else
                {
                    sql = string.Format(@"select  P.typeid , parid, " + Bid + @" Ptypeid, " + sonnum + " Psonnum," + usercode + " Pusercode," + Bid + " PCode," + fullname + " Pfullname,T.RState PZT from Ptype P left join Belrator_PRight T on T.RightID=" + Bid + " and  t.etypeid='" + EscapeSqlValue(UserId) + "' where p.deleted!='1' " + strpid + " order by " + usercode);

                }
            }
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 根据权限组设置商品权限状态
        /// <param name="PtypeCode">商品ID</param> 
        /// <param name="DBName">数据库名称</param>
        /// </summary> 
        /// <returns>返回表</returns>
        public override DataTable GetCommoditiesByGroup(string PtypeCode, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns the non-deleted group settings rows for one product.
            strSql.Append(string.Format(@"  select * from Belrator_PtypeGroupSet where PtypeId='{0}' and Deleted='0'", EscapeSqlValue(PtypeCode)));

            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];

        }

        /// <summary>
        /// 商品权限分页查询
        /// <param name="PCode">商品编号</param> 
        /// <param name="UserId">用户ID</param>
        /// <param name="PZT">状态</param>
        /// <param name="DBName">数据库名称</param>
        /// </summary> 
        /// <returns>返回表</returns>
        public override int UpdateWLTCommoditiesRights(string EditionName, string PCode, string PZT, string UserId, string DBName)
        {
            string RightMode = "P";
            // These values go through SqlParameter, so they are not passed through EscapeSqlValue.
            // RightMode 'P' selects products; the company and warehouse updates use 'B' and 'K'
            // with the same procedure.
            IDataParameter[] parameters = {
                                    new SqlParameter("@RightMode",RightMode),
                                      new SqlParameter("@ETypeID",UserId),
                                      new SqlParameter("@szTypeID",PCode),
                                        new SqlParameter("@RState",PZT),
                                          new SqlParameter("@EditionName",EditionName)           
                                      };
            // The procedure's success flag is turned into 1 or 0.
            if (SQLDBManger.getDbHelper(DBName).IsRunProcedure("Belrator_SetBaseRight", parameters))
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
        #endregion

        #region   往来权限设置
        /// <summary>
        /// 往来权限设置
        /// </summary>
        /// <param name="sqlWhere">查询条件</param> 
        /// <param name="order">排序</param> 
        /// <param name="ParId">上级ID</param>
        /// <param name="UserId">用户ID</param> 
        /// <returns>返回表</returns>
        public override DataTable GetWTCompaniesRights(string sqlWhere, string order, string ParId, string UserId, string DBName)
        {

            string sql = ""; string strpid = "";
            string Bid = ""; string sonnum = ""; string fullname = ""; string usercode = "";
            // Same as the product tree, except the top level here is leveal '1', not '0'.
            if (ParId != "")
            {
                strpid = " and b.ParId='" + EscapeSqlValue(ParId) + "'";
            }
            if (ParId == "")
            {
                strpid = " and b.leveal='1' ";
            }
            Bid = "B.typeid  ";
            sonnum = "B.sonnum ";
            fullname = "fullname ";
            usercode = "usercode";
            // Here the user that gets PZT '2' on every company is "00000", unlike "00001" in the
            // product and warehouse trees.
            if (UserId == "00000")
            {
                sql = string.Format(@"select B.typeid,parid , " + Bid + "Ptypeid, " + sonnum + " Psonnum," + usercode + " Pusercode," + Bid + " PCode," + fullname + " Pfullname,PZT='2' from Btype B left join Belrator_BRight T on T.RightID=" + Bid + "  and  t.etypeid='" + EscapeSqlValue(UserId) + "' where B.deleted!='1' " + strpid + " order by " + usercode);
            }
            else
            {
                // The root rights row in Belrator_BRight decides the list the same way as for
                // products: '2' marks all, '0' marks none, and anything else uses each row's
                // RState.
                string strsql = "Select RState From Belrator_BRight where etypeid='" + EscapeSqlValue(UserId) + "' and RightId='00000'";
                string state = SQLDBManger.getDbHelper(DBName).sqltoname(strsql, 0);
                if (state == "2")
                {
                    sql = string.Format(@"select  B.typeid, parid, " + Bid + "Ptypeid, " + sonnum + " Psonnum," + usercode + " Pusercode," + Bid + " PCode," + fullname + " Pfullname,PZT='2' from Btype B where B.deleted!='1' " + strpid + " order by " + usercode);

                }
                else if (state == "0")
                {
                    sql = string.Format(@"select  B.typeid, parid, " + Bid + "Ptypeid, " + sonnum + " Psonnum," + usercode + " Pusercode," + Bid + " PCode," + fullname + " Pfullname,PZT='' from Btype B where B.deleted!='1' " + strpid + " order by " + usercode);

                }
                else
                {
                    sql = string.Format(@"select  B.typeid,parid , " + Bid + "Ptypeid, " + sonnum + " Psonnum," + usercode + " Pusercode," + Bid + " PCode," + fullname + " Pfullname,T.RState PZT from Btype B left join Belrator_BRight T on T.RightID=" + Bid + " and  t.etypeid='" + EscapeSqlValue(UserId) + "' where B.deleted!='1' " + strpid + " order by " + usercode);

                }
            }
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 往来权限设置
        /// <param name="BCode">往来编号编号</param> 
        /// <param name="UserId">用户ID</param>
        /// <param name="BZT">状态</param>
        /// <param name="DBName">数据库名称</param>
        /// </summary> 
        /// <returns>返回表</returns>
        public override int UpdateWLTCompaniesRights(string EditionName, string BCode, string BZT, string UserId, string DBName)
        {
            string RightMode = "B";
            IDataParameter[] parameters = {
                                    new SqlParameter("@RightMode",RightMode),
                                      new SqlParameter("@ETypeID",UserId),
                                      new SqlParameter("@szTypeID",BCode),
                                        new SqlParameter("@RState",BZT),
                                          new SqlParameter("@EditionName",EditionName)           
                                      };
            // Same stored procedure as for products, with RightMode 'B'; true becomes 1 and false
            // becomes 0.
            if (SQLDBManger.getDbHelper(DBName).IsRunProcedure("Belrator_SetBaseRight", parameters))
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
        #endregion

        #region  仓库权限设置查询
        /// <summary>
        /// 仓库权限分页查询
        /// <param name="sqlWhere">查询条件</param> 
        /// <param name="order">排序</param> 
        /// <param name="ParId">上级ID</param>
        /// <param name="UserId">用户ID</param> 
        /// </summary> 
        /// <returns>返回表</returns>
        public override DataTable GetWLTWarehousesRights(string sqlWhere, string order, string ParId, string UserId, string DBName)
        {

            string sql = ""; string strpid = "";
            string Bid = ""; string sonnum = ""; string fullname = ""; string usercode = "";
            // An empty ParId lists the top level (leveal '0'), and any other value lists that
            // parent's children.
            if (ParId != "")
            { strpid = " and k.ParId='" + EscapeSqlValue(ParId) + "'"; }
            if (ParId == "")
            {
                strpid = " and k.leveal='0' ";
            }

            Bid = "K.typeid  ";
            sonnum = "K.sonnum ";
            fullname = "fullname ";
            usercode = "usercode";
            // User "00001" gets PZT '2' on every warehouse, as in the product tree.
            if (UserId == "00001")
            {
                sql = string.Format(@"select  K.typeid, parid, " + Bid + " Ptypeid," + sonnum + " PSonnum," + usercode + " Pusercode," + Bid + " PCode," + fullname + " Pfullname, PZT='2'  from Stock K left join Belrator_KRight T on T.RightID=" + Bid + " and   t.etypeid='" + EscapeSqlValue(UserId) + "' where K.deleted!='1' " + strpid + " order by " + usercode);
            }

            else
            {
                // The root rights row in Belrator_KRight decides the list: '2' marks all, '0'
                // marks none, and anything else uses each warehouse's own RState.
                string strsql = "Select RState From Belrator_KRight where etypeid='" + EscapeSqlValue(UserId) + "' and RightId='00000'";
                string state = SQLDBManger.getDbHelper(DBName).sqltoname(strsql, 0);
                if (state == "2")
                {
                    sql = string.Format(@"select K.typeid,parid ," + Bid + " Ptypeid," + sonnum + " PSonnum," + usercode + " Pusercode," + Bid + " PCode," + fullname + " Pfullname,PZT='2' from Stock K where K.deleted!='1' " + strpid + " order by " + usercode);

                }
                else if (state == "0")
                {
                    sql = string.Format(@"select K.typeid,parid, " + Bid + " Ptypeid," + sonnum + " PSonnum," + usercode + " Pusercode," + Bid + " PCode," + fullname + " Pfullname,PZT='' from Stock K where K.deleted!='1' " + strpid + " order by " + usercode);

                }
                else
                {
                    sql = string.Format(@"select  K.typeid,parid, " + Bid + " Ptypeid," + sonnum + " PSonnum," + usercode + " Pusercode," + Bid + " PCode," + fullname + " Pfullname,T.RState PZT  from Stock K left join Belrator_KRight T on T.RightID=" + Bid + " and   t.etypeid='" + EscapeSqlValue(UserId) + "' where K.deleted!='1' " + strpid + " order by " + usercode);
                }
            }
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 仓库权限设置
        /// <param name="SCode">往来类型编号</param>	
        /// <param name="UserId">用户ID</param>
        /// <param name="SZT">状态</param>
        /// <param name="DBName">数据库名称</param>
        /// </summary> 
        /// <returns>返回表</returns>
        public override int UpdateWLTWarehousesRights(string EditionName, string SCode, string SZT, string UserId, string DBName)
        {
            string RightMode = "K";
            IDataParameter[] parameters = {
                                           new SqlParameter("@RightMode",RightMode),
                                      new SqlParameter("@ETypeID",UserId),
                                      new SqlParameter("@szTypeID",SCode),
                                      new SqlParameter("@RState",SZT),
                                       new SqlParameter("@EditionName",EditionName)           
                                      };
            // Same stored procedure with RightMode 'K'; the boolean result becomes 1 or 0.
            if (SQLDBManger.getDbHelper(DBName).IsRunProcedure("Belrator_SetBaseRight", parameters))
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
        #endregion
    }
}
