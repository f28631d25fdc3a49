/*
 * Reads and writes settings rows of Belrator_DealersSysdata, which are keyed by TypeName and hold
 * values in TypeValues or Feld1–Feld3. It also lists and counts records from PType, Stock, stype,
 * employee, LOGINUSER and Belrator_User. Each method builds one SQL string by concatenation, with
 * caller text passed through SqlEscape, and runs it on the helper that
 * DBManager.SQLDBManger.getDbHelper returns for DBName. Write methods turn the helper's
 * affected-row count into a bool. Each paged list method has a count method that builds the same
 * filter, so callers can size pages from the count.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

/// <summary>
/// 食品V8.1
/// 定制日期:2016年9月8日
/// </summary>
namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlEscape(string value)
        {
            // A null value stays null. Otherwise each single quote is doubled, so "O'Brien"
            // becomes "O''Brien" and the quote stays inside the surrounding '...' literal instead
            // of ending it.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 保存设置
        /// </summary>
        /// <returns></returns>
        public override bool SaveUserConfiguration(string DefaultStock, string UsePriceTrack, string IfNewDataUpdate, string DefaultPriceWay, string Defaultpriceset, string UserPower, string StockStandards, string IsDefaultPrice, string DBName)
        {
            // SqlUp collects one UPDATE per non-empty argument, joined back to back with no
            // separator. Null or empty arguments are skipped, so their settings rows keep their
            // current values. If every argument is empty, an empty string is still passed to
            // ExcueNoQuery.
            string SqlUp = "";

            if (!string.IsNullOrEmpty(DefaultStock))
            {
                // The row key comes from GetVarName(p => DefaultStock), which returns the
                // parameter name "DefaultStock". Renaming any parameter of this method therefore
                // changes which TypeName row it updates.
                SqlUp = SqlUp + string.Format("update  Belrator_DealersSysdata set TypeValues='{0}' where TypeName='{1}'", SqlEscape(DefaultStock), GetVarName(p => DefaultStock));
            }
            if (!string.IsNullOrEmpty(UsePriceTrack))
            {
                SqlUp = SqlUp + string.Format("update  Belrator_DealersSysdata set TypeValues='{0}' where TypeName='{1}'", SqlEscape(UsePriceTrack), GetVarName(p => UsePriceTrack));
            }
            if (!string.IsNullOrEmpty(IfNewDataUpdate))
            {
                SqlUp = SqlUp + string.Format("update  Belrator_DealersSysdata set TypeValues='{0}' where TypeName='{1}'", SqlEscape(IfNewDataUpdate), GetVarName(p => IfNewDataUpdate));
            }
            if (!string.IsNullOrEmpty(DefaultPriceWay))
            {
                SqlUp = SqlUp + string.Format("update  Belrator_DealersSysdata set TypeValues='{0}' where TypeName='{1}'", SqlEscape(DefaultPriceWay), GetVarName(p => DefaultPriceWay));
            }

            if (!string.IsNullOrEmpty(Defaultpriceset))
            {
                SqlUp = SqlUp + string.Format("update  Belrator_DealersSysdata set TypeValues='{0}' where TypeName='{1}'", SqlEscape(Defaultpriceset), GetVarName(p => Defaultpriceset));
            }
            if (!string.IsNullOrEmpty(UserPower))
            {
                SqlUp = SqlUp + string.Format("update  Belrator_DealersSysdata set TypeValues='{0}' where TypeName='{1}'", SqlEscape(UserPower), GetVarName(p => UserPower));
            }
            if (!string.IsNullOrEmpty(StockStandards))
            {
                SqlUp = SqlUp + string.Format("update  Belrator_DealersSysdata set TypeValues='{0}' where TypeName='{1}'", SqlEscape(StockStandards), GetVarName(p => StockStandards));
            }
            if (!string.IsNullOrEmpty(IsDefaultPrice))
            {
                SqlUp = SqlUp + string.Format("update  Belrator_DealersSysdata set TypeValues='{0}' where TypeName='{1}'", SqlEscape(IsDefaultPrice), GetVarName(p => IsDefaultPrice));
            }



            // Any positive count from the helper means success. Individual settings are not
            // checked, so some updates may match no row while the method still returns true.
            int iResult = DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(SqlUp);
            if (iResult > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// 获得变量名
        /// </summary>
        /// <param name="exp"></param>
        /// <returns></returns>
        public override string GetVarName(System.Linq.Expressions.Expression<Func<string, string>> exp)
        {
            // The cast requires the lambda body to be a member access. A captured parameter
            // qualifies, because it is compiled as a field access on a closure. A body such as p
            // => p or a constant is not a member access and throws InvalidCastException.
            System.Linq.Expressions.MemberExpression m = (System.Linq.Expressions.MemberExpression)exp.Body;
            return m.Member.Name;
        }

        /// <summary>
        /// 上传首页轮换图片
        /// </summary>
        /// <returns></returns>
        public override bool UpdateMainImage(string DBName, string path)
        {

            // The path is stored in TypeValues of the UploadMainImage row. The image file names
            // themselves live in Feld1–Feld3 of the same row and are written by LoadMainImage.
            string SqlUp = "UPDATE Belrator_DealersSysdata SET TypeValues='" + SqlEscape(path) + "' WHERE TypeName='UploadMainImage'";
            int iResult = DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(SqlUp);
            if (iResult > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 上传首页Logo
        /// </summary>
        /// <returns></returns>
        public override bool UpdateMainLog(string DBName, string path)
        {
            // UploadMainLog is the row that DelUplodaLogoImg later blanks. If no such row exists,
            // nothing is updated and the method returns false.
            string SqlUp = "UPDATE Belrator_DealersSysdata SET TypeValues='" + SqlEscape(path) + "' WHERE TypeName='UploadMainLog'";
            int iResult = DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(SqlUp);
            if (iResult > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public override DataTable seleceMainImage(string DBName)
        {
            // Returns the three image-name columns of the UploadMainImage row, which LoadMainImage
            // sets. An empty column means no image in that slot.
            string strSql = "select Feld1,Feld2,Feld3 from Belrator_DealersSysdata  WHERE TypeName='UploadMainImage'";
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        public override bool LoadMainImage(string DBName, int intfile)
        {
            // intfile is the number of slide images, from 0 to 3. DBName is both the connection
            // key and the file-name prefix. For example, DBName "shop" with intfile 2 gives Feld1
            // 'shop1.jpg', Feld2 'shop2.jpg' and Feld3 ''.
            if (intfile == 1)
            {
                // Appending the int 1 to the string gives the digit text, so "shop" + 1 + ".jpg"
                // yields "shop1.jpg".
                string SqlUp = "update Belrator_DealersSysdata set Feld1='" + SqlEscape(DBName) + 1 + ".jpg',Feld2='',Feld3='' WHERE TypeName='UploadMainImage'";
                int iResult = DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(SqlUp);
                if (iResult > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (intfile == 2)
            {
                string SqlUp = "update Belrator_DealersSysdata set Feld1='" + SqlEscape(DBName) + 1 + ".jpg',Feld2='" + SqlEscape(DBName) + 2 + ".jpg',Feld3='' WHERE TypeName='UploadMainImage'";
                int iResult = DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(SqlUp);
                if (iResult > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (intfile == 3)
            {
                string SqlUp = "update Belrator_DealersSysdata set Feld1='" + SqlEscape(DBName) + 1 + ".jpg',Feld2='" + SqlEscape(DBName) + 2 + ".jpg',Feld3='" + SqlEscape(DBName) + 3 + ".jpg' WHERE TypeName='UploadMainImage'";
                int iResult = DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(SqlUp);
                if (iResult > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (intfile == 0)
            {
                // Zero images clears all three slots and leaves TypeValues unchanged.
                string SqlUp = "update Belrator_DealersSysdata set Feld1='',Feld2='',Feld3='' WHERE TypeName='UploadMainImage'";
                int iResult = DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(SqlUp);
                if (iResult > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            // Any intfile outside 0–3 returns false without sending a query.
            return false;
        }

        /// <summary>
        /// 删除Logo配置信息
        /// </summary>
        /// <returns></returns>
        public override bool DelUplodaLogoImg(string DBName)
        {
            // Only TypeValues is blanked. The TypeName row itself remains, so a later
            // UpdateMainLog can refill it.
            string SqlUp = "UPDATE Belrator_DealersSysdata SET TypeValues='' WHERE TypeName='UploadMainLog'";
            int iResult = DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(SqlUp);
            if (iResult > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 物料档案--获取物料分类
        /// </summary>
        /// <param name="aSel">0：编码 1：名称</param>
        /// <param name="aCondition">模糊查询条件字符</param>
        /// <returns></returns>
        public override DataTable GetPtypeList(string aSel, string aCondition, string parid, string DBName)
        {
            string condition = string.Empty;
            DataTable dt = new DataTable();
            // A non-empty parid limits results to that node's direct children. A null or empty
            // parid falls back to the root parent code '00000'.
            if (!string.IsNullOrEmpty(parid))
            {
                if (parid.Length > 0)
                {
                    condition = " and parid='" + SqlEscape(parid) + "' ";
                }
            }
            else
            {
                condition = " and parid='00000' ";
            }
            // A search replaces the parid filter instead of adding to it. The search then covers
            // the whole tree but returns only leaf rows (Sonnum='0'). For example, aSel "1" with "
            // milk " searches FullName for '%milk%'. Values of aSel other than "0", "1" or "2"
            // keep the parid filter.
            if ((!string.IsNullOrEmpty(aSel) && !string.IsNullOrEmpty(aCondition)))
            {
                if (aSel == "0")
                {
                    condition = " and  UserCode like '%" + SqlEscape(aCondition.Trim()) + "%' and  Sonnum ='0' ";
                }
                else if (aSel == "1")
                {
                    condition = " and FullName like '%" + SqlEscape(aCondition.Trim()) + "%' and  Sonnum ='0'  ";
                }
                else if (aSel == "2")
                {
                    condition = " and namepy like '%" + SqlEscape(aCondition.Trim()) + "%'  and  Sonnum ='0' ";
                }
            }

            // "where 1=1" lets every condition start with " and ". An empty condition, which
            // happens when parid is given but no branch sets a filter, returns the whole table.
            string sql = "SELECT  typeId, ParId, Sonnum, Soncount, UserCode, FullName,Standard, Type  FROM PType  where 1=1" + condition + " order by typeid asc;";
            dt = DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
            return dt;
        }

        /// <summary>
        /// 获取仓库
        /// </summary>
        /// <param name="parid">类型ID</param>
        /// <param name="DBName">数据库连接</param>
        /// <returns></returns>
        public override DataTable GetStore(string selType, string nameORcode, int pagesize, int page, string parid, string DBName)
        {
            string condition = "";
            // Same rule as the other tree lists: show the children of parid, or the root level
            // '00000' when parid is empty.
            if (string.IsNullOrEmpty(parid))
            {
                condition = " and  parid ='00000'";
            }
            else
            {
                condition = " and  parid ='" + SqlEscape(parid) + "'";
            }
            // A non-empty search replaces the parent filter, so matching leaf stores from every
            // level are returned. selType "1" searches UserCode, and any other value searches
            // FullName.
            if (!string.IsNullOrEmpty(nameORcode))
            {
                if (selType == "1")
                {
                    condition = string.Format("  and UserCode like '%{0}%'  and sonnum='0'", SqlEscape(nameORcode));
                }
                else
                {
                    condition = string.Format("  and FullName like '%{0}%' and sonnum='0' ", SqlEscape(nameORcode));
                }
            }
            // page is a row offset, not a page number. page 20 with pagesize 10 selects NID 21 to
            // 30. Rows are numbered in typeId order, then the returned window is re-sorted by
            // parid.
            string sqlWhere = @"select * from 
                                    (select ROW_NUMBER()over(order by typeId) NID,typeId,parid,
                                     soncount,sonnum,FullName,UserCode from Stock
                                     where deleted='0' " + condition + " ) t where NID between "
                                    + (page + 1) + " and " + (page + pagesize) + "order by parid ";
            string sql = "";

            sql = sqlWhere;


            DataTable dt = DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
            return dt;
        }


        /// <summary>
        /// 获取仓库个数 新的分类方式，通过sonnum和夫类ID判断
        /// </summary>
        /// <param name="parid">类型ID</param>
        /// <param name="DBName">数据库连接</param>
        /// <returns></returns>
        public override int GetStoreCount(string selType, string nameORcode, string parid, string DBName)
        {
            // Builds the same filter as GetStore, including deleted='0', so the count agrees with
            // the rows that GetStore pages through.
            string condition = "";
            string sql = "";
            if (string.IsNullOrEmpty(parid))
            {
                condition = " and  parid ='00000'";
            }
            else
            {
                condition = " and  parid ='" + SqlEscape(parid) + "'";
            }
            if (!string.IsNullOrEmpty(nameORcode))
            {
                if (selType == "1")
                {
                    condition = " and  usercode like '%" + SqlEscape(nameORcode) + "%' and sonnum='0'";
                }
                else
                {
                    condition = " and  fullname like '%" + SqlEscape(nameORcode) + "%' and sonnum='0'";
                }
            }
            // GetFirstCell's result is converted with Convert.ToInt32. count(*) always yields one
            // row, so a matching filter gives 0, not null.
            sql = sql + "select count(*)  from Stock   where 1=1 and deleted='0'" + condition + " ";
            return Convert.ToInt32(DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(sql));
        }

        /// <summary>
        /// 取得仓库类型
        /// </summary>
        /// <returns></returns>
        public override DataTable GetStoreBack(int pagesize, int page, string parid, string DBName)
        {
            // The inner query looks up the parent of the store whose typeid equals parid, then
            // lists every store under that parent. This returns the level on which the given node
            // sits. Unlike GetStore, no deleted filter is applied.
            string sql = "select * from ( select ROW_NUMBER()over(order by typeId) NID,typeId,parid,soncount,sonnum,FullName,UserCode from Stock "
                + " where parid in (select parid from Stock  where typeid='" + SqlEscape(parid) + "') ) t where  t.NID between " + (page + 1) + " and " + (page + pagesize) + " order by parid";
            DataTable dt = DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
            return dt;
        }
        /// <summary>
        /// 取得仓库个数
        /// </summary>
        /// <returns></returns>
        public override int GetStoreCountBack(string parid, string DBName)
        {
            string sql = "";
            // Counts the same sibling set as GetStoreBack, with no deleted filter, so the two stay
            // consistent for paging.
            sql = sql + "select count(*)  from Stock  where parid in (select parid from Stock  where typeid='" + SqlEscape(parid) + "') ";

            return Convert.ToInt32(DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(sql));
        }

        /// <summary>
        /// 获取部门
        /// </summary>
        /// <param name="parid">类型ID</param>
        /// <param name="DBName">数据库连接</param>
        /// <returns></returns>
        public override DataTable GetBranch(string selType, string nameORcode, int pagesize, int page, string parid, string DBName)
        {
            string condition = "";
            // Mirrors GetStore on the stype table: children of parid, or the root '00000', with a
            // search overriding the level filter.
            if (string.IsNullOrEmpty(parid))
            {
                condition = " and  parid ='00000'";
            }
            else
            {
                condition = " and  parid ='" + SqlEscape(parid) + "'";
            }
            if (!string.IsNullOrEmpty(nameORcode))
            {
                if (selType == "1")
                {
                    condition = string.Format("  and UserCode like '%{0}%'  and sonnum='0'", SqlEscape(nameORcode));
                }
                else
                {
                    condition = string.Format("  and FullName like '%{0}%'  and sonnum='0'", SqlEscape(nameORcode));
                }
            }
            // Same windowing as GetStore: NID runs from page+1 to page+pagesize in typeId order,
            // and the result is ordered by parid.
            string sqlWhere = @"select * from 
                                    (select ROW_NUMBER()over(order by typeId) NID,typeId,parid,
                                     soncount,sonnum,FullName,UserCode from stype
                                     where deleted='0' " + condition + " ) t where NID between "
                                    + (page + 1) + " and " + (page + pagesize) + "order by parid ";

            string sql = "";
            sql = sqlWhere;
            DataTable dt = DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
            return dt;
        }



        /// <summary>
        /// 获取部门个数 新的分类方式，通过sonnum和夫类ID判断
        /// </summary>
        /// <param name="parid">类型ID</param>
        /// <param name="DBName">数据库连接</param>
        /// <returns></returns>
        public override int GetBranchCount(string selType, string nameORcode, string parid, string DBName)
        {
            // Keeps the same filter as GetBranch so the total matches the paged rows.
            string condition = "";
            string sql = "";
            if (string.IsNullOrEmpty(parid))
            {
                condition = " and  parid ='00000'";
            }
            else
            {
                condition = " and  parid ='" + SqlEscape(parid) + "'";
            }
            if (!string.IsNullOrEmpty(nameORcode))
            {
                if (selType == "1")
                {
                    condition = " and  usercode like '%" + SqlEscape(nameORcode) + "%' and sonnum='0'";
                }
                else
                {
                    condition = " and  fullname like '%" + SqlEscape(nameORcode) + "%' and sonnum='0'";
                }
            }
            sql = sql + "select count(*)  from stype   where 1=1 and deleted='0'" + condition + " ";
            return Convert.ToInt32(DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(sql));
        }
        /// <summary>
        /// 取得部门类型
        /// </summary>
        /// <returns></returns>
        public override DataTable GetBranchBack(int pagesize, int page, string parid, string DBName)
        {
            // Returns every stype row that shares a parent with the node whose typeid is parid,
            // over all levels and including deleted rows.
            string sql = "select * from ( select ROW_NUMBER()over(order by typeId) NID,typeId,parid,soncount,sonnum,FullName,UserCode from stype "
                + " where parid in (select parid from stype  where typeid='" + SqlEscape(parid) + "') ) t where  t.NID between " + (page + 1) + " and " + (page + pagesize) + " order by parid";
            DataTable dt = DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
            return dt;
        }
        /// <summary>
        /// 取得部门个数
        /// </summary>
        /// <returns></returns>
        public override int GetBranchCountBack(string parid, string DBName)
        {
            string sql = "";
            // Counts the same sibling set that GetBranchBack pages through.
            sql = sql + "select count(*)  from stype  where parid in (select parid from stype  where typeid='" + SqlEscape(parid) + "') ";

            return Convert.ToInt32(DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(sql));
        }

        /// <summary>
        /// 职员档案--获取职员
        /// </summary>
        /// <param name="aSel">0：编码 1：名称</param>
        /// <param name="aCondition">模糊查询条件字符</param>
        /// <returns></returns>
        public override DataTable GetEmployeeList(string aSel, string aCondition, string parid, string DBName)
        {
            string condition = string.Empty;
            DataTable dt = new DataTable();
            {
                // The parid or root filter is built first, and a non-empty search below overwrites
                // it. No Sonnum or deleted filter is applied, so category rows and deleted
                // employees can also match.
                if (!string.IsNullOrEmpty(parid))
                {
                    if (parid.Length > 0)
                    {
                        condition = " and parid='" + SqlEscape(parid) + "' ";
                    }
                }
                else
                {
                    condition = " and parid='00000' ";
                }
                if (aSel == "0")
                {
                    // A null aCondition passes this check. SqlEscape then returns null, which
                    // concatenates as nothing, so the filter becomes like '%%' and matches every
                    // non-null code.
                    if (aCondition != "")
                    {
                        condition = " and  usercode like '%" + SqlEscape(aCondition) + "%' ";
                    }
                }
                else if (aSel == "1")
                {
                    if (aCondition != "")
                    {
                        condition = " and  fullname like '%" + SqlEscape(aCondition) + "%' ";
                    }
                }
            }

            // The query has no ORDER BY, so rows come back in whatever order the server chooses.
            string sql = " select typeId, ParId, Sonnum, Soncount, UserCode, FullName , comment from employee where 1=1  " + condition;
            dt = DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
            return dt;
        }

        /// <summary>
        /// 单据主要负责人
        /// </summary>
        /// <param name="aSel">0：编码 1：名称</param>
        /// <param name="aCondition">模糊查询条件字符</param>
        /// <returns></returns>
        public override DataTable GetOriginatorSList(string aSel, string aCondition, string DBName)
        {
            string condition = string.Empty;
            DataTable dt = new DataTable();
            {
                // The LIKE filter is added whenever aSel is "0" or "1", even for an empty
                // aCondition. In that case it becomes '%%' and keeps every row with a non-null
                // value.
                if (aSel == "0")
                {
                    condition = condition + " AND  USERCODE LIKE '%" + SqlEscape(aCondition) + "%' ";
                }
                else if (aSel == "1")
                {
                    condition = condition + " AND  FULLNAME LIKE '%" + SqlEscape(aCondition) + "%' ";
                }
            }

            // The inner join on C.Rec = B.ERec keeps only employees that have a LOGINUSER row and
            // are not deleted. TYPEID in the result is the login's ERec.
            string sql = " SELECT ERec TYPEID,C.FULLNAME,COMMENT,C.USERCODE FROM LOGINUSER B,EMPLOYEE C" +
                        "   WHERE C.Rec=B.ERec AND C.DELETED=0   " + condition;

            dt = DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
            return dt;
        }
        /// <summary>
        /// 用户信息
        /// </summary>
        /// <param name="aSel">0：编码 1：名称</param>
        /// <param name="aCondition">模糊查询条件字符</param>
        /// <returns></returns>
        public override DataTable GetUserListMore(string aSel, string aCondition, string strWhere, string DBName)
        {
            string condition = string.Empty;
            DataTable dt = new DataTable();
            if (aSel == "0")
            {
                // aSel "0" searches LoginID and "1" searches LoginName. Any other aSel adds no
                // search, leaving only the fixed filters.
                condition = condition + " and  LoginID like '%" + SqlEscape(aCondition) + "%' ";
            }
            else if (aSel == "1")
            {
                condition = condition + " and  LoginName like '%" + SqlEscape(aCondition) + "%' ";
            }

            // The constant sonnum '0' and the aliases usercode and fullname give these rows the
            // same column names the tree lists use. Stopped, deleted and blank-LoginID users are
            // always excluded.
            string sql = "  select '0' sonnum,LoginID,LoginID usercode,LoginName fullname,TypeID_,FullName,ETypeID_,EFullName,IsStop,Deleted from Belrator_User where IsStop='0' and Deleted='0'   and LoginID!=''   " + condition;

            // strWhere is appended as written after the other conditions, so it must begin with
            // its own " and ...". A null strWhere passes this check, and ?? then appends nothing.
            if (strWhere != "")
            {
                sql = sql + (strWhere ?? "");
            }

            dt = DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
            return dt;
        }

    }


}
