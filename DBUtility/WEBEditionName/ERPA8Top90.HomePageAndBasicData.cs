/*
 * Stores the main-screen image and logo settings, lists tree-structured master data with search
 * and row-offset paging, and builds a monthly per-employee attendance summary. Every method gets a
 * database helper for the given DBName through SQLDBManger.getDbHelper and runs SQL text it builds
 * itself, passing quoted values through EscapeSqlText. The paged list methods (GetStore, GetBranch
 * and their Back variants) each pair with a count method that must use the same filter, so callers
 * can work out the page total. GetKaoQianCountList runs in a fixed order: query raw sign records,
 * pivot them by day, mark each day, write the rows into a scratch table, read one page back, then
 * drop the table. GetWorkDay and ifdate feed the expected working-day count into that summary.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Web;
using System.Linq.Expressions;
using System.Threading;
namespace DBUtility.WEBEditionName
{
   public partial class ERPA8Top90:BaseWEBEditionName
   {
       /// <summary>
       /// 转义SQL字符串中的单引号
       /// </summary>
       /// <param name="value">原始值</param>
       /// <returns>转义后的值</returns>
       private static string EscapeSqlText(string value)
       {
           // Doubles every single quote so the value can sit inside a quoted SQL literal, so
           // O'Neil becomes O''Neil. A null input is returned as null, and string concatenation
           // then inserts it as empty text.
           return value == null ? null : value.Replace("'", "''");
       }
       /// <summary>
       /// 获取属性名称
       /// </summary>
       /// <param name="exp">表达式</param>
       /// <returns>属性名称</returns>
       public override string GetVarName(Expression<Func<string, string>> exp)
       {
           // The cast needs a lambda whose body is a plain member access, such as x => someField,
           // which yields "someField". Any other body, such as a method call or a constant, throws
           // InvalidCastException here.
           MemberExpression body = (MemberExpression)exp.Body;
           return body.Member.Name;
       }
       /// <summary>
       /// 更新主界面图片（修改）
       /// </summary>
       /// <param name="DBName">数据库名称</param>
       /// <param name="path">数据库存储路径</param>
       /// <returns></returns>
       public override bool UpdateMainImage(string DBName, string path)
       {
          // Writes the path into TypeValues of the row whose TypeName is 'UploadMainImage'.
          // seleceMainImage reads Feld1 to Feld3 of that same row, not TypeValues, and
          // LoadMainImage is what fills those.
          string sql = "UPDATE Belrator_DealersSysdata SET TypeValues='" + EscapeSqlText(path) + "' WHERE TypeName='UploadMainImage'";
          // ExcueNoQuery's result is compared against zero, so the method returns false when no
          // row with that TypeName exists, even though the statement itself succeeded.
          return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
       }
       /// <summary>
       ///查询主界面图片
       /// </summary>
       /// <param name="DBName">数据库名称</param>
       /// <returns>DataTable</returns>
       public override DataTable seleceMainImage(string DBName)
       {
           // Only the first table of the DataSet is returned. If the 'UploadMainImage' row is
           // missing, the result is an empty table, not null.
           string sql = "select Feld1,Feld2,Feld3 from Belrator_DealersSysdata  WHERE TypeName='UploadMainImage'";
           return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
       }
       /// <summary>
       ///更新主界面log图
       /// </summary>
       /// <param name="DBName">数据库名称</param>
       /// <param name="path">图片路径</param>
       /// <returns>bool</returns>
       public override bool UpdateMainLog(string DBName, string path)
       {
           // Uses the same settings table as the main image, keyed by TypeName 'UploadMainLog'.
           // DelUplodaLogoImg clears this value again by writing an empty string.
           string sql = "UPDATE Belrator_DealersSysdata SET TypeValues='" + EscapeSqlText(path) + "' WHERE TypeName='UploadMainLog'";
           return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
       }
       /// <summary>
       /// 更新主界面图片
       /// </summary>
       /// <param name="DBName">数据库名称</param>
       /// <param name="intfile">更新图片数目</param>
       /// <returns></returns>
       public override bool LoadMainImage(string DBName,int intfile)
       {
           // intfile selects how many image slots get a file name. Each name is DBName followed by
           // the slot number and ".jpg", and unused slots are cleared. For example, DBName "shop"
           // with intfile 2 sets Feld1 'shop1.jpg', Feld2 'shop2.jpg' and Feld3 ''. DBName
           // therefore serves both as the connection key and as the file-name prefix.
           if (intfile == 1)
           {
               string sql = "update Belrator_DealersSysdata set Feld1='" + EscapeSqlText(DBName) + "1.jpg',Feld2='',Feld3='' WHERE TypeName='UploadMainImage'";
               return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
           }
           else if (intfile == 2)
           {
               string sql = "update Belrator_DealersSysdata set Feld1='" + EscapeSqlText(DBName) + "1.jpg',Feld2='" + EscapeSqlText(DBName) + "2.jpg',Feld3='' WHERE TypeName='UploadMainImage'";
               return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
           }
           else if (intfile == 3)
           {
               string sql = "update Belrator_DealersSysdata set Feld1='" + EscapeSqlText(DBName) + "1.jpg',Feld2='" + EscapeSqlText(DBName) + "2.jpg',Feld3='" + EscapeSqlText(DBName) + "3.jpg' WHERE TypeName='UploadMainImage'";
               return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
           }
           else if(intfile==0)
           {
               // intfile 0 empties all three slots, so seleceMainImage then returns three empty
               // strings.
               string sql = "update Belrator_DealersSysdata set Feld1='',Feld2='',Feld3='' WHERE TypeName='UploadMainImage'";
               return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
           }
           // Any intfile outside 0 to 3 reaches this line without touching the database.
           return false;
       }
       
       /// <summary>
       /// 删除主界面log图
       /// </summary>
       /// <param name="DBName">数据库名称</param>
       /// <returns></returns>
       public override bool DelUplodaLogoImg(string DBName)
       {
           // Sets TypeValues to an empty string rather than deleting the row, so UpdateMainLog can
           // later fill the same row again.
           string sql = "UPDATE Belrator_DealersSysdata SET TypeValues='' WHERE TypeName='UploadMainLog'";
           return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
       }
       #region  数据库存储路径修改   修改该方法  目的是分支分部
       /// <summary>
       /// 获取商品树形菜单
       /// </summary>
       /// <param name="aSel">0代码,1名称</param>
       /// <param name="aCondition">条件</param>
       /// <returns>树行菜单dataTable</returns>
       public override DataTable GetPtypeList(string aSel, string aCondition, string parid, string DBName)
       {
           string StrWhere = string.Empty;
           // With no parid, the list starts at top level, parid '00000'. Otherwise it shows the
           // children of the given node.
           if (!string.IsNullOrEmpty(parid))
           {
               // IsNullOrEmpty has already ruled out an empty parid, so this length test always
               // passes at this point.
               if (parid.Length > 0)
               {
                   StrWhere = " and parid='" + EscapeSqlText(parid) + "' ";
               }

           }
           else
           { StrWhere = " and parid='00000' "; }


           // A search replaces the parid filter instead of adding to it, so it covers the whole
           // tree but returns only leaf rows (Sonnum '0'). aSel "0" searches UserCode, "1"
           // FullName and "2" namepy. Any other aSel keeps the parid filter and ignores
           // aCondition.
           if (!string.IsNullOrEmpty(aSel) && !string.IsNullOrEmpty(aCondition))
           {
               if (aSel == "0")
               {
                   StrWhere = " and  UserCode like '%" + EscapeSqlText(aCondition.Trim()) + "%' and  Sonnum ='0' ";
               }
               else if (aSel == "1")
               {
                   StrWhere = " and FullName like '%" + EscapeSqlText(aCondition.Trim()) + "%' and  Sonnum ='0'  ";
               }
               else if (aSel == "2")
               {
                   StrWhere = " and namepy like '%" + EscapeSqlText(aCondition.Trim()) + "%'  and  Sonnum ='0' ";
               }
           }


           DataTable dt = new DataTable();
           // Deleted rows are excluded, and rows come back ordered by typeid so the tree keeps a
           // stable order between calls.
           string StrSql = "SELECT  typeId, ParId, Sonnum, Soncount, UserCode, FullName,Standard, Type  FROM PType  where  deleted=0 " + StrWhere + " order by typeid asc;";
           return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(StrSql).Tables[0];
       }
       /// <summary>
       /// 查询仓库表格数据源
       /// </summary>
       /// <param name="selType">选择</param>
       /// <param name="nameORcode">输入内容</param>
       /// <param name="dt">数据集</param>
       public override DataTable GetStore(string selType, string nameORcode, int pagesize, int page, string parid, string DBName)
       {
           //实现分页查询sql语句
           string selectsql = "";

           // Stock trees use 'root' as the top-level parid, unlike the '00000' used for PType.
           if (string.IsNullOrEmpty(parid))
           {
               selectsql = " and  parid ='root'";
           }
           else
           { selectsql = " and  parid ='" + EscapeSqlText(parid) + "'"; }

           // As in GetPtypeList, a non-empty search term replaces the parid filter and limits
           // results to leaf rows. selType "1" matches UserCode, and any other value, including
           // null, matches FullName.
           if (!string.IsNullOrEmpty(nameORcode))
           {
               if (selType == "1")
               {
                   selectsql = string.Format(@"  and UserCode like '%{0}%' and sonnum='0' ", EscapeSqlText(nameORcode));
               }
               else
               {
                   selectsql = string.Format(@"  and FullName like '%{0}%'  and sonnum='0'", EscapeSqlText(nameORcode));
               }
           }
           // page is a row offset, not a page index. ROW_NUMBER numbers the filtered rows by
           // typeId, and the window is page+1 to page+pagesize. For example, page 20 and pagesize
           // 10 return rows 21 to 30, which are then reordered by parid.
           string stsql = string.Format(@"select * from 
                                    (select ROW_NUMBER()over(order by typeId) NID,typeId,parid,
                                     soncount,sonnum,FullName,UserCode from Stock
                                     where deleted='0' {0} ) t where NID between {1} and {2}order by parid ", selectsql, (page) + 1, (page + pagesize));
           DataSet ds = DBManager.SQLDBManger.getDbHelper(DBName).Query(stsql);


           return ds.Tables[0];
       }
       /// <summary>
       /// 查询仓库记录数
       /// </summary>
       /// <param name="selType">选择</param>
       /// <param name="nameORcode">条件</param>
       /// <returns></returns>
       public override int GetStoreCount(string selType, string nameORcode, string parid, string DBName)
       {
           string sql = "";
           string strwhere = "";

           // The filter is built exactly as in GetStore, parid 'root' by default and a search
           // replacing it. The count must stay in step with the pages, so change both methods
           // together.
           if (string.IsNullOrEmpty(parid))
           {
               strwhere = " and  parid ='root'";
           }
           else
           { strwhere = " and  parid ='" + EscapeSqlText(parid) + "'"; }


           if (!string.IsNullOrEmpty(nameORcode))
           {
               if (selType == "1")
               {
                   strwhere = " and  usercode like '%" + EscapeSqlText(nameORcode) + "%' and sonnum='0' ";
               }
               else
               {
                   strwhere = " and  fullname like '%" + EscapeSqlText(nameORcode) + "%' and sonnum='0'";
               }
           }
           // The query returns a single count. GetFirstCell takes it, and Convert.ToInt32 turns it
           // into the record total.
           sql += @"select count(*)  from Stock   where 1=1 and deleted='0'" + strwhere + " ";
           return Convert.ToInt32(DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(sql));
       }
       /// <summary>
       /// 查询仓库返回上一层
       /// </summary>
       /// <param name="selType">选择</param>
       /// <param name="nameORcode">输入内容</param>
       /// <param name="dt">数据集</param>
       public override DataTable GetStoreBack(int pagesize, int page, string parid, string DBName)
       {
           //实现分页查询sql语句
           string sql = "select * from ( select ROW_NUMBER()over(order by typeId) NID,typeId,parid,soncount,sonnum,FullName,UserCode from Stock  where parid in (select parid from Stock  where typeid='" + EscapeSqlText(parid) + "') ) t where  t.NID between " + ((page) + 1) + " and " + ((page) + pagesize) + " order by parid";
           // The query above lists every Stock row whose parid equals the parid of the row with
           // typeid = parid. That is the given node together with its siblings, one level up from
           // its children. It is paged with the same page+1 to page+pagesize window as GetStore.
           DataSet ds = DBManager.SQLDBManger.getDbHelper(DBName).Query(sql);

           return ds.Tables[0];
       }
       /// <summary>
       /// 查询仓库记录数
       /// </summary>
       /// <param name="selType">选择</param>
       /// <param name="nameORcode">条件</param>
       /// <returns></returns>
       public override int GetStoreCountBack(string parid, string DBName)
       {
           string sql = "";

           // Counts the same sibling set that GetStoreBack pages through, using the same subquery.
           // If the typeid is not found, the IN list is empty and the count is 0.
           sql += @"select count(*)  from Stock  where parid in (select parid from Stock  where typeid='" + EscapeSqlText(parid) + "') ";
           return Convert.ToInt32(DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(sql));
       }

       /// <summary>
       /// 查询单位数据表格源
       /// </summary>
       /// <param name="selType">选择</param>
       /// <param name="nameORcode">输入内容</param>
       /// <param name="dt">数据集</param>
       public override DataTable GetBranch(string selType, string nameORcode, int pagesize, int page, string parid, string DBName)
       {
           //实现分页查询sql语句
           string selectsql = "";

           // Same filter and paging logic as GetStore, run against the stype table. parid defaults
           // to 'root', and a search term replaces the parid filter and returns leaf rows only.
           if (string.IsNullOrEmpty(parid))
           {
               selectsql = " and  parid ='root'";
           }
           else
           { selectsql = " and  parid ='" + EscapeSqlText(parid) + "'"; }

           if (!string.IsNullOrEmpty(nameORcode))
           {
               if (selType == "1")
               {
                   selectsql = string.Format(@"  and UserCode like '%{0}%'  and sonnum='0'", EscapeSqlText(nameORcode));
               }
               else
               {
                   selectsql = string.Format(@"  and FullName like '%{0}%'  and sonnum='0'", EscapeSqlText(nameORcode));
               }
           }
           // Row window example: page 0 and pagesize 15 return rows 1 to 15 of the filtered stype
           // rows, numbered by typeId.
           string stsql = string.Format(@"select * from 
                                    (select ROW_NUMBER()over(order by typeId) NID,typeId,parid,
                                     soncount,sonnum,FullName,UserCode from stype
                                     where deleted='0' {0} ) t where NID between {1} and {2}order by parid ", selectsql, (page) + 1, (page + pagesize));
           DataSet ds = DBManager.SQLDBManger.getDbHelper(DBName).Query(stsql);
           return ds.Tables[0];
       }

       /// <summary>
       /// 查询单位记录数
       /// </summary>
       /// <param name="selType">选择</param>
       /// <param name="nameORcode">条件</param>
       /// <returns></returns>
       public override int GetBranchCount(string selType, string nameORcode, string parid, string DBName)
       {
           string sql = "";
           string strwhere = "";

           // Builds the same filter as GetBranch so the count matches the rows it pages through.
           if (string.IsNullOrEmpty(parid))
           {
               strwhere = " and  parid ='root'";
           }
           else
           { strwhere = " and  parid ='" + EscapeSqlText(parid) + "'"; }


           if (!string.IsNullOrEmpty(nameORcode))
           {
               if (selType == "1")
               {
                   strwhere = " and  usercode like '%" + EscapeSqlText(nameORcode) + "%' and sonnum='0'";
               }
               else
               {
                   strwhere = " and  fullname like '%" + EscapeSqlText(nameORcode) + "%' and sonnum='0'";
               }
           }
           // "1=1" lets every later condition start with "and", whichever branch built strwhere.
           sql += @"select count(*)  from stype   where 1=1 and deleted='0'" + strwhere + " ";
           return Convert.ToInt32(DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(sql));
       }

       /// <summary>
       /// 查询单位表格源返回上一层
       /// </summary>
       /// <param name="selType">选择</param>
       /// <param name="nameORcode">输入内容</param>
       /// <param name="dt">数据集</param>
       public override DataTable GetBranchBack(int pagesize, int page, string parid, string DBName)
       {
           //实现分页查询sql语句
           string sql = "select * from ( select ROW_NUMBER()over(order by typeId) NID,typeId,parid,soncount,sonnum,FullName,UserCode from stype  where parid in (select parid from stype  where typeid='" + EscapeSqlText(parid) + "') ) t where  t.NID between " + ((page) + 1) + " and " + ((page) + pagesize) + " order by parid";
           // Pages through the level that contains the node with typeid = parid, which means every
           // stype row sharing that node's parid. The result is sorted by parid after the window
           // is cut.
           DataSet ds = DBManager.SQLDBManger.getDbHelper(DBName).Query(sql);

           return ds.Tables[0];
       }

       /// <summary>
       /// 查询单位记录数返回上一层
       /// </summary>
       /// <param name="selType">选择</param>
       /// <param name="nameORcode">条件</param>
       /// <returns></returns>
       public override int GetBranchCountBack(string parid, string DBName)
       {
           string sql = "";

           // Pairs with GetBranchBack and counts the same sibling set.
           sql += @"select count(*)  from stype  where parid in (select parid from stype  where typeid='" + EscapeSqlText(parid) + "') ";
           return Convert.ToInt32(DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(sql));
       }
       #endregion
       /// <summary>
       /// 查询职员数据表格源
       /// </summary>
       /// <param name="aSel">0代码</param>
       /// <param name="aCondition">条件数据</param>
       /// <returns>DataTable</returns>
       public override DataTable GetEmployeeList(string aSel, string aCondition, string parid, string DBName)
       {

           string StrWhere = string.Empty;
           // Defaults to the top-level parid '00000', as GetPtypeList does.
           if (!string.IsNullOrEmpty(parid))
           {
               if (parid.Length > 0)
               {
                   StrWhere = " and parid='" + EscapeSqlText(parid) + "' ";
               }

           }
           else
           { StrWhere = " and parid='00000' "; }
           // A search replaces the parid filter and returns only leaf employees. A null aCondition
           // passes the != "" test, and EscapeSqlText returns null, so the pattern becomes '%%'.
           // That matches every non-null code or name.
           if (aSel == "0" && aCondition != "")
           {
               StrWhere = " and  usercode like '%" + EscapeSqlText(aCondition) + "%'  and sonnum='0'";
           }
           else if (aSel == "1" && aCondition != "")
           {
               StrWhere = " and  fullname like '%" + EscapeSqlText(aCondition) + "%' and sonnum='0' ";
           }
           // "1=1" allows StrWhere, which always starts with "and", to be appended directly. No
           // deleted filter or ordering is applied here.
           string StrSql = " select typeId, ParId, Sonnum, Soncount, UserCode, FullName , comment from employee where 1=1  " + StrWhere;
           return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(StrSql).Tables[0];
       }
       /// <summary>
       /// 查询业务员表格源
       /// </summary>
       /// <param name="aSel">0代码</param>
       /// <param name="aCondition">条件数据</param>
       /// <returns>DataTable</returns>
       public override DataTable GetOriginatorSList(string aSel, string aCondition, string DBName)
       {
           string strwhere = string.Empty;


           // Unlike GetEmployeeList, the filter is added whenever aSel is "0" or "1", even with an
           // empty aCondition. In that case LIKE '%%' keeps every row with a non-null code or
           // name.
           if (aSel == "0")
           {
               strwhere += " AND  USERCODE LIKE '%" + EscapeSqlText(aCondition) + "%' and sonnum='0' ";
           }
           else if (aSel == "1")
           {
               strwhere += " AND  FULLNAME LIKE '%" + EscapeSqlText(aCondition) + "%' and sonnum='0' ";
           }
           // The join keeps only non-deleted employees that have a LOGINUSER row. ETYPEID is
           // returned as TYPEID so callers can read it like the tree lists.
           string StrSql = " SELECT ETYPEID TYPEID,C.FULLNAME,COMMENT,C.USERCODE FROM LOGINUSER B,EMPLOYEE C   WHERE C.TYPEID=B.ETYPEID AND C.DELETED=0   " + strwhere + "";

           return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(StrSql).Tables[0];
       }
     


      
       /// <summary>
       /// 查询新建用户表格源（多条件查询）
       /// </summary>
       /// <param name="dt">数据集</param>
       public override DataTable GetUserListMore(string aSel, string aCondition, string strWhere, string DBName)
       {
           string selectsql = string.Empty;
           // aSel "0" searches LoginID and "1" searches LoginName. Any other value adds no search
           // condition.
           if (aSel == "0")
           {
               selectsql = selectsql + " and  LoginID like '%" + EscapeSqlText(aCondition) + "%' ";
           }
           else if (aSel == "1")
           {
               selectsql = selectsql + " and  LoginName like '%" + EscapeSqlText(aCondition) + "%' ";
           }
           // The constant sonnum '0', plus LoginID and LoginName repeated as usercode and
           // fullname, give this result the same leaf-row column names as the other list methods.
           // Stopped, deleted and blank-ID users are always excluded.
           string StrSql = "  select '0' sonnum,LoginID,LoginID usercode,LoginName fullname,TypeID_,FullName,ETypeID_,EFullName,IsStop,Deleted from Belrator_User where IsStop='0' and Deleted='0'   and LoginID!=''   "
               + selectsql;
           // strWhere is appended as given, so it must start with " and". A null strWhere passes
           // the != "" test and adds nothing because of the ?? "".
           if (strWhere != "")
           {
               StrSql += strWhere ?? "";
           }
           return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(StrSql).Tables[0];
       }

       #region 考情统计
       /// <summary>
       /// 考情统计
       /// </summary>
       /// <param name="month">月份</param>
       /// <param name="employeeid">职员</param>
       /// <param name="pagesize">分页数</param>
       /// <param name="page">当前页</param>
       /// <param name="count">数量</param>
       /// <param name="d">次数</param>
       /// <returns></returns>
       public override DataTable GetKaoQianCountList(string month, string employeeid, int pagesize, int page, ref int count, string DBName)
       {
           #region----------- sql参数-----------------
           // month must be in "yyyy-MM" form, because it is split on '-' and parsed below, and
           // int.Parse throws on anything else. Only rows in the page window page+1 to
           // page+pagesize are returned. count receives the total number of employee rows across
           // all pages.
           DataTable dttable1 = new DataTable();
           DataTable dttable2 = new DataTable();
           string dvalue2 = "";
           string dvalue1 = "";
           string dvalue3 = "";
           string dvalue4 = "";
           string dvalue6 = "";
           string zhzzyh = "";
           if (!string.IsNullOrEmpty(employeeid))
           {

               // When employeeid is given, the outer query keeps only that LoginID. Otherwise
               // every non-deleted user gets a row.
               zhzzyh = " AND a.LoginID='" + EscapeSqlText(employeeid) + "' ";

           }
           if (!string.IsNullOrEmpty(month))
           {
               // On SQL Server, substring(date,0,8) returns the first 7 characters. For a
               // "yyyy-MM-dd" date that is "yyyy-MM", which is compared with month.
               dvalue6 += " and substring(belrator_userkaoqin.date,0,8)='" + EscapeSqlText(month) + "' ";

           }
           #endregion

           #region  ---------查询一个月有多少天------------
           //ddlMonth月份
           string[] strss = month.ToString().Split('-');
           // The part before '-' is the year and the part after is the month, for example
           // "yyyy-MM" gives year and moonth.
           int year = int.Parse(strss[0]);
           int moonth = int.Parse(strss[1]);
           // The day count comes from the calendar of the current UI culture. It decides how many
           // day columns the query, the scratch table and the loop below use.
           int day = Thread.CurrentThread.CurrentUICulture.Calendar.GetDaysInMonth(year, moonth);
           #endregion

           #region 根据下面查询天数改
           // Days 1 to 28 are fixed in the SQL text. These strings add days 29 to 31 as needed:
           // dvalue1 adds CASE branches, dvalue2 adds day rows, and dvalue3 adds insert columns.
           // For a 28-day month all three stay empty.
           if (day == 30)
           {
               dvalue1 = " WHEN '29' THEN b.time WHEN '30' THEN b.time ";
               dvalue2 = "  union all select  '29' ,0  union all select  '30' ,0   ";
               dvalue3 = " d29,d30 ";
           }
           else if (day == 29)
           {
               dvalue1 = " WHEN '29' THEN b.time  ";
               dvalue2 = "  union all select  '29' ,0  ";
               dvalue3 = " d29 ";
           }
           else if (day == 31)
           {
               dvalue1 = " WHEN '29' THEN b.time WHEN '30' THEN b.time  WHEN '31' THEN b.time ";
               dvalue2 = "  union all select  '29' ,0  union all select  '30' ,0   union all select  '31' ,0  ";
               dvalue3 = " d29,d30,d31 ";
           }
           #endregion


           DataTable dt = new DataTable();
           StringBuilder sql = new StringBuilder();
           // a.days is always one of the listed values, so the CASE returns b.time for that day.
           // If there is no matching attendance record, b.time is null and the cell is null.
           sql.Append(@"  SELECT qweek,CASE a.days WHEN '01' THEN b.time WHEN '02' THEN b.time WHEN '03' THEN b.time WHEN '04' THEN b.time WHEN '05' THEN b.time WHEN '06' THEN b.time WHEN '07' THEN b.time  ");
           sql.Append(@" WHEN '08' THEN b.time  WHEN '09' THEN b.time WHEN '10' THEN b.time WHEN '11' THEN b.time WHEN '12' THEN b.time WHEN '13' THEN b.time WHEN '14' THEN b.time WHEN '15' THEN b.time  ");
           sql.Append(@" WHEN '16' THEN b.time WHEN '17' THEN b.time WHEN '18' THEN b.time WHEN '19' THEN b.time  WHEN '20' THEN b.time ");
           sql.Append(@" WHEN '21' THEN b.time WHEN '22' THEN b.time WHEN '23' THEN b.time WHEN '24' THEN b.time WHEN '25' THEN b.time WHEN '26' THEN b.time ");
           sql.Append(@"  WHEN '27' THEN b.time WHEN '28' THEN b.time   " + dvalue1);
           sql.Append(@" ELSE '0.00' end times,a .LoginID EmployeeID,a.LoginName EmployeeName,a.days ");
           // Every non-deleted user is cross-joined with the list of day numbers, giving one row
           // per user per day of the month. Attendance is then left-joined onto that grid.
           sql.Append(@" FROM  (select gg.LoginID,gg.LoginName, aa.* from  belrator_user  gg , ( ");
           sql.Append(@"  select '01' [days],0 [times] union all select '02' ,0  ");
           sql.Append(@" union all  select   '03' ,0  union all  select  '04' ,0 ");
           sql.Append(@" union all  select  '05' ,0    union all  select  '06' ,0 ");
           sql.Append(@" union all  select  '07' ,0  union all select  '08' ,0 ");
           sql.Append(@" union all  select  '09' ,0  union all  select  '10' ,0 ");
           sql.Append(@" union all  select  '11' ,0  union all  select  '12' ,0   union all ");
           sql.Append(@" select  '13' ,0  union all  select  '14' ,0 union all select  '15' ,0   union all ");
           sql.Append(@" select  '16' ,0  union all  select  '17' ,0  union all  select  '18' ,0   union all ");
           sql.Append(@" select  '19' ,0  union all select  '20' ,0  union all  select  '21' ,0    union all  ");
           sql.Append(@" select  '22' ,0   union all  select  '23' ,0  union all  select  '24' ,0 union all ");
           sql.Append(@" select  '25' ,0   union all  select  '26' ,0  union all  select  '27' ,0  union all ");
           sql.Append(@" select  '28' ,0    " + dvalue2);
           // Each day's time is built as "inState,inTimer;outState,outTimer". A missing state
           // becomes '2' and a missing timer '0'. Sign-in (signtype 1) and sign-out (signtype 2)
           // records are paired by LoginID and date from both sides, and the union keeps days that
           // have only one of the two. substring(date,9,3) takes the "dd" part.
           sql.AppendFormat(@" )aa where gg.Deleted!='1')a left join (select Belrator_User.LoginID EmployeeID,loginname EmployeeName, substring(date,9,3) days,   
                           REPLACE(qweek,'星期','周') qweek ,cast( isnull(ff.SignInState,'2') as varchar(500))+','+isnull(SignInTimer,'0')+';'+ cast(ISNULL( ff.SignOutState,'2') as varchar(500))+','+isnull(ff.SignOutTimer,'0')   time       
                          from Belrator_User     
                          left JOIN (   
	                        select belrator_userkaoqin.LoginID,belrator_userkaoqin.date, '1' SignIn,isnull(state,'0') SignInState,
	                        signtimer SignInTimer,say SignInSay 
	                        ,signoutdt. SignOut,signoutdt.SignOutState,signoutdt.SignOutTimer,signoutdt.SignOutSay ,
	                        belrator_userkaoqin.Address as QInAddress
	                        ,belrator_userkaoqin.Image1 as QInImage,
	                        belrator_userkaoqin.Week as QWeek,
	                        belrator_userkaoqin.Date as QDate 
	                        ,QOutAddress,QOutImage
	                        from belrator_userkaoqin 
	                        left join (select LoginID,date, '1' SignOut,isnull(state,'0') SignOutState,signtimer SignOutTimer,say SignOutSay
	                        ,Address as QOutAddress,Image1 as QOutImage from  belrator_userkaoqin 
	                        where signtype=2  {0} 
	                        )signoutdt on signoutdt.LoginID=belrator_userkaoqin.LoginID   and  
	                        signoutdt.date=belrator_userkaoqin.date   where signtype=1 {0}  
	                        union  
	                        select belrator_userkaoqin.LoginID,belrator_userkaoqin.date,signindt. SignIn,signindt.SignInState,signindt.SignInTimer,signindt.SignInSay  
	                        , '1' SignOut,isnull(state,'0') SignOutState,signtimer SignOutTimer,say SignOutSay ,
	                        QInAddress,QInImage,
	                        belrator_userkaoqin.Week as QWeek,
	                        belrator_userkaoqin.Date as QDate,
		                        belrator_userkaoqin.Address as QOutAddress
	                        ,belrator_userkaoqin.Image1 as QOutImage
	                        from belrator_userkaoqin  
	                        left join (select LoginID,date, '1' SignIn ,isnull(state,'0') SignInState ,signtimer SignInTimer ,say SignInSay  
		                        ,Address as QInAddress,Image1 as QInImage from  belrator_userkaoqin 
		                        where signtype=1 {0} 
		                        )signindt on signindt.LoginID=belrator_userkaoqin.LoginID   and  
		                        signindt.date=belrator_userkaoqin.date   where signtype=2  {0}  
		                        )ff    on ff.LoginID=Belrator_User.LoginID  where Belrator_User.Deleted!='1' 
                                 )b on b.days=a.days  and a.LoginID=b.EmployeeID     where 1=1  {1}  
                            group by a.LoginName,a.LoginID,a.days,b.time,qweek  ", dvalue6, zhzzyh);
           dttable2 = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(sql.ToString()).Tables[0];
           // Sorting by EmployeeID before the pivot keeps each employee's day rows together in the
           // copied table.
           dttable2.DefaultView.Sort = "EmployeeID";
           dttable2 = dttable2.DefaultView.ToTable();

           //行列转换
           dttable1 = GetCrossTable(dttable2, "EmployeeID", "days", "times");
           // From here on, dttable1 must have one row per employee with columns "EmployeeID",
           // "EmployeeName" and two-digit day columns "01" up to the month's last day. The loops
           // and inserts below read those names.
           sql = new StringBuilder();

           #region--------------------通勤记录信息表------------------------

           sql = new StringBuilder();
           // A new GUID makes the scratch table name unique for each call, so calls running at the
           // same time do not share a table.
           string tableName = "attendance_" + Guid.NewGuid().ToString("N");
           string sqlwodite = "Select Count(*) From sysobjects where name='" + tableName + "'";
           // If a table with this name already exists in sysobjects, it is dropped before CREATE
           // TABLE runs.
           if (DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).sqltoname(sqlwodite, 0) == "1")
           {
               sql = new StringBuilder();
               sql.Append(" drop table " + tableName + ";");
               DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExecuteSql(sql.ToString());
           }

           sql = new StringBuilder();
           // Besides the identity key, the table gets one nvarchar column d1 to dN for each day of
           // the month, then the six summary count columns.
           sql.Append(" CREATE TABLE " + tableName + "( ");
           sql.Append(" [Num] INT PRIMARY KEY IDENTITY(1,1),");
           sql.Append(" [EmployeeID] [nvarchar](150),");
           sql.Append(" [UserName] [nvarchar](150),");
           for (int a = 1; a <= day; a++)
           {
               sql.Append(" [d" + a + "] [nvarchar](150),");
           }
           sql.Append(" [EarlyDays] [nvarchar](150),");
           sql.Append(" [LateDays] [nvarchar](150),");
           sql.Append(" [KGDays] [nvarchar](150),");
           sql.Append(" [LeaveDays] [nvarchar](150),");
           sql.Append(" [WorkDays] [nvarchar](150),");
           sql.Append(" [TravelDays] [nvarchar](150) default '0' );");
           DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql.ToString());


           #region  ------考情班次时间------

           //考勤开始时间
           string kaoqinbegintime = "";
           //考勤结束时间
           string kaoqinendtime = "";
           sql = new StringBuilder();
           sql = new StringBuilder();
           // Only the first settings row is read. Without rows both times stay empty.
           sql.Append("  select kaoqinbegintime,kaoqinendtime from belrator_userkaoqinset ");
           DataTable dtset = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(sql.ToString()).Tables[0];
           if (dtset.Rows.Count > 0)
           {
               kaoqinbegintime = dtset.Rows[0]["kaoqinbegintime"].ToString();
               kaoqinendtime = dtset.Rows[0]["kaoqinendtime"].ToString();
           }
           #endregion

           // Each pivoted row is one employee. The counters restart at zero for every employee.
           for (int i = 0; i < dttable1.Rows.Count; i++)
           {
               double QiandaoDays = 0;//
               int KGDays = 0;//旷工
               int LeaveDays = 0;//请假
               int wozaos = 0;
               int wowans = 0;
               double quekaDays = 0;
               // Walks every day of the month and rewrites that day's cell in place into a mark:
               // "√", "P-", "A-", "×" or blank.
               for (int k = 1; k <= day; k++)
               {
                   string ii = "";
                   // Day keys are zero-padded to match the pivot's column names, so day 5 becomes
                   // "05".
                   if (k < 10)
                   {
                       ii = "0" + k;
                   }
                   else
                   {
                       ii = k.ToString();
                   }
                   //判断是否是通勤日
                   string zhzz = ifdatecount(month + "-" + ii, DBName);
                   // ifdatecount gets the full date "yyyy-MM-dd". If its result contains the
                   // two-digit day, the cell is left as returned by the query and no counter
                   // changes. Otherwise, days after today are blanked so they are not counted.
                   if (!zhzz.Contains(ii))
                   {
                       //未到的日期就加空
                       if (new DateTime(year, moonth, k) > DateTime.Now.Date)
                       {
                           dttable1.Rows[i][ii] = "";
                       }
                       else
                       {
                           //当不存在考勤时旷课
                           if (dttable1.Rows[i][ii].ToString().Trim() == "0" || dttable1.Rows[i][ii].ToString().Trim() == "")
                           {

                               // A day in the past with no record, meaning the cell is "0" or
                               // empty, counts as one full day in quekaDays.
                               dttable1.Rows[i][ii] = "×";
                               quekaDays++;//旷工天数
                           }
                               //对考情进行匹配
                           else
                           {
                               // A cell without ';' is not in the in/out format and is left
                               // unchanged, with no counter touched.
                               if (dttable1.Rows[i][ii].ToString().Trim().Contains(";"))
                               {

                                   string strzhzzaoss = dttable1.Rows[i][ii].ToString().Trim();
                                   // Example: "0,0900;1,1830" splits into the in part "0,0900" and
                                   // the out part "1,1830". That gives zaoin1 "0" and wanout1 "1",
                                   // so the cell becomes "P-" and wowans goes up by 1.
                                   string[] strs = strzhzzaoss.Split(';');
                                   string zaoin = strs[0];
                                   string wanout = strs[1];
                                   string[] zaom = zaoin.Split(',');
                                   string zaoin1 = zaom[0];
                                   string zaoin2 = zaom[1];
                                   string[] wanm = wanout.Split(',');
                                   string wanout1 = wanm[0];
                                   string wanout2 = wanm[1];

                                   #region  ------签到正常分为签退正常，签退迟到，签退早退，签退严重迟到------
                                   // Only the first field of each half, the state code, decides
                                   // the mark. A missing record shows up here as state '2' from
                                   // the query's isnull.
                                   if (zaoin1 == "0")
                                   {/////////////////判断签到状态
                                       //正常--签到正常--签退正常
                                       if (wanout1 == "0")
                                       {
                                           //签退正常
                                           //当日全勤考勤  签到状态正常签退状态正常
                                           dttable1.Rows[i][ii] = "√";
                                           QiandaoDays++;
                                       }
                                       //签退迟到
                                       else if (wanout1 == "1")//签退迟到
                                       {
                                           dttable1.Rows[i][ii] = "P-";//签退迟到
                                           wowans++;
                                       }
                                       else if (wanout1 == "2")//签退早退
                                       {
                                           dttable1.Rows[i][ii] = "×";//旷工
                                           quekaDays += 0.5; //旷工天数加半天
                                       }
                                       //签退严重迟到
                                       else if (wanout1 == "3")
                                       {
                                           dttable1.Rows[i][ii] = "×";//旷工
                                           quekaDays +=1;//旷工天数加一天
                                       }
                                   }
                                   //签到迟到
                                   else if (zaoin1 == "1")
                                   {
                                       // When sign-in state is "1" and sign-out is "0" or "1", the
                                       // mark is "A-" and wozaos counts it. Sign-out "2" adds half
                                       // a day to quekaDays, and "3" adds a full day.
                                       if (wanout1 == "0")
                                       {
                                           dttable1.Rows[i][ii] = "A-";//签到迟到签退正常
                                           wozaos++;//迟到天数
                                       }
                                       else if (wanout1 == "1")
                                       {
                                           dttable1.Rows[i][ii] = "A-";//签到迟到签退迟到
                                           wozaos++;//迟到天数
                                       }
                                       else if (wanout1 == "2")
                                       {
                                           dttable1.Rows[i][ii] = "×";//签到迟到签退早退
                                           quekaDays += 0.5;
                                       }
                                       else if (wanout1 == "3")
                                       {
                                           dttable1.Rows[i][ii] = "×";//签到迟到签退严重迟到
                                           quekaDays += 1;
                                       }
                                   }
                                   //签到早退
                                   else if (zaoin1 == "2")
                                   {
                                       // When sign-in state is "2", the day is always marked "×".
                                       // It adds half a day with a sign-out state of "0" or "1",
                                       // and a full day with "2" or "3".
                                       if (wanout1 == "0")
                                       {
                                           dttable1.Rows[i][ii] = "×";
                                           quekaDays += 0.5;
                                       }
                                       else if (wanout1 == "1")
                                       {
                                           dttable1.Rows[i][ii] = "×";
                                           quekaDays += 0.5;
                                       }
                                       else if (wanout1 == "2")
                                       {
                                           dttable1.Rows[i][ii] = "×";
                                           quekaDays += 1;
                                       }
                                       else if (wanout1 == "3")
                                       {
                                           dttable1.Rows[i][ii] = "×";
                                           quekaDays += 1;
                                       }
                                   }
                                   //签到严重迟到
                                   else if (zaoin1 == "3")
                                   {
                                       // Sign-in state "3" marks "×" and adds a full day, whatever
                                       // the sign-out state. Codes outside 0 to 3 leave the cell
                                       // text as it is.
                                       dttable1.Rows[i][ii] = "×";
                                       quekaDays += 1;
                                   }
                                   #endregion

                               }
                           }
                       }
                   }
               }
               //更新数据--班次修改

               if (dttable1.Rows[i]["EmployeeID"].ToString().Trim() != "")
               {
                   // dvalue4 holds the marks for days 29 to 31, in the same order as dvalue3. It
                   // is reassigned for each employee, but only when the month has more than 28
                   // days.
                   if (day == 30)
                   {
                       dvalue4 = " '" + dttable1.Rows[i]["29"].ToString().Trim() + "','" + dttable1.Rows[i]["30"].ToString().Trim() + "'";
                   }
                   else if (day == 29)
                   {
                       dvalue4 = " '" + dttable1.Rows[i]["29"].ToString().Trim() + "'";
                   }
                   else if (day == 31)
                   {
                       dvalue4 = " '" + dttable1.Rows[i]["29"].ToString().Trim() + "','" + dttable1.Rows[i]["30"].ToString().Trim() + "','" + dttable1.Rows[i]["31"].ToString().Trim() + "'";
                   }
                   sql = new StringBuilder();

                   // For a 28-day month dvalue3 is empty, so the column list stops at d28.
                   if (string.IsNullOrEmpty(dvalue3))
                   {
                       sql.Append(" insert into " + tableName + "(EmployeeID,UserName,d1,d2,d3,d4,d5,d6,d7,d8,d9,d10,d11,d12,d13,d14,d15,d16,d17,d18,d19,d20,d21,d22,d23,d24,d25,d26,d27,d28,EarlyDays,LateDays ,KGDays, LeaveDays, TravelDays,WorkDays) values (");
                   }
                   else
                   {
                       sql.Append(" insert into " + tableName + "(EmployeeID,UserName,d1,d2,d3,d4,d5,d6,d7,d8,d9,d10,d11,d12,d13,d14,d15,d16,d17,d18,d19,d20,d21,d22,d23,d24,d25,d26,d27,d28," + dvalue3 + ",EarlyDays,LateDays ,KGDays, LeaveDays, TravelDays,WorkDays) values (");
                   }
                   // The employee ID and name are escaped. The day cells that follow hold only the
                   // marks set above, or query values for days the loop left unchanged.
                   sql.Append(" '" + EscapeSqlText(dttable1.Rows[i]["EmployeeID"].ToString().Trim()) + "','" + EscapeSqlText(dttable1.Rows[i]["EmployeeName"].ToString().Trim()) + "', ");
                   sql.Append(" '" + dttable1.Rows[i]["01"].ToString().Trim() + "','" + dttable1.Rows[i]["02"].ToString().Trim() + "', ");
                   sql.Append(" '" + dttable1.Rows[i]["03"].ToString().Trim() + "', ");
                   sql.Append(" '" + dttable1.Rows[i]["04"].ToString().Trim() + "','" + dttable1.Rows[i]["05"].ToString().Trim() + "', ");
                   sql.Append(" '" + dttable1.Rows[i]["06"].ToString().Trim() + "','" + dttable1.Rows[i]["07"].ToString().Trim() + "', ");
                   sql.Append(" '" + dttable1.Rows[i]["08"].ToString().Trim() + "','" + dttable1.Rows[i]["09"].ToString().Trim() + "', ");
                   sql.Append(" '" + dttable1.Rows[i]["10"].ToString().Trim() + "','" + dttable1.Rows[i]["11"].ToString().Trim() + "', ");
                   sql.Append(" '" + dttable1.Rows[i]["12"].ToString().Trim() + "','" + dttable1.Rows[i]["13"].ToString().Trim() + "', ");
                   sql.Append(" '" + dttable1.Rows[i]["14"].ToString().Trim() + "','" + dttable1.Rows[i]["15"].ToString().Trim() + "', ");
                   sql.Append(" '" + dttable1.Rows[i]["16"].ToString().Trim() + "','" + dttable1.Rows[i]["17"].ToString().Trim() + "', ");
                   sql.Append(" '" + dttable1.Rows[i]["18"].ToString().Trim() + "','" + dttable1.Rows[i]["19"].ToString().Trim() + "', ");
                   sql.Append("  '" + dttable1.Rows[i]["20"].ToString().Trim() + "',");
                   sql.Append(" '" + dttable1.Rows[i]["21"].ToString().Trim() + "','" + dttable1.Rows[i]["22"].ToString().Trim() + "', ");
                   sql.Append(" '" + dttable1.Rows[i]["23"].ToString().Trim() + "','" + dttable1.Rows[i]["24"].ToString().Trim() + "', ");
                   sql.Append(" '" + dttable1.Rows[i]["25"].ToString().Trim() + "','" + dttable1.Rows[i]["26"].ToString().Trim() + "', ");
                   if (string.IsNullOrEmpty(dvalue4))
                   {
                       // The values follow the column list in order: EarlyDays gets wowans,
                       // LateDays wozaos, KGDays quekaDays, LeaveDays the LeaveDays counter,
                       // TravelDays the KGDays counter, and WorkDays QiandaoDays. With no
                       // 29th-to-31st values, the day-28 cell goes straight into the counts.
                       sql.Append(" '" + dttable1.Rows[i]["27"].ToString().Trim() + "','" + dttable1.Rows[i]["28"].ToString().Trim() + "','" + wowans.ToString() + "','" + wozaos + "','" + quekaDays + "','" + LeaveDays + "','" + KGDays + "' ,'" + QiandaoDays + "')");
                   }
                   else
                   {
                       sql.Append(" '" + dttable1.Rows[i]["27"].ToString().Trim() + "','" + dttable1.Rows[i]["28"].ToString().Trim() + "'," + dvalue4 + ",'" + wowans.ToString() + "','" + wozaos + "','" + quekaDays + "','" + LeaveDays + "','" + KGDays + "' ,'" + QiandaoDays + "')");
                   }
                   // One insert runs per employee that has a non-empty ID. Rows with a blank
                   // EmployeeID are left out of the summary.
                   DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql.ToString());
               }
           }
           //获取员工应出勤天数
           int workday = GetWorkDay(month, DBName);
           // The total is read before paging, so count covers every employee while dt keeps only
           // the requested window.
           string sql3 = " select  EmployeeID  from  " + tableName + " ";
           dt = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(sql3.ToString()).Tables[0];
           count = dt.Rows.Count;
           // The expected working-day count is the same for every employee and goes into each row
           // as the constant column Days. The page window uses the same offset rule as the other
           // lists: page+1 to page+pagesize.
           sql3 = @"   select *  from (select ROW_NUMBER()over(order by EmployeeID) nId, EmployeeID,UserName,EarlyDays,LateDays , KGDays, LeaveDays, WorkDays,TravelDays," + workday + @" Days from  " + tableName + "  )  t where  t.nId between " + (page + 1) + " and " + (page + pagesize);
           dt = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(sql3.ToString()).Tables[0];

           sql = new StringBuilder();
           // The scratch table is dropped once the page has been read into dt. Only dt, already in
           // memory, is returned.
           sql.Append(" drop table " + tableName + ";");
           DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql.ToString());
           return dt;
           #endregion
       }
       /// <summary>
       /// 计算当前应出勤天数
       /// </summary>
       /// <param name="DBName"></param>
       /// <returns></returns>
       public override int GetWorkDay(string DBName)
       {
           // Uses the current month in "yyyy-MM" form.
           return GetWorkDay(DateTime.Now.ToString("yyyy-MM"), DBName);
       }

       private int GetWorkDay(string month, string DBName)
       {
           int workdays = 0;
           String weeks = GetZHOUQI(DBName);
           // GetZHOUQI returning "0" gives 0 working days without looking at the calendar.
           if (weeks != "0")
           {
               string[] thisTime = month.Split('-');
               int year = int.Parse(thisTime[0]); ;   //年
               string moonth = thisTime[1];//月

               int day = Thread.CurrentThread.CurrentUICulture.Calendar.GetDaysInMonth(year, int.Parse(moonth));
               for (int i = 1; i <= day; i++)
               {
                   // If weeks has no comma, workdays is simply set to 1 on every pass, so the
                   // result is 1.
                   if (weeks.Contains(","))
                   {
                       string weekdays = "";
                       if (i < 10)
                       {
                           // The month part is used exactly as given, and only the day is
                           // zero-padded, producing "yyyy-MM-dd" when month was passed as
                           // "yyyy-MM".
                           weekdays = year + "-" + moonth + "-0" + i;
                       }
                       else
                       {
                           weekdays = year + "-" + moonth + "-" + i;
                       }

                       // A day whose weekday passes ifweeks adds 1 unless ifdate is true. The
                       // ifdatejiaban check is separate and adds 1 more. A weekday day that passes
                       // both checks therefore adds 2.
                       string week = Week(weekdays);
                       if (ifweeks(week, DBName))
                       {
                           if (!ifdate(weekdays, DBName))
                           {//如果不是节日的话
                               workdays++;
                           }
                           if (ifdatejiaban(weekdays, DBName))
                           {//是否加班日
                               workdays++;
                           }
                       }
                       else
                       {//不包含该星期的话
                           // A day whose weekday does not pass ifweeks counts only when
                           // ifdatejiaban is true for that date.
                           if (ifdatejiaban(weekdays, DBName))
                           {//是否加班日
                               workdays++;
                           }
                       }
                   }
                   else
                   {
                       workdays = 1;
                   }
               }
           }
           return workdays;
       }
       /// <summary>
       /// 判断是否是节日
       /// </summary>
       /// <param name="weeks"></param>
       /// <param name="DBName"></param>
       /// <returns></returns>
       public override bool ifdate(string weeks, string DBName)
       {
           bool zhzz = false;
           // Counts the rows in belrator_userkaoqindate with this exact date text and type '2'.
           // The date must be in the same text form as KaoqinDate, for example the "yyyy-MM-dd"
           // strings built by GetWorkDay.
           string sql = "   select COUNT(*) shu from belrator_userkaoqindate where KaoqinDate='" + EscapeSqlText(weeks) + "' and type='2'  ";
           DataTable dt = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(sql.ToString()).Tables[0];
           // Any non-zero count returns true. An empty result table leaves the default false.
           if (dt.Rows.Count > 0)
           {
               if (dt.Rows[0][0].ToString() == "0")
               {
                   zhzz = false;
               }
               else
               {
                   zhzz = true;
               }
           }
           return zhzz;
       }
       #endregion
   }
}
