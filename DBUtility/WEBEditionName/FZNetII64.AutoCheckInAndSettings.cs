/*
 * Implements this edition's data-access overrides for auto check-in rosters, key/value settings in
 * Belrator_Sysdata, uploaded images, price priority order and customer-profile change requests.
 * Each method builds a T-SQL string, passes caller values through SqlLiteral, and runs it on the
 * helper that SQLDBManger.getDbHelper returns for DBName. The result comes back as a DataTable, an
 * affected-row count, or a bool derived from that count. Paged reads treat their page argument as
 * a number of rows to skip, using a TOP ... NOT IN (TOP ...) subquery, and fill the ref count from
 * a separate COUNT query. Customer changes move through flags in Belrator_UpdateCustomer:
 * SaveModifyBtype sets Checkzt to 0, CustomerCheck sets it to 1, and PLTJData copies approved,
 * unuploaded rows into btype and sets Uploadzt to 1. No instance state is used, so each method
 * depends only on its arguments and the database.
 */
using System;
using System.Collections.Concurrent;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Security.Cryptography;
using Microsoft.Win32;
using DBUtility;
using DBUtility.DBManager;
namespace DBUtility.WEBEditionName
{
    public partial class FZNetII64 : BaseWEBEditionName
    {
        #region 读取自动签到名单
        /// <summary>
        /// Returns one page of the auto check-in roster, joined to user names, and reports the
        /// total roster size through count. page is the number of rows to skip, not a page index.
        /// </summary>
        public override DataTable GetAutoCheckInList(int page, int pagesize, ref int count, string DBName)
        {
            // deleted = 0 sits in the ON clause, not in a WHERE, so roster rows whose user is
            // deleted are still counted; they just get null user columns.
            string s = "SELECT COUNT(*) FROM Belrator_AutoSignSet left join belrator_user \r\n                                on belrator_user.LoginID = Belrator_AutoSignSet.Loginid  and deleted = 0";

            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(s);
            StringBuilder strSql = new StringBuilder();
            // {0} is pagesize and {1} is page. With pagesize 10 and page 20, the inner TOP 20
            // collects the first twenty NUM values and the outer TOP 10 returns the next ten rows
            // outside that set.
            strSql.Append(String.Format(@"
                                    SELECT top {0} BELRATOR_AUTOSIGNSET.NUM,SIGNBEGINDATE,SIGNENDDATE,SIGNWEEKS,BELRATOR_AUTOSIGNSET.LOGINID,BELRATOR_USER.LOGINNAME 
	                                    FROM BELRATOR_AUTOSIGNSET 
	                                    LEFT JOIN BELRATOR_USER ON  BELRATOR_USER.LOGINID=BELRATOR_AUTOSIGNSET.LOGINID  AND DELETED=0
                                    where BELRATOR_AUTOSIGNSET.NUM NOT IN (
	                                    SELECT top {1} BELRATOR_AUTOSIGNSET.Num
		                                    FROM BELRATOR_AUTOSIGNSET 
	                                    LEFT JOIN BELRATOR_USER ON  BELRATOR_USER.LOGINID=BELRATOR_AUTOSIGNSET.LOGINID  AND DELETED=0
                                    )",
            pagesize, page));

            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        #endregion

        #region 获取所有自动签到名单

        /// <summary>
        /// Returns the whole roster with every column of both tables and no paging, keeping the
        /// same LEFT JOIN rule as the paged count.
        /// </summary>
        public override DataTable GetALLAutoCheckInList(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM Belrator_AutoSignSet left join belrator_user \r\n                        on belrator_user.LoginID = Belrator_AutoSignSet.Loginid  and deleted = 0");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        #endregion


        #region 读取间隔时间的设置
        /// <summary>
        /// Reads the TimeSpanSign row(s) from the key/value table Belrator_Sysdata, where TypeName
        /// is the key and TypeValues the stored value.
        /// </summary>
        public override DataTable GetTimeSpanSign(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from  Belrator_Sysdata  where TypeName='TimeSpanSign' ");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        #endregion

        #region 修改间隔时间

        /// <summary>
        /// Overwrites the stored TimeSpanSign value with tine and returns the number of rows
        /// changed, which is 0 if the key row does not exist.
        /// </summary>
        public override int UpdateTimeSpanSign(string tine, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("Update Belrator_Sysdata Set TypeValues='" + SqlLiteral(tine) + "' where TypeName='TimeSpanSign' ");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        #endregion

        #region 读取签到时间
        /// <summary>
        /// Reads the per-person sign windows from Belrator_AutoSignSet, not the Timeset key that
        /// UpdateTimeset writes. This join has no deleted filter, so names of deleted users still
        /// appear.
        /// </summary>
        public override DataTable GetTimeset(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" select SignBeginDate,SignEndDate,SignWeeks, Belrator_AutoSignSet.Loginid,belrator_user.LoginName from Belrator_AutoSignSet left join belrator_user on  belrator_user.LoginID=Belrator_AutoSignSet.Loginid");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        #endregion

        #region 修改签到时间

        /// <summary>
        /// Writes tine into the Timeset key of Belrator_Sysdata; the return value is the
        /// affected-row count.
        /// </summary>
        public override int UpdateTimeset(string tine, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("Update Belrator_Sysdata Set TypeValues='" + SqlLiteral(tine) + "' where TypeName='Timeset' ");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        #endregion

        #region 删除应用自动签到名单人员

        /// <summary>
        /// A row is removed only when both loginid and num match, so a mismatched pair deletes
        /// nothing and returns 0.
        /// </summary>
        public override int DeleteAutoCheckInPerson(string LoginID, string Num, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" delete from  Belrator_AutoSignSet where loginid='" + SqlLiteral(LoginID) + "' and num='" + SqlLiteral(Num) + "'");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        #endregion

        #region 修改自动签到名单人员

        /// <summary>
        /// With an empty or null Operation, queues one insert per login into a single batch and
        /// returns the helper's count for that batch.
        /// </summary>
        public override int UpdateAutoCheckInPerson(string Operation, string[] LoginID, string[] LoginName, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            if (string.IsNullOrEmpty(Operation))//添加
            {
                // LoginName is indexed with the same i as LoginID, so it must have at least as
                // many entries as LoginID or an IndexOutOfRangeException is thrown.
                for (int i = 0; i < LoginID.Length; i++)//添加数组
                {
                    strSql.Append(" insert into Belrator_AutoSignSet(loginid,loginname)values('" + SqlLiteral(LoginID[i]) + "','" + SqlLiteral(LoginName[i]) + "');");
                }
            }
            if (!string.IsNullOrEmpty(Operation))
            {
                strSql.Append("");
            }
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        #endregion

        #region 更新时间

        /// <summary>
        /// Sets the same begin date, end date and weekday string on every row of
        /// Belrator_AutoSignSet, because the statement has no WHERE clause.
        /// </summary>
        public override int updatedata(string begindate, string enddate, string weeks, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("  update Belrator_AutoSignSet set SignBeginDate='" + SqlLiteral(begindate) + "',SignEndDate='" + SqlLiteral(enddate) + "',SignWeeks='" + SqlLiteral(weeks) + "' ");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        #endregion

        #region 查询自动签到时间表

        /// <summary>
        /// Returns how many roster rows exist for LoginID; 0 means the login is not on the roster.
        /// </summary>
        public override int isrecord(string LoginID, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" select * from Belrator_AutoSignSet where loginid='" + SqlLiteral(LoginID) + "'");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0].Rows.Count;
        }

        #endregion

        #region 挑选自动签到名单人员
        /// <summary>
        /// 挑选自动签到名单人员
        /// </summary>
        /// <param name="where">附加查询条件</param>
        public override DataTable GetNewAutoCheckInPersonList(int page, int pagesize, ref int count, string where, string DBName)
        {
            //查询出总记录数
            string s = "SELECT COUNT(*) FROM BELRATOR_USER A LEFT JOIN BELRATOR_AUTOSIGNSET B ON A.LOGINID = B.LOGINID WHERE A.DELETED = 0 " + where;
            // where is spliced in unchanged after A.DELETED = 0, so it must start with AND and can
            // refer to the aliases A and B. The same text is reused in both parts of the page
            // query below.
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(s);
            StringBuilder strSql = new StringBuilder();
                // Both the outer query and the skip subquery order by A.Num, so pages follow the
                // user numbering. {2} is the count of rows skipped; with pagesize 20 and page 40
                // the result is the 41st to 60th matching users.
                strSql.Append(string.Format(@"SELECT TOP {0} A.LOGINID,A.LOGINNAME,A.NUM 
                                          FROM BELRATOR_USER A 
                                          LEFT JOIN BELRATOR_AUTOSIGNSET B ON A.LOGINID = B.LOGINID 
                                      WHERE A.DELETED = 0 {1} AND A.Num NOT IN
                                        (
                                        SELECT top {2} A.Num
                                           FROM BELRATOR_USER A 
                                           LEFT JOIN BELRATOR_AUTOSIGNSET B ON A.LOGINID = B.LOGINID 
                                        WHERE A.DELETED = 0 {1} ORDER BY A.Num
                                        ) ORDER BY A.Num", pagesize, where, page));
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        #endregion

        #region 保存数据权限

        /// <summary>
        /// Lists employees that have a login, keyed by ETypeID. It uses the same TypeID_, FullName
        /// and Comment column shape as GetLoginUserList, with Comment always empty.
        /// </summary>
        public override DataTable GetUserList(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("Select etypeid TypeID_,C.FullName,Comment='' From LoginUser B,Employee C   where C.TypeID=B.ETypeID and C.deleted=0");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        #endregion

        #region 获取客户档案

        /// <summary>
        /// Pages the btype customer tree, either one parent's children or a search over leaf
        /// entries, with area names from AreaType. page is the number of rows to skip.
        /// </summary>
        public override DataTable GetcustomerSelect(string selType, string nameORcode, int pagesize, int page, string parid, string DBName)
        {
            string s = "";
            string where = "";
            // An empty or null parid selects the top level, '00000'. Any other value selects that
            // node's direct children.
            if (string.IsNullOrEmpty(parid))
            {
                where = " and  btype.parid ='00000'";
            }
            else
            {
                where = " and  btype.parid ='" + SqlLiteral(parid) + "'";
            }
            // A search replaces the parent filter rather than adding to it. selType "1" matches
            // code and "2" matches full name, both limited to nodes with no children (bsonnum=0).
            // Any other selType keeps the parent filter and ignores nameORcode.
            if (!string.IsNullOrEmpty(nameORcode))
            {
                if (selType == "1")
                {
                    where = " and  busercode like '%" + SqlLiteral(nameORcode) + "%' and bsonnum=0";
                }
                else if (selType == "2")
                {
                    where = " and  bfullname like '%" + SqlLiteral(nameORcode) + "%'  and bsonnum=0";
                }
            }
            // {0} is the filter, {1} pagesize and {2} page. The subquery and the outer query share
            // the filter and the btypeid order, so the skip subquery drops exactly the rows on
            // earlier pages.
            s += string.Format(@"
                                select Top {1} btypeid TypeID_,Area address, btype.parid,bsonnum sonnum,busercode usercode,
                                bfullname fullname,rfullname Area ,bcomment comment  
                                    from btype 
                                    left join AreaType on AreaType.rtypeid=btype.AreaTypeID    
                                where 1=1 and btype.deleted='0'  {0} AND btypeid NOT In 
                                (
                                    select TOP {2} btypeid 
                                        from btype 
                                        left join AreaType on AreaType.rtypeid=btype.AreaTypeID    
                                    where 1=1 and btype.deleted='0' {0} order by btypeid
                                ) order by btypeid", where, pagesize, page);
            return SQLDBManger.getDbHelper(DBName).Query(s).Tables[0];
        }
        /// <summary>
        /// Count overload for the paged customer query above. It repeats the same parent and search
        /// choice but queries btype alone, with unprefixed column names and sonnum compared as the
        /// string '0'.
        /// </summary>
        public override int GetcustomerSelect(string selType, string nameORcode, string parid, string DBName)
        {
            string s = "";
            string where = "";
            if (string.IsNullOrEmpty(parid))
            {
                where = " and  parid ='00000'";
            }
            else
            {
                where = " and  parid ='" + SqlLiteral(parid) + "'";
            }
            if (!string.IsNullOrEmpty(nameORcode))
            {
                if (selType == "1")
                {
                    where = " and  usercode like '%" + SqlLiteral(nameORcode) + "%' and sonnum='0'";
                }
                else if (selType == "2")
                {
                    where = " and  fullname like '%" + SqlLiteral(nameORcode) + "%' and sonnum='0'";
                }
            }
            s = s + "select count(*)  from btype   where 1=1 and deleted='0'" + where + " ";
            // Convert.ToInt32 turns the first cell of the COUNT result into the int that is
            // returned.
            return Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(s));
        }
        #endregion

        #region 修改报警用户

        /// <summary>
        /// Returns the stored values for a fixed set of settings keys as one table through UNION
        /// ALL. A key with no row adds nothing, and a key stored twice adds two rows.
        /// </summary>
        public override DataTable GetAlertUserConfiguration(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='UserPower'");
            strSql.Append(" union all");
            strSql.Append(" Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='UploadImageSeals'");
            strSql.Append(" union all"
            + "  Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='QtyPoint' \r\n            union all"
            + "  Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='PricePoint' \r\n            union all"
            + "  Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='DiscountPoint' \r\n            union all"
            + "  Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='TotalPoint' \r\n            union all"
            + "  Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='FZPadLoginImage'\r\n            union all"
            + "  Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='RetailNotPay'");

            // Each branch selects the same five columns in the same order, which UNION ALL
            // requires.
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        #endregion

        #region 修改前台全局

        /// <summary>
        /// Returns the front-desk settings as one UNION ALL table, one branch per key, with the
        /// same five columns in each branch.
        /// </summary>
        public override DataTable GetFrontDeskGlobalConfiguration(string DBName)
        {
            // The DefPriceID branch is the only join. It shows the matching price type's fullname
            // in the TypeValues column instead of the stored id, and null when no price type
            // matches. The blank lines are only whitespace inside the SQL.
            StringBuilder strSql = new StringBuilder("Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='GetBTypeETypeID'  \r\n"
                                                    + "                                                    union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='ClickToNewBill' \r\n"
                                                    + "                                                    union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='samehint'  \r\n"
                                                    + "                                                    union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='checksameFrist' \r\n"
                                                    + "                                                    union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='billcheckonline' \r\n"
                                                    + "                                                    union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='keyboardshow'  \r\n"
                                                    + "                                                    union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='countprice'  \r\n"
                                                    + "                                                    union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='keepselect' \r\n"
                                                    + "                                                    union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='orderbydesc' \r\n"
                                                    + "                                                    union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='billcount'  \r\n"
                                                    + "                                                    union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='immediatecount' \r\n"
                                                    + "                                                    union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='virtualstock' \r\n"
                                                    + "                                                    \r\n"
                                                    + "                                                    union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='immediateprice' \r\n"
                                                    + "                                                    union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='SubmitGetPriceTrack' \r\n"
                                                    + "                                                    union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='ScanPTypeEdit'  \r\n"
                                                    + "                                                    union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='ScanQuickQty'  \r\n"
                                                    + "                                                    union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='CarStockSubmit'\r\n"
                                                    + "                                                    union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='lastnum'  \r\n"
                                                    + "                                                    union all Select SysID,TypeName,Belrator_Sysdata.FullName,belrator_pricetype.fullname TypeValues,Belrator_Sysdata.Comment From Belrator_Sysdata \r\n"
                                                    + "                                                    left join belrator_pricetype on  pricetypeid=typevalues  where TypeName='DefPriceID'  \r\n"
                                                    + "                                                    union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='picturebilltype' \r\n"
                                                    + "                                                    union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='picturebilllande' \r\n"
                                                    + "                                                    union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='picturebilllinenums'\r\n"
                                                    + "                                                    union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='bigdanwei'  \r\n"
                                                    + "                                                    union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='qiehuanunit'  \r\n"
                                                    + "                                                    union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='btypeprice'");

            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        #endregion

        #region 保存配置参数设置

        /// <summary>
        /// Saves settings sent as "TypeName:TypeValue" strings, one UPDATE per item, and returns
        /// false at the first item whose key matches no row. Updates already run for earlier items
        /// are not undone here. A null array returns false and an empty array returns true.
        /// </summary>
        public override bool SaveSetting(string DBName, string[] setData)
        {
            if (setData != null)
            {
                foreach (string item in setData)
                {
                    //截取TypeName作为where条件,截取TypeValues
                    string typename = item.Substring(0, item.IndexOf(":"));
                    string typevalue = item.Substring(item.IndexOf(":") + 1);
                    //ajax传输的时候,by用and来替代   分号，用and来替代
                    if (typename == "AutoUpdate")
                    {

                        // For AutoUpdate, every "and" becomes a semicolon, so "1and2" is stored as
                        // "1;2".
                        typevalue = typevalue.Replace("and", ";");

                    }
                    else if (typename == "SaleReportPriceSet" || typename == "SaleReportPriceType")
                    {

                        // For the two sales-report keys, hyphens become commas, so "1-2" is stored
                        // as "1,2".
                        typevalue = typevalue.Replace("-", ",");

                    }
                    else if (typename == "DefaultBillType")
                    {
                        // "销售单" maps to "Sale"; any other value, including empty, maps to "Sales".
                        typevalue = typevalue == "销售单" ? "Sale" : "Sales";
                    }
                    StringBuilder strSql = new StringBuilder(String.Format("update Belrator_Sysdata set TypeValues='{0}' where TypeName='{1}'", SqlLiteral(typevalue), SqlLiteral(typename)));
                    int a = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
                    // Zero rows affected means no Belrator_Sysdata row has this key, and the loop
                    // stops with false.
                    if (a <= 0)
                    {
                        return false;
                    }
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        //store存储
        public override bool SaveSetting(string DBName, string TypeName, string TypeValues)
        {
            // The stored value is the opposite of the one passed: "是" is saved as "否" and "否" as
            // "是". Any other text is saved unchanged.
            if (TypeValues == "是")
            {
                TypeValues = "否";
            }
            else if (TypeValues == "否")
            {
                TypeValues = "是";
            }
            // Returns true only when at least one row with TypeName matched and was updated.
            StringBuilder strSql = new StringBuilder(String.Format("update Belrator_Sysdata set TypeValues='{0}' where TypeName='{1}'", SqlLiteral(TypeValues), SqlLiteral(TypeName)));
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString()) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion


        //读取报表配置 默认价格表类型
        public override DataTable GetDefPriceID(string DbName)
        {
            // Returns every price type. The DefPriceID setting stores one of these pricetypeid
            // values, and the front-desk query resolves it to fullname.
            string sql = @"select pricetypeid,pricetype,fullname from belrator_pricetype";
            return SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
        }


        #region 读取系统主体背景

        /// <summary>
        /// Replaces the single stored seal image and then records imgsrc under the UploadImageSeals
        /// key. Both steps must affect rows for a true result.
        /// </summary>
        public override bool UploadImageSeals(string imgsrc, byte[] imgimageBytes, string DBName)
        {
            // The delete and insert run in one batch, so after success the table holds only the
            // new image. Write is given the bytes together with the @image placeholder.
            string sql = String.Format("delete Belrator_Seal;insert into Belrator_Seal values (@image)"
                );
            // The path in Belrator_Sysdata is updated only after the image write reports affected
            // rows; otherwise the method returns false and leaves the path as it was.
            if (SQLDBManger.getDbHelper(DBName).Write(sql, imgimageBytes) > 0)
            {
                sql = String.Format("update Belrator_Sysdata set TypeValues='{0}' where TypeName='UploadImageSeals'",
                    SqlLiteral(imgsrc));
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
            }
            return false;
        }

        // 上传公用登录页图片

        public override bool UploadImageSealsGy(string imgsrc, byte[] imgimageBytes, string DBName)
        {
            string sql = String.Format("update Belrator_Sysdata set TypeImage=@image where TypeName ='FZPadLoginImage'"
                );
            string sql1 = String.Format("update Belrator_Sysdata set TypeValues='{0}' where TypeName='FZPadLoginImage'",
                    SqlLiteral(imgsrc));
            // && short-circuits, so the TypeValues path update runs only when the image update on
            // the FZPadLoginImage row changed a row.
            return SQLDBManger.getDbHelper(DBName).Write(sql, imgimageBytes) > 0 && SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql1) > 0;
        }
        #endregion

        #region 删除系统主页图片
        /// <summary>
        /// 删除系统主页图片
        /// </summary>
        public override  bool DelImageSeals(string DBName)
        {
            // Clears the seal table. If it is already empty, no rows are affected, the method
            // returns false and the UploadImageSeals path is not cleared.
            string sql = String.Format("delete Belrator_Seal;");

            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0)
            {
                // Empties the stored path only after image rows were deleted, so the setting never
                // points at a removed image through this method.
                sql = String.Format("update Belrator_Sysdata set TypeValues='' where TypeName='UploadImageSeals'");
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
            }
            return false;
        }
        #endregion

        #region 删除登录页图片
        /// <summary>
        /// 删除登录页图片
        /// </summary>
        public override bool DelImageSealsGy(string DBName)
        {
            // Clears both the path and the image column of the FZPadLoginImage row in one
            // statement. The result is false when that row does not exist.
            string sql = String.Format("update Belrator_Sysdata set TypeValues='',TypeImage='' where TypeName='FZPadLoginImage'");
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region 获取价格优先取价期次
        /// <summary>
        /// 获取价格优先取价期次
        /// </summary>
        public override DataTable GetPricePriority(string DBName)
        {
            // Rows come back in ascending Sort order, which is the order PricePrioritySetMove
            // changes.
            string sql = @"SELECT Num,PriceKey,PriceName,Sort FROM Belrator_PricePriority order by Sort";
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];

        }
        #endregion


        #region 修改价格优先顺序
        /// <summary>
        /// 修改价格优先顺序
        /// </summary>
        public override bool PricePrioritySetMove(string Pricekey, string Sort, string Pricekeyon, string Sorton, string DBName)
        {
            // All four arguments must be non-empty; otherwise nothing runs and false is returned.
            if (!string.IsNullOrEmpty(Sort) && !string.IsNullOrEmpty(Pricekey)
            && !string.IsNullOrEmpty(Sorton) && !string.IsNullOrEmpty(Pricekeyon))
            {
                //修改当前优先级别
                string sql = string.Format(@"update Belrator_PricePriority set Sort='{0}' where PriceKey='{1}';", Convert.ToInt32(Sort) - 1, SqlLiteral(Pricekey));
                sql += string.Format(@"update Belrator_PricePriority set Sort='{0}' where PriceKey='{1}';", Convert.ToInt32(Sorton) + 1, SqlLiteral(Pricekeyon));
                // Both updates run in one batch. A total of one row or fewer means at least one
                // key was not found, and that is reported as false.
                if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) <= 1)
                {
                    return false;
                }
                return true;

            }
            else
            {
                return false;
            }
        }
        #endregion

        #region 批量调价

        /// <summary>
        /// Lists customer change requests with uploader, reviewer, line and area names. Every
        /// non-empty argument adds an AND filter, and empty arguments add nothing.
        /// </summary>
        public override DataTable GetModifyCustomerList(string uploadliginid, string shnehezt, string uploadzt, string stardate, string enddate, string customerId, string loginUser, string DBName)
        {
            string where = string.Empty;//搜索条件
            StringBuilder strSql = new StringBuilder();//拼sql
            if (!string.IsNullOrEmpty(uploadliginid))
            {
                where = where + " and c.Btypeid='" + SqlLiteral(uploadliginid) + "'";
            }
            if (!string.IsNullOrEmpty(shnehezt))
            {
                // "1" (after trimming) filters approved requests. Any other non-empty value
                // filters unapproved ones.
                if (shnehezt.Trim() == "1")
                {
                    where += " and Checkzt='1' ";
                }
                else
                {
                    where += " and Checkzt='0' ";
                }
            }
            if (!string.IsNullOrEmpty(uploadzt))
            {
                // Same rule for the upload flag: "1" means already copied into btype, and any
                // other non-empty value means not yet copied.
                if (uploadzt.Trim() == "1")
                {
                    where += " and Uploadzt='1' ";
                }
                else
                {
                    where += " and Uploadzt='0' ";
                }
            }
            if (!string.IsNullOrEmpty(loginUser))
            {
                where = where + "and upload.loginid='" + SqlLiteral(loginUser) + "'";
            }
            // Both date bounds are inclusive and compared against c.checkdate as stored.
            if (!string.IsNullOrEmpty(stardate))
            {
                where = where + " and c.checkdate>='" + SqlLiteral(stardate) + "' ";
            }
            if (!string.IsNullOrEmpty(enddate))
            {
                where = where + " and c.checkdate<='" + SqlLiteral(enddate) + "' ";
            }
            if (!string.IsNullOrEmpty(customerId))
            {
                where = where + "and btype.typeid='" + SqlLiteral(customerId) + "'";
            }
            // DISTINCT removes duplicate rows that the several LEFT JOINs can produce for one
            // request.
            strSql.Append(@" SELECT  distinct c.Btypeid,c.image1,Uploadzt,c. Person, c.Mobile, c.Longitude, c.Latitude,c. Distance, c.LineID,belrator_btypelode.fullname lodefullname, checkname.LoginID shenheid,checkname.LoginName checkname,c.CheckDate,c.Checkzt,btype.UserCode busercode,btype.FullName bfullname,c.btypename ");
            // The old address falls back to the customer's current btype address when the
            // request's OldAddress is null or empty.
            strSql.Append(@" ,case when isnull(c.OldAddress,'')='' then  btype.Address else c.OldAddress end OldAddress,c.NewAddress ");
            strSql.Append(@" ,c.UpdateReason,c.date, c.loginid,AreaType.FullName area from Belrator_UpdateCustomer   c  ");
            strSql.Append(@" left join btype on btype.typeid=c.Btypeid left join belrator_user upload ");
            strSql.Append(@" on upload.LoginID=c.loginid  and upload.IsStop='0' and upload.Deleted='0' left join belrator_btypelode on belrator_btypelode.num=c.LineID ");
            strSql.Append(@" left join Belrator_User checkname on c.Checkid=checkname.LoginID  and checkname.IsStop='0' and checkname.Deleted='0'  left join AreaType on  ");
            // The btype.typeId is not null test drops requests whose customer has no btype row,
            // even though btype is LEFT JOINed.
            strSql.Append(@" btype.AreaTypeID=AreaType.typeId where btype.typeId is not null " + where + " order by c.btypeid asc");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 根据ID删除修改用户信息表
        /// </summary>
        /// <param name="id">用户ID</param>
        /// <returns></returns>
        public override int DeleteModifyBtype(string id, string DBName)
        {
            // Removes every change request stored for that customer id and returns how many were
            // deleted.
            string format = string.Format(" delete from Belrator_UpdateCustomer where  btypeid = '{0}'", SqlLiteral(id));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(format);
        }

        public override DataTable GetUpdateCustomerImage(string id, string DBName)
        {
            // Returns up to three rows per request, one for each image column that is neither
            // empty nor null, since NULL != '' is not true. src and thumb hold the same path, alt
            // is empty, and pid is always 1.
            string s = "   select Image1 as src,Image1 as thumb,'' alt,1 as pid from Belrator_UpdateCustomer  where Image1!='' and  Btypeid= '" + SqlLiteral(id) + "' " +
                " UNION ALL  select Image2 as src,Image2 as thumb,'' alt,1 as pid from Belrator_UpdateCustomer  where Image2!='' and  Btypeid= '" + SqlLiteral(id) + "'" +
                " UNION ALL  select Image3 as src,Image3 as thumb,'' alt,1 as pid from Belrator_UpdateCustomer  where Image3!='' and  Btypeid= '" + SqlLiteral(id) + "'";

            return SQLDBManger.getDbHelper(DBName).Query(s).Tables[0];
        }

        /// <summary>
        /// 读取客户档案修改资料
        /// </summary>
        /// <param name="typeid">typeid</param>
        /// <returns></returns>
        public override DataTable UpdateBtypeModify(string typeid, string DBName)
        {
            // Only reads. The aliases pair the customer's current contacts from btype (oldperson,
            // oldtel, oldphone) with the requested ones (NewPerson, NewTel, NewPhone) for the one
            // typeid.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@" SELECT  btype.typeid,c.BtypeName,c.image1,btype.linkman1 oldperson,btype.linktel1 oldtel,btype.linkmobile1 oldphone,c. Person NewPerson, c.Mobile NewTel,  ");
            strSql.Append(@" c.Phone NewPhone,c.Longitude, c.Latitude,c. Distance, c.LineID,belrator_btypelode.fullname lodefullname, checkname.LoginID shenheid,checkname.LoginName checkname,c.CheckDate,c.Checkzt, btype.typeId btypeid,btype.UserCode busercode,btype.FullName bfullname ");
            strSql.Append(@" ,case when isnull(c.OldAddress,'')='' then  btype.Address  else c.OldAddress end OldAddress,c.NewAddress ");
            strSql.Append(@" ,c.UpdateReason,c.date uploaddate,upload.LoginName uploadname,  c.loginid,AreaType.FullName area from Belrator_UpdateCustomer   c  ");
            strSql.Append(@" left join btype on btype.typeid=c.Btypeid left join belrator_user upload ");
            strSql.Append(@" on upload.LoginID=c.loginid  and upload.IsStop='0' and upload.Deleted='0' left join belrator_btypelode on belrator_btypelode.num=c.LineID ");
            strSql.Append(@" left join Belrator_User checkname on c.Checkid=checkname.LoginID  and checkname.IsStop='0' and checkname.Deleted='0'  left join AreaType on  ");
            strSql.Append(@" btype.AreaTypeID=AreaType.typeId where 1=1 and btype.typeid = '" + SqlLiteral(typeid) + "'");

            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        public override int SaveModifyBtype(string typeid, string newPerson, string newTel, string newPhone, string newAddress, string btypeName, string DBName)
        {
            string currentdate = DateTime.Now.ToString("yyyy-MM-dd");
            // Placeholders are out of order: {3} is typeid in the WHERE clause and {4} is
            // newPhone. Checkzt goes back to '0', so an edited request needs CustomerCheck again
            // before PLTJData will copy it.
            string format = string.Format(" update Belrator_UpdateCustomer set Person='{0}',Mobile='{1}',NewAddress='{2}',phone='{4}',btypeName='{5}',date='{6}',Checkzt='0' where  btypeid = '{3}'",
                                                 SqlLiteral(newPerson), SqlLiteral(newTel), SqlLiteral(newAddress), SqlLiteral(typeid), SqlLiteral(newPhone), SqlLiteral(btypeName), currentdate);
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(format);
        }

        /// <summary>
        /// 通过Btypeid查看修改那个字段审核
        /// </summary>
        public override bool CustomerCheck(string cid, string loginId, string DBName)
        {
            // Marks every request for that customer as approved, records the reviewer, and sets
            // both CheckDate and date to today as yyyy-MM-dd.
            string sql = "update Belrator_UpdateCustomer set Checkzt='1',CheckDate='" + DateTime.Now.ToString("yyyy-MM-dd") + "',Checkid='" + SqlLiteral(loginId) + "',date='" + DateTime.Now.ToString("yyyy-MM-dd") + "' where Btypeid='" + SqlLiteral(cid) + "'";
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }

        /// <summary>
        /// 批量提交
        /// </summary>
        public override bool PLTJData(string typeid, string DBName)
        {
            // Stays false when no qualifying request exists, and becomes false whenever an
            // exception is caught.
            bool is_true = false;
            try
            {
                #region saas
                // Selects requests for the customer that are approved (Checkzt 1), not yet
                // uploaded (Uploadzt 0) and carry a non-empty name. The comma join with btype
                // keeps only customers that exist, and the line join supplies the line's etypeid.
                string strSql = " select c.loginid, btype.typeid btypeid,c.newaddress,c.Person,c.Mobile,c.Longitude,c.Latitude,c.LineID ,belrator_btypelode.etypeid,c.phone,c.btypename  from btype,Belrator_UpdateCustomer c left join belrator_btypelode on belrator_btypelode.num=c.LineID where btype.typeid=c.btypeid and c.Checkzt='1' and c.Uploadzt='0' and (c.BtypeName!='' and  c.BtypeName is not null) and c.btypeid='" + SqlLiteral(typeid) + "' ";
                DataTable dtcustom = SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
                if (dtcustom.Rows.Count > 0)//有更新客户数据
                {
                    for (int i = 0; i < dtcustom.Rows.Count; i++)
                    {
                        // 修改客户档案资料；
                        string sqlupdate = " update btype set person='" + SqlLiteral(dtcustom.Rows[i]["Person"].ToString()) + "',Tel1='" + SqlLiteral(dtcustom.Rows[i]["Mobile"].ToString()) + "', Address='" + SqlLiteral(dtcustom.Rows[i]["newaddress"].ToString()) + "', linktel1='" + SqlLiteral(dtcustom.Rows[i]["phone"].ToString()) + "', FullName='" + SqlLiteral(dtcustom.Rows[i]["btypename"].ToString()) + "' where  typeid='" + SqlLiteral(dtcustom.Rows[i]["btypeid"].ToString()) + "' ";
                        sqlupdate += " update Belrator_UpdateCustomer set Uploadzt='1',date='" + DateTime.Now.ToString("yyyy-MM-dd") + "' where btypeid='" + SqlLiteral(dtcustom.Rows[i]["btypeid"].ToString()) + "' ";
                        // The result is overwritten on every pass, so with several rows only the
                        // last batch's outcome is returned.
                        is_true = (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlupdate) > 0 ? true : false);

                        // 修改经纬度表 
                        string sqllati = " update Belrator_Latitude set longitude='" + SqlLiteral(dtcustom.Rows[i]["Longitude"].ToString()) + "',latitude='" + SqlLiteral(dtcustom.Rows[i]["Latitude"].ToString()) + "' where btypeid='" + SqlLiteral(dtcustom.Rows[i]["btypeid"].ToString()) + "' ";
                        // The coordinate update's row count is ignored, so a customer without a
                        // Belrator_Latitude row is skipped silently.
                        SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqllati);
                        // 查询客户路线关系表该客户是否有记录
                        string sqldistribution = " select * from  Belrator_BtypeCusLode where     btypeid='" + SqlLiteral(dtcustom.Rows[i]["btypeid"].ToString()) + "' and loginid='" + SqlLiteral(dtcustom.Rows[i]["loginid"].ToString()) + "' ";
                        // The route link is looked up by customer and uploader login.
                        DataTable dT = SQLDBManger.getDbHelper(DBName).Query(sqldistribution).Tables[0];
                        string sql1 = "";
                        if (dT.Rows.Count > 0)
                        {
                            //存在修改客户路线关系表 (修改路线)
                            sql1 = " update Belrator_BtypeCusLode set lodeid='" + SqlLiteral(dtcustom.Rows[i]["LineID"].ToString()) + "',loginid='" + SqlLiteral(dtcustom.Rows[i]["etypeid"].ToString()) + "' where btypeid='" + SqlLiteral(dtcustom.Rows[i]["btypeid"].ToString()) + "' and loginid='" + SqlLiteral(dtcustom.Rows[i]["loginid"].ToString()) + "' ";
                            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql1);
                        }
                        else
                        {
                            // A new link is inserted only when the request names a line, and it
                            // uses the uploader's login.
                            if (dtcustom.Rows[i]["LineID"].ToString() != "")
                            {
                                // 插入客户路线关系表
                                sql1 = " insert into Belrator_BtypeCusLode( Btypeid,Lodeid,loginid) values('" + SqlLiteral(dtcustom.Rows[i]["btypeid"].ToString()) + "','" + SqlLiteral(dtcustom.Rows[i]["LineID"].ToString()) + "','" + SqlLiteral(dtcustom.Rows[i]["loginid"].ToString()) + "') ";
                                SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql1);
                            }
                        }
                #endregion

                    }
                }
            }
            catch
            {
                // Any exception ends the loop with false. Statements that already ran are not
                // undone by this method.
                is_true = false;
            }
            return is_true;
        }
        #endregion
        #region 获取LoginUser的用户名称和ID
        public override DataTable GetLoginUserList(string DbName)
        {
            // Lists active, non-deleted users except SysType 8, in the same TypeID_, FullName and
            // Comment shape as GetUserList.
            string strsql = @"Select LoginID TypeID_,LoginName FullName,'' Comment From Belrator_user where IsStop='0' AND SysType!='8'  AND Deleted=0";
            return SQLDBManger.getDbHelper(DbName).Query(strsql).Tables[0];

        }
        #endregion

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted T-SQL string literal; for
        /// example, O'Neil becomes O''Neil. Null is returned as null, and concatenating it into the
        /// SQL gives an empty literal.
        /// </summary>
        private static string SqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
