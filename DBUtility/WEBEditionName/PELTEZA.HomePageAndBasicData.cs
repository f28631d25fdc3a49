/*
 * Stores this edition's settings and home-page image and logo paths in key/value rows of
 * Belrator_DealersSysdata, and reads basic-data lists for pickers from the PType, Stock, stype,
 * employee and user tables. Each method builds its SQL as text, passes every caller value that
 * sits inside quotes through SqlEscape, and runs it on the helper that SQLDBManger.getDbHelper
 * returns for DBName. Write methods return true when the execute result is positive, list methods
 * return the first table of the result, and count methods convert the first cell to int. Tree
 * lists start from parent code '00000', and a search drops the parent filter and keeps only rows
 * with sonnum '0'. Each paged list is meant to be used with the count method that applies the same
 * filter.
 */
using DBUtility.DBManager;
using System;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Web;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 企发百加二十四版本
    /// </summary>
    public partial class PELTEZA : BaseWEBEditionName
    {
        /// <summary>
        /// Writes each non-empty argument into the TypeValues of the row whose TypeName equals that
        /// argument's parameter name. Null or empty arguments leave their rows as they are. DBName
        /// only picks the database and is never written.
        /// </summary>
        public override bool SaveUserConfiguration(string DefaultStock, string UsePriceTrack, string IfNewDataUpdate, string DefaultPriceWay, string Defaultpriceset,
                string UserPower, string StockStandards, string IsDefaultPrice, string DBName)
        {
            // All update statements are appended into one string with no separator and run as a
            // single batch in one call.
            string cfgSb = "";
            if (!string.IsNullOrEmpty(DefaultStock))
            {
                // GetVarName(p => DefaultStock) returns "DefaultStock", because the lambda
                // captures the parameter and the name of the captured member is the parameter's
                // name. Renaming any of these parameters therefore changes the TypeName key that
                // gets updated.
                cfgSb += string.Format("update  Belrator_DealersSysdata set TypeValues='{0}' where TypeName='{1}'", SqlEscape(DefaultStock), GetVarName(p => DefaultStock));
            }
            if (!string.IsNullOrEmpty(UsePriceTrack))
            {
                cfgSb += string.Format("update  Belrator_DealersSysdata set TypeValues='{0}' where TypeName='{1}'", SqlEscape(UsePriceTrack), GetVarName(p => UsePriceTrack));
            }
            if (!string.IsNullOrEmpty(IfNewDataUpdate))
            {
                cfgSb += string.Format("update  Belrator_DealersSysdata set TypeValues='{0}' where TypeName='{1}'", SqlEscape(IfNewDataUpdate), GetVarName(p => IfNewDataUpdate));
            }
            if (!string.IsNullOrEmpty(DefaultPriceWay))
            {
                cfgSb += string.Format("update  Belrator_DealersSysdata set TypeValues='{0}' where TypeName='{1}'", SqlEscape(DefaultPriceWay), GetVarName(p => DefaultPriceWay));
            }
            if (!string.IsNullOrEmpty(Defaultpriceset))
            {
                cfgSb += string.Format("update  Belrator_DealersSysdata set TypeValues='{0}' where TypeName='{1}'", SqlEscape(Defaultpriceset), GetVarName(p => Defaultpriceset));
            }
            if (!string.IsNullOrEmpty(UserPower))
            {
                cfgSb += string.Format("update  Belrator_DealersSysdata set TypeValues='{0}' where TypeName='{1}'", SqlEscape(UserPower), GetVarName(p => UserPower));
            }
            if (!string.IsNullOrEmpty(StockStandards))
            {
                cfgSb += string.Format("update  Belrator_DealersSysdata set TypeValues='{0}' where TypeName='{1}'", SqlEscape(StockStandards), GetVarName(p => StockStandards));
            }
            if (!string.IsNullOrEmpty(IsDefaultPrice))
            {
                cfgSb += string.Format("update  Belrator_DealersSysdata set TypeValues='{0}' where TypeName='{1}'", SqlEscape(IsDefaultPrice), GetVarName(p => IsDefaultPrice));
            }
            // False when the execute result is zero or less. True does not show that every
            // statement in the batch matched a row.
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(cfgSb) <= 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取变量名
        /// </summary>
        /// <param name="exp"></param>
        /// <returns></returns>
        public override string GetVarName(Expression<Func<string, string>> exp)
        {
            // Works only when the lambda body is a member access, such as a captured variable or
            // field. Any other body, for example p => p, makes this cast throw
            // InvalidCastException.
            MemberExpression body = (MemberExpression)exp.Body;
            return body.Member.Name;
        }

        /// <summary>
        /// 存储首页flash图片
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public override bool UpdateMainImage(string DBName, string path)
        {
            // The path goes into TypeValues of the UploadMainImage row. LoadMainImage writes Feld1
            // to Feld3 of that same row.
            string sqlupdate = "UPDATE Belrator_DealersSysdata SET TypeValues='" + SqlEscape(path) + "' WHERE TypeName='UploadMainImage'";       
            int num = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlupdate);
            return (num > 0);
        }

        /// <summary>
        /// 加载首页Flash
        /// </summary>
        /// <param name="DBName">账套</param>
        /// <param name="intfile">更新数量</param>
        /// <returns></returns>
        public override bool LoadMainImage(string DBName, int intfile)
        {
            // The escaped name is used only inside the file names. The unescaped DBName still
            // chooses the database.
            string safeName = SqlEscape(DBName);
            if (intfile == 1)
            {
                // File names are the database name plus the slot number plus ".jpg", because
                // string + int joins as text. For DBName "abc" this sets Feld1 'abc1.jpg' and
                // clears Feld2 and Feld3. Counts 2 and 3 fill the next slots the same way, giving
                // 'abc2.jpg' and 'abc3.jpg'.
                string img1 = "update Belrator_DealersSysdata set Feld1='" + safeName + 1 + ".jpg',Feld2='',Feld3='' WHERE TypeName='UploadMainImage'";
                int num = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(img1);
                return (num > 0);
            }
            else if (intfile == 2)
            {
                string img2 = "update Belrator_DealersSysdata set Feld1='" + safeName + 1 + ".jpg',Feld2='" + safeName + 2 + ".jpg',Feld3='' WHERE TypeName='UploadMainImage'";
                int num = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(img2);
                return (num > 0);
            }
            else if (intfile == 3)
            {
                string img3 = "update Belrator_DealersSysdata set Feld1='" + safeName + 1 + ".jpg',Feld2='" + safeName + 2 + ".jpg',Feld3='" + safeName + 3 + ".jpg' WHERE TypeName='UploadMainImage'";
                int num = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(img3);
                return (num > 0);
            }
            else if (intfile == 0)
            {
                // A count of 0 clears all three slots.
                string img3 = "update Belrator_DealersSysdata set Feld1='',Feld2='',Feld3='' WHERE TypeName='UploadMainImage'";
                int num = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(img3);
                return (num > 0);
            }
            else
            {
                // Any count outside 0 to 3 returns false and does not touch the database.
                return false;
            }
        }

        /// <summary>
        /// 存储首页logo图片地址
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public override bool UpdateMainLog(string DBName, string path)
        {
            // Stores the logo path in TypeValues of the UploadMainLog row. DelUplodaLogoImg clears
            // that same value.
            string sqlupdate = "UPDATE Belrator_DealersSysdata SET TypeValues='" + SqlEscape(path) + "' WHERE TypeName='UploadMainLog'";  
            int num = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlupdate);
            return (num > 0);
        }

        /// <summary>
        /// 读取首页的图片路径
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override System.Data.DataTable seleceMainImage(string DBName)
        {
            // Returns the Feld1 to Feld3 file names that LoadMainImage wrote. Each filled slot
            // holds one file name, and cleared slots come back as empty strings.
            string sqlselect = "select Feld1,Feld2,Feld3 from Belrator_DealersSysdata  WHERE TypeName='UploadMainImage'"; 
            return SQLDBManger.getDbHelper(DBName).Query(sqlselect).Tables[0];
        }

        /// <summary>
        /// 删除Logo图片
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool DelUplodaLogoImg(string DBName)
        {
            // Sets the stored logo path to an empty string. Any image file itself is left alone.
            string sqlupdate = "UPDATE Belrator_DealersSysdata SET TypeValues='' WHERE TypeName='UploadMainLog'";   //修改sql
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlupdate) > 0;
        }


        /// <summary>
        /// 分类表  以及其他没给出特别的表的都可以使用此sql加载
        /// </summary>
        /// <param name="aSel">选择的支持条件</param>
        /// <param name="aCondition">条件的名称</param>
        /// <param name="parid">父级Id</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public override System.Data.DataTable GetPtypeList(string aSel, string aCondition, string parid, string DBName)
        {
            // Without a parent id the list starts at the top level, parent code '00000'.
            string strSql = string.Empty;
            if (!string.IsNullOrEmpty(parid))
                strSql = " and parid='" + SqlEscape(parid) + "' ";
            else
                strSql = " and parid='00000' ";

            // A search replaces the parent filter instead of adding to it, so it covers the whole
            // table and keeps only leaf rows (Sonnum '0'). aSel "0" matches UserCode, "1" matches
            // FullName and "2" matches namepy. Any other aSel value keeps the parent filter. The
            // search text is trimmed, and a % or _ inside it still acts as a LIKE wildcard.
            if (!string.IsNullOrEmpty(aSel) && !string.IsNullOrEmpty(aCondition))
            {
                if (aSel == "0")
                    strSql = " and  UserCode like '%" + SqlEscape(aCondition.Trim()) + "%' and  Sonnum ='0' ";
                else if (aSel == "1")
                    strSql = " and FullName like '%" + SqlEscape(aCondition.Trim()) + "%' and  Sonnum ='0'  ";
                else if (aSel == "2")
                    strSql = " and namepy like '%" + SqlEscape(aCondition.Trim()) + "%'  and  Sonnum ='0' ";

            }

            // "where 1=1" lets every filter fragment begin with " and".
            string sqlsb = @"SELECT  typeId, ParId, Sonnum, Soncount, UserCode, FullName,Standard, Type  FROM PType  where 1=1" + strSql +
                    " order by typeid asc;";

            return SQLDBManger.getDbHelper(DBName).Query(sqlsb).Tables[0];
        }


        /// <summary>
        /// 获取仓库
        /// </summary>
        /// <param name="selType">类型。1代码，2名称</param>
        /// <param name="nameORcode">条件(模糊)</param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="parid"></param>
        /// <param name="DBName">数据库</param>
        /// <returns></returns>
        public override System.Data.DataTable GetStore(string selType, string nameORcode, int pagesize, int page, string parid, string DBName)
        {
            string sqlstr = "";
            // Uses the same parent and search rules as GetPtypeList. Here selType "1" searches
            // UserCode and any other value searches FullName.
            if (string.IsNullOrEmpty(parid))
            {
                sqlstr = " and  parid ='00000'";
            }
            else
            {
                sqlstr = " and  parid ='" + SqlEscape(parid) + "'";
            }
            if (!string.IsNullOrEmpty(nameORcode))
            {
                if (selType == "1")
                {
                    sqlstr = string.Format(@"  and UserCode like '%{0}%'  and sonnum='0'", SqlEscape(nameORcode));
                }
                else
                {
                    sqlstr = string.Format(@"  and FullName like '%{0}%'  and sonnum='0'", SqlEscape(nameORcode));
                }
            }
            // page is a row offset, not a page number, and rows are numbered by typeId. With page
            // 20 and pagesize 10, NID 21 to 30 is returned. The final result is sorted by parid,
            // so it does not follow the NID order. Only rows with deleted '0' are counted in the
            // numbering.
            string sqlString = @"select * from 
                                    (select ROW_NUMBER()over(order by typeId) NID,typeId,parid,
                                     soncount,sonnum,FullName,UserCode from Stock
                                     where deleted='0' " + sqlstr + @" ) t where NID between " + (page + 1) + " and " + (page + pagesize) + "order by parid ";

            return SQLDBManger.getDbHelper(DBName).Query(sqlString).Tables[0];

        }


        /// <summary>
        /// Builds the same deleted, parent and search filter as GetStore, so its count matches the
        /// rows GetStore pages through.
        /// </summary>
        public override int GetStoreCount(string selType, string nameORcode, string parid, string DBName)
        {
            string sqlString = "";
            string sqlstr = "";
            if (string.IsNullOrEmpty(parid))
            {
                sqlstr = " and  parid ='00000'";
            }
            else
            {
                sqlstr = " and  parid ='" + SqlEscape(parid) + "'";
            }

            if (!string.IsNullOrEmpty(nameORcode))
            {
                if (selType == "1")
                {
                    sqlstr = " and  usercode like '%" + SqlEscape(nameORcode) + "%' and sonnum='0'";
                }
                else
                {
                    sqlstr = " and  fullname like '%" + SqlEscape(nameORcode) + "%' and sonnum='0'";
                }

            }

            sqlString += "select count(*)" + " " + " from Stock " + "  where 1=1" + " and deleted='0'" + sqlstr + " ";

            // GetFirstCell returns the single count(*) value, which is then converted to int.
            return Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlString));
        }

        /// <summary>
        /// 预留
        /// </summary>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="parid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetStoreBack(int pagesize, int page, string parid, string DBName)
        {
            // The argument is matched against typeid. The query returns that node's siblings,
            // meaning every Stock row whose parid equals the parid of that node, with the same
            // offset paging as GetStore. Deleted rows are not filtered out here.
            string sqlstr = "select * from ( select ROW_NUMBER()over(order by typeId) NID,typeId,parid,soncount,sonnum,FullName,UserCode " +
                "from Stock  where parid in (select parid from Stock  where typeid='" + SqlEscape(parid) + "') " + ") t where  t.NID between " + (page + 1) + " and " + (page + pagesize) + " order by parid";
            return SQLDBManger.getDbHelper(DBName).Query(sqlstr).Tables[0];
        }

        /// <summary>
        /// 预留
        /// </summary>
        /// <param name="parid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int GetStoreCountBack(string parid, string DBName)
        {
            // Counts the same set of siblings that GetStoreBack pages through, again including
            // deleted rows.
            string sqlstr = "";
            sqlstr += "select count(*)" + " " + " from Stock " + "  where "
            + " parid in (select parid from Stock  where typeid='" + SqlEscape(parid) + "') ";
            return Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlstr));
        }


        /// <summary>
        /// 获取部门
        /// </summary>
        /// <param name="selType"></param>
        /// <param name="nameORcode"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="parid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetBranch(string selType, string nameORcode, int pagesize, int page, string parid, string DBName)
        {
            // Same filter and paging rules as GetStore, applied to the stype table.
            string sqlstr = "";
            if (string.IsNullOrEmpty(parid))
            {
                sqlstr = " and  parid ='00000'";

            }
            else
            {
                sqlstr = " and  parid ='" + SqlEscape(parid) + "'";
            }
            if (!string.IsNullOrEmpty(nameORcode))
            {
                if (selType == "1")
                {
                    sqlstr = string.Format(@"  and UserCode like '%{0}%' and sonnum='0' ", SqlEscape(nameORcode));
                }
                else
                {
                    sqlstr = string.Format(@"  and FullName like '%{0}%'  and sonnum='0'", SqlEscape(nameORcode));
                }
            }
            string sqlString = @"select * from 
                                    (select ROW_NUMBER()over(order by typeId) NID,typeId,parid,
                                     soncount,sonnum,FullName,UserCode from stype
                                     where deleted='0' " + sqlstr + @" ) t where NID between " + (page + 1) + " and " + (page + pagesize) + "order by parid ";

            return SQLDBManger.getDbHelper(DBName).Query(sqlString).Tables[0];
        }


        /// <summary>
        /// Same filter as GetBranch, so the count matches its paged rows.
        /// </summary>
        public override int GetBranchCount(string selType, string nameORcode, string parid, string DBName)
        {
            string sqlString = "";
            string sqlstr = "";
            if (string.IsNullOrEmpty(parid))
            {
                sqlstr = " and  parid ='00000'";
            }
            else
            {
                sqlstr = " and  parid ='" + SqlEscape(parid) + "'";
            }

            if (!string.IsNullOrEmpty(nameORcode))
            {
                if (selType == "1")
                {
                    sqlstr = " and  usercode like '%" + SqlEscape(nameORcode) + "%' and sonnum='0'";
                }
                else
                {
                    sqlstr = " and  fullname like '%" + SqlEscape(nameORcode) + "%' and sonnum='0'";
                }

            }

            sqlString += "select count(*)" + " " + " from stype " + "  where 1=1" + " and deleted='0'" + sqlstr + " ";

            return Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlString));
        }


        /// <summary>
        /// 预留 获取查询部门ID的上一级
        /// </summary>
        /// <param name="parid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetBranchBack(int pagesize, int page, string parid, string DBName)
        {
            // Returns the siblings of the stype row whose typeid is passed in, paged by offset
            // like GetBranch. Deleted rows are not excluded.
            string sqlstr = "select * from ( select ROW_NUMBER()over(order by typeId) NID,typeId,parid,soncount,sonnum,FullName,UserCode " +
               "from stype  where parid in (select parid from stype  where typeid='" + SqlEscape(parid) + "') " + ") t where  t.NID between " + (page + 1) + " and " + (page + pagesize) + " order by parid";
            return SQLDBManger.getDbHelper(DBName).Query(sqlstr).Tables[0];
        }

        /// <summary>
        /// 获取查询部门ID的上一级
        /// </summary>
        /// <param name="parid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int GetBranchCountBack(string parid, string DBName)
        {
            // Counts the stype siblings that GetBranchBack returns.
            string sqlstr = "";
            sqlstr += "select count(*)" + " " + " from stype " + "  where "
            + " parid in (select parid from stype  where typeid='" + SqlEscape(parid) + "') ";
            return Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlstr));

        }


        /// <summary>
        ///预留 员工
        /// </summary>
        /// <param name="aSel"></param>
        /// <param name="aCondition"></param>
        /// <param name="parid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetEmployeeList(string aSel, string aCondition, string parid, string DBName)
        {
            // The parent filter defaults to '00000' the same way as in GetPtypeList.
            string strSql = string.Empty;
            if (!string.IsNullOrEmpty(parid))
                strSql = " and parid='" + SqlEscape(parid) + "' ";
            else
                strSql = " and parid='00000' ";

            // A search again replaces the parent filter, but with no leaf or deleted filter. Only
            // "" is treated as no condition. A null condition still enters this branch, and
            // because SqlEscape returns null, which concatenates as nothing, the pattern becomes
            // '%%' and matches every row.
            if (aSel == "0" && aCondition != "")
            {
                strSql = " and  usercode like '%" + SqlEscape(aCondition) + "%' ";
            }
            else if (aSel == "1" && aCondition != "")
            {
                strSql = " and  fullname like '%" + SqlEscape(aCondition) + "%' ";
            }

            // No ORDER BY, so the row order is whatever the database returns.
            string strSql_ = " select typeId, ParId, Sonnum, Soncount, UserCode, FullName , comment" +
                   " from employee where 1=1  " + strSql;

            return SQLDBManger.getDbHelper(DBName).Query(strSql_).Tables[0];
        }

        /// <summary>
        ///预留 原价人
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetOriginatorSList(string aSel, string aCondition, string DBName)
        {
            string sqlstr = string.Empty;

            // aSel "0" filters by code and "1" by name. Any other value, or a null condition
            // (which gives '%%'), applies no filter, so every matched row is returned.
            if (aSel == "0")//编号
            {
                sqlstr += " AND  USERCODE LIKE '%" + SqlEscape(aCondition) + "%' ";
            }
            else if (aSel == "1")//名称
            {
                sqlstr += " AND  FULLNAME LIKE '%" + SqlEscape(aCondition) + "%' ";
            }
            // Returns one row for each LOGINUSER row whose EREC matches an employee's REC, listing
            // the employee's name, code and comment.
            string strsql = " SELECT TYPEID TYPEID,C.FULLNAME,COMMENT,C.USERCODE FROM LOGINUSER B,EMPLOYEE C   WHERE C.REC=B.EREC   " + sqlstr;
            return SQLDBManger.getDbHelper(DBName).Query(strsql).Tables[0];
        }


        /// <summary>
        ///针对添加添加更多的用户，用户的扩展 
        /// </summary>
        /// <param name="aSel"></param>
        /// <param name="aCondition"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetUserListMore(string aSel, string aCondition, string strWhere, string DBName)
        {
            string sqlstr = string.Empty;

            // Search filters on LoginID when aSel is "0" or LoginName when it is "1". A null
            // condition becomes '%%' and matches every row.
            if (aSel == "0")//编号
            {
                sqlstr += " and  LoginID like '%" + SqlEscape(aCondition) + "%' ";
            }
            else if (aSel == "1")//名称
            {
                sqlstr += " and  LoginName like '%" + SqlEscape(aCondition) + "%' ";
            }

            // The aliases give user rows the same sonnum, usercode and fullname columns that the
            // tree lists use, with sonnum fixed at '0' so every user counts as a leaf. Only users
            // that are neither stopped nor deleted and have a non-empty LoginID are returned.
            // strWhere is appended exactly as given, so it must be a complete fragment that starts
            // with "and". A null or empty strWhere adds nothing.
            string strsql = @"  select '0' sonnum,LoginID,LoginID usercode,LoginName fullname,TypeID_,FullName,ETypeID_,EFullName,IsStop,Deleted from Belrator_User where IsStop='0' and Deleted='0'   and LoginID!=''   " + sqlstr + (string.IsNullOrEmpty(strWhere) ? null : strWhere);

            return SQLDBManger.getDbHelper(DBName).Query(strsql).Tables[0];
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SqlEscape(string value)
        {
            // Doubles each single quote so the value stays inside its quoted SQL literal; for
            // example O'Brien becomes O''Brien. Null comes back as null, and % and _ are not
            // changed.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
