/*
 * Runs the SQL for one edition's database through the helper that SQLDBManger.getDbHelper returns
 * for the given DBName. The code covers product tags and images, bulk user import, phone binding,
 * limit groups, per-user limits, price limits, and the product, company and warehouse right trees.
 * Most string arguments go through EscapeSqlText and are then concatenated into quoted SQL
 * literals. List methods page with a TOP n … NOT IN (TOP m) pattern. AddFastSetRightsGroup
 * executes nothing: the text it returns runs only when passed to UpdateFastSetRightsGroup.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using DBUtility.DBManager;
using System.Data.OleDb;

namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value">原值</param>
        /// <returns></returns>
        private static string EscapeSqlText(string value)
        {
            // Doubling each quote keeps the value inside the '…' literal it is concatenated into,
            // so O'Neil becomes O''Neil. Null is returned as null, and C# concatenation turns it
            // into empty text in the callers' SQL.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 修改商品时删除商品标签
        /// </summary>
        /// <param name="nub">商品编号</param>
        /// <param name="DBName">登录码</param>
        /// <returns>受影响行(0失败，-1成功)</returns>
        public override int DeleteTags(string nub, string DBName)
        {
            nub = EscapeSqlText(nub);
            StringBuilder strSql = new StringBuilder();
            // Both deletes run as one batch. It removes the tag row whose nub matches, and every
            // relation row whose ptypeclassid equals that same value, so no relation is left
            // pointing at the removed tag.
            strSql.Append("delete from Belrator_PtypeClass where nub='"+nub+"';delete from Belrator_PtypeClass_Related where ptypeclassid='"+nub+"';");

            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
            
        }

        /// <summary>
        /// 删除商品标签关联表
        /// </summary>
        /// <param name="ptypeid">商品编号</param>
        /// <param name="DBName">登录码</param>
        /// <returns>受影响行(0失败，-1成功)</returns>
        public override int DeleteRelationship(string ptypeid, string DBName)
        {
            ptypeid = EscapeSqlText(ptypeid);
            StringBuilder strSql = new StringBuilder();
            // Deletes by product, so the product loses its relations to every class. DeleteTags
            // deletes relations by class id instead.
            strSql.Append("delete from Belrator_PtypeClass_Related  where Ptypeid_='" + ptypeid + "'");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        /// <summary>
        /// 查看此条关系是否存在
        /// </summary>
        /// <param name="ptypeid">商品编号</param>
        /// <param name="classid">类别编号</param>
        /// <param name="DBName">登录玛</param>
        /// <returns></returns>
        public override int ExistsRelationship(string ptypeid,string classid, string DBName)
        {
            ptypeid = EscapeSqlText(ptypeid);
            classid = EscapeSqlText(classid);
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from Belrator_PtypeClass_Related where Ptypeid_='" + ptypeid + "' and PtypeclassId='"+classid+"'");
            // Returns the row count of a full select rather than a bool. 0 means the product/class
            // pair is absent, and a value above 1 means the pair is stored more than once.
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0].Rows.Count;
        }

        /// <summary>
        /// 新增商品类别
        /// </summary>
        /// <param name="nub">编号</param>
        /// <param name="ptypeid">商品编号</param>
        /// <param name="classid">类别编号</param>
        /// <param name="DBName">登录玛</param>
        /// <returns></returns>
        public override int NewRelationship(string nub, string ptypeid, string classid, string DBName)
        {
            nub = EscapeSqlText(nub);
            ptypeid = EscapeSqlText(ptypeid);
            classid = EscapeSqlText(classid);
            StringBuilder strSql = new StringBuilder();
            // Inserts without any existence check; ExistsRelationship is the separate check.
            // Deleted is written explicitly as '0'.
            strSql.Append("insert into Belrator_PtypeClass_Related(Nub,Ptypeid_,Ptypeclassid,Deleted) values('"+nub+"','"+ptypeid+"','"+classid+"','0')");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        /// <summary>
        /// 删除商品图片
        /// </summary>
        /// <param name="ptypeid">编号</param>
        /// <param name="DBName"></param>
        /// <param name="count">图片张数</param>
        /// <returns></returns>
        public override int DeleteCommoditiesPhotoes(string ptypeid, string count, string DBName)
        {
            ptypeid = EscapeSqlText(ptypeid);
            count = EscapeSqlText(count);
            StringBuilder strSql = new StringBuilder();
            // Images of one product are numbered by NubCount '1' to '3'. This delete removes one
            // number, and the code below renumbers the survivors so the numbering stays contiguous
            // from 1.
            strSql.Append("delete from Belrator_PtypeImage where PtypeID_='" + ptypeid + "' and NubCount='" + count + "'");
            // Holds the delete result. It is returned only when no renumbering is needed;
            // otherwise the method returns the update's result instead.
            int line = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());

            StringBuilder strSql1 = new StringBuilder();
            strSql1.Append("select * from Belrator_PtypeImage where PtypeID_='" + ptypeid + "'");
            // The count is taken after the delete, so it shows how many images remain.
            int num = SQLDBManger.getDbHelper(DBName).Query(strSql1.ToString()).Tables[0].Rows.Count;//剩余几条图片信息
            StringBuilder strSql2 = new StringBuilder();
            // With images 1, 2 and 3 and count "1" deleted, 2 remain and 2→1, 3→2 follow. With
            // count "2" deleted, 1 and 3 remain and only 3→2 is needed. With count "3" deleted, 1
            // and 2 are already contiguous.
            if (num == 2)
            {
                if (count == "1")//1存 2和3要变为1和2
                {
                    // The order matters. Running 3→2 first would give two rows numbered 2, and the
                    // 2→1 update would then turn both into 1.
                    strSql2.Append("update Belrator_PtypeImage set NubCount='1' where PtypeID_='" + ptypeid + "' and NubCount='2';update Belrator_PtypeImage set NubCount = '2' where PtypeID_ = '" + ptypeid + "' and NubCount = '3'");
                }
                else if (count == "2")//1和3存 3需变2
                {
                    strSql2.Append("update Belrator_PtypeImage set NubCount = '2' where PtypeID_ = '" + ptypeid + "' and NubCount = '3'");
                }
                else
                {
                    return line;
                }
            }
            else if (num == 1)
            {
                //直接变1
                strSql2.Append("update Belrator_PtypeImage set NubCount='1' where PtypeID_='" + ptypeid + "';");
            }
            else
            {
                // Zero remaining rows, or three or more remaining rows, need no renumbering.
                return line;
            }
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql2.ToString());
        }

        /// <summary>
        /// 判断是否是新门店
        /// </summary>
        /// <param name="DBName">登录码</param>
        /// <returns></returns>
        public override String IsStockStandards(string DBName)
        {
            // Reads a single setting row by TypeName from the dealer system data table.
            string selstr = " SELECT TypeValues FROM Belrator_DealersSysdata WHERE TypeName='StockStandards'";
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(selstr).Tables[0];
            if (dt.Rows.Count > 0)
            {
                // Only the first row is used. A DBNull value converts to empty text through
                // ToString.
                return dt.Rows[0]["TypeValues"].ToString();
            }
            else
            {
                // A missing setting gives the same empty text as an empty stored value.
                return "";
            }
        }

        /// <summary>
        /// 将用户生产商设置为当前生产商
        /// </summary>
        /// <param name="btypeid">当前生产商编号</param>
        /// <param name="DBName">登录码</param>
        /// <returns></returns>
        public override int SetProducer(string btypeid,string fullname, string DBName)
        {
            btypeid = EscapeSqlText(btypeid);
            fullname = EscapeSqlText(fullname);
            StringBuilder strSql = new StringBuilder();
            // Fills every active user (Deleted='0') whose TypeID_ is empty or null, except SysType
            // '8'. Users that already have a TypeID_ are left unchanged. Both TypeID_ and ETypeID_
            // receive btypeid, and both FullName and EFullName receive fullname. The result is
            // ExcueNoQuery's row count.
            strSql.Append(" update  Belrator_User set   TypeID_='" + btypeid + "',FullName='"+fullname+"',EFullName='"+fullname+"' ,ETypeID_='" + btypeid + "'   where Deleted='0' AND (TypeID_='' OR TypeID_ IS NULL) AND SysType!='8' ");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        /// <summary>
        /// 批量导入
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="fullName"></param>
        /// <param name="etypeid"></param>
        /// <returns></returns>
        public override int PLImportEmploee(string DBName, ref string fullName,string etypeid)
        {
            string strWhere = string.Empty;//选中的所属部门
            // etypeid is a ';'-separated list whose entries each start with an id followed by a
            // comma. For example, "001,Sales;00000,All" yields the ids "001" and "00000".
            if (!string.IsNullOrEmpty(etypeid))
            {
                string[] typeidArr = etypeid.Split(';');
                for (int i = 0; i < typeidArr.Length; i++)
                {
                    // Every entry needs a comma. Without one, IndexOf returns -1 and Substring
                    // throws, and this includes the empty entry produced by a trailing ';'.
                    string typeid_ = EscapeSqlText(typeidArr[i].Substring(0, typeidArr[i].IndexOf(',')));
                    // The id "00000" selects every leaf employee (soncount 0). Any other id
                    // selects leaves whose typeid starts with it.
                    if (typeid_ == "00000")
                    {
                        // The first entry gets no leading "or". Tracing "001,…;00000,…" gives
                        // "e.typeid like '001%' and e.soncount ='0' or  e.soncount =0". Because
                        // SQL's AND binds tighter than OR, each like/soncount pair stays grouped.
                        strWhere += (i == 0 ? "" : " or") + string.Format("  e.soncount ={0}", 0);
                    }
                    else if (i == 0)
                    {
                        strWhere += string.Format(" e.typeid like '{0}%' and e.soncount ='0'", typeid_);
                    }
                    else
                    {
                        strWhere += string.Format(" or e.typeid like '{0}%' and e.soncount ='0'", typeid_);
                    }
                }
            }
            // If nothing was selected, the method returns 0 without querying, and fullName is left
            // untouched.
            if (string.IsNullOrEmpty(strWhere))
            {
                return 0;
            }
            // Excludes employees whose parid is 'root' or '00000'. Also excludes those whose
            // UserCode is already the login of a user that is neither stopped nor deleted. The
            // whole built filter is wrapped in parentheses so its ORs cannot escape the other
            // conditions.
            string strSql =
                    string.Format(@"SELECT e.typeId typeId,e.FullName FullName,e.Comment Comment,UserCode FROM  Employee e
                         WHERE (Parid !='root' and parid!='00000') AND e.UserCode NOT IN (SELECT LoginID FROM Belrator_User WHERE IsStop=0 AND Deleted=0 ) AND ({0})", strWhere);
            DataTable dtIEmployee = SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];

            int returnLine = 0;
            if (dtIEmployee.Rows.Count > 0)
            {
                DataTable temp = new DataTable();//员工导入时查询是否有原有的员工姓名
                strSql = String.Empty;
                string code = string.Empty;
                for (int i = 0; i < dtIEmployee.Rows.Count; i++)
                {
                    // This check ignores IsStop. A code held by a stopped, non-deleted user passed
                    // the filter above, but it still counts as a clash here.
                    string sqlLogin = "SELECT * FROM Belrator_User WHERE Deleted=0 AND LoginID='" + EscapeSqlText(dtIEmployee.Rows[i]["UserCode"].ToString()) + "'";
                    if (SQLDBManger.getDbHelper(DBName).Query(sqlLogin).Tables[0].Rows.Count > 0)//表示有相同员工号
                    {
                        // Clashing names are collected with trailing commas and handed back
                        // through the ref parameter. Text the caller passed in stays in front of
                        // them.
                        fullName += dtIEmployee.Rows[i]["FullName"].ToString() + ",";
                        // A clashing code gets the "_1" suffix, so UserCode "1002", held by a
                        // stopped user, is imported as login "1002_1".
                        code = EscapeSqlText(dtIEmployee.Rows[i]["UserCode"].ToString() + "_1");
                    }
                    else
                    {
                        code = EscapeSqlText(dtIEmployee.Rows[i]["UserCode"].ToString());
                    }
                    // Each employee adds three statements to one batch. The first inserts a user
                    // row with SysType '0' and loginset '1'.
                    strSql += @" Insert Into Belrator_User(SysType,LoginID,LoginName,loginset,Comment)
                            values('0','" + code + "','" + EscapeSqlText(dtIEmployee.Rows[i]["FullName"].ToString()) + "','1','" + EscapeSqlText(dtIEmployee.Rows[i]["Comment"].ToString()) + "') ;";
                    // The second copies every row of the limit-type template into the new user's
                    // limits, keyed by the new login code.
                    strSql += "Insert Into Belrator_UserLimit(TypeID_,Sort,SortName,LimitType,LimitName,LimitValue,Comment) Select '"+code+"',Sort,SortName,LimitType,LimitName,LimitValue,Comment From Belrator_UserLimitType;";
                    // The third adds a right row with LoginID '00000' and RightID set to the new
                    // code, stamped with the local time.
                    strSql += "insert into Belrator_UserRight(LoginID,RightID,xiwamaxtime) values('00000','" + code + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "') ;";
                }
                if (!string.IsNullOrEmpty(fullName))
                {
                    // Drops the final comma, so "A,B," becomes "A,B".
                    fullName = fullName.Remove(fullName.Length - 1, 1);
                }
                // The whole batch runs in one call, and its result is ignored. The method reports
                // the number of employees selected, not the number of rows inserted.
                SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql);
                returnLine = dtIEmployee.Rows.Count;
            }
            return returnLine;
        }

        /// <summary>
        /// 判断是否开通新用户权限
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override String IsUserPower(string DBName)
        {
            // Counts the UserPower setting rows whose value equals the fixed text. sqltoname
            // returns column 0 of the result as text.
            string strSql = "  Select COUNT(*) From Belrator_Sysdata where TypeName='UserPower' and TypeValues='是'";
            return SQLDBManger.getDbHelper(DBName).sqltoname(strSql, 0);
        }

        /// <summary>
        /// 判断用户是否有绑定IMIE权限
        /// </summary>
        /// <param name="loginid">登录工号</param>
        /// <param name="DBName">登录码</param>
        /// <returns></returns>
        public override DataTable IsUserLimit(string loginid, string DBName)
        {
            loginid = EscapeSqlText(loginid);
            // Returns the limitvalue rows for this login and one fixed limit name. The table is
            // empty when the user has no such row.
            string strSql = "  select limitvalue from Belrator_UserLimit where TypeID_='" + loginid + "' and LimitName='基本信息授权' ";
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// 获取包含未登入帐户的列表
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetWLTUserRightsList(int page, int pagesize, ref int count, string DBName)
        {
            string strSql = @"SELECT COUNT(*) FROM BELRATOR_USER A   LEFT JOIN EMPLOYEE C 
                                ON C.TYPEID=A .ETypeID_ WHERE SYSTYPE<>'8' AND A.DELETED='0'";
            // The total is counted with the same join and filter as the page query, so callers can
            // compute page counts from it.
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(strSql);
            // page is a row offset, not a page number. The outer TOP {0} takes pagesize rows whose
            // NUM is not among the first {1} rows ordered by LOGINID. With pagesize 20 and page
            // 40, rows 41–60 are returned. With page 0, the subquery is empty and NOT IN keeps
            // every row. The bound phone is replaced by one of two fixed texts depending on
            // whether it is empty or null, so the bound value itself is not returned.
            string sqlUserlimit = String.Format(@" SELECT TOP {0} CASE WHEN A.BINDINGPNONEMODE ='' OR A.BINDINGPNONEMODE IS NULL THEN '无' ELSE '有' END BINDINGPNONEMODE,SYSTYPE,A.NUM
                                        ,STYPEID_,A.ETYPEID_,A.EFULLNAME,C.FULLNAME AS FULLNAME,A.LOGINID AS LID,A.LOGINNAME,A .ETypeID_ TYPEID_,A.ISSTOP,A.LOGINSET
                                        ,A.PASSWORD,A.COMMENT  FROM BELRATOR_USER A  LEFT JOIN EMPLOYEE C 
                                        ON C.TYPEID=A .ETypeID_ WHERE SYSTYPE<>'8' AND  A.DELETED='0' AND A.NUM NOT IN (SELECT TOP {1} A.NUM  
                                        FROM BELRATOR_USER A  LEFT JOIN EMPLOYEE C ON C.TYPEID=A .ETypeID_ WHERE SYSTYPE<>'8' AND A.DELETED='0'  {2} )  {2}",
            pagesize, page, " ORDER BY A.LOGINID ASC ");
            return SQLDBManger.getDbHelper(DBName).Query(sqlUserlimit).Tables[0];
        }

        /// <summary>
        /// 获取未登入过的手机号
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetisstopUserRegister(string typeid, string VirualName, string DBName)
        {
            typeid = EscapeSqlText(typeid);
            VirualName = EscapeSqlText(VirualName);
            string virltualName = "";
            if (!String.IsNullOrEmpty(VirualName))
            {
                // An empty or null VirualName matches rows whose Virtual is null or empty, not
                // every row.
                virltualName = " AND Virtual='" + VirualName + "' ";
            }
            else
            {
                virltualName = " AND (Virtual is null or Virtual='') ";
            }
            // The left join matches a registration only when its IMIE equals the binding stored on
            // this login. As a result, BINDINGPNONEMODE is non-null only on the phone bound to
            // typeid. typeid is echoed back as a constant TYPEID column. Rows pass the filter when
            // DELETED is '0', '1' or null.
            string strSql = "SELECT GUID,USEPEOPLE,IMIE,PHONETYPE,PHONETEL,LOGINDATE,U.BINDINGPNONEMODE,'" + typeid + "' TYPEID FROM  BELRATOR_REGISTERUSER R LEFT JOIN BELRATOR_USER U ON R.IMIE=U.BINDINGPNONEMODE AND U.LoginID='" + typeid + "' WHERE  1=1  AND (R.DELETED='0' OR R.DELETED='1'  OR R.DELETED IS NULL) " + virltualName + " ORDER BY R.NUM  ";
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// 绑定IMIE
        /// </summary>
        /// <param name="loginid">工号</param>
        /// <param name="guid">手机号GUID</param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool updateBindingPnoneMode(string loginid, string guid, string DBName)
        {
            loginid = EscapeSqlText(loginid);
            guid = EscapeSqlText(guid);
            // Copies the Imie of the registration with that guid into the user's binding. If no
            // registration has that guid, the subquery yields NULL and the user row is still
            // updated.
            string sqlstr = "UPDATE belrator_user SET BindingPnoneMode =  (SELECT Imie FROM Belrator_RegisterUser WHERE guid='" + guid + "') WHERE LoginID='" + loginid + "'";
            // A result of zero or less is reported as false. A positive row count is reported as
            // true.
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlstr) <= 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 解绑IMIE
        /// </summary>
        /// <param name="loginid">工号</param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool delBindingPnoneMode(string loginid, string DBName)
        {
            loginid = EscapeSqlText(loginid);
            // Clears the binding to empty text rather than NULL. GetWLTUserRightsList treats both
            // as unbound.
            string sqlstr = "UPDATE belrator_user SET BindingPnoneMode ='' WHERE LoginID='" + loginid + "'";
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlstr) <= 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取权限组成员设置列表
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetRightsGroup(string DBName, int pagesize, int page, ref int count)
        {
            // Uses the same offset paging as the user list: page is the number of leading rows to
            // skip, and pagesize is the number of rows returned. Only groups with Deleted=0 are
            // included.
            string strSql = string.Format(@"select Top {0} Id,LimitCode,LimitName,Deleted,Comment 
	                                        from Belrator_LimitGroup 
                                        where Deleted=0 AND Num NOT IN 
	                                        (
	                                        select Top {1} Num 
		                                        from Belrator_LimitGroup 
	                                        where Deleted=0
	                                        )", pagesize, page);
            string count2 = string.Format(@"select count(Id) from Belrator_LimitGroup where Deleted=0");
            // Counts only non-deleted groups, matching the filter of the page query.
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(count2);
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// 获取权限设置
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <param name="strWhere"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetWLTRightsSetting(int page, int pagesize, ref int count, string strWhere, string DBName)
        {
            // strWhere is appended as-is to both the count query and the page query. It must be a
            // valid predicate over the aliases a and b, and it is not escaped here.
            string strSql = @"SELECT COUNT(*) FROM Belrator_UserLimit a right join Belrator_UserLimitType b on a.sort=b.sort and a.limitType=b.LimitType
                                where " + strWhere;
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(strSql);
            StringBuilder sqlLimit = new StringBuilder();
            // The right join keeps every limit-type row even when no user-limit row matches;
            // USERLIMITVALUE is null in that case. Paging skips the first {2} B.Num values that
            // meet the same predicate and returns the next {1}.
            sqlLimit.Append(string.Format(@"SELECT Top {1} B.Num,B.SORT,B.SORTNAME,B.LIMITTYPE,B.LIMITNAME,B.ISUSED,B.DELETED,B.COMMENT,A.LIMITVALUE AS USERLIMITVALUE 
                                        FROM BELRATOR_USERLIMIT A 
                                        RIGHT JOIN BELRATOR_USERLIMITTYPE B ON A.SORT = B.SORT AND A.LIMITTYPE = B.LIMITTYPE 
                                      WHERE {0} AND B.Num NOT IN 
                                        (
                                        SELECT Top {2} B.Num
                                            FROM BELRATOR_USERLIMIT A 
                                            RIGHT JOIN BELRATOR_USERLIMITTYPE B ON A.SORT = B.SORT AND A.LIMITTYPE = B.LIMITTYPE 
                                        WHERE {0}
                                        )", strWhere, pagesize, page)
                                        );
            return SQLDBManger.getDbHelper(DBName).Query(sqlLimit.ToString()).Tables[0];
            
        }


        /// <summary>
        /// 判断是否存在权限组
        /// </summary>
        /// <param name="limitCode"></param>
        /// <param name="limitName"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool ExistLimitGroup(string limitCode, string limitName, string DBName)
        {
            limitCode = EscapeSqlText(limitCode);
            limitName = EscapeSqlText(limitName);
            // Returns true when any active group already uses either the code or the name, so a
            // clash on either one counts.
            string strSql = String.Format(@"select COUNT(*) from Belrator_LimitGroup where Deleted='0' and ( LimitCode='{0}' or LimitName='{1}')", limitCode, limitName);
            return (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(strSql) > 0;
        }

        /// <summary>
        /// 修改权限组
        /// </summary>
        /// <param name="LimitId"></param>
        /// <param name="limitCode"></param>
        /// <param name="limitName"></param>
        /// <param name="comment"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool EditLimitGroup(string LimitId, string limitCode, string limitName, string comment, string DBName)
        {
            LimitId = EscapeSqlText(LimitId);
            limitCode = EscapeSqlText(limitCode);
            limitName = EscapeSqlText(limitName);
            comment = EscapeSqlText(comment);
            // Does no duplicate check itself; ExistEditLimitGroup performs that check while
            // excluding this Id. Returns true when at least one row was updated.
            string strSql = string.Format(@" update Belrator_LimitGroup set LimitCode='{0}',LimitName='{1}',Comment='{2}' where Id='{3}'", limitCode, limitName, comment, LimitId);
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
        }

        /// <summary>
        /// 删除权限组
        /// </summary>
        /// <param name="id"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool DelLimitGroup(string id, string DBName)
        {
            id = EscapeSqlText(id);
            string strSql = string.Format(@" update Belrator_LimitGroup set Deleted='1' where Id='{0}'",id);
            // The group is soft-deleted by setting Deleted='1', and its settings are removed only
            // when that update hit a row. An unknown id therefore leaves the settings table
            // untouched and returns false.
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0)//删除成功的同时删除设置表内的数据
            {
                string strSql2 = string.Format(@"delete Belrator_LimitGroupSet where LimitId='{0}'", id);
                // The settings delete is a hard delete, and its row count is ignored.
                SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql2);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns distinct Sort/SortName pairs for sort letters A–F. GetWLTServTreeList uses G–K
        /// for the second tree. A sort stored with two different SortNames appears twice.
        /// </summary>
        public override DataTable GetWLTMobileTreeList(string DBName)
        {
            StringBuilder strSql1 = new StringBuilder();
            strSql1.Append(" select Sort,SortName from Belrator_UserLimitType where Deleted='0' and( sort='A'  OR sort='B' OR sort='C' OR sort='D' OR sort='E' OR sort='F')   group by Sort,Sortname ORDER by sort");
            return SQLDBManger.getDbHelper(DBName).Query(strSql1.ToString()).Tables[0];
        }

        /// <summary>
        /// 新增权限组
        /// </summary>
        /// <param name="limitCode"></param>
        /// <param name="limitName"></param>
        /// <param name="comment"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool AddLimitGroup(string limitCode, string limitName, string comment, string DBName)
        {
            limitCode = EscapeSqlText(limitCode);
            limitName = EscapeSqlText(limitName);
            comment = EscapeSqlText(comment);
            // The insert is positional: a new GUID, the code, the name, '0', the comment and the
            // current time in the local culture's format. The column order comes from the table
            // definition.
            string strSql = string.Format("Insert into  Belrator_LimitGroup values(newid(),'{0}','{1}','0','{2}','{3}');", limitCode, limitName, comment, DateTime.Now.ToString());
            bool bl = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
            if (bl)
            {
                // Copies every limit-type template row into the new group's settings, including
                // rows marked deleted, because no filter is applied. The group id is looked up by
                // code among active groups, so the lookup needs exactly one active group with that
                // code. ExistLimitGroup can check this.
                strSql = String.Format(@"Insert Into Belrator_LimitGroupSet(limitid,Sort,SortName,LimitType,LimitName,LimitValue,Comment,deleted)
                            select (select id from Belrator_LimitGroup where LimitCode='{0}'and Deleted='0' ),Sort,SortName,LimitType,LimitName,LimitValue,Comment,deleted from Belrator_UserLimitType", limitCode);
                // If the template table is empty, this returns false even though the group row
                // itself was created.
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
            }
            return bl;
        }

        /// <summary>
        /// 修改时数据是否重复存在
        /// </summary>
        /// <param name="limitCode"></param>
        /// <param name="limitName"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool ExistEditLimitGroup(string LimitId,string limitCode, string limitName, string DBName)
        {
            LimitId = EscapeSqlText(LimitId);
            limitCode = EscapeSqlText(limitCode);
            limitName = EscapeSqlText(limitName);
            // Works like ExistLimitGroup but excludes the group being edited. Keeping a group's
            // own code or name therefore does not count as a duplicate.
            string strSql = String.Format(@"select COUNT(*) from Belrator_LimitGroup where Deleted='0' and ( LimitCode='{0}' or LimitName='{1}') and Id!='{2}'", limitCode, limitName, LimitId);
            return (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(strSql) > 0;
        }

        /// <summary>
        /// 获取手机端服务权限树形列表
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetWLTServTreeList(string DBName)
        {
            StringBuilder strSql1 = new StringBuilder();
            // The G–K counterpart of GetWLTMobileTreeList, with the same grouping and ordering.
            strSql1.Append(" select Sort,SortName from Belrator_UserLimitType where Deleted='0' and( sort='G'  OR sort='H' OR sort='I' OR sort='J' OR sort='K')   group by Sort,Sortname ORDER by sort");
            return SQLDBManger.getDbHelper(DBName).Query(strSql1.ToString()).Tables[0];
        }

        /// <summary>
        /// 获取权限组列表
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetFastSetRightsGroup(string DBName)
        {
            StringBuilder strSql1 = new StringBuilder();
            strSql1.Append("select * from Belrator_LimitGroup where Deleted =0 order by xiwamaxtime ");
            return SQLDBManger.getDbHelper(DBName).Query(strSql1.ToString()).Tables[0];
        }

        /// <summary>
        /// 根据权限组id查询权限
        /// </summary>
        /// <param name="id"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetRightsByRightsGroupId(string id, string DBName)
        {
            id = EscapeSqlText(id);
            StringBuilder strSql1 = new StringBuilder();
            // Returns only the group's enabled settings (LimitValue '1'). Disabled and deleted
            // settings are left out.
            strSql1.Append(" select * from  Belrator_LimitGroupSet where limitid='"+ id +"' and deleted=0 and LimitValue='1'");
            return SQLDBManger.getDbHelper(DBName).Query(strSql1.ToString()).Tables[0];
        }

        /// <summary>
        /// 组装快速分配权限组的sql
        /// </summary>
        /// <param name="userid">工号</param>
        /// <param name="limitType">类型</param>
        /// <param name="limitValue">1开启2关闭</param>
        /// <returns></returns>
        public override string AddFastSetRightsGroup(string userid, string limitType, string limitValue)
        {
            userid = EscapeSqlText(userid);
            limitType = EscapeSqlText(limitType);
            limitValue = EscapeSqlText(limitValue);
            StringBuilder strSql1 = new StringBuilder();
            // "all" updates every limit row of the user. Any other value updates only rows of that
            // limit type. For example, user 1002 with type X and value 1 builds " update
            // Belrator_UserLimit set limitvalue='1' where typeid_='1002' and limittype='X';".
            if (limitType == "all")
            {
                strSql1.Append(" update Belrator_UserLimit set limitvalue='" + limitValue + "' where typeid_='" + userid + "' ;");
            }
            else
            {
                strSql1.Append(" update Belrator_UserLimit set limitvalue='" + limitValue + "' where typeid_='" + userid + "' and limittype='" + limitType + "';");
            }
            // Only the text is returned. Each piece ends in ';', so several results can be
            // concatenated into one batch.
            return strSql1.ToString();
        }

        /// <summary>
        /// Runs sql unchanged. The values inside it are escaped only if the text was built by
        /// AddFastSetRightsGroup.
        /// </summary>
        public override int UpdateFastSetRightsGroup(string sql, string DBName)
        {
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
        }

        /// <summary>
        /// 获取价格权限列表
        /// </summary>
        /// <param name="userid">工号</param>
        /// <param name="DBName">login码</param>
        /// <returns></returns>
        public override DataTable GetWLTPriceRightsList(string userid,string DBName)
        {
            userid = EscapeSqlText(userid);
            StringBuilder strSql1 = new StringBuilder();
            // Lists each price type once, with isused '1' when its PriceTypeID appears in the
            // user's price limits and '0' otherwise. The outer group by folds duplicate rows into
            // one.
            strSql1.Append("select s.PriceType,s.FullName,s.isused  from (select PriceType,FullName,'1' as isused from Belrator_PriceType where  PriceTypeID  in (select PriceType from Belrator_UserPriceLimit where Loginid='"+userid+"') union all  select PriceType,FullName,'0' as isused from Belrator_PriceType where PriceTypeID not in     (select PriceType from Belrator_UserPriceLimit where LoginID='"+userid+"')  ) s  group by s.PriceType,s.FullName,s.isused   ");
            return SQLDBManger.getDbHelper(DBName).Query(strSql1.ToString()).Tables[0];
        }

        /// <summary>
        /// 修改价格权限
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="pricetypeid"></param>
        /// <param name="pricetypename"></param>
        /// <param name="operation"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int UpdateWLTPriceRights(string userid, string pricetypeid, string pricetypename, string operation, string DBName)
        {
            userid = EscapeSqlText(userid);
            pricetypeid = EscapeSqlText(pricetypeid);
            pricetypename = EscapeSqlText(pricetypename);
            StringBuilder strSql1 = new StringBuilder();
            // Only the exact text "check" inserts; any other operation deletes. The insert does
            // not check for an existing row, so checking twice stores two rows.
            // GetWLTPriceRightsList's grouping hides those duplicates.
            if (operation == "check")
            {
                strSql1.Append("  insert into  Belrator_UserPriceLimit(LOGINID,pricetype,fullname ) values ('" + userid + "','" + pricetypeid + "','" + pricetypename + "');");
            }
            else
            {
                strSql1.Append(" delete from Belrator_UserPriceLimit where LOGINID='" + userid + "' and PriceType='" + pricetypeid + "';");
            }
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql1.ToString());
        }

        /// <summary>
        /// 获取查看商品权限设置信息
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetFastSetCommoditiesRights(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from Belrator_PtypeGroup where Deleted=0 ");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 获取商品权限列表
        /// </summary>
        /// <param name="sqlWhere"></param>
        /// <param name="order"></param>
        /// <param name="ParId"></param>
        /// <param name="UserId"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetWLTCommoditiesRightsList(string sqlWhere, string order, string ParId, string UserId, string DBName)
        {
            ParId = EscapeSqlText(ParId);
            UserId = EscapeSqlText(UserId);
            string strSql = "";
            string strwhere1 = "";
            string strname = "";
            string strsonnum = "";
            string carfullname = "";       
            string strusercode = "";
            // A non-empty ParId lists that node's children, and an empty one lists the top level.
            // A null ParId stays null after escaping, passes the != "" test and concatenates as
            // "and p.ParId=''", so it does not select the top level.
            if (ParId != "")
            {
                strwhere1 = " and p.ParId='" + ParId + "'";
            }
            if (ParId == "")
            {
                strwhere1 = " and p.leveal='1' ";
            }
            strname = "P.typeid  ";
            strsonnum = "P.sonnum ";
            carfullname = "fullname ";
            strusercode = "usercode";

            // For user "00001", every row is returned with PZT '2', whatever that user's right
            // rows contain.
            if (UserId == "00001")
            {
                // Ptypeid and PCode are both aliases of the same typeid column.
                strSql = string.Format(@"select  P.typeid , parid," + strsonnum + " Psonnum," + strusercode + " Pusercode," + strname + " PCode," + strname + " Ptypeid, " + carfullname + " Pfullname, PZT='2' from Ptype P left join Belrator_PRight T on T.RightID=" + strname + " and  t.etypeid='" + UserId + "' where p.deleted!='1' " + strwhere1 + " order by " + strusercode);
            }
            else
            {
                // The user's RState on the root right '00000' decides the branch. "2" marks every
                // row '2' and "0" marks every row empty. Any other value reads each row's own
                // RState through the left join, and that value is null where no right row exists.
                string strS = "Select RState From Belrator_PRight where etypeid='" + UserId + "' and RightId='00000'";
                string strV = SQLDBManger.getDbHelper(DBName).sqltoname(strS, 0);
                if (strV == "2")
                {
                    strSql = string.Format(@"select P.typeid , parid, " + strname + " Ptypeid, " + strsonnum + " Psonnum," + strusercode + " Pusercode," + strname + " PCode," + carfullname + " Pfullname,PZT='2' from Ptype P where p.deleted!='1' " + strwhere1 + " order by " + strusercode);
                }
                else if (strV == "0")
                {
                    strSql = string.Format(@"select  P.typeid , parid, " + strname + " Ptypeid, " + strsonnum + " Psonnum," + strusercode + " Pusercode," + strname + " PCode," + carfullname + " Pfullname,PZT='' from Ptype P where p.deleted!='1' " + strwhere1 + " order by " + strusercode);
                }
                else
                {
                    strSql = string.Format(@"select  P.typeid , parid, " + strname + " Ptypeid, " + strsonnum + " Psonnum," + strusercode + " Pusercode," + strname + " PCode," + carfullname + " Pfullname,T.RState PZT from Ptype P left join Belrator_PRight T on T.RightID=" + strname + " and  t.etypeid='" + UserId + "' where p.deleted!='1' " + strwhere1 + " order by " + strusercode);
                }
            }
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// 根据权限组查询商品权限
        /// </summary>
        /// <param name="PtypeCode"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetCommoditiesByGroup(string PtypeCode, string DBName)
        {
            PtypeCode = EscapeSqlText(PtypeCode);
            StringBuilder strSql1 = new StringBuilder();
            strSql1.Append(string.Format("  select * from Belrator_PtypeGroupSet where PtypeId='{0}' and Deleted='0'",PtypeCode));
            return SQLDBManger.getDbHelper(DBName).Query(strSql1.ToString()).Tables[0];
        }

        /// <summary>
        /// 修改商品权限
        /// </summary>
        /// <param name="EditionName"></param>
        /// <param name="PCode"></param>
        /// <param name="PZT"></param>
        /// <param name="UserId"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int UpdateWLTCommoditiesRights(string EditionName, string PCode, string PZT, string UserId, string DBName)
        {
            string n = "P";
            // All five values go to the stored procedure as SqlParameters, so they are not escaped
            // or concatenated. RightMode "P" selects product rights; the company method passes "B"
            // and the warehouse method passes "K".
            SqlParameter[] parameters1 = {
                                                  new SqlParameter("@RightMode",n) ,new SqlParameter("@ETypeID",UserId)
                                              ,new SqlParameter("@szTypeID", PCode),new SqlParameter("@RState",PZT)
                                              ,new SqlParameter("@EditionName",EditionName)};
            bool s = SQLDBManger.getDbHelper(DBName).IsRunProcedure("Belrator_SetBaseRight", parameters1);
            // The procedure's success flag is mapped to 1, and failure is mapped to 0.
            if (s) { return 1; }
            else { return 0; }
        }

        /// <summary>
        /// 返回权限列表设置
        /// </summary>
        /// <param name="sqlWhere"></param>
        /// <param name="order"></param>
        /// <param name="ParId"></param>
        /// <param name="UserId"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetWTCompaniesRights(string sqlWhere, string order, string ParId, string UserId, string DBName)
        {
            ParId = EscapeSqlText(ParId);
            UserId = EscapeSqlText(UserId);
            string strSql = "";
            string strwhere1 = "";
            string strname = "";
            string strsonnum = "";
            string carfullname = "";
            string strusercode = "";
            // Uses the same ParId rule as the product list, applied to Btype through alias b,
            // including the behaviour where null is treated as an empty parent id.
            if (ParId != "")
            {
                strwhere1 = " and b.ParId='" + ParId + "'";
            }
            if (ParId == "")
            {
                strwhere1 = " and b.leveal='1' ";
            }
            strname = "B.typeid  ";
            strsonnum = "B.sonnum ";
            carfullname = "fullname ";
            strusercode = "usercode";
            // Follows the same root-RState branching as the product list, but reads
            // Belrator_BRight and the Btype rows.
            if (UserId == "00001")
            {
                strSql = string.Format(@"select B.typeid,parid , " + strname + "Ptypeid, " + strsonnum + " Psonnum," + strusercode + " Pusercode," + strname + " PCode," + carfullname + " Pfullname,PZT='2' from Btype B left join Belrator_BRight T on T.RightID=" + strname + "  and  t.etypeid='" + UserId + "' where B.deleted!='1' " + strwhere1 + " order by " + strusercode);
            }
            else
            {
                string strS = "Select RState From Belrator_BRight where etypeid='" + UserId + "' and RightId='00000'";
                string strV = SQLDBManger.getDbHelper(DBName).sqltoname(strS, 0);
                if (strV == "2")
                {
                    strSql = string.Format(@"select  B.typeid, parid, " + strname + "Ptypeid, " + strsonnum + " Psonnum," + strusercode + " Pusercode," + strname + " PCode," + carfullname + " Pfullname,PZT='2' from Btype B where B.deleted!='1' " + strwhere1 + " order by " + strusercode);
                }
                else if (strV == "0")
                {
                    strSql = string.Format(@"select  B.typeid, parid, " + strname + "Ptypeid, " + strsonnum + " Psonnum," + strusercode + " Pusercode," + strname + " PCode," + carfullname + " Pfullname,PZT='' from Btype B where B.deleted!='1' " + strwhere1 + " order by " + strusercode);
                }
                else
                {
                    strSql = string.Format(@"select  B.typeid,parid , " + strname + "Ptypeid, " + strsonnum + " Psonnum," + strusercode + " Pusercode," + strname + " PCode," + carfullname + " Pfullname,T.RState PZT from Btype B left join Belrator_BRight T on T.RightID=" + strname + " and  t.etypeid='" + UserId + "' where B.deleted!='1' " + strwhere1 + " order by " + strusercode);
                }
            }
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// 编辑往来单位权限
        /// </summary>
        /// <param name="EditionName"></param>
        /// <param name="BCode"></param>
        /// <param name="BZT"></param>
        /// <param name="UserId"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int UpdateWLTCompaniesRights(string EditionName, string BCode, string BZT, string UserId, string DBName)
        {
            string b = "B";
            // Uses the same procedure as product rights with RightMode "B". The return value is 1
            // on success and 0 otherwise.
            SqlParameter[] parameters2 = {
                                                  new SqlParameter("@RightMode",b) ,new SqlParameter("@ETypeID",UserId)
                                             ,new SqlParameter("@szTypeID",BCode),new SqlParameter("@RState",BZT)
                                             ,new SqlParameter("@EditionName",EditionName)};
            bool t = SQLDBManger.getDbHelper(DBName).IsRunProcedure("Belrator_SetBaseRight", parameters2);
            if (t) { return 1; }
            else { return 0; }
        }

        /// <summary>
        /// 获取仓库权限设置列表
        /// </summary>
        /// <param name="sqlWhere"></param>
        /// <param name="order"></param>
        /// <param name="ParId"></param>
        /// <param name="UserId"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetWLTWarehousesRights(string sqlWhere, string order, string ParId, string UserId, string DBName)
        {
            ParId = EscapeSqlText(ParId);
            UserId = EscapeSqlText(UserId);
            string strSql = "";
            string strwhere1 = "";
            string strname = "";
            string strsonnum = "";
            string carfullname = "";
            string strusercode = "";
            if (ParId != "")
            {
                // Uses the same ParId rule, applied to Stock through alias k.
                strwhere1 = " and k.ParId='" + ParId + "'";
            }
            if (ParId == "")
            {
                strwhere1 = " and k.leveal='1' ";
            }
            strname = "K.typeid  ";
            strsonnum = "K.sonnum ";
            carfullname = "fullname ";
            strusercode = "usercode";
            // Follows the same branching on the root right '00000' as the other two trees, but
            // reads Belrator_KRight and the Stock rows.
            if (UserId == "00001")
            {
                strSql = string.Format(@"select  K.typeid, parid, " + strname + " Ptypeid," + strsonnum + " PSonnum," + strusercode + " Pusercode," + strname + " PCode," + carfullname + " Pfullname, PZT='2'  from Stock K left join Belrator_KRight T on T.RightID=" + strname + " and   t.etypeid='" + UserId + "' where K.deleted!='1' " + strwhere1 + " order by " + strusercode);
            }
            else
            {
                string strS = "Select RState From Belrator_KRight where etypeid='" + UserId + "' and RightId='00000'";
                string strV = SQLDBManger.getDbHelper(DBName).sqltoname(strS, 0);
                if (strV == "2")
                {
                    strSql = string.Format(@"select K.typeid,parid ," + strname + " Ptypeid," + strsonnum + " PSonnum," + strusercode + " Pusercode," + strname + " PCode," + carfullname + " Pfullname,PZT='2' from Stock K where K.deleted!='1' " + strwhere1 + " order by " + strusercode);
                }
                else if (strV == "0")
                {
                    strSql = string.Format(@"select K.typeid,parid, " + strname + " Ptypeid," + strsonnum + " PSonnum," + strusercode + " Pusercode," + strname + " PCode," + carfullname + " Pfullname,PZT='' from Stock K where K.deleted!='1' " + strwhere1 + " order by " + strusercode);
                }
                else
                {
                    strSql = string.Format(@"select  K.typeid,parid, " + strname + " Ptypeid," + strsonnum + " PSonnum," + strusercode + " Pusercode," + strname + " PCode," + carfullname + " Pfullname,T.RState PZT  from Stock K left join Belrator_KRight T on T.RightID=" + strname + " and   t.etypeid='" + UserId + "' where K.deleted!='1' " + strwhere1 + " order by " + strusercode);
                }                
            }
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// 编辑仓库权限
        /// </summary>
        /// <param name="EditionName"></param>
        /// <param name="SCode"></param>
        /// <param name="SZT"></param>
        /// <param name="UserId"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int UpdateWLTWarehousesRights(string EditionName, string SCode, string SZT, string UserId, string DBName)
        {
            string k = "K";
            // Uses the same procedure with RightMode "K". The return value is 1 on success and 0
            // otherwise.
            SqlParameter[] parameters2 = {
                                                  new SqlParameter("@RightMode",k) ,new SqlParameter("@ETypeID",UserId)
                                             ,new SqlParameter("@szTypeID",SCode),new SqlParameter("@RState",SZT)
                                             ,new SqlParameter("@EditionName",EditionName)};
            bool t = SQLDBManger.getDbHelper(DBName).IsRunProcedure("Belrator_SetBaseRight", parameters2);
            if (t) { return 1; }
            else { return 0; }
        }
    }
}
