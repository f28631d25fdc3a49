/*
 * Builds SQL for several areas: tag lists and tag-to-product links, product image slot
 * renumbering, a stock setting lookup, WLT user accounts and device bindings, permission groups,
 * price permissions, and per-user product and trading-unit permission trees. Most methods build a
 * statement by joining caller values that have passed through SafeSqlText. They run it through the
 * helper that SQLDBManger.getDbHelper returns for the named database. Paged lists treat page as a
 * count of rows to skip, and they set the ref count from a separate COUNT query before fetching
 * rows. Account import, group creation and group deletion chain statements whose order matters,
 * and AddFastSetRightsGroup only builds text that UpdateFastSetRightsGroup later runs.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DBUtility.DBManager;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Web;
using System.Linq;

namespace DBUtility.WEBEditionName
{
    public partial class LanriRix : BaseWEBEditionName
    {

        #region 标签管理

        /// <summary>
        /// 得到标签列表
        /// </summary>
        /// <returns>DataTable</returns>
        public override DataTable GetTagsList(int page, int pagesize, ref int count, string strWhere, string DBName)
        {
            // strWhere is inserted verbatim after WHERE 1=1, so it must be empty or start with a
            // conjunction such as AND. The same fragment feeds the count and both levels of the
            // page query, so the count and the page use the same filter.
            string sqlCount = string.Format(@"SELECT COUNT(*) FROM BELRATOR_PTYPECLASS WHERE 1=1 {0}", strWhere);
            // The first cell of the COUNT result is converted to text, parsed as an int and
            // returned through count, whatever page is fetched.
            count = int.Parse(SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlCount).ToString());
            StringBuilder sbSql = new StringBuilder();
            // Paging uses NOT IN, and page is the number of rows to skip, not a page index. With
            // pagesize 10 and page 20, the inner query picks 20 NUB values and the outer query
            // returns up to 10 matching rows whose NUB is not among them.
            sbSql.Append(string.Format(@"
                                    SELECT TOP {1} NUB,CLASSNAME,CLASSTYPE,COMMENT,DELETED,ISSTOP,XIWAMAXTIME  
	                                    FROM BELRATOR_PTYPECLASS
                                    WHERE 1=1 {0} AND NUB NOT IN 
	                                    (
	                                    SELECT TOP {2} NUB
		                                    FROM BELRATOR_PTYPECLASS
	                                    WHERE 1=1 {0}
	                                    )", strWhere, pagesize, page
                                    ));
            return SQLDBManger.getDbHelper(DBName).Query(sbSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 标签已存在检查
        /// </summary>
        /// <param name="classname">标签名称</param>
        /// <returns>int</returns>
        public override int TagsIsExitsts(string classname, string DBName)
        {
            StringBuilder sbSql = new StringBuilder();
            // Returns the number of matching rows rather than a flag. Rows with deleted other than
            // 0 are ignored, so a name used only by such rows counts as free.
            sbSql.Append("select * from Belrator_PtypeClass where Classname='" + SafeSqlText(classname) + "' and deleted=0");
            return SQLDBManger.getDbHelper(DBName).Query(sbSql.ToString()).Tables[0].Rows.Count;
        }

        /// <summary>
        /// 新增，修改
        /// </summary>
        /// <param name="operation">操作类型：new:新增 other:修改</param>
        public override int UpdateTags(string operation, string nub, string classname, string comment, string DBName)
        {
            // Only the exact string "new" inserts. Any other operation value, including null,
            // updates the row with the given Nub.
            if (operation == "new")
            {
                StringBuilder sbSql = new StringBuilder();
                // New tags start with Deleted and Isstop both '0'. CLASSTYPE and XIWAMAXTIME,
                // which GetTagsList reads, are not set by this insert.
                sbSql.Append("insert into Belrator_PtypeClass(Nub,Classname,Comment,Deleted,Isstop) values('" + SafeSqlText(nub) + "','" + SafeSqlText(classname) + "','" + SafeSqlText(comment) + "','0','0')");
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sbSql.ToString());
            }
            else
            {
                StringBuilder sbSql = new StringBuilder();
                // The update touches only Classname and Comment, so Deleted and Isstop keep their
                // values. Nothing is inserted when no row has this Nub.
                sbSql.Append("update Belrator_PtypeClass set Classname='" + SafeSqlText(classname) + "',Comment='" + SafeSqlText(comment) + "' where Nub='" + SafeSqlText(nub) + "'");
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sbSql.ToString());
            }
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="nub">标签编号</param>
        /// <returns>int</returns>
        public override int DeleteTags(string nub, string DBName)
        {
            StringBuilder sbSql = new StringBuilder();
            // Both statements run as one batch. The tag row is removed outright rather than
            // flagged, and every product link to it in Belrator_PtypeClass_Related is removed with
            // it. The return value is what ExcueNoQuery reports for the whole batch.
            sbSql.Append("delete from Belrator_PtypeClass where nub='" + SafeSqlText(nub) + "';delete from Belrator_PtypeClass_Related where ptypeclassid='" + SafeSqlText(nub) + "';");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sbSql.ToString());
        }
        #endregion
        #region 商品标签管理
        /// <summary>
        /// 删除标签和商品中的关联关系
        /// </summary>
        /// <param name="ptypeid">商品编号</param>
        /// <returns>int</returns>
        public override int DeleteRelationship(string ptypeid, string DBName)
        {
            StringBuilder sbSql = new StringBuilder();
            // Removes every tag link of one product, whatever the tag or the link's Deleted value.
            sbSql.Append("delete from Belrator_PtypeClass_Related  where Ptypeid_='" + SafeSqlText(ptypeid) + "'");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sbSql.ToString());
        }
        /// <summary>
        /// 已存在检查
        /// </summary>
        /// <param name="ptypeid">商品编号</param>
        /// <param name="classid">标签编号</param>
        /// <returns>int</returns>
        public override int ExistsRelationship(string ptypeid, string classid, string DBName)
        {
            StringBuilder sbSql = new StringBuilder();
            // Counts links whatever their Deleted flag, so a link with Deleted other than 0 still
            // makes this return more than zero.
            sbSql.Append("select * from Belrator_PtypeClass_Related where Ptypeid_='" + SafeSqlText(ptypeid) + "' and PtypeclassId='" + SafeSqlText(classid) + "'");
            return SQLDBManger.getDbHelper(DBName).Query(sbSql.ToString()).Tables[0].Rows.Count;
        }
        /// <summary>
        /// 加入标签
        /// </summary>
        /// <param name="nub">编号</param>
        /// <param name="ptypeid">商品编号</param>
        /// <param name="classid">标签编号</param>
        /// <returns>int</returns>
        public override int NewRelationship(string nub, string ptypeid, string classid, string DBName)
        {
            StringBuilder sbSql = new StringBuilder();
            // The caller supplies Nub, and no existing-link check happens here. ExistsRelationship
            // is the check to run first when a product must not get the same tag twice.
            sbSql.Append("insert into Belrator_PtypeClass_Related(Nub,Ptypeid_,Ptypeclassid,Deleted) values('" + SafeSqlText(nub) + "','" + SafeSqlText(ptypeid) + "','" + SafeSqlText(classid) + "','0')");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sbSql.ToString());
        }
        /// <summary>
        /// 删除商品图片
        /// </summary>
        public override int DeleteCommoditiesPhotoes(string ptypeid, string count, string DBName)
        {
            StringBuilder sbSql = new StringBuilder();
            // Removes the image in slot count for the product. The images that remain are then
            // renumbered in the cases handled below.
            sbSql.Append("delete from Belrator_PtypeImage where PtypeID_='" + SafeSqlText(ptypeid) + "' and NubCount='" + SafeSqlText(count) + "'");
            int falg = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sbSql.ToString());
            StringBuilder sbSql2 = new StringBuilder();
            sbSql2.Append("select * from Belrator_PtypeImage where PtypeID_='" + SafeSqlText(ptypeid) + "'");
            // The number of images left after the delete picks the renumbering branch. If none
            // remain, or more than two, no renumbering happens and the delete's result is
            // returned.
            int count2 = SQLDBManger.getDbHelper(DBName).Query(sbSql2.ToString()).Tables[0].Rows.Count;
            StringBuilder sbSql3 = new StringBuilder();
            // When two images remain, the deleted slot decides the shift. For example, with slots
            // 1, 2, 3 and count "1" deleted, 2 moves to 1 and then 3 moves to 2. With count "2"
            // only 3 moves to 2, and any other count leaves the rows as they are.
            if (count2 == 2)
            {
                if (count == "1")
                {
                    // The order inside this batch matters. Moving slot 2 to 1 first frees slot 2
                    // for slot 3. If the 3-to-2 update ran first, the following update would move
                    // both rows to slot 1.
                    sbSql3.Append("update Belrator_PtypeImage set NubCount='1' where PtypeID_='" + SafeSqlText(ptypeid) + "' and NubCount='2';update Belrator_PtypeImage set NubCount = '2' where PtypeID_ = '" + SafeSqlText(ptypeid) + "' and NubCount = '3'");
                }
                else if (count == "2")
                {
                    sbSql3.Append("update Belrator_PtypeImage set NubCount = '2' where PtypeID_ = '" + SafeSqlText(ptypeid) + "' and NubCount = '3'");
                }
                else
                {
                    return falg;
                }

            }
            else if (count2 == 1)
            {
                // With a single image left, that image is set to slot 1 whatever its previous
                // NubCount was.
                sbSql3.Append("update Belrator_PtypeImage set NubCount='1' where PtypeID_='" + SafeSqlText(ptypeid) + "';");
            }
            else
            {
                return falg;
            }

            // On the renumbering paths the result comes from the update batch, not the delete, so
            // it can differ from what the delete reported.
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sbSql3.ToString());
        }
        #endregion
        #region 商品档案

        /// <summary>
        /// 标准入库
        /// </summary>
        public override string IsStockStandards(string DBName)
        {
            // Reads the StockStandards entry from Belrator_DealersSysdata. Only the first row is
            // used if several exist, and an empty string means no entry was found.
            string sql = " SELECT TypeValues FROM Belrator_DealersSysdata WHERE TypeName='StockStandards'";
            DataTable dtPL = SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
            if (dtPL.Rows.Count > 0)
            {
                return dtPL.Rows[0]["TypeValues"].ToString();
            }
            return "";
        }

        #endregion
        #region 权限设置
        /// <summary>
        /// 设置指定制单人厂商权限
        /// </summary>
        /// <param name="fullname">厂商名称</param>
        /// <returns>int</returns>
        public override int SetProducer(string btypeid, string fullname, string DBName)
        {
            StringBuilder sbSql = new StringBuilder();
            // No user id is taken. Every non-deleted user with an empty or NULL TypeID_ and a
            // SysType other than '8' gets the same producer: btypeid goes into both TypeID_ and
            // ETypeID_, and fullname into both FullName and EFullName. Users that already have a
            // TypeID_ are left as they are.
            sbSql.Append(" update  Belrator_User set   TypeID_='" + SafeSqlText(btypeid) + "',FullName='" + SafeSqlText(fullname) + "',EFullName='" + SafeSqlText(fullname) + "' ,ETypeID_='" + SafeSqlText(btypeid) + "'   where Deleted='0' AND (TypeID_='' OR TypeID_ IS NULL) AND SysType!='8' ");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sbSql.ToString());
        }

        /// <summary>
        /// 引用员工
        /// </summary>
        /// <param name="DBName">系统名称(数据库名称)</param>
        /// <param name="fullName">存在相同UserCode用户返回的真实姓名</param>
        /// <param name="ETypeID">选择的员工权限</param>
        /// <returns>返回新增数量</returns>
        public override int PLImportEmploee(string DBName, ref string fullName, string etypeid)
        {
            #region 变量
            string whereSql = string.Empty;
            string sqlEmployee = string.Empty;
            string LoginUserCode = string.Empty;
            #endregion

            #region 过滤已选择条件
            if (!string.IsNullOrEmpty(etypeid))
            {
                // etypeid is a list of entries separated by ';', each holding an id before its
                // first ','. An entry without a comma makes IndexOf return -1, and Substring then
                // throws ArgumentOutOfRangeException.
                string[] etypeids = etypeid.Split(';');
                for (int i = 0; i < etypeids.Length; i++)
                {
                    string detypeId = etypeids[i].Substring(0, etypeids[i].IndexOf(','));
                    // The id "00000" adds a condition that matches every employee with soncount 0,
                    // without any id prefix. Other ids match leaf employees whose etypeid starts
                    // with that id.
                    if (detypeId == "00000")
                    {
                        whereSql += (i == 0 ? "" : " or") + string.Format("  e.soncount ={0}", 0);
                    }
                    else
                    {
                        // Terms are joined with OR, and because AND binds tighter than OR, each
                        // prefix and soncount pair stays together. For example, "001,a;00000,b"
                        // gives " e.etypeid like '001%' and e.soncount ='0' or  e.soncount =0",
                        // which the query below wraps in parentheses.
                        if (i == 0)
                            whereSql += string.Format(" e.etypeid like '{0}%' and e.soncount ='0'", SafeSqlText(detypeId));
                        else
                            whereSql += string.Format(" or e.etypeid like '{0}%' and e.soncount ='0'", SafeSqlText(detypeId));
                    }
                }
            }
            #endregion

            // An empty or null etypeid leaves no filter. Returning 0 here keeps the query from
            // running with an empty "and ()" clause.
            if (string.IsNullOrEmpty(whereSql))
            {
                return 0;
            }

            #region 执行
            // Candidates exclude rows whose Parid is 'root' and any employee whose user code is
            // already the LoginID of an account with IsStop 0 and Deleted 0.
            sqlEmployee = string.Format(@"SELECT e.etypeId,e.eFullName,e.eComment,eUserCode UserCode FROM  Employee e
                        WHERE Parid !='root' AND e.eUserCode NOT IN (SELECT LoginID FROM Belrator_User WHERE IsStop=0 AND Deleted=0 ) and ({0})", whereSql);
            DataTable DTemployee = SQLDBManger.getDbHelper(DBName).Query(sqlEmployee).Tables[0];
            int result = 0;

            if (DTemployee.Rows.Count > 0)//数据存在
            {
                sqlEmployee = string.Empty;
                //记录重名用户真实姓名，拼接插入语句
                for (int i = 0; i < DTemployee.Rows.Count; i++)
                {
                    // Accounts with IsStop 0 were excluded above, so a hit here is a non-deleted
                    // account with this LoginID and a different IsStop. In that case the new
                    // account gets the code with "_1" appended, and the employee name is added to
                    // fullName.
                    string existSql = @"SELECT * FROM Belrator_User WHERE Deleted=0 AND LoginID='" + SafeSqlText(DTemployee.Rows[i]["UserCode"].ToString()) + "'";
                    if (SQLDBManger.getDbHelper(DBName).Query(existSql).Tables[0].Rows.Count > 0)
                    {
                        fullName += DTemployee.Rows[i]["eFullName"].ToString() + ",";
                        LoginUserCode = DTemployee.Rows[i]["UserCode"].ToString() + "_1";
                    }
                    else
                    {
                        LoginUserCode = DTemployee.Rows[i]["UserCode"].ToString();
                    }
                    // Each employee adds three inserts to one batch. The first creates the
                    // account. The second copies every row of Belrator_UserLimitType into
                    // Belrator_UserLimit under the new login code. The third adds a
                    // Belrator_UserRight row under LoginID '00000' whose RightID is the new login
                    // code, stamped with the current time.
                    sqlEmployee += @" Insert Into Belrator_User(SysType,LoginID,LoginName,loginset,Comment)
                            values('0','" + SafeSqlText(LoginUserCode) + "','" + SafeSqlText(DTemployee.Rows[i]["eFullName"].ToString()) + "','1','" + SafeSqlText(DTemployee.Rows[i]["eComment"].ToString()) + "') ;"
                        + "Insert Into Belrator_UserLimit(TypeID_,Sort,SortName,LimitType,LimitName,LimitValue,Comment) Select '" + SafeSqlText(LoginUserCode) + "',Sort,SortName,LimitType,LimitName,LimitValue,Comment From Belrator_UserLimitType;";
                    sqlEmployee += "insert into Belrator_UserRight(LoginID,RightID,xiwamaxtime) values('00000','" + SafeSqlText(LoginUserCode) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "') ;";
                }
                // fullName is only appended to, so names follow whatever text the caller passed
                // in. When fullName is not empty its last character is removed; after at least one
                // name was appended, that character is the trailing comma.
                if (!string.IsNullOrEmpty(fullName))
                {
                    fullName = fullName.Remove(fullName.Length - 1, 1);
                }
                // The whole batch goes through one ExcueNoQuery call and its outcome is not read.
                // The method returns the number of candidate employees found, not the number of
                // rows inserted.
                SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlEmployee);

                result = DTemployee.Rows.Count;
            }
            #endregion
            return result;
        }

        #region  WLT客户端权限

        /// <summary>
        /// 员工权限设置是否开启验证
        /// </summary>
        public override string IsUserPower(string DBName)
        {
            string sqlText = "  Select COUNT(*) From Belrator_Sysdata where TypeName='UserPower' and TypeValues='是'";
            // Counts Belrator_Sysdata rows where UserPower holds a fixed value. The count comes
            // back as the text sqltoname reads from column 0, so callers compare strings.
            return SQLDBManger.getDbHelper(DBName).sqltoname(sqlText, 0);
        }
        /// <summary>
        /// 员工表授权验证
        /// </summary>
        public override DataTable IsUserLimit(string loginid, string DBName)
        {
            // Returns the limitvalue rows for one login under a single fixed LimitName. An empty
            // table means the login has no such row.
            string sqlText = "  select limitvalue from Belrator_UserLimit where TypeID_='" + SafeSqlText(loginid) + "' and LimitName='基本信息授权' ";
            return SQLDBManger.getDbHelper(DBName).Query(sqlText).Tables[0];

        }
        /// <summary>
        /// 得到WLT客户端账户列表
        /// </summary>
        public override DataTable GetWLTUserRightsList(int page, int pagesize, ref int count, string DBName)
        {
            // The count uses the same joins and filters as the page query below, so rows
            // multiplied by the joins are counted the same way the page returns them.
            string sqlText = @"SELECT COUNT(*) FROM BELRATOR_USER A  LEFT JOIN LOGINUSER B ON A.TYPEID_=B.ETYPEID LEFT JOIN EMPLOYEE C 
                                ON C.ETYPEID=B.ETYPEID WHERE SYSTYPE<>'8' AND A.DELETED='0'";
            count = int.Parse(SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlText).ToString());
            // page is a row offset here too. The inner query takes the first page A.NUM values in
            // ascending order, and the outer query returns the next pagesize rows, both sorted by
            // {2}. The binding column comes back as one of two fixed strings, the first when it is
            // empty or NULL. TYPEID_ is taken from LOGINUSER and is NULL when there is no match.
            string sql = string.Format(@" SELECT TOP {0} CASE WHEN A.BINDINGPNONEMODE ='' OR A.BINDINGPNONEMODE IS NULL THEN '无' ELSE '有' END BINDINGPNONEMODE,SYSTYPE,A.NUM
                                        ,STYPEID_,A.ETYPEID_,A.EFULLNAME,C.EFULLNAME AS FULLNAME,A.LOGINID AS LID,A.LOGINNAME,B.ETYPEID TYPEID_,A.ISSTOP,A.LOGINSET
                                        ,A.PASSWORD,A.COMMENT  FROM BELRATOR_USER A LEFT JOIN LOGINUSER B ON A.TYPEID_=B.ETYPEID LEFT JOIN EMPLOYEE C 
                                        ON C.ETYPEID=B.ETYPEID WHERE SYSTYPE<>'8' AND  A.DELETED='0' AND A.NUM NOT IN (SELECT TOP {1} A.NUM  
                                        FROM BELRATOR_USER A LEFT JOIN LOGINUSER B ON A.TYPEID_=B.ETYPEID LEFT JOIN EMPLOYEE C ON C.ETYPEID=B.ETYPEID WHERE SYSTYPE<>'8' AND A.DELETED='0'  {2}  )  {2}", pagesize, page, " ORDER BY A.NUM ASC ");
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }
        /// <summary>
        /// 得到已启用、备用手机列表
        /// </summary>
        public override DataTable GetisstopUserRegister(string typeid, string VirualName, string DBName)
        {
            string strWhere = "";
            // An empty VirualName selects devices whose Virtual is NULL or empty; it does not mean
            // "no filter".
            if (!string.IsNullOrEmpty(VirualName))
            {
                strWhere = " AND Virtual='" + SafeSqlText(VirualName) + "' ";
            }
            else
            {
                strWhere = " AND (Virtual is null or Virtual='') ";
            }
            // The left join matches a register row only when the user's LoginID is typeid and the
            // user's bound identifier equals that row's IMIE. So BINDINGPNONEMODE is non-NULL only
            // on the device currently bound to that user. typeid comes back as a constant TYPEID
            // column, and rows with Deleted '0', '1' or NULL are all listed.
            string sql = "SELECT GUID,USEPEOPLE,IMIE,PHONETYPE,PHONETEL,LOGINDATE,U.BINDINGPNONEMODE,'" + SafeSqlText(typeid) + "' TYPEID " +
                "FROM  BELRATOR_REGISTERUSER R LEFT JOIN BELRATOR_USER U ON R.IMIE=U.BINDINGPNONEMODE AND U.LoginID='" + SafeSqlText(typeid) + "' WHERE  1=1  " +
                "AND (R.DELETED='0' OR R.DELETED='1'  OR R.DELETED IS NULL) " + strWhere + "  ORDER BY R.NUM  ";
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }
        /// <summary>
        /// 启用绑定序列号
        /// </summary>
        public override bool updateBindingPnoneMode(string loginid, string guid, string DBName)
        {
            // The subquery looks up the IMIE of the register row with the given guid. If no such
            // row exists it yields NULL, and the user's binding is still overwritten with NULL.
            string sqlText = "UPDATE belrator_user SET BindingPnoneMode =  (SELECT Imie FROM Belrator_RegisterUser WHERE guid='" + SafeSqlText(guid) + "') WHERE LoginID='" + SafeSqlText(loginid) + "'";
            // Success means ExcueNoQuery reported more than zero. That depends on a user with this
            // LoginID existing, not on the guid.
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlText) <= 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// 停用绑定序列号
        /// </summary>
        public override bool delBindingPnoneMode(string loginid, string DBName)
        {
            // Clears the binding to an empty string rather than NULL. GetWLTUserRightsList treats
            // both as unbound.
            string sqlText = "UPDATE belrator_user SET BindingPnoneMode ='' WHERE LoginID='" + SafeSqlText(loginid) + "'";
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlText) <= 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 得到权限组
        /// </summary>
        public override DataTable GetRightsGroup(string DBName, int pagesize, int page, ref int count)
        {
            // Pages by Num while returning Id, with page as the number of rows to skip. The count
            // applies the same Deleted=0 filter.
            string sql = string.Format(@"select Top {0} Id,LimitCode,LimitName,Deleted,Comment 
	                                        from Belrator_LimitGroup 
                                        where Deleted=0 AND Num NOT IN 
	                                        (
	                                        select Top {1} Num 
		                                        from Belrator_LimitGroup 
	                                        where Deleted=0
	                                        )", pagesize, page);
            string sqlCount = string.Format(@"select count(Id) from Belrator_LimitGroup where Deleted=0");
            count = int.Parse(SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlCount).ToString());
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }
        /// <summary>
        /// 得到/查询 权限设置
        /// </summary>
        public override DataTable GetWLTRightsSetting(int page, int pagesize, ref int count, string strWhere, string DBName)
        {
            // Unlike GetTagsList there is no WHERE 1=1 here, so strWhere must be a complete,
            // non-empty condition. It is used in the count and at both levels of the page query.
            string sqlCount = "SELECT COUNT(*) FROM Belrator_UserLimit a right join Belrator_UserLimitType b on a.sort=b.sort and a.limitType=b.LimitType\r\n" +
                                "                                where " + strWhere;
            count = int.Parse(SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlCount).ToString());
            StringBuilder sbSql = new StringBuilder();
            // The RIGHT JOIN keeps every Belrator_UserLimitType row, and USERLIMITVALUE is NULL
            // where no user limit row matches. Both levels order by B.NUM, so rows are skipped and
            // returned in the same order. With page 0 the inner TOP 0 excludes nothing.
            sbSql.Append(string.Format(@"SELECT Top {1} B.Num,B.SORT,B.SORTNAME,B.LIMITTYPE,B.LIMITNAME,B.ISUSED,B.DELETED,B.COMMENT,A.LIMITVALUE AS USERLIMITVALUE 
                                        FROM BELRATOR_USERLIMIT A 
                                        RIGHT JOIN BELRATOR_USERLIMITTYPE B ON A.SORT = B.SORT AND A.LIMITTYPE = B.LIMITTYPE 
                                      WHERE {0} AND B.Num NOT IN 
                                        (
                                        SELECT Top {2} B.Num
                                            FROM BELRATOR_USERLIMIT A 
                                            RIGHT JOIN BELRATOR_USERLIMITTYPE B ON A.SORT = B.SORT AND A.LIMITTYPE = B.LIMITTYPE 
                                        WHERE {0} ORDER BY B.NUM
                                        ) ORDER BY B.NUM", strWhere, pagesize, page));
            return SQLDBManger.getDbHelper(DBName).Query(sbSql.ToString()).Tables[0];
        }
        /// <summary>
        /// 权限组已存在检查
        /// </summary>
        public override bool ExistLimitGroup(string limitCode, string limitName, string DBName)
        {
            // Returns true when either the code or the name is already used by a non-deleted
            // group. AddLimitGroup depends on this uniqueness when it looks a new group up again
            // by LimitCode.
            string str = string.Format(@"select COUNT(*) from Belrator_LimitGroup where Deleted='0' and ( LimitCode='{0}' or LimitName='{1}')", SafeSqlText(limitCode), SafeSqlText(limitName));
            return int.Parse(SQLDBManger.getDbHelper(DBName).GetFirstCell(str).ToString()) > 0;
        }
        /// <summary>
        /// 修改权限组
        /// </summary>
        public override bool EditLimitGroup(string LimitId, string limitCode, string limitName, string comment, string DBName)
        {
            // Matches by Id only and ignores Deleted, so a soft-deleted group can still be edited.
            // ExistEditLimitGroup is the duplicate check for this path.
            string str = string.Format(@" update Belrator_LimitGroup set LimitCode='{0}',LimitName='{1}',Comment='{2}' where Id='{3}'", SafeSqlText(limitCode), SafeSqlText(limitName), SafeSqlText(comment), SafeSqlText(LimitId));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(str) > 0;
        }
        /// <summary>
        /// 删除权限组
        /// </summary>
        public override bool DelLimitGroup(string id, string DBName)
        {
            // The group is only flagged as deleted, but its Belrator_LimitGroupSet rows are
            // removed outright. That removal runs only after the flag update reported at least one
            // row, and its own result is not read, so true means the flag was set.
            string str = string.Format(@" update Belrator_LimitGroup set Deleted='1' where Id='{0}'", SafeSqlText(id));
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(str) > 0)
            {
                str = string.Format(@"delete Belrator_LimitGroupSet where LimitId='{0}'", SafeSqlText(id));
                SQLDBManger.getDbHelper(DBName).ExcueNoQuery(str);
                return true;
            }
            return false;
        }
        /// <summary>
        /// 加载WLT移动权限列表模块树
        /// </summary>
        public override DataTable GetWLTMobileTreeList(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns one row per distinct Sort and SortName among non-deleted limit types in
            // sorts A to F, ordered by Sort. GetWLTServTreeList does the same for sorts G to K.
            strSql.Append(" select Sort,SortName from Belrator_UserLimitType where Deleted='0' and( sort='A'  OR sort='B' OR sort='C' OR sort='D' OR sort='E' OR sort='F')   group by Sort,Sortname ORDER by sort");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// 新增权限组
        /// </summary>
        public override bool AddLimitGroup(string limitCode, string limitName, string comment, string DBName)
        {
            // No column list is given, so the Belrator_LimitGroup columns must line up in order
            // with these six values: newid(), code, name, '0', comment and the current time. The
            // time text uses the current culture format of DateTime.ToString().
            string str = string.Format(@"Insert into  Belrator_LimitGroup values(newid(),'{0}','{1}','0','{2}','{3}');", SafeSqlText(limitCode), SafeSqlText(limitName), SafeSqlText(comment), DateTime.Now.ToString());
            bool success = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(str) > 0;
            if (success)
            {
                // The new group's id is found again by LimitCode among non-deleted groups, which
                // is why the code must be unique there. Every Belrator_UserLimitType row is copied
                // into the group's settings, including its deleted value, because the select has
                // no filter.
                str = string.Format(@"Insert Into Belrator_LimitGroupSet(limitid,Sort,SortName,LimitType,LimitName,LimitValue,Comment,deleted)
                            select (select id from Belrator_LimitGroup where LimitCode='{0}'and Deleted='0' ),Sort,SortName,LimitType,LimitName,LimitValue,Comment,deleted from Belrator_UserLimitType", SafeSqlText(limitCode));
                // The return value comes from the copy, not the group insert. If the copy reports
                // 0, the method returns false even though the group row remains.
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(str) > 0;
            }
            return success;
        }
        /// <summary>
        /// 修改时权限组已存在检查
        /// </summary>
        public override bool ExistEditLimitGroup(string LimitId, string limitCode, string limitName, string DBName)
        {
            // Same test as ExistLimitGroup but skips the group's own Id. Saving a group with its
            // unchanged code and name therefore does not count as a clash.
            string str = string.Format(@"select COUNT(*) from Belrator_LimitGroup where Deleted='0' and ( LimitCode='{0}' or LimitName='{1}') and Id!='{2}'", SafeSqlText(limitCode), SafeSqlText(limitName), SafeSqlText(LimitId));
            return int.Parse(SQLDBManger.getDbHelper(DBName).GetFirstCell(str).ToString()) > 0;
        }
        /// <summary>
        /// 加载WLT服务权限列表模块树
        /// </summary>
        public override DataTable GetWLTServTreeList(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" select Sort,SortName from Belrator_UserLimitType where Deleted='0' and( sort='G'  OR sort='H' OR sort='I' OR sort='J' OR sort='K')   group by Sort,Sortname ORDER by sort");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// 得到所有配制权限组
        /// </summary>
        public override DataTable GetFastSetRightsGroup(string DBName)
        {
            StringBuilder str = new StringBuilder();
            // Returns all non-deleted groups ordered by xiwamaxtime, with no paging or count,
            // unlike GetRightsGroup.
            str.Append("select * from Belrator_LimitGroup where Deleted =0 order by xiwamaxtime ");
            return SQLDBManger.getDbHelper(DBName).Query(str.ToString()).Tables[0];
        }
        /// <summary>
        /// 模块权限分组设置
        /// </summary>
        public override DataTable GetRightsByRightsGroupId(string id, string DBName)
        {
            StringBuilder str = new StringBuilder();
            // Only settings with LimitValue '1' and deleted 0 are returned for the group id.
            str.Append(" select * from  Belrator_LimitGroupSet where limitid='" + SafeSqlText(id) + "' and deleted=0 and LimitValue='1'");
            return SQLDBManger.getDbHelper(DBName).Query(str.ToString()).Tables[0];
        }
        /// <summary>
        /// 一键配置账户权限，返回更新语句
        /// </summary>
        /// <param name="userid">账户</param>
        /// <param name="limitType">权限类型，all:全部</param>
        /// <param name="limitValue">权限值</param>
        public override string AddFastSetRightsGroup(string userid, string limitType, string limitValue)
        {
            StringBuilder strInsert = new StringBuilder();
            // Only the exact value "all" updates every limit row of the user. Any other value
            // limits the update to rows with that limittype.
            if (limitType == "all")
            {
                strInsert.Append(" update Belrator_UserLimit set limitvalue='" + SafeSqlText(limitValue) + "' where typeid_='" + SafeSqlText(userid) + "' ;");
            }
            else
            {
                strInsert.Append(" update Belrator_UserLimit set limitvalue='" + SafeSqlText(limitValue) + "' where typeid_='" + SafeSqlText(userid) + "' and limittype='" + SafeSqlText(limitType) + "';");
            }
            // The statement is returned, not run. It ends with ';' so several calls can be joined
            // and passed together to UpdateFastSetRightsGroup.
            return strInsert.ToString();
        }
        /// <summary>
        /// 执行语句
        /// </summary>
        public override int UpdateFastSetRightsGroup(string sql, string DBName)
        {
            // Runs the given text unchanged and escapes nothing itself. Values built by
            // AddFastSetRightsGroup were already passed through SafeSqlText there.
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
        }
        /// <summary>
        /// WLT销售价格权限列表
        /// </summary>
        public override DataTable GetWLTPriceRightsList(string userid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Each price type appears with isused '1' when its PriceTypeID is listed for the user
            // in Belrator_UserPriceLimit, and '0' otherwise. The match is on PriceTypeID, while
            // the returned column is PriceType. GROUP BY merges identical rows.
            strSql.Append("select s.PriceType,s.FullName,s.isused  from (select PriceType,FullName,'1' as isused from Belrator_PriceType where  PriceTypeID  in \r\n" +
                            "(select PriceType from Belrator_UserPriceLimit where Loginid='" + SafeSqlText(userid) + "') union all " +
                            " select PriceType,FullName,'0' as isused from Belrator_PriceType where PriceTypeID not in     " +
                            "(select PriceType from Belrator_UserPriceLimit where LoginID='" + SafeSqlText(userid) + "')  ) s " +
                            " group by s.PriceType,s.FullName,s.isused   ");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// 更新销售价格权限表
        /// </summary>
        public override int UpdateWLTPriceRights(string userid, string pricetypeid, string pricetypename, string operation, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Only "check" inserts a row. Any other operation value deletes the user's rows for
            // that price type.
            if (operation == "check")
            {
                strSql.Append("  insert into  Belrator_UserPriceLimit(LOGINID,pricetype,fullname ) values ('" + SafeSqlText(userid) + "','" + SafeSqlText(pricetypeid) + "','" + SafeSqlText(pricetypename) + "');");
            }
            else
            {
                strSql.Append(" delete from Belrator_UserPriceLimit where LOGINID='" + SafeSqlText(userid) + "' and PriceType='" + SafeSqlText(pricetypeid) + "';");
            }
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        /// <summary>
        /// 得到商品权限组
        /// </summary>
        public override DataTable GetFastSetCommoditiesRights(string DBName)
        {
            StringBuilder str = new StringBuilder();
            // Returns all non-deleted product permission groups, with no filter or paging.
            str.Append("select * from Belrator_PtypeGroup where Deleted=0 ");
            return SQLDBManger.getDbHelper(DBName).Query(str.ToString()).Tables[0];
        }

        #region WLT商品权限设置

        /// <summary>
        /// WLT商品权限列表
        /// </summary>
        public override DataTable GetWLTCommoditiesRightsList(string sqlWhere, string order, string ParId, string UserId, string DBName)
        {
            string sqlText = "";
            string Where = "";
            string Check = "";
            string SonNum = "";
            string FullName = "";
            string UserCode = "";
            // ParId chooses the tree level: a non-empty ParId lists that node's children, and an
            // empty one lists top-level rows with leveal '0'.
            if (ParId != "") { Where = " and p.ParId='" + SafeSqlText(ParId) + "'"; }
            if (ParId == "") { Where = " and p.leveal='0' "; }
            Check = "P.ptypeid  ";
            SonNum = "P.psonnum ";
            FullName = "pfullname ";
            UserCode = "Pusercode";

            // UserId "00000" lists the level with PZT fixed at '2' on every row. PZT='2' is the
            // T-SQL alias = expression form, so the result column is named PZT.
            if (UserId == "00000")
                sqlText = "select  P.Ptypeid , parid, " + SonNum + " Psonnum," + UserCode + " Pusercode, " + Check + " Ptypeid," + Check + " PCode," + FullName + " Pfullname, PZT='2' " +
                                "from Ptype P left join Belrator_PRight T " +
                                "on T.RightID=" + Check + " and  t.etypeid='" + SafeSqlText(UserId) + "' " +
                                "where p.deleted!='1' " + Where + "  and p.isStop!='1' order by Pusercode";
            else
            {
                // For other users, the state stored under RightId '00000' for that user decides
                // how the whole list is marked.
                string sqlTmpText = "Select RState From Belrator_PRight where etypeid='" + SafeSqlText(UserId) + "' and RightId='00000'";
                string RState0 = SQLDBManger.getDbHelper(DBName).sqltoname(sqlTmpText, 0);
                // State "2" marks every row '2' without reading per-item rights. A ParId of
                // "00000" lists rows with leveal '1' instead of children of "00000".
                if (RState0 == "2")
                {
                    if (ParId == "00000")
                        sqlText = "select  P.Ptypeid , parid, " + SonNum + " Psonnum," + UserCode + " Pusercode," + Check + " Ptypeid," + Check + " PCode," + FullName + " Pfullname,PZT='2' " +
                                    "from Ptype P " +
                                    "where p.deleted!='1' and p.isStop!='1' AND p.leveal='1'  order by Pusercode";
                    else
                        sqlText = "select P.Ptypeid , parid, " + SonNum + " Psonnum," + UserCode + " Pusercode," + Check + " Ptypeid," + Check + " PCode," + FullName + " Pfullname,PZT='2' " +
                                    "from Ptype P " +
                                    "where  p.deleted!='1' " + Where + " and p.isStop!='1'  order by Pusercode";

                }
                else if (RState0 == "0")
                {
                    // State "0" returns the same shapes with PZT as an empty string. Again, ParId
                    // "00000" means the leveal '1' rows.
                    if (ParId == "00000")
                        sqlText = "select  P.Ptypeid , parid, " + SonNum + " Psonnum," + UserCode + " Pusercode," + Check + " Ptypeid," + Check + " PCode," + FullName + " Pfullname,PZT='' " +
                                    "from Ptype P " +
                                    "where p.deleted!='1' and p.isStop!='1' AND p.leveal='1'  order by Pusercode";
                    else
                        sqlText = "select  P.Ptypeid , parid, " + SonNum + " Psonnum," + UserCode + " Pusercode," + Check + " Ptypeid," + Check + " PCode," + FullName + " Pfullname,PZT='' " +
                                    "from Ptype P " +
                                    "where  p.deleted!='1' and p.isStop!='1'" + Where + "  order by Pusercode";
                }
                else
                {
                    // Any other value, including whatever sqltoname yields when no '00000' row
                    // exists, reads each item's RState from Belrator_PRight through a left join.
                    // Items without a right row get a NULL PZT.
                    sqlText = "select  P.Ptypeid , parid, " + SonNum + " Psonnum," + UserCode + " Pusercode," + Check + " Ptypeid," + Check + " PCode," + FullName + " Pfullname,T.RState PZT " +
                    "from Ptype P left join Belrator_PRight T on T.RightID=" + Check + " and  t.etypeid='" + SafeSqlText(UserId) + "' " +
                    "where p.deleted!='1'  " + Where + " and p.isStop!='1'  order by Pusercode";
                }
            }
            return SQLDBManger.getDbHelper(DBName).Query(sqlText).Tables[0];
        }
        /// <summary>
        /// 根据商品编号查询商品权限分组设置
        /// </summary>
        public override DataTable GetCommoditiesByGroup(string PtypeCode, string DBName)
        {
            StringBuilder str = new StringBuilder();
            // Returns the group settings with Deleted '0' for one product id.
            str.Append(string.Format(@"  select * from Belrator_PtypeGroupSet where PtypeId='{0}' and Deleted='0'", SafeSqlText(PtypeCode)));
            return SQLDBManger.getDbHelper(DBName).Query(str.ToString()).Tables[0];
        }
        /// <summary>
        /// 修改WLT商品权限列表
        /// </summary>
        public override int UpdateWLTCommoditiesRights(string EditionName, string PCode, string PZT, string UserId, string DBName)
        {
            // "P" is the value passed as @RightMode, while UpdateWLTCompaniesRights calls the same
            // procedure with "B". The values go in as SqlParameter objects, so they are not run
            // through SafeSqlText.
            string RightMode = "P";
            IDataParameter[] parameters ={
                                             new SqlParameter("@RightMode",RightMode),
                                             new SqlParameter("@ETypeID",UserId),
                                             new SqlParameter("@szTypeID",PCode),
                                             new SqlParameter("@RState",PZT),        
                                             new SqlParameter("@EditionName",EditionName)};

            // Returns 1 or 0 from IsRunProcedure's boolean result, not a row count.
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

        #region WLT往来单位权限设置
        /// <summary>
        /// 往来单位权限
        /// </summary>
        public override DataTable GetWTCompaniesRights(string sqlWhere, string order, string ParId, string UserId, string DBName)
        {
            string sqlText = "";
            string Where = "";
            string Check = "";
            string SonNum = "";
            string FullName = "";
            string UserCode = "";
            // Same structure as GetWLTCommoditiesRightsList, but against Btype and
            // Belrator_BRight. The Btype columns are aliased to the P-prefixed names, so both
            // lists share column names.
            if (ParId != "") { Where = " and b.ParId='" + SafeSqlText(ParId) + "'"; }
            if (ParId == "") { Where = " and b.leveal='0' "; }
            Check = "B.Btypeid  ";
            SonNum = "B.Bsonnum ";
            FullName = "Bfullname ";
            UserCode = "busercode";
            // UserId "00000" returns every row of the level with PZT '2'.
            if (UserId == "00000")
                sqlText = "select B.Btypeid, parid, " + SonNum + " Psonnum," + UserCode + " Pusercode," + Check + " Ptypeid," + Check + " PCode," + FullName + " Pfullname,PZT='2' " +
                                "from Btype B left join Belrator_BRight T " +
                                "on T.RightID=" + Check + "  and  t.etypeid='" + SafeSqlText(UserId) + "' " +
                                "where B.deleted!='1' " + Where + " and B.isStop!='1'  order by " + UserCode;
            else
            {
                // The user's RState under RightId '00000' in Belrator_BRight picks the branch. "2"
                // marks all rows '2', "0" marks them empty, and anything else reads per-row
                // states.
                string sqlTmpText = "Select RState From Belrator_BRight where etypeid='" + SafeSqlText(UserId) + "' and RightId='00000'";
                string RState0 = SQLDBManger.getDbHelper(DBName).sqltoname(sqlTmpText, 0);
                if (RState0 == "2")
                {
                    // ParId "00000" lists rows with leveal '1' rather than children of "00000".
                    if (ParId == "00000")
                        sqlText = "select  B.Btypeid, parid, " + SonNum + " Psonnum," + UserCode + " Pusercode," + Check + " Ptypeid," + Check + " PCode," + FullName + " Pfullname,PZT='2' " +
                                    "from Btype B where B.deleted!='1' and B.isStop!='1' AND B.leveal='1' order by " + UserCode;
                    else
                        sqlText = "select B.Btypeid, parid, " + SonNum + " Psonnum," + UserCode + " Pusercode," + Check + " Ptypeid," + Check + " PCode," + FullName + " Pfullname,PZT='2' " +
                            "from Btype B " +
                            "where B.deleted!='1' " + Where + "and B.isStop!='1'  order by " + UserCode;

                }
                else if (RState0 == "0")
                {
                    if (ParId == "00000")
                        sqlText = "select  B.Btypeid,parid, " + SonNum + " Psonnum," + UserCode + " Pusercode," + Check + " Ptypeid," + Check + " PCode," + FullName + " Pfullname,PZT='' " +
                                    "from Btype B " +
                                    "where B.deleted!='1' and B.isStop!='1' AND B.leveal='1'  order by " + UserCode;
                    else
                        sqlText = "select  B.Btypeid, parid, " + SonNum + " Psonnum," + UserCode + " Pusercode," + Check + " Ptypeid," + Check + " PCode," + FullName + " Pfullname,PZT='' " +
                                    "from Btype B " +
                                    "where B.deleted!='1' " + Where + " and B.isStop!='1'  order by " + UserCode;
                }
                else
                {
                    // Per-row RState comes from a left join, so trading units with no right row
                    // for the user get NULL.
                    sqlText = "select B.Btypeid, parid, " + SonNum + " Psonnum," + UserCode + " Pusercode," + Check + " Ptypeid," + Check + " PCode," + FullName + " Pfullname,T.RState PZT " +
                        "from Btype B left join Belrator_BRight T on T.RightID=" + Check + " and  t.etypeid='" + SafeSqlText(UserId) + "' " +
                        "where B.deleted!='1' " + Where + " and B.isStop!='1'  order by " + UserCode;
                }
            }
            return SQLDBManger.getDbHelper(DBName).Query(sqlText).Tables[0];
        }
        /// <summary>
        /// 更改往来单位权限设置
        /// </summary>
        public override int UpdateWLTCompaniesRights(string EditionName, string BCode, string BZT, string UserId, string DBName)
        {
            // Passes "B" as @RightMode to the same procedure that UpdateWLTCommoditiesRights calls
            // with "P". The result is again 1 or 0.
            string RightMode = "B";
            IDataParameter[] parameters ={
                                             new SqlParameter("@RightMode",RightMode),
                                             new SqlParameter("@ETypeID",UserId),
                                             new SqlParameter("@szTypeID",BCode),
                                             new SqlParameter("@RState",BZT),        
                                             new SqlParameter("@EditionName",EditionName)};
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
        #endregion

        #endregion

        /// <summary>
        /// 转义SQL字符串常量中的单引号
        /// </summary>
        private static string SafeSqlText(string value)
        {
            // Doubles every single quote so the value stays inside the surrounding quoted literal;
            // for example, it's becomes it''s. A null comes back as null, and C# string
            // concatenation treats null as empty text, so the literal becomes ''.
            return value == null ? null : value.Replace("'", "''");
        }

    }
}
