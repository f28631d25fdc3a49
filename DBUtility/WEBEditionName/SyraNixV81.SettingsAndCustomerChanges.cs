/*
 * Reads and writes the setting rows of Belrator_Sysdata, the auto sign-in person list, price
 * priorities, seal images and customer change requests. Each method builds one SQL text and runs
 * it through the helper that getDbHelper returns for the given database name, and text values go
 * through SafeSql before they are placed in quotes. Customer changes move in a fixed order:
 * SaveModifyBtype stores the edit and resets Checkzt to '0', CustomerCheck sets Checkzt to '1',
 * and PLTJData copies only checked, not yet uploaded edits into btype and marks them Uploadzt='1'.
 * SaveSetting reshapes setting values on the way in, and GetAlertUserConfiguration reshapes them
 * on the way out. Each paged list pairs a TOP/NOT IN query with a separate count query that
 * repeats the same filter.
 */
using System;

namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SafeSql(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal; for
            // example, it's becomes it''s. Null passes through as null, and C# concatenation then
            // renders it as nothing.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 修改考勤时间
        /// </summary>
        /// <param name="tine"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int UpdateTimeset(string tine, string DBName)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // Only the row whose TypeName is Timeset changes. The returned count is 0 when no such
            // row exists, so callers can tell a missing setting from a successful write.
            strSql.Append("Update Belrator_Sysdata Set TypeValues='" + SafeSql(tine) + "' where TypeName='Timeset' ");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        /// <summary>
        /// 删除自动点名的数据
        /// </summary>
        /// <param name="LoginID"></param>
        /// <param name="Num"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int DeleteAutoCheckInPerson(string LoginID, string Num, string DBName)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // A row is removed only when both loginid and num match, so a person with several rows
            // loses just the one that num identifies.
            strSql.Append(" delete from  Belrator_AutoSignSet where loginid='" + SafeSql(LoginID) + "' and num='" + SafeSql(Num) + "'");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        /// <summary>
        /// 更新自动考勤人员
        /// </summary>
        /// <param name="Operation"></param>
        /// <param name="LoginID"></param>
        /// <param name="LoginName"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int UpdateAutoCheckInPerson(string Operation, string[] LoginID, string[] LoginName, string DBName)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            if (string.IsNullOrEmpty(Operation))
            {
                // Each index i pairs LoginID[i] with LoginName[i], so LoginName must be at least
                // as long as LoginID or the indexing throws. All inserts are joined into one batch
                // and run in a single call, and an empty LoginID array sends an empty command.
                for (int i = 0; i < LoginID.Length; i++)
                {
                    strSql.Append(" insert into Belrator_AutoSignSet(loginid,loginname)values('" + SafeSql(LoginID[i]) + "','" + SafeSql(LoginName[i]) + "');");
                }
            }
            if (!string.IsNullOrEmpty(Operation))
            {
                strSql.Append("");
            }
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        /// <summary>
        /// 使得自动点名数据更新
        /// </summary>
        /// <param name="begindate"></param>
        /// <param name="enddate"></param>
        /// <param name="weeks"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int updatedata(string begindate, string enddate, string weeks, string DBName)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // There is no WHERE clause, so the date range and weeks are written to every row of
            // Belrator_AutoSignSet at once.
            strSql.Append("  update Belrator_AutoSignSet set SignBeginDate='" + SafeSql(begindate) + "',SignEndDate='" + SafeSql(enddate) + "',SignWeeks='" + SafeSql(weeks) + "' ");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        /// <summary>
        /// 是否存在该人员
        /// </summary>
        /// <param name="LoginID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int isrecord(string LoginID, string DBName)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append(" select * from Belrator_AutoSignSet where loginid='" + SafeSql(LoginID) + "'");
            // Returns the number of auto sign-in rows for the login: 0 means the person is absent,
            // and a value above 1 means there are duplicate rows.
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0].Rows.Count;
        }


        /// <summary>
        /// 新的考勤人员列表
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <param name="where"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetNewAutoCheckInPersonList(int page, int pagesize, ref int count, string where, string DBName)
        {
            // The caller's where text is appended after A.DELETED = 0 both in this count and in
            // the page query below. It must therefore start with AND and may only refer to the
            // aliases A and B.
            string strSql = "SELECT COUNT(*) FROM BELRATOR_USER A LEFT JOIN BELRATOR_AUTOSIGNSET B ON A.LOGINID = B.LOGINID WHERE A.DELETED = 0 " + where;
            // The cast unboxes the first cell, so it relies on COUNT(*) coming back as an int.
            count = (int)DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(strSql);
            System.Text.StringBuilder strSql1 = new System.Text.StringBuilder();
            // {1} is the page size and {2} is the number of leading rows skipped in Num order.
            // With pagesize 10 and page 20, the inner query lists the first 20 Num values and the
            // outer query returns rows 21 to 30.
            strSql1.Append(string.Format(@"SELECT TOP {1} A.LOGINID,A.LOGINNAME,A.NUM 
                                          FROM BELRATOR_USER A 
                                          LEFT JOIN BELRATOR_AUTOSIGNSET B ON A.LOGINID = B.LOGINID 
                                      WHERE A.DELETED = 0 {0} AND A.Num NOT IN
                                        (
                                        SELECT top {2} A.Num
                                           FROM BELRATOR_USER A 
                                           LEFT JOIN BELRATOR_AUTOSIGNSET B ON A.LOGINID = B.LOGINID 
                                        WHERE A.DELETED = 0 {0} ORDER BY A.Num
                                        ) ORDER BY A.Num", where, pagesize, page));
            // Only the first table of the result set is returned, while the total goes back to the
            // caller through the ref count parameter.
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql1.ToString()).Tables[0];

        }


        /// <summary>
        /// 查询用户列表
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetUserList(string DBName)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // Pairs LoginUser with Employee through C.Rec=B.ERec. The rows have the columns
            // TypeID_, FullName and an empty Comment, the same shape GetLoginUserList produces.
            strSql.Append("Select typeid TypeID_,C.FullName,Comment='' From LoginUser B,Employee C   where C.Rec=B.ERec ");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// 查询客户端全局配置
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetAlertUserConfiguration(string DBName)
        {
            // Each union branch fetches one named setting, so the result has one row per TypeName
            // present in the table and simply has no row for a missing name. Three rows are
            // reshaped for display. The two SaleReportPrice rows drop everything up to and
            // including the first comma: stored 2,5 shows as 5, while stored 5 has no comma, so
            // CHARINDEX gives 0 and SUBSTRING from 1 keeps 5 whole. DefaultBillType shows Sale as
            // 销售单 and any other value as 销售订单.
            System.Text.StringBuilder strSql = new System.Text.StringBuilder(@"Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='UserPowerSale' 
                                                union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='UserPowerSaleTel'  
                                                union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='BillPosting' 
                                                union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='IfNewDataUpdate'
                                                union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='AutoUpdate' 
                                                union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='UserPower'
                                                union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='GNumberPDate'
                                                union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='UniqueIsUsed' 
                                                union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='UnLineQian' 
                                                union all  Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='isHighModle'  
                                                union all  Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='isSortModle' 
                                                union all  Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='SubmitAutoSign' 
                                                union all  Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='SignMessage'
                                                
                                                union all  Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='MultStock' 
                                                union all  Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='QtyPoint' 
                                                union all  Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='PricePoint' 
                                                union all  Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='DiscountPoint' 
                                                union all  Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='TotalPoint' 

                                                union all  Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='RangeDifference' 
                                                union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='ReceiptPattern'  

                                              union all SELECT SysID,TypeName,FullName,CASE WHEN TypeValues!='' THEN SUBSTRING(TypeValues,CHARINDEX(',',TypeValues)+1,len(TypeValues)) ELSE TypeValues END AS TypeValues ,Comment  FROM dbo.Belrator_Sysdata WHERE typename='SaleReportPriceSet'
                                                 union all SELECT SysID,TypeName,FullName,CASE WHEN TypeValues!='' THEN SUBSTRING(TypeValues,CHARINDEX(',',TypeValues)+1,len(TypeValues)) ELSE TypeValues END AS TypeValues ,Comment   FROM dbo.Belrator_Sysdata WHERE typename='SaleReportPriceType'
union all Select SysID,TypeName,FullName,CASE WHEN TypeValues='Sale' THEN '销售单' ELSE'销售订单' END TypeValues,Comment From Belrator_Sysdata where TypeName='DefaultBillType'
                                                union all  Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='Printbillindex' 
                                                union all  Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='LimitTypeSite'  
                                                union all  Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='UpdateBtypeIfPhoto'  
                                                union all  Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='StockPermissionsFailure' 
                                                union all  Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='BillGetBTypeETypeID'  
                                                union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='PrintComment1' 
                                                union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='PrintComment2'
                                                union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='PrintComment3'
                                                union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='PrintComment4'
                                                union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='PrintComment5'
                                                union all  Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='UploadImageSeals'");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        public override System.Data.DataTable GetFrontDeskGlobalConfiguration(string DBName)
        {
            // Front-desk settings are read the same way, with one union branch per TypeName. The
            // DefPriceID branch replaces the stored price type id with belrator_pricetype.fullname
            // through a left join, so its TypeValues is NULL when the id matches no price type.
            System.Text.StringBuilder strSql = new System.Text.StringBuilder(@"Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='GetBTypeETypeID'  
  union all  Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='PayMoneyisBillTota'       
                                                    union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='ClickToNewBill' 
                                                    union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='samehint'  
                                                    union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='checksameFrist' 
                                                    union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='billcheckonline' 
                                                    union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='keyboardshow'  
                                                    union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='countprice'  
                                                    union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='keepselect' 
                                                    union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='orderbydesc' 
                                                    union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='billcount'  
                                                    union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='immediatecount' 
                                                    union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='virtualstock' 
                                                    
                                                    union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='immediateprice' 
                                                    union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='SubmitGetPriceTrack' 
                                                    union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='ScanPTypeEdit'  
                                                    union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='ScanQuickQty'  
                                                    union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='CarStockSubmit'
                                                    union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='lastnum'  
                                                    union all Select SysID,TypeName,Belrator_Sysdata.FullName,belrator_pricetype.fullname TypeValues,Belrator_Sysdata.Comment From Belrator_Sysdata 
                                                    left join belrator_pricetype on  pricetypeid=typevalues  where TypeName='DefPriceID'  
                                                    union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='picturebilltype' 
                                                    union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='picturebilllande' 
                                                    union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='picturebilllinenums'
                                                    union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='bigdanwei'  
                                                    union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='qiehuanunit'  
                                                    union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='btypeprice'");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 保存系统配置
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="setData"></param>
        /// <returns></returns>
        public override bool SaveSetting(string DBName, string[] setData)
        {
            // A null array returns false without touching the database, while an empty array skips
            // the loop and returns true.
            if (setData != null)

                foreach (var typenamevalue in setData)
                {
                    // Each entry has the form TypeName:TypeValues and is split at the first colon,
                    // so a value may contain more colons. An entry with no colon makes IndexOf
                    // return -1, and Substring then throws.
                    var TypeName = typenamevalue.Substring(0, typenamevalue.IndexOf(":"));
                    var TypeValues = typenamevalue.Substring(typenamevalue.IndexOf(":") + 1);
                   
                    //自动更新
                    if (TypeName == "AutoUpdate")
                    {
                        // For example, AutoUpdate:1and2 is stored as 1;2.
                        TypeValues = TypeValues.Replace("and", ";");
                    }
                    //前台销售设置
                    else if (TypeName == "SaleReportPriceSet" || TypeName == "SaleReportPriceType")
                    {
                        // For example, SaleReportPriceSet:1-3 is stored as 1,3, and
                        // GetAlertUserConfiguration later shows only the part after the first
                        // comma, 3.
                        TypeValues = TypeValues.Replace("-", ",");
                    } //默认单据类型销售单：Sale、销售订单：商品订货单：Sales
                    else if (TypeName == "DefaultBillType")
                    {
                        // Maps the display text back to its stored code; any text other than 销售单
                        // is stored as Sales.
                        TypeValues = TypeValues == "销售单" ? "Sale" : "Sales";
                    }

                    System.Text.StringBuilder strSql = new System.Text.StringBuilder(string.Format("update Belrator_Sysdata set TypeValues='{0}' where TypeName='{1}'", SafeSql(TypeValues), SafeSql(TypeName)));

                    // The loop stops at the first setting whose update touches no row, such as an
                    // unknown TypeName. Updates already made for earlier entries stay in place, so
                    // false can mean a partial save.
                    if (DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString()) <= 0)
                    {
                        return false;
                    }
                }
            else return false;

            // Reached only when every entry's update touched at least one row.
            return true;
        }
        /// <summary>
        /// 保存系统配置
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="TypeName"></param>
        /// <param name="TypeValues"></param>
        /// <returns></returns>
        public override bool SaveSetting(string DBName, string TypeName, string TypeValues)
        {
            // Returns true only when a row with this TypeName was updated. Unlike the array
            // overload, it does no reshaping of the value.
            System.Text.StringBuilder strSql = new System.Text.StringBuilder(string.Format("update Belrator_Sysdata set TypeValues='{0}' where TypeName='{1}'", SafeSql(TypeValues), SafeSql(TypeName)));
            if (DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString()) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取默认单价
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetDefPriceID(string DbName)
        {
            // Supplies the choices for the DefPriceID setting; when settings are read, the stored
            // value is matched against pricetypeid.
            string strSql = @"select pricetypeid,pricetype,fullname from belrator_pricetype";
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// 上传图片章
        /// </summary>
        /// <param name="imgsrc"></param>
        /// <param name="imgimageBytes"></param>
        /// <returns></returns>
        public override bool UploadImageSeals(string imgsrc, byte[] imgimageBytes, string DBName)
        {
            // The batch clears Belrator_Seal and then inserts one row, with the bytes handed to
            // Write together with the @image placeholder. After a successful write the table holds
            // just this seal.
            string strSql = string.Format("delete Belrator_Seal;insert into Belrator_Seal values(@image)");
            // The path is recorded only after the image write reports affected rows. If the path
            // update then fails, the method returns false even though the new image stays stored.
            if (DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Write(strSql, imgimageBytes) > 0)
            {
                //存储图片路径
                strSql = string.Format("update Belrator_Sysdata set TypeValues='{0}' where TypeName='UploadImageSeals'", SafeSql(imgsrc));
                return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
            }
            return false;
        }


        /// <summary>
        /// 公用平板上传登录印章信息
        /// </summary>
        /// <param name="imgsrc"></param>
        /// <param name="imgimageBytes"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool UploadImageSealsGy(string imgsrc, byte[] imgimageBytes, string DBName)
        {
            //存储图片路径
            string strSql = string.Format("update Belrator_Sysdata set TypeValues='{0}' where TypeName='FZPadLoginImage'", SafeSql(imgsrc));
            // Stores the path under FZPadLoginImage and returns false when no row with that
            // TypeName was updated.
            if (DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 删除章
        /// </summary>
        /// <returns></returns>
        public override bool DelImageSeals(string DBName)
        {
            string strSql = string.Format("delete Belrator_Seal;");
            // Deleting from an already empty Belrator_Seal affects no rows. In that case the
            // method returns false and leaves the UploadImageSeals path as it was.
            if (DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0)
            {
                //存储图片路径
                strSql = string.Format("update Belrator_Sysdata set TypeValues='' where TypeName='UploadImageSeals'");
                // Clears the stored path so that the settings no longer point at the removed seal.
                return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
            }
            return false;
        }

        /// <summary>
        /// 删除登录页公共平板印章上传信息
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool DelImageSealsGy(string DBName)
        {
            //存储图片路径
            string strSql = string.Format("update Belrator_Sysdata set TypeValues='' where TypeName='FZPadLoginImage'");
            // Clears the pad login image path; false means no FZPadLoginImage row was updated.
            if (DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取价格优先级
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetPricePriority(string DBName)
        {
            // Sort sets the order of the rows; PricePrioritySetMove changes these numbers for two
            // keys at a time.
            string strSql = @"SELECT Num,PriceKey,PriceName,Sort FROM Belrator_PricePriority order by Sort";
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// 价格优先级操作
        /// </summary>
        /// <param name="Pricekey"></param>
        /// <param name="Sort"></param>
        /// <param name="Pricekeyon"></param>
        /// <param name="Sorton"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool PricePrioritySetMove(string Pricekey, string Sort, string Pricekeyon, string Sorton, string DBName)
        {
            // All four values must be non-empty, and Sort and Sorton must parse as integers or
            // Convert.ToInt32 throws.
            if (!string.IsNullOrEmpty(Sort) && !string.IsNullOrEmpty(Pricekey) && !string.IsNullOrEmpty(Sorton) && !string.IsNullOrEmpty(Pricekeyon))
            {
                // Pricekey's Sort drops by one and Pricekeyon's rises by one, so adjacent entries
                // trade places. For example, Pricekey at 3 and Pricekeyon at 2 end at 2 and 3.
                string strSql = string.Format("update Belrator_PricePriority set Sort='{0}' where PriceKey='{1}';", Convert.ToInt32(Sort) - 1, SafeSql(Pricekey));
                strSql += string.Format("update Belrator_PricePriority set Sort='{0}' where PriceKey='{1}';", Convert.ToInt32(Sorton) + 1, SafeSql(Pricekeyon));
                // Both updates run as one batch. The result counts as success only when the
                // affected count returned for the batch exceeds 1, for example when each key
                // matched one row.
                if (DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) <= 1)
                {
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取客户修改的列表
        /// </summary>
        /// <param name="uploadliginid"></param>
        /// <param name="shnehezt"></param>
        /// <param name="uploadzt"></param>
        /// <param name="stardate"></param>
        /// <param name="enddate"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetModifyCustomerList(string uploadliginid, string shnehezt, string uploadzt, string stardate, string enddate, string customerId, string loginUser, string DBName)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            string sql = string.Empty;
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();

            // Each optional filter appends an AND clause to sql, which is placed after
            // btype.typeId is not null below. An empty or null input adds nothing.
            if (!string.IsNullOrEmpty(uploadliginid))
            {
                sql += " and c.Btypeid='" + SafeSql(uploadliginid) + "'";
            }
            if (!string.IsNullOrEmpty(shnehezt))
            {
                // After trimming, any non-empty value other than 1 selects Checkzt='0', so 2, for
                // example, lists unchecked records.
                if (shnehezt.Trim() == "1")
                {
                    sql += " and Checkzt='1' ";
                }
                else
                {
                    sql += " and Checkzt='0' ";
                }
            }
            if (!string.IsNullOrEmpty(uploadzt))
            {
                // Upload state uses the same mapping: 1 lists uploaded records, and any other
                // non-empty value lists records not yet uploaded.
                if (uploadzt.Trim() == "1")
                {
                    sql += " and Uploadzt='1' ";
                }
                else
                {
                    sql += " and Uploadzt='0' ";
                }
            }

            if (!string.IsNullOrEmpty(loginUser))
            {
                sql += "and upload.loginid='" + SafeSql(loginUser) + "'";
            }

            if (!string.IsNullOrEmpty(stardate))
            {
                // The start and end dates bound checkdate inclusively at both ends, and each is
                // compared as the text given.
                sql += " and c.checkdate>='" + SafeSql(stardate) + "' ";
            }

            if (!string.IsNullOrEmpty(enddate))
            {
                sql += " and c.checkdate<='" + SafeSql(enddate) + "' ";
            }
            if (!string.IsNullOrEmpty(customerId))
            {
                sql += "and btype.typeid='" + SafeSql(customerId) + "'";
            }
            // DISTINCT collapses repeated combinations that the joins may produce.
            strSql.Append(@" SELECT  distinct c.Btypeid,c.image1,Uploadzt,c. Person, c.Mobile, c.Longitude, c.Latitude,c. Distance, c.LineID,belrator_btypelode.fullname lodefullname, checkname.LoginID shenheid,checkname.LoginName checkname,c.CheckDate,c.Checkzt, btype.UserCode busercode,btype.FullName bfullname,c.btypename ");
            // When the stored OldAddress is null or empty, the old address falls back to
            // btype.Address.
            strSql.Append(@" ,case when isnull(c.OldAddress,'')='' then  btype.Address  else c.OldAddress end OldAddress,c.NewAddress ");
            strSql.Append(@" ,c.UpdateReason,c.date, c.loginid,area.FullName area,upload.LoginName uploadname from Belrator_UpdateCustomer   c  ");
            strSql.Append(" left join btype on btype.typeid=c.Btypeid left join belrator_user upload ");
            strSql.Append(@" on upload.LoginID=c.loginid  and upload.IsStop='0' and upload.Deleted='0' left join belrator_btypelode on belrator_btypelode.num=c.LineID ");
            strSql.Append(" left join Belrator_User checkname on c.Checkid=checkname.LoginID  and checkname.IsStop='0' and checkname.Deleted='0'  left join area on  ");
            // Requiring btype.typeId to be non-null turns the left join to btype into a filter,
            // which drops change records whose customer is not in btype. Results are sorted by
            // customer id.
            strSql.Append("  area.rec=btype.Area where btype.typeId  is not null " + sql + " order by c.btypeid asc");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }


        /// <summary>
        /// 删除修改客户信息
        /// </summary>
        /// <param name="id"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int DeleteModifyBtype(string id, string DBName)
        {
            // Removes every change record stored for this customer id, not one particular
            // submission.
            string strSql = string.Format(" delete from Belrator_UpdateCustomer where  btypeid = '{0}'", SafeSql(id));
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql);
        }


        /// <summary>
        /// 查询修改客户信息中客户提交的图片
        /// </summary>
        /// <param name="id"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetUpdateCustomerImage(string id, string DBName)
        {
            // Returns up to three rows per change record, one for each non-empty Image column. src
            // and thumb carry the same path, alt is empty and pid is fixed at 1. A NULL image
            // column also fails the != '' test, so it is left out.
            string strSql = "   select Image1 as src,Image1 as thumb,'' alt,1 as pid from Belrator_UpdateCustomer  where Image1!='' and  Btypeid= '" + SafeSql(id) + "' UNION ALL " +
                            " select Image2 as src,Image2 as thumb,'' alt,1 as pid from Belrator_UpdateCustomer  where Image2!='' and  Btypeid= '" + SafeSql(id) + "' UNION ALL " +
                            " select Image3 as src,Image3 as thumb,'' alt,1 as pid from Belrator_UpdateCustomer  where Image3!='' and  Btypeid= '" + SafeSql(id) + "'";
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }



        /// <summary>
        /// 修改修改客户信息
        /// </summary>
        /// <param name="typeid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override System.Data.DataTable UpdateBtypeModify(string typeid, string DBName)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // Only reads data: it returns the old contact details from btype next to the submitted
            // ones from the change record, so the two can be compared.
            strSql.Append(@" SELECT  btype.typeid,c.BtypeName,c.image1,btype.Person oldperson,btype.Tel oldtel,btype.linkphone oldphone,c. Person NewPerson, c.Mobile NewTel,  ");
            strSql.Append(@" c.Phone NewPhone,c.Longitude, c.Latitude,c. Distance, c.LineID,belrator_btypelode.fullname lodefullname, checkname.LoginID shenheid,checkname.LoginName checkname,c.CheckDate,c.Checkzt, btype.typeId btypeid,btype.UserCode busercode,btype.FullName bfullname ");
            strSql.Append(@" ,case when isnull(c.OldAddress,'')='' then  btype.Address  else c.OldAddress end OldAddress,c.NewAddress ");
            strSql.Append(@" ,c.UpdateReason,c.date uploaddate,upload.LoginName uploadname,  c.loginid,Area.FullName area from Belrator_UpdateCustomer   c  ");
            strSql.Append(" left join btype on btype.typeid=c.Btypeid left join belrator_user upload ");
            strSql.Append(@" on upload.LoginID=c.loginid  and upload.IsStop='0' and upload.Deleted='0' left join belrator_btypelode on belrator_btypelode.num=c.LineID ");
            strSql.Append(" left join Belrator_User checkname on c.Checkid=checkname.LoginID  and checkname.IsStop='0' and checkname.Deleted='0'  left join Area on  ");
            // Because the filter is on btype.typeid after the left join, no row comes back when
            // the customer is missing from btype.
            strSql.Append(" area.rec=btype.Area where 1=1 and btype.typeid = '" + SafeSql(typeid) + "'");

            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }


        /// <summary>
        /// 更新客户信息
        /// </summary>
        /// <param name="typeid"></param>
        /// <param name="newPerson"></param>
        /// <param name="newTel"></param>
        /// <param name="newPhone"></param>
        /// <param name="newAddress"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int SaveModifyBtype(string typeid, string newPerson, string newTel, string newPhone, string newAddress, string btypeName, string DBName)
        {
            // The date is stored as yyyy-MM-dd text taken from the server clock.
            string date = DateTime.Now.ToString("yyyy-MM-dd");
            // Placeholder {3} is the customer id, out of order with the argument list. Every saved
            // edit sets Checkzt back to '0', so it must pass CustomerCheck again before PLTJData
            // will copy it.
            string strSql = string.Format(" update Belrator_UpdateCustomer set Person='{0}',Mobile='{1}',NewAddress='{2}',phone='{4}',btypeName='{5}',date='{6}',Checkzt='0' where  btypeid = '{3}'"
                                                    , SafeSql(newPerson), SafeSql(newTel), SafeSql(newAddress), SafeSql(typeid), SafeSql(newPhone), SafeSql(btypeName), date);
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql);
        }

        /// <summary>
        /// 客户修改审核
        /// </summary>
        /// <param name="cid"></param>
        /// <param name="loginId"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool CustomerCheck(string cid, string loginId, string DBName)
        {
            // Marks the customer's change records as checked by loginId and sets both CheckDate
            // and date to today. A false result means no record existed for cid.
            string strSql = "update Belrator_UpdateCustomer set  Checkzt='1',CheckDate='" + DateTime.Now.ToString("yyyy-MM-dd") + "',Checkid='" + SafeSql(loginId) +
                            "',date='" + DateTime.Now.ToString("yyyy-MM-dd") + "' where Btypeid='" + SafeSql(cid) + "'";
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
        }


        /// <summary>
        /// 批量推送修改客户信息
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool PLTJData(string typeid, string DBName)
        {

            System.Collections.Generic.Dictionary<string, object> heJson = new System.Collections.Generic.Dictionary<string, object>();
            bool flag = false;
            try
            {
                // Picks only records that are checked, not yet uploaded and have a non-empty
                // BtypeName. The comma join with btype also drops records whose customer is gone.
                string sqllin = " select c.loginid, btype.typeid btypeid,c.newaddress,c.Person,c.Mobile,c.Longitude,c.Latitude,c.LineID ,belrator_btypelode.etypeid,c.phone,c.btypename  from btype,Belrator_UpdateCustomer c left join belrator_btypelode on belrator_btypelode.num=c.LineID where btype.typeid=c.btypeid and c.Checkzt='1' and c.Uploadzt='0' and (c.BtypeName!='' and  c.BtypeName is not null) and c.btypeid='" + SafeSql(typeid) + "' ";
                System.Data.DataTable dtlines = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(sqllin).Tables[0];
                if (dtlines.Rows.Count > 0)
                {
                    for (int i = 0; i < dtlines.Rows.Count; i++)
                    {
                        // The procedure's output @TG is written into btype.Updatetag together with
                        // the new name, contacts and address. The same batch then sets
                        // Uploadzt='1', so later calls no longer select this record.
                        string sql = " declare @TG  INT  exec Gp_XW_BaseUpdateTag 'B',@TG OUT;update btype set  Updatetag=@TG, fullname='" + SafeSql(dtlines.Rows[i]["BtypeName"].ToString()) + "',  person='" + SafeSql(dtlines.Rows[i]["Person"].ToString()) + "', LinkPhone='" + SafeSql(dtlines.Rows[i]["phone"].ToString()) + "',Tel='" + SafeSql(dtlines.Rows[i]["Mobile"].ToString()) + "',  Address='" + SafeSql(dtlines.Rows[i]["newaddress"].ToString()) + "' where  typeid='" + SafeSql(dtlines.Rows[i]["btypeid"].ToString()) + "' ";
                        sql += " update Belrator_UpdateCustomer set Uploadzt='1',date='" + DateTime.Now.ToString("yyyy-MM-dd") + "' where btypeid='" + SafeSql(dtlines.Rows[i]["btypeid"].ToString()) + "' and Checkzt='1' and Uploadzt='0' ";
                        // flag is overwritten on every pass, so the result reflects only the last
                        // row's main batch. The coordinate and line updates below do not affect
                        // it.
                        flag = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0 ? true : false;

                        // Changes coordinates only where Belrator_Latitude already has a row for
                        // the customer; nothing is inserted when it has none.
                        string upsql = " update Belrator_Latitude set longitude='" + SafeSql(dtlines.Rows[i]["Longitude"].ToString()) + "',latitude='" + SafeSql(dtlines.Rows[i]["Latitude"].ToString()) + "' where btypeid='" + SafeSql(dtlines.Rows[i]["btypeid"].ToString()) + "' ";
                        DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(upsql);

                        /////////更新最近线路表

                        string latelinsql = " select * from  Belrator_BtypeCusLode where     btypeid='" + SafeSql(dtlines.Rows[i]["btypeid"].ToString()) + "' and loginid='" + SafeSql(dtlines.Rows[i]["loginid"].ToString()) + "' ";
                        // Looks up the customer's recent-line entry that is stored under the
                        // submitting loginid.
                        System.Data.DataTable dtloginid = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(latelinsql).Tables[0];
                        string upcustsql = "";
                        if (dtloginid.Rows.Count > 0)
                        {
                            // An existing entry gets the new LineID, and its loginid is replaced
                            // by the line's etypeid.
                            upcustsql = " update Belrator_BtypeCusLode set lodeid='" + SafeSql(dtlines.Rows[i]["LineID"].ToString()) + "',loginid='" + SafeSql(dtlines.Rows[i]["etypeid"].ToString()) + "' where btypeid='" + SafeSql(dtlines.Rows[i]["btypeid"].ToString()) + "' and loginid='" + SafeSql(dtlines.Rows[i]["loginid"].ToString()) + "' ";
                            DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(upcustsql);
                        }
                        else if (dtlines.Rows[i]["LineID"].ToString() != "")
                        {
                            // When no entry exists, one is inserted only if the change carries a
                            // LineID, and it is keyed by the submitting loginid.
                            upcustsql = " insert into Belrator_BtypeCusLode( Btypeid,Lodeid,loginid) values('" + SafeSql(dtlines.Rows[i]["btypeid"].ToString()) + "','" + SafeSql(dtlines.Rows[i]["LineID"].ToString()) + "','" + SafeSql(dtlines.Rows[i]["loginid"].ToString()) + "') ";
                            DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(upcustsql);
                        }

                    }
                }
            }
            catch { flag = false; }
            // Any exception from a query sets the result to false. Statements already run for
            // earlier rows are not undone here.
            return flag;
        }


        /// <summary>
        /// 获取登录用户列表
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetLoginUserList(string DbName)
        {
            // Lists users that are neither stopped nor deleted and whose SysType is not 8, in the
            // TypeID_/FullName/Comment shape that GetUserList also uses.
            string strSql = @"Select LoginID TypeID_,LoginName FullName,'' Comment From Belrator_user where IsStop='0' AND SysType!='8'  AND Deleted=0";
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// 获取客户列表
        /// </summary>
        /// <param name="selType"></param>
        /// <param name="nameORcode"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetcustomerSelect(string selType, string nameORcode, int pagesize, int page, string parid, string DBName)
        {
            string strSql = "";
            string strWhere = "";
            // Without a parid the list starts at the top level, parid '00000'.
            if (string.IsNullOrEmpty(parid))
            {
                strWhere = " and  btype.parid ='00000'";
            }
            else
            {
                strWhere = " and  btype.parid ='" + SafeSql(parid) + "'";
            }
            if (!string.IsNullOrEmpty(nameORcode))
            {
                // A search replaces the parent filter rather than adding to it, so it covers every
                // parent but keeps only rows with sonnum '0'. selType 1 matches usercode and 2
                // matches fullname; any other selType keeps the parent filter and ignores the
                // text.
                if (selType == "1")
                {
                    strWhere = " and  btype.usercode like '%" + SafeSql(nameORcode) + "%' and btype.sonnum='0'";
                }
                else if (selType == "2")
                {

                    strWhere = " and  btype.fullname like '%" + SafeSql(nameORcode) + "%' and btype.sonnum='0'";
                }
            }
            // {1} is the page size and {2} the number of leading typeid values skipped. With
            // pagesize 20 and page 40, the query returns up to 20 rows whose typeid is not among
            // the first 40 in typeid order.
            strSql += string.Format(@"select Top {1}  btype.typeid TypeID_,address, btype.parid,btype.sonnum,btype.usercode,
                                    btype.fullname,area.Fullname Area ,btype.comment comment from btype 
                                    left join  area on area.rec=btype.Area    
                                where 1=1 and btype.deleted='0' {0}  AND btype.typeid NOT In 
                                (
                                    select TOP {2}  btype.typeid from btype 
                                    left join  area on area.rec=btype.Area    
                                    where 1=1 and btype.deleted='0' {0} order by btype.typeid
                                )", strWhere, pagesize, page);
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }
        /// <summary>
        /// 获取客户数量
        /// </summary>
        /// <param name="selType"></param>
        /// <param name="nameORcode"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int GetcustomerSelect(string selType, string nameORcode, string parid, string DBName)
        {
            string strSql = "";
            string strWhere = "";
            // Uses the same filter rules as the paged overload, written without the btype. prefix.
            // The two must stay in step so that the count matches the pages.
            if (string.IsNullOrEmpty(parid))
            {
                strWhere = " and  parid ='00000'";
            }
            else
            {
                strWhere = " and  parid ='" + SafeSql(parid) + "'";
            }
            if (!string.IsNullOrEmpty(nameORcode))
            {
                if (selType == "1")
                {
                    strWhere = " and  usercode like '%" + SafeSql(nameORcode) + "%' and sonnum='0'";
                }
                else if (selType == "2")
                {
                    strWhere = " and  fullname like '%" + SafeSql(nameORcode) + "%' and sonnum='0'";
                }
            }
            strSql += "select count(*)  from btype   where 1=1 and deleted='0'" + strWhere + " ";

            // Convert.ToInt32 accepts whatever numeric type the helper returns for count(*).
            return Convert.ToInt32(DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(strSql));
        }

    }
}
