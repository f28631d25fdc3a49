/*
 * Builds SQL text for one edition's overrides and runs it against the database chosen by DBName
 * through SQLDBManger.getDbHelper. It covers customer selection for call plans, rows of the
 * DealersSysdata settings table (including home-page image and logo entries), and tree or list
 * lookups for goods, stock, employees and users. Query results come back as the first table of the
 * returned set, and updates and deletes report the helper's row count. The tree lookups share one
 * pattern: a parent-id filter that defaults to '00000' and is replaced entirely when a search term
 * is given. Paged stock lookups each have a count method built on the same filter, and the branch
 * methods return empty results.
 */
using DBUtility.DBManager;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Data;
namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 转101版本
    /// </summary>
    public partial class LanriRix : BaseWEBEditionName
    {

        #region 12、电话通知计划相关

        /// <summary>
        /// 获取选定客户By最终目标客户
        /// </summary>
        /// <param name="customerid">选定客户（格式：编号1，0编号1，0;编号2，1编号2，1;）</param>
        /// <param name="billid">客户拜访计划单号</param>
        /// <param name="DBName">连接数据库名称</param>
        /// <returns></returns>
        public override DataTable GetSelectCustomersToSimple(string customerid, string billid, string DBName)
        {
            // The array sized from customerid.Length is only a placeholder. When customerid is
            // non-empty, Split replaces it. When customerid is empty, the array has length 0, so
            // the loop adds nothing and the " 1=1 or" seed makes the filter match every customer.
            string[] parentIds = new string[customerid.Length];
            string where = string.Empty;
            if (!string.IsNullOrEmpty(customerid))
            {
                // RemoveEmptyEntries drops the piece after a trailing ';', so "00001,0;00002,1;"
                // gives two entries, "00001,0" and "00002,1".
                parentIds = customerid.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            }
            else
            {
                where = " 1=1 or";
            }
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < parentIds.Length; i++)
            {
                // Each entry must have the form "id,flag", because temp[1] is read without a
                // length check. A flag of "0" gives a plain prefix match, so "00002,0" adds
                // "c.btypeid like '00002%' or". Any other flag appends a '0' before the wildcard,
                // so "00002,1" adds "like '000020%'".
                string[] temp = parentIds[i].Split(',');
                if (temp[1] == "0")//树节点未勾选子
                {
                    where += " c.btypeid like '" + SqlEscape(temp[0]) + "%' or";
                }
                else//树节点勾选子
                {
                    // The id "00000" with a non-"0" flag is handled on its own and becomes the
                    // prefix '0000%' instead of '000000%'.
                    if (temp[0] == "00000")
                    {
                        where += " c.btypeid like '0000%' or";
                    }
                    else
                    {
                        where += " c.btypeid like '" + SqlEscape(temp[0]) + "0%' or";
                    }
                }
            }
            where = where.Remove(where.Length - 2, 2);//去掉最后的or
            // Each OR'd prefix clause ends in " or", and the Remove just above strips the last two
            // characters of that trailing "or" before the filter is wrapped in parentheses here.
            builder.Append(" select c.btypeid  btypeid,c.bfullname bfullname,c.busercode usercode,c.area address  ");
            // Keeps only rows that are not deleted, not stopped and have bsonnum=0, that match one
            // of the prefixes, and whose ids are not already in the plan list table under billid.
            // Repeated calls for the same bill therefore never return a customer twice.
            builder.Append(" from btype c left join AreaType on  c.AreaTypeID=AreaType.rtypeId left join  Belrator_CustomerUnionType ct on ct.BTypeid=c.btypeid left join   Belrator_CustomerSetType typee on typee.TypeId_=ct.TypeID left join Belrator_Latitude la on la.Btypeid=c.btypeid   where   c.deleted=0 and c.isstop=0 and  c.bsonnum=0 and (" + where + ")  and c.btypeid  not in (select customerid from Belrator_EmBaiCusPlan_list where billid='" + SqlEscape(billid) + "')");

            // Only the first table of the result set is returned, with the columns aliased in the
            // select above.
            return SQLDBManger.getDbHelper(DBName).Query(builder.ToString()).Tables[0];
        }
        /// <summary>
        /// 清除未保存计划表客户
        /// </summary>
        /// <param name="count">数量</param>
        /// <param name="issave">是否保存标志yes、no</param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int DelNoSaveSimpleCallPlanning(string count, string issave, string DBName)
        {
            // Deletes the newest plan rows by NUM; the number of rows to delete comes from the
            // count argument.
            StringBuilder builder = new StringBuilder();
            int topCount;
            // If count is not a valid integer, TryParse leaves topCount at 0, so the subquery
            // becomes TOP 0 and nothing is deleted.
            int.TryParse(count, out topCount);
            // Only the exact string "no" takes this branch; any other value, including null, takes
            // the else branch. With NUM values 1..10 and count "3", this branch deletes rows 10, 9
            // and 8.
            if (issave == "no")
            {
                //此方法返回执行成功的条数
                builder.Append("DELETE FROM Belrator_EmBaiCusPlan WHERE NUM IN (SELECT TOP " + topCount + " NUM FROM  Belrator_EmBaiCusPlan  ORDER BY NUM DESC )");
            }
            else
            {
                // The subquery first excludes the highest NUM and then takes the next topCount
                // rows. With NUM values 1..10 and count "3", rows 9, 8 and 7 are deleted and row
                // 10 is kept.
                builder.Append("DELETE FROM Belrator_EmBaiCusPlan WHERE NUM IN (SELECT TOP " + topCount + " NUM FROM  Belrator_EmBaiCusPlan where num not in(select  max(NUM) FROM  Belrator_EmBaiCusPlan) ORDER BY NUM DESC)");
            }
            // The caller receives the helper's return value, which the comment above describes as
            // the number of rows deleted.
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(builder.ToString());
        }
        /// <summary>
        /// 获取目标客户
        /// </summary>
        /// <param name="customerid">选定客户（格式：编号1，0编号1，0;编号2，1编号2，1;）</param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetSimpleCustomeres(string customerid, string DBName)
        {
            // The placeholder array and the empty-input handling work as in
            // GetSelectCustomersToSimple: with an empty customerid no entries are parsed and " 1=1
            // or" matches everyone.
            string[] parentIds = new string[customerid.Length];
            string where = string.Empty;
            if (!string.IsNullOrEmpty(customerid))
            {
                // Splitting on ';' with RemoveEmptyEntries ignores a trailing separator.
                parentIds = customerid.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            }
            else
            {
                where = " 1=1 or";
            }
            StringBuilder builder = new StringBuilder();

            for (int i = 0; i < parentIds.Length; i++)
            {
                // Each entry needs a comma-separated flag; flag "0" gives prefix id%, and any
                // other flag gives id0%.
                string[] temp = parentIds[i].Split(',');
                if (temp[1] == "0")//树节点未勾选子
                {
                    where += " c.btypeid like '" + SqlEscape(temp[0]) + "%' or";
                }
                else//树节点勾选子
                {
                    // The id "00000" with a set flag maps to '0000%', just as in
                    // GetSelectCustomersToSimple.
                    if (temp[0] == "00000")
                    {
                        where += " c.btypeid like '0000%' or";
                    }
                    else
                    {
                        where += " c.btypeid like '" + SqlEscape(temp[0]) + "0%' or";
                    }
                }
            }
            where = where.Remove(where.Length - 2, 2);//去掉最后的or
            // Unlike GetSelectCustomersToSimple, this query also returns the area's full name as
            // Area.
            builder.Append("  select c.busercode  usercode,c.btypeid,c.bfullname bfullname,c.area address,AreaType.rfullname Area  ");
            // It has no exclusion by plan bill, so customers already on a plan are included. It
            // still requires bsonnum=0, not deleted and not stopped.
            builder.Append("  from btype c left join AreaType on  c.AreaTypeID=AreaType.rtypeId left join  Belrator_CustomerUnionType ct on ct.BTypeid=c.btypeid left join   Belrator_CustomerSetType typee on typee.TypeId_=ct.TypeID left join Belrator_Latitude la on la.Btypeid=c.btypeid   where c.bsonnum=0 and c.deleted=0 and c.isstop=0   and (" + where + ")");
            // Returns the first table of the result.
            return SQLDBManger.getDbHelper(DBName).Query(builder.ToString()).Tables[0];

        }

        #endregion

        #region 系统参数表设置

        /// <summary>
        /// 根据系统ID 获得系统字典值
        /// </summary>
        /// <returns></returns>
        public override DataTable GetDealersSysdata(string DBName)
        {
            // A union of fixed TypeName rows from the settings table. For DefaultPriceWay, a
            // non-empty TypeValues loses its first two characters, because SUBSTRING starts at
            // position 3; for example "ab123" becomes "123". Defaultpriceset loses its first six
            // characters. Both are cut to at most 20 characters, and empty values stay empty.
            StringBuilder strSql = new StringBuilder
             (@"select TypeName,FullName,TypeValues,Comment,Feld1,Feld2,Feld3 from Belrator_DealersSysdata
                                                    where TypeName in ( 'DefaultStock','UserPower','UsePriceTrack','IfNewDataUpdate')
                                                    union all SELECT TypeName,FullName,CASE WHEN TypeValues!='' THEN SUBSTRING(TypeValues,3,20) ELSE TypeValues END AS TypeValues,Comment,Feld1,Feld2,Feld3  
                                                    FROM dbo.Belrator_DealersSysdata WHERE TypeName='DefaultPriceWay'
                                                    union all SELECT TypeName,FullName,CASE WHEN TypeValues!='' THEN SUBSTRING(TypeValues,7,20) ELSE TypeValues END AS TypeValues,Comment,Feld1,Feld2,Feld3 
                                                    FROM dbo.Belrator_DealersSysdata WHERE TypeName='Defaultpriceset'
                                                    union all SELECT TypeName,FullName,TypeValues,Comment,Feld1,Feld2,Feld3 FROM dbo.Belrator_DealersSysdata WHERE TypeName='StockStandards'
                                                    union all SELECT TypeName,FullName,TypeValues,Comment,Feld1,Feld2,Feld3 FROM dbo.Belrator_DealersSysdata WHERE TypeName='IsDefaultPrice'
                                                    UNION ALL select TypeName,FullName,TypeValues,Comment,Feld1,Feld2,Feld3  from Belrator_DealersSysdata
                                                    where TypeName in ( 'UploadMainImage','UploadMainLog')");
            // A TypeName with no row simply contributes no row to the union; nothing is inserted.
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// 保存用户配置内容
        /// </summary>
        /// <returns></returns>
        public override bool SaveUserConfiguration(string DefaultStock,
            string UsePriceTrack,
            string IfNewDataUpdate,
            string DefaultPriceWay,
            string Defaultpriceset,
            string UserPower,
            string StockStandards,
            string IsDefaultPrice,
            string DBName)
        {
            // Each non-empty argument adds one UPDATE whose TypeName is the parameter's own name,
            // read through GetVarName. Renaming a parameter therefore changes which settings row
            // is updated.
            int intresult;
            // The statements are appended with no separator and sent as one batch. Null or empty
            // arguments add nothing, so their rows keep their old values.
            string strSql = "";
            if (!string.IsNullOrEmpty(DefaultStock))
            {
                // GetVarName(p => DefaultStock) yields "DefaultStock", so this updates the row
                // where TypeName='DefaultStock'.
                strSql += string.Format("update  Belrator_DealersSysdata set TypeValues='{0}' where TypeName='{1}'", SqlEscape(DefaultStock), GetVarName(p => DefaultStock));
            }
            if (!string.IsNullOrEmpty(UsePriceTrack))
            {
                strSql += string.Format("update  Belrator_DealersSysdata set TypeValues='{0}' where TypeName='{1}'", SqlEscape(UsePriceTrack), GetVarName(p => UsePriceTrack));
            }
            if (!string.IsNullOrEmpty(IfNewDataUpdate))
            {
                strSql += string.Format("update  Belrator_DealersSysdata set TypeValues='{0}' where TypeName='{1}'", SqlEscape(IfNewDataUpdate), GetVarName(p => IfNewDataUpdate));
            }
            if (!string.IsNullOrEmpty(DefaultPriceWay))
            {
                strSql += string.Format("update  Belrator_DealersSysdata set TypeValues='{0}' where TypeName='{1}'", SqlEscape(DefaultPriceWay), GetVarName(p => DefaultPriceWay));
            }
            if (!string.IsNullOrEmpty(Defaultpriceset))
            {
                strSql += string.Format("update  Belrator_DealersSysdata set TypeValues='{0}' where TypeName='{1}'", SqlEscape(Defaultpriceset), GetVarName(p => Defaultpriceset));
            }
            if (!string.IsNullOrEmpty(UserPower))
            {
                strSql += string.Format("update  Belrator_DealersSysdata set TypeValues='{0}' where TypeName='{1}'", SqlEscape(UserPower), GetVarName(p => UserPower));
            }
            if (!string.IsNullOrEmpty(StockStandards))
            {
                strSql += string.Format("update  Belrator_DealersSysdata set TypeValues='{0}' where TypeName='{1}'", SqlEscape(StockStandards), GetVarName(p => StockStandards));
            }
            if (!string.IsNullOrEmpty(IsDefaultPrice))
            {
                strSql += string.Format("update  Belrator_DealersSysdata set TypeValues='{0}' where TypeName='{1}'", SqlEscape(IsDefaultPrice), GetVarName(p => IsDefaultPrice));
            }
            // All the appended updates run in a single call to the helper.
            intresult = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql);
            // Returns true when the helper's return value is positive.
            if (intresult > 0)
                return true;
            else
                return false;
        }
        /// <summary>  
        /// 获取变量字符串  
        /// </summary>  
        /// <param name="exp"></param>  
        /// <returns></returns>  
        public override string GetVarName(Expression<Func<string, string>> exp)
        {
            // The cast needs the lambda body to be a member access. A captured local or parameter
            // compiles to a field on a closure class, so Member.Name gives the variable's name.
            // Any other kind of body throws InvalidCastException.
            MemberExpression body = (MemberExpression)exp.Body;
            return body.Member.Name;
        }
        #endregion

        #region 系统设置-图片
        /// <summary>
        /// 更新首页图片
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public override bool UpdateMainImage(string DBName, string path)
        {
            // The path is stored in TypeValues of the UploadMainImage row, which GetDealersSysdata
            // also returns.
            string strSql = "UPDATE Belrator_DealersSysdata SET TypeValues='" + SqlEscape(path) + "' WHERE TypeName='UploadMainImage'";
            // Returns true when the helper's return value is positive.
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0 ? true : false;
        }
        /// <summary>
        /// 获取首页图片路径
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable seleceMainImage(string DBName)
        {
            // Reads only the three file-name fields that LoadMainImage writes, not the TypeValues
            // path.
            string strSql = "select Feld1,Feld2,Feld3 from Belrator_DealersSysdata  WHERE TypeName='UploadMainImage'";
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }
        /// <summary>
        /// 上传图片
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="intfile"></param>
        /// <returns></returns>
        public override bool LoadMainImage(string DBName, int intfile)
        {
            // The value 1, 2 or 3 fills Feld1 up to that field with DBName plus the slot number
            // plus ".jpg" and blanks the rest. For example, DBName "shop" with intfile 2 gives
            // 'shop1.jpg', 'shop2.jpg' and ''. The value 0 clears all three fields, and any other
            // value returns false without touching the database.
            if (intfile == 1)
            {
                // SqlEscape(DBName) + 1 is string concatenation, so the digit is appended to the
                // name rather than added.
                string strSql = "update Belrator_DealersSysdata set Feld1='" + SqlEscape(DBName) + 1 + ".jpg',Feld2='',Feld3='' WHERE TypeName='UploadMainImage'";
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0 ? true : false;
            }
            else if (intfile == 2)
            {
                string strSql = "update Belrator_DealersSysdata set Feld1='" + SqlEscape(DBName) + 1 + ".jpg',Feld2='" + SqlEscape(DBName) + 2 + ".jpg',Feld3='' WHERE TypeName='UploadMainImage'";
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0 ? true : false;
            }
            else if (intfile == 3)
            {
                string strSql = "update Belrator_DealersSysdata set Feld1='" + SqlEscape(DBName) + 1 + ".jpg',Feld2='" + SqlEscape(DBName) + 2 + ".jpg',Feld3='" + SqlEscape(DBName) + 3 + ".jpg' WHERE TypeName='UploadMainImage'";
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0 ? true : false;
            }
            else if (intfile == 0)//清空数据
            {
                // Clears only the three file-name fields; the TypeValues path set by
                // UpdateMainImage is left as it is.
                string strSql = "update Belrator_DealersSysdata set Feld1='',Feld2='',Feld3='' WHERE TypeName='UploadMainImage'";
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0 ? true : false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 更新公司Log路径
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public override bool UpdateMainLog(string DBName, string path)
        {
            // The logo path lives in TypeValues of the UploadMainLog row, which GetDealersSysdata
            // returns.
            string strSql = "UPDATE Belrator_DealersSysdata SET TypeValues='" + SqlEscape(path) + "' WHERE TypeName='UploadMainLog'";
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0 ? true : false;
        }
        /// <summary>
        /// 删除企业LOGO
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool DelUplodaLogoImg(string DBName)
        {
            // The row itself is kept and only its value is emptied, so readers get an empty string
            // rather than a missing row.
            string strSql = "UPDATE Belrator_DealersSysdata SET TypeValues='' WHERE TypeName='UploadMainLog'";
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0 ? true : false;
        }
        #endregion

        #region 货品
        #region 货品树节点
        /// <summary>
        /// 获取货品列表
        /// </summary>
        /// <param name="aSel"></param>
        /// <param name="aCondition"></param>
        /// <param name="parid"></param>
        /// <returns></returns>
        public override DataTable GetPtypeList(string aSel, string aCondition, string parid, string DBName)
        {
            // The filter starts with the parent id; a null or empty parid falls back to the root
            // value '00000'.
            string strWhere = string.Empty;
            if (!string.IsNullOrEmpty(parid))
            {
                if (parid.Length > 0)
                {
                    strWhere = " and parid='" + SqlEscape(parid) + "' ";
                }
            }
            else
            {
                strWhere = " and parid='00000' ";
            }

            // A search needs both aSel and aCondition. Values "0", "1" and "2" search the code,
            // full name or name-spelling column and replace the parent filter. The search then
            // spans the whole table but only returns rows with pSonnum='0'. Any other aSel keeps
            // the parent filter.
            if (!string.IsNullOrEmpty(aSel) && !string.IsNullOrEmpty(aCondition))
            {
                if (aSel == "0")
                {
                    strWhere = " and  pUserCode like '%" + SqlEscape(aCondition.Trim()) + "%' and  pSonnum ='0' ";
                }
                else if (aSel == "1")
                {
                    strWhere = " and pFullName like '%" + SqlEscape(aCondition.Trim()) + "%' and  pSonnum ='0'  ";
                }
                else if (aSel == "2")
                {
                    strWhere = " and pnamepy like '%" + SqlEscape(aCondition.Trim()) + "%'  and  pSonnum ='0' ";
                }
            }
            // Only rows that are not stopped are returned, ordered by ptypeid.
            string strSql = " SELECT  ptypeId as typeId, ParId, pSonnum Sonnum, Soncount, pUserCode UserCode, pFullName  FullName,Standard, Type FROM PType   where isStop=0 and 1=1" + strWhere + " order by ptypeid asc;";
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }
        #endregion
        #endregion

        #region 库存

        /// <summary>
        /// //根据选择获得仓库资料
        /// </summary>
        public override DataTable GetStore(string selType, string nameORcode, int pagesize, int page, string parid, string DBName)
        {
            // A null or empty parid means the root level '00000'.
            string strWhere = "";
            if (string.IsNullOrEmpty(parid))
            {
                strWhere = " and  parid ='00000'";
            }
            else
            {
                strWhere = " and  parid ='" + SqlEscape(parid) + "'";
            }
            // A search term replaces the parent filter, so the search covers every level but
            // returns only rows with ksonnum='0'. A selType of "1" searches the code, and any
            // other value searches the name.
            if (!string.IsNullOrEmpty(nameORcode))
            {
                if (selType == "1")
                {
                    strWhere = string.Format("  and kUserCode like '%{0}%'  and ksonnum='0'", SqlEscape(nameORcode));
                }
                else
                {
                    strWhere = string.Format("  and kFullName like '%{0}%'  and ksonnum='0'", SqlEscape(nameORcode));
                }
            }
            StringBuilder strSql = new StringBuilder();
            // Paging skips the first {2} rows by ktypeId and then takes {1} rows, so page is used
            // as the number of rows to skip. For example, pagesize 10 with page 20 returns rows
            // 21–30. The same strWhere goes into both the outer query and the subquery, so the
            // rows match.
            strSql.Append(string.Format(@"select top {1} ktypeId typeId,parid,soncount,ksonnum sonnum,kFullName FullName,kUserCode UserCode 
                                                        from Stock 
                                            where deleted='0' {0} and  ktypeid NOT IN 
                                            (
	                                            select top {2} ktypeid
		                                            from Stock 
	                                            where deleted='0' {0}  order by ktypeId
                                            )order by ktypeId", strWhere, pagesize, page));

            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// 获得仓库数据档案总行数
        /// </summary>
        public override int GetStoreCount(string selType, string nameORcode, string parid, string DBName)
        {
            // Counts the rows that GetStore pages through, using the same parent-or-search filter.
            string strSql = "";
            string strWhere = "";
            if (string.IsNullOrEmpty(parid))
            {
                strWhere = " and  parid ='00000'";
            }
            else
            {
                strWhere = " and  parid ='" + SqlEscape(parid) + "'";
            }

            // Unlike GetStore, only selType "1" (code) and "2" (name) replace the parent filter;
            // any other value keeps the parent filter.
            if (!string.IsNullOrEmpty(nameORcode))
            {
                if (selType == "1")
                {
                    strWhere = " and  kusercode like '%" + SqlEscape(nameORcode) + "%' and ksonnum='0'";
                }
                else if (selType == "2")
                {
                    strWhere = " and  kfullname like '%" + SqlEscape(nameORcode) + "%' and ksonnum='0'";
                }
            }
            // Only rows with deleted='0' are counted.
            strSql += "select count(*)  from Stock   where 1=1 and deleted='0'" + strWhere + " ";
            // GetFirstCell returns the single count value, which is converted to int.
            return Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(strSql));
        }

        /// <summary>
        /// 获取指定仓库的上级仓库实体列表
        /// </summary>
        /// <param name="pagesize">每页行数</param>
        /// <param name="page">当前页码</param>
        /// <param name="parid">父节点ID</param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetStoreBack(int pagesize, int page, string parid, string DBName)
        {
            // Returns the rows that share a parent with the stock whose ktypeid equals parid,
            // which is that node's own level. It pages like GetStore: skip {1} rows by ktypeId,
            // then take {0}. Unlike GetStore, this query has no deleted filter.
            string strSql = string.Format(@"select top {0} ktypeId typeId,parid,soncount,ksonnum sonnum,kFullName FullName,kUserCode UserCode 
	                                        from Stock  
                                        where parid in (select parid from Stock  where ktypeid='{2}') AND ktypeId NOT IN 
                                                (
                                                    select top {1} ktypeId
	                                                    from Stock  
                                                    where parid in (select parid from Stock  where ktypeid='{2}') order by ktypeId
                                                ) order by ktypeId", pagesize, page, SqlEscape(parid));


            // Returns the first table of the result.
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// 获取指定仓库的上级仓库的总行数
        /// </summary>
        /// <param name="parid"></param>
        /// <returns></returns>
        public override int GetStoreCountBack(string parid, string DBName)
        {
            string strSql = "";
            // Counts the same sibling set that GetStoreBack pages, with no deleted filter.
            strSql += "select count(*)  from Stock  where parid in (select parid from Stock  where ktypeid='" + SqlEscape(parid) + "') ";
            return Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(strSql));
        }

        #endregion

        #region 分支机构

        /// <summary>
        /// 获得分支机构资料
        /// </summary>
        public override DataTable GetBranch(string selType, string nameORcode, int pagesize, int page, string parid, string DBName)
        {
            // Ignores every argument and returns an empty table with no columns.
            return new DataTable();
        }

        /// <summary>
        /// 获得分支机构总行数
        /// </summary>
        public override int GetBranchCount(string selType, string nameORcode, string parid, string DBName)
        {
            // Always returns zero, whatever the arguments.
            return 0;
        }

        /// <summary>
        /// 获取指定分支机构的上级列表
        /// </summary>
        public override DataTable GetBranchBack(int pagesize, int page, string parid, string DBName)
        {
            // Ignores every argument and returns an empty table.
            return new DataTable();
        }

        /// <summary>
        /// 获取指定分支机构的上级总行数
        /// </summary>
        public override int GetBranchCountBack(string parid, string DBName)
        {
            // Always returns zero.
            return 0;
        }

        #endregion

        #region 人员管理

        /// <summary>
        ///human树节点
        /// </summary>
        /// <param name="parid"></param>
        /// <returns></returns>
        public override DataTable GetEmployeeList(string aSel, string aCondition, string parid, string DBName)
        {
            // The filter starts with the parent id, and a null or empty parid means the root
            // '00000'.
            string strWhere = string.Empty;
            if (!string.IsNullOrEmpty(parid))
            {
                if (parid.Length > 0)
                {
                    strWhere = " and parid='" + SqlEscape(parid) + "' ";
                }
            }
            else
            {
                strWhere = " and parid='00000' ";
            }
            // A non-empty aCondition with aSel "0" (code) or "1" (name) replaces the parent
            // filter. No sonnum or deleted condition is added, so the search covers every employee
            // row, group rows included.
            if (aSel == "0" && aCondition != "")
            {
                strWhere = " and  eusercode like '%" + SqlEscape(aCondition) + "%' ";
            }
            else if (aSel == "1" && aCondition != "")
            {
                strWhere = " and  efullname like '%" + SqlEscape(aCondition) + "%' ";
            }
            // Sorting is left to the database, because no ORDER BY is added.
            string strSql = " select etypeId typeId, ParId,eSonnum Sonnum, Soncount,eUserCode UserCode,eFullName FullName ,ecomment comment from employee where 1=1  " + strWhere;
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// Returns only employees that have a matching LOGINUSER row, joined on ETYPEID, and that
        /// are not deleted.
        /// </summary>
        public override DataTable GetOriginatorSList(string aSel, string aCondition, string DBName)
        {
            string strWhere = string.Empty;
            // aSel "0" filters on code and "1" on full name; any other value adds no filter and
            // returns every such employee. An empty aCondition gives LIKE '%%', which matches
            // every non-null value.
            if (aSel == "0")
            {
                strWhere += " AND  EUSERCODE LIKE '%" + SqlEscape(aCondition) + "%' ";
            }
            else if (aSel == "1")
            {
                strWhere += " AND  EFULLNAME LIKE '%" + SqlEscape(aCondition) + "%' ";
            }
            string strSql = " SELECT B.ETYPEID TYPEID,C.EFULLNAME AS FULLNAME,ECOMMENT COMMENT,C.EUSERCODE USERCODE FROM LOGINUSER B,EMPLOYEE C WHERE  C.ETYPEID=B.ETYPEID AND C.DELETED=0   " + strWhere;
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }
        #endregion

        #region 系统设置
        /// <summary>
        /// 用户管理查询数据
        /// </summary>
        public override DataTable GetUserListMore(string aSel, string aCondition, string strWhere, string DBName)
        {
            // aSel "0" searches LoginID and "1" searches LoginName; any other value leaves the
            // list unfiltered apart from the fixed conditions.
            string strWheres = string.Empty;
            if (aSel == "0")
            {
                strWheres += " and  LoginID like '%" + SqlEscape(aCondition) + "%' ";
            }
            else if (aSel == "1")
            {
                strWheres += " and  LoginName like '%" + SqlEscape(aCondition) + "%' ";
            }

            // sonnum is the constant '0', so every user looks like a leaf row to tree consumers,
            // and LoginID is also returned as usercode. Only users that are active, not deleted
            // and have a non-empty LoginID are listed.
            string strSql = "  select '0' sonnum,LoginID,LoginID usercode,LoginName fullname,TypeID_,FullName,ETypeID_,EFullName,IsStop,Deleted from Belrator_User where IsStop='0' and Deleted='0'   and LoginID!=''   " + strWheres;
            // strWhere is appended as given, so it must be complete clause text that starts with
            // something like " and ...". A null strWhere passes this check, and the ?? then
            // appends nothing.
            if (strWhere != "")
            {
                strSql += strWhere ?? "";
            }
            // Returns the first table of the result.
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }
        #endregion
       
    }
}
