/*
 * Reads and writes one tenant database's settings and customer-change data, getting each call's
 * connection from SQLDBManger.getDbHelper(DBName) and sending T-SQL built as text. Settings are
 * TypeName/TypeValues rows in Belrator_Sysdata. The two configuration readers return chosen rows
 * and reshape some values for display, and the SaveSetting overloads turn those display forms back
 * before updating. Customer changes in Belrator_UpdateCustomer move in order: SaveModifyBtype
 * edits a submission and resets it to unchecked, CustomerCheck marks it checked, and PLTJData
 * copies checked, not-yet-uploaded rows into btype and marks them uploaded. Each paged reader
 * pairs a COUNT query with a TOP/NOT IN page query over the same filter.
 */
using System;
using System.Data;
using System.Text;
using DBUtility.DBManager;
namespace DBUtility.WEBEditionName
{
    public partial class PELTEZA : BaseWEBEditionName
    {
        #region BaseWEBEditionName 成员

        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' literal in the built SQL;
        /// for example O'Neil becomes O''Neil. Null comes back as null, and C# concatenation and
        /// string.Format then insert nothing, so a null argument gives an empty literal ''.
        /// </summary>
        private static string SqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 修改时间表
        /// </summary>
        /// <param name="tine"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int  UpdateTimeset(string tine,string DBName)
        {
            // Writes tine as the value of the Timeset setting row and returns the helper's result
            // unchanged.
            StringBuilder sb = new StringBuilder();
            sb.Append("Update Belrator_Sysdata Set TypeValues='" + SqlValue(tine) + "' where TypeName='Timeset' ");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sb.ToString());
        }

        /// <summary>
        /// Removes the auto sign-in row only when both loginid and num match; the helper's result
        /// is returned unchanged.
        /// </summary>
        public override int DeleteAutoCheckInPerson(string LoginID, string Num, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" delete from  Belrator_AutoSignSet where loginid='" + SqlValue(LoginID) + "' and num='" + SqlValue(Num) + "'");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sb.ToString());
        }

        /// <summary>
        /// 更新自动签到string[] LoginID, string[] LoginName
        /// </summary>
        /// <param name="Operation"></param>
        /// <param name="LoginID"></param>
        /// <param name="LoginName"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int UpdateAutoCheckInPerson(string Operation,string[] LoginID, string[] LoginName, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            // Statements are built only when Operation is null or empty: one INSERT per index,
            // joined with semicolons into a single batch. LoginName is read with the same index,
            // so it needs at least as many entries as LoginID or an IndexOutOfRangeException is
            // thrown before anything is sent. With any other Operation the builder stays empty and
            // that empty text is still passed to ExcueNoQuery.
            if (string.IsNullOrEmpty(Operation))//添加
            {
                for (int i = 0; i < LoginID.Length; i++)
                {
                    sb.Append(" insert into Belrator_AutoSignSet(loginid,loginname)values('" + SqlValue(LoginID[i]) + "','" + SqlValue(LoginName[i]) + "');");
                }
            }
           return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sb.ToString());
        }

        /// <summary>
        /// 修改数据
        /// </summary>
        /// <param name="begindate"></param>
        /// <param name="enddate"></param>
        /// <param name="weeks"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int updatedata(string begindate,string enddate,string weeks,string DBName)
        {
            StringBuilder sb=new StringBuilder();

            // The UPDATE has no WHERE clause, so the same begin date, end date and weekday string
            // are written to every row of Belrator_AutoSignSet.
            sb.Append("  update Belrator_AutoSignSet set SignBeginDate='" + SqlValue(begindate) + "',SignEndDate='" + SqlValue(enddate) + "',SignWeeks='" + SqlValue(weeks) + "' ");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sb.ToString());
        }

        /// <summary>
        /// 查询表记录数
        /// </summary>
        /// <param name="LoginID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int isrecord(string LoginID, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            // Counts by loading every matching row into a DataSet and reading Rows.Count; 0 means
            // the login has no auto sign-in row.
            sb.Append(" select * from Belrator_AutoSignSet where loginid='" + SqlValue(LoginID) + "'");
            return SQLDBManger.getDbHelper(DBName).Query(sb.ToString()).Tables[0].Rows.Count;
        }

        /// <summary>
        /// 分页取自动签到人员表
        /// </summary>
        /// <param name="page">第几页</param>
        /// <param name="pagesize">每页行数</param>
        /// <param name="count">总行数</param>
        /// <param name="where">查询条件</param>
        /// <returns></returns>
        public override DataTable GetNewAutoCheckInPersonList(int page,int pagesize,ref int count,string where, string DBName)
        {
            // where is added as raw SQL right after "A.DELETED = 0 ", so it must be empty or start
            // with AND, for example " AND B.LOGINID IS NOT NULL". The same fragment is used in the
            // count and in both halves of the page query, so count describes the set being paged.
            string sqlCount = "SELECT COUNT(*) FROM BELRATOR_USER A LEFT JOIN BELRATOR_AUTOSIGNSET B ON A.LOGINID = B.LOGINID WHERE A.DELETED = 0 " + where;
            // The total is written to the ref argument before the page is read, so callers get it
            // even when the page comes back empty.
            count = Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlCount));
            StringBuilder stb = new StringBuilder();
            // Placeholders: {0} is the filter, {1} the pagesize rows returned, {2} the page rows
            // skipped. The inner query takes the first page Num values in Num order and the outer
            // query returns the next pagesize, so page is a row offset, not a page index: page=20,
            // pagesize=10 returns the 21st to 30th users by Num. With page=0 the subquery is TOP
            // 0, excludes nothing, and the first rows come back.
            stb.Append(string.Format(@"SELECT TOP {1} A.LOGINID,A.LOGINNAME,A.NUM 
                                          FROM BELRATOR_USER A 
                                          LEFT JOIN BELRATOR_AUTOSIGNSET B ON A.LOGINID = B.LOGINID 
                                      WHERE A.DELETED = 0 {0} AND A.Num NOT IN
                                        (
                                        SELECT top {2} A.Num
                                           FROM BELRATOR_USER A 
                                           LEFT JOIN BELRATOR_AUTOSIGNSET B ON A.LOGINID = B.LOGINID 
                                        WHERE A.DELETED = 0 {0} ORDER BY A.Num
                                        ) ORDER BY A.Num",where,pagesize, page));
            return SQLDBManger.getDbHelper(DBName).Query(stb.ToString()).Tables[0];
        }

        public override DataTable GetUserList(string DBName)
        {
            StringBuilder stb = new StringBuilder();
            // Joins LoginUser to Employee on Employee.Rec = LoginUser.ERec, so logins with no
            // matching employee are left out. Columns are aliased to TypeID_, FullName and a
            // constant empty Comment, the same three names GetLoginUserList returns.
            stb.Append(@"Select typeid TypeID_,C.FullName,Comment='' From LoginUser B,Employee C   where C.Rec=B.ERec ");
            return SQLDBManger.getDbHelper(DBName).Query(stb.ToString()).Tables[0];
        }

        /// <summary>
        /// 获取提示用户配置
        /// </summary>
        /// <returns></returns>
        public override DataTable GetAlertUserConfiguration(string DBName)
        {
            // Each TypeName has its own SELECT joined by UNION ALL, so a name missing from
            // Belrator_Sysdata adds no row and a repeated name adds several. Two kinds of value
            // are reshaped for display. For the SaleReportPrice pair a non-empty value keeps only
            // the text after the first comma: "A,B" gives "B", and with no comma CHARINDEX is 0 so
            // the whole value is kept. DefaultBillType shows 销售单 for Sale and 销售订单 for anything
            // else.
            StringBuilder stb = new StringBuilder(@"Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='UserPowerSale' 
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
            return SQLDBManger.getDbHelper(DBName).Query(stb.ToString()).Tables[0];
        }

        /// <summary>
        /// 获取前台全局配置
        /// </summary>
        /// <returns></returns>
        public override DataTable GetFrontDeskGlobalConfiguration(string DBName)
        {
            // Uses the same one-SELECT-per-TypeName pattern. DefPriceID differs: its stored price
            // type id is left-joined to belrator_pricetype, so TypeValues carries that price
            // type's fullname, and is NULL when no price type has that id.
            StringBuilder stb = new StringBuilder(@"Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='GetBTypeETypeID'  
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
            return SQLDBManger.getDbHelper(DBName).Query(stb.ToString()).Tables[0];
        }

        /// <summary>
        /// 保存所有设置
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="setData"></param>
        public override bool SaveSetting(string DBName,string[] setData)
        {
            // A null array returns false, while an empty array runs no updates and returns true.
            if (setData != null)
            {
                foreach (var item in setData)
                {
                    // Each item has the form TypeName:TypeValues and is split at the first colon,
                    // so the value may itself hold colons ("A:1:2" gives name A, value "1:2"). An
                    // item with no colon makes IndexOf return -1 and Substring throw
                    // ArgumentOutOfRangeException; a null item throws NullReferenceException.
                    string TypeName = item.Substring(0,item.IndexOf(":"));
                    string TypeValues = item.Substring(item.IndexOf(":")+1);
                    if (TypeName == "AutoUpdate")
                    {
                        // AutoUpdate comes in with "and" where semicolons belong and is stored
                        // with them put back: "1and2" is saved as "1;2".
                        TypeValues = TypeValues.Replace("and", ";");
                    }
                    else if (TypeName == "SaleReportPriceSet" || TypeName == "SaleReportPriceType")
                    {
                        // Values here use '-' as a separator and are stored with ','.
                        // GetAlertUserConfiguration then shows only the part after the first
                        // comma, so "a-b" is saved as "a,b" and later shown as "b".
                        TypeValues = TypeValues.Replace("-", ",");
                    }
                    else if (TypeName == "DefaultBillType")
                    {
                        // Reverses the display mapping in GetAlertUserConfiguration: 销售单 is stored
                        // as Sale and any other text as Sales.
                        TypeValues = TypeValues == "销售单" ? "Sale" : "Sales";
                    }
                    StringBuilder stb =
                        new StringBuilder(string.Format(
                            "update Belrator_Sysdata set TypeValues='{0}' where TypeName='{1}'",
                            SqlValue(TypeValues),
                            SqlValue(TypeName)));
                    // Updates run one at a time. The first one the helper reports as changing no
                    // rows, such as an unknown TypeName, returns false at once: later items are
                    // not saved and earlier ones stay written.
                    if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(stb.ToString()) <= 0)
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

        /// <summary>
        /// 保存设置
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="TypeName"></param>
        /// <param name="TypeValues"></param>
        public override bool SaveSetting(string DBName, string TypeName, string TypeValues)
        {
            // Returns true only when the helper reports at least one updated row, so an unknown
            // TypeName, which matches nothing, gives false.
            StringBuilder stb =
            new StringBuilder(string.Format("update Belrator_Sysdata set TypeValues='{0}' where TypeName='{1}'", SqlValue(TypeValues), SqlValue(TypeName)));
            if ( SQLDBManger.getDbHelper(DBName).ExcueNoQuery(stb.ToString()) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获取价格
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override DataTable GetDefPriceID(string DbName)
        {
            // Lists every price type; pricetypeid is the value stored under DefPriceID, which
            // GetFrontDeskGlobalConfiguration turns back into fullname.
            string sql = "select pricetypeid,pricetype,fullname from belrator_pricetype";
            return SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
        }
        /// <summary>
        /// 保存图片
        /// </summary>
        /// <param name="imgsrc"></param>
        /// <param name="imgimageBytes"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool UploadImageSeals(string imgsrc, byte[] imgimageBytes, string DBName)
        {
            // The batch first empties Belrator_Seal, then inserts one row from the @image
            // parameter, which is handed to Write together with imgimageBytes. After it runs, the
            // newly inserted image is the table's only content.
            string sql = string.Format(@"delete Belrator_Seal;insert into Belrator_Seal values(@image)");
            if (SQLDBManger.getDbHelper(DBName).Write(sql, imgimageBytes) > 0)
            {
                // The UploadImageSeals path is written only after Write returns a positive count,
                // so the path and the image table are changed together. The result is true only
                // when both steps report affected rows.
                sql = string.Format(@"update Belrator_Sysdata set TypeValues='{0}' where TypeName='UploadImageSeals'", SqlValue(imgsrc));
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
            }
            return false;
        }
        /// <summary>
        /// 保存图片
        /// </summary>
        /// <param name="imgsrc"></param>
        /// <param name="imgimageBytes"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool UploadImageSealsGy(string imgsrc, byte[] imgimageBytes, string DBName)
        {
            // Stores imgsrc under the FZPadLoginImage setting; true when the helper reports an
            // updated row.
            string sql = string.Format(@"update Belrator_Sysdata set TypeValues='{0}' where TypeName='FZPadLoginImage'", SqlValue(imgsrc));
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 删除图片
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool DelImageSeals(string DBName)
        {
            // If the helper returns zero or less for the delete, the method returns false without
            // touching the UploadImageSeals path. Otherwise that path is cleared and its update
            // decides the result.
            string sql = string.Format(@"delete Belrator_Seal;");
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0)
            {
                sql = string.Format(@"update Belrator_Sysdata set TypeValues='' where TypeName='UploadImageSeals'");
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
            }
            return false;
        }
        /// <summary>
        /// 删除图片
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool DelImageSealsGy(string DBName)
        {
            // Clears only the FZPadLoginImage path; no image table is involved.
            string sql = string.Format(@"update Belrator_Sysdata set TypeValues='' where TypeName='FZPadLoginImage'");
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取表里的价格优先级
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetPricePriority(string DBName)
        {
            // Sorted by Sort, so a row's position in the result is the priority order that
            // PricePrioritySetMove edits.
            string sql = @"SELECT Num,PriceKey,PriceName,Sort FROM Belrator_PricePriority order by Sort";
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 价格优先级移动
        /// </summary>
        /// <param name="Pricekey">要移动的key</param>
        /// <param name="Sort">要移动的排序</param>
        /// <param name="Pricekeyon">顶替的key</param>
        /// <param name="Sorton">顶替的排序</param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool PricePrioritySetMove(string Pricekey, string Sort, string Pricekeyon, string Sorton, string DBName)
        {
            // All four arguments must be non-empty; if any one is empty the method returns false
            // without touching the table. Sort and Sorton must parse as integers, or
            // Convert.ToInt32 throws FormatException.
            if (!string.IsNullOrEmpty(Sort) && !string.IsNullOrEmpty(Pricekey) && !string.IsNullOrEmpty(Sorton) && !string.IsNullOrEmpty(Pricekeyon))
            {
                // The moved key gets Sort-1 and the displaced key Sorton+1, sent as one batch.
                // Moving key A at 3 above key B at 2 sets A to 2 and B to 3, swapping them. The
                // swap holds only when Sorton equals Sort-1.
                string sql = string.Format(@"update Belrator_PricePriority set Sort='{0}' where PriceKey='{1}';", Convert.ToInt32(Sort) - 1, SqlValue(Pricekey));
                sql += string.Format(@"update Belrator_PricePriority set Sort='{0}' where PriceKey='{1}';", Convert.ToInt32(Sorton) + 1, SqlValue(Pricekeyon));
                // Only a helper result greater than 1 counts as success, which fits both keys
                // being updated.
                if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 1)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// 获取修改客户的信息
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetModifyCustomerList(string uploadliginid, string shnehezt, string uploadzt, string stardate, string enddate, string customerId, string loginUser, string DBName)
        {
            // Collects optional filters in anOther, each starting with and; they are added after
            // "btype.typeId is not null", and empty arguments add nothing.
            string anOther = string.Empty;
            StringBuilder stb = new StringBuilder();
            if (!string.IsNullOrEmpty(uploadliginid))
            {
                anOther = anOther + " and c.Btypeid='" + SqlValue(uploadliginid) + "'";
            }
            if (!string.IsNullOrEmpty(shnehezt))
            {
                // After trimming, any non-empty value other than "1" filters for Checkzt '0', so
                // "2" or "x" both mean unchecked. The uploadzt test below works the same way.
                if (shnehezt.Trim() == "1")
                {
                    anOther += " and Checkzt='1' ";
                }
                else
                {
                    anOther += " and Checkzt='0' ";
                }
            }
            if (!string.IsNullOrEmpty(uploadzt))
            {
                if (uploadzt.Trim() == "1")
                {
                    anOther += " and Uploadzt='1' ";
                }
                else
                {
                    anOther += " and Uploadzt='0' ";
                }
            }
            if (!string.IsNullOrEmpty(loginUser))
            {
                anOther = anOther + "and upload.loginid='" + SqlValue(loginUser) + "'";
            }
            // Both date bounds are inclusive and are inserted as quoted literals. CustomerCheck
            // writes CheckDate as yyyy-MM-dd, so an enddate in that form includes approvals made
            // on that day.
            if (!string.IsNullOrEmpty(stardate))
            {
                anOther = anOther + " and c.checkdate>='" + SqlValue(stardate) + "' ";
            }
            if (!string.IsNullOrEmpty(enddate))
            {
                anOther = anOther + " and c.checkdate<='" + SqlValue(enddate) + "' ";
            }
            if (!string.IsNullOrEmpty(customerId))
            {
                anOther = anOther + "and btype.typeid='" + SqlValue(customerId) + "'";
            }
            stb.Append(" SELECT  distinct c.Btypeid,c.image1,Uploadzt,c. Person, c.Mobile, c.Longitude, c.Latitude,c. Distance, c.LineID,belrator_btypelode.fullname lodefullname, checkname.LoginID shenheid,checkname.LoginName checkname,c.CheckDate,c.Checkzt,btype.UserCode busercode,btype.FullName bfullname,c.btypename ");
            // When a submission has no OldAddress (NULL or empty), the customer's current
            // btype.Address is shown instead.
            stb.Append(" ,case when isnull(c.OldAddress,'')='' then  btype.Address  else c.OldAddress end OldAddress,c.NewAddress ");
            stb.Append(" ,c.UpdateReason,c.date, c.loginid,area.FullName area,upload.LoginName uploadname from Belrator_UpdateCustomer   c  ");
            stb.Append(" left join btype on btype.typeid=c.Btypeid left join belrator_user upload ");
            stb.Append(" on upload.LoginID=c.loginid  and upload.IsStop='0' and upload.Deleted='0' left join belrator_btypelode on belrator_btypelode.num=c.LineID ");
            stb.Append(" left join Belrator_User checkname on c.Checkid=checkname.LoginID  and checkname.IsStop='0' and checkname.Deleted='0'  left join area on  ");
            // The test on btype.typeId drops submissions whose Btypeid has no btype row, so the
            // btype left join acts as an inner join; results are sorted by customer id.
            stb.Append("  area.rec=btype.Area  where btype.typeId is not null " + anOther + " order by c.btypeid asc");
            return SQLDBManger.getDbHelper(DBName).Query(stb.ToString()).Tables[0];
        }


        /// <summary>
        /// 删除提交的客户资料
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public override int DeleteModifyBtype(string id,string DBName)
        {

            // Deletes every submission row for that customer id and returns the helper's result.
            string delsql = string.Format(" delete from Belrator_UpdateCustomer where  btypeid = '{0}'", SqlValue(id));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(delsql);

        }

        /// <summary>
        /// 获取修改客户的图片
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetUpdateCustomerImage(string id, string DBName)
        {
            // Each of Image1, Image2 and Image3 becomes its own row when non-empty, so one
            // submission yields zero to three rows; NULL images fail the != '' test and are
            // skipped too. src and thumb both hold the stored path, alt is empty and pid is fixed
            // at 1.
            string sql = @"            select Image1 as src,Image1 as thumb,'' alt,1 as pid from Belrator_UpdateCustomer  where Image1!='' and Btypeid= '" + SqlValue(id) + "' UNION ALL  select Image2 as src,Image2 as thumb,'' alt,1 as pid from Belrator_UpdateCustomer  where Image2!='' and Btypeid= '" + SqlValue(id) + "' UNION ALL  select Image3 as src,Image3 as thumb,'' alt,1 as pid from Belrator_UpdateCustomer  where Image3!='' and Btypeid= '" + SqlValue(id) + "'";
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 查看修改客户详情
        /// </summary>
        /// <param name="typeid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable UpdateBtypeModify(string typeid, string DBName)
        {
            // Returns the current btype values (oldperson, oldtel, oldphone) beside the submitted
            // ones (NewPerson, NewTel, NewPhone) for one customer, with the same joins and
            // OldAddress fallback as GetModifyCustomerList; btype.typeid appears twice, as typeid
            // and btypeid.
            StringBuilder stb = new StringBuilder();
            stb.Append(@" SELECT  btype.typeid,c.BtypeName,c.image1,btype.Person oldperson,btype.tel oldtel,btype.linkphone oldphone,c. Person NewPerson, c.Mobile NewTel,  ");
            stb.Append(@" c.Phone NewPhone,c.Longitude, c.Latitude,c. Distance, c.LineID,belrator_btypelode.fullname lodefullname, checkname.LoginID shenheid,checkname.LoginName checkname,c.CheckDate,c.Checkzt, btype.typeId btypeid,btype.UserCode busercode,btype.FullName bfullname ");
            stb.Append(@" ,case when isnull(c.OldAddress,'')='' then  btype.Address  else c.OldAddress end OldAddress,c.NewAddress ");
            stb.Append(@" ,c.UpdateReason,c.date uploaddate,upload.LoginName uploadname,  c.loginid,Area.FullName area from Belrator_UpdateCustomer   c  ");
            stb.Append(@" left join btype on btype.typeid=c.Btypeid left join belrator_user upload ");
            stb.Append(@" on upload.LoginID=c.loginid  and upload.IsStop='0' and upload.Deleted='0' left join belrator_btypelode on belrator_btypelode.num=c.LineID ");
            stb.Append(@" left join Belrator_User checkname on c.Checkid=checkname.LoginID  and checkname.IsStop='0' and checkname.Deleted='0'  left join Area on  ");
            stb.Append(@" area.rec=btype.Area where 1=1 and btype.typeid = '" + SqlValue(typeid) + "'");
            return SQLDBManger.getDbHelper(DBName).Query(stb.ToString()).Tables[0];
        }


        /// <summary>
        /// 保存修改的客户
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
            // Placeholders are not in argument order: {3} is typeid in the WHERE and {4} is
            // newPhone. The edit stamps date with today's local date and sets Checkzt back to '0',
            // so an edited submission must pass CustomerCheck again before PLTJData will pick it
            // up.
            string nowdate = DateTime.Now.ToString("yyyy-MM-dd");
            string sql = string.Format(" update Belrator_UpdateCustomer set Person='{0}',Mobile='{1}',NewAddress='{2}',phone='{4}',btypeName='{5}',date='{6}',Checkzt='0' where  btypeid = '{3}'", SqlValue(newPerson), SqlValue(newTel), SqlValue(newAddress), SqlValue(typeid), SqlValue(newPhone), SqlValue(btypeName), nowdate);
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
        }


        public override bool CustomerCheck(string cid, string loginId, string DBName)
        {
            // Marks every submission row for cid as checked by loginId and stamps CheckDate and
            // date with today's yyyy-MM-dd. This is the Checkzt='1' state PLTJData needs; the
            // result is true when the helper reports a change.
            string zhuangtai = "update Belrator_UpdateCustomer set  Checkzt='1',CheckDate='" + DateTime.Now.ToString("yyyy-MM-dd") + "',Checkid='" + SqlValue(loginId) + "',date='" + DateTime.Now.ToString("yyyy-MM-dd") + "' where Btypeid='" + SqlValue(cid) + "'";
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(zhuangtai) > 0;
        }


        public override bool PLTJData(string typeid, string DBName)
        {
            // zon ends up holding only the result of the btype and Uploadzt batch for the last row
            // processed. It stays false when no row qualifies, and is set to false if any step
            // throws.
            bool zon = false;
            try
            {
                // Picks the submissions for typeid that are checked, not yet uploaded and have a
                // non-empty BtypeName, together with the route's etypeid from belrator_btypelode.
                // The loop sets Uploadzt to '1', so a second call for the same customer finds
                // nothing and returns false.
                string aa = " select c.loginid, btype.typeid btypeid,c.newaddress,c.Person,c.Mobile,c.Longitude,c.Latitude,c.LineID ,belrator_btypelode.etypeid,c.phone,c.btypename  from btype,Belrator_UpdateCustomer c left join belrator_btypelode on belrator_btypelode.num=c.LineID where btype.typeid=c.btypeid and c.Checkzt='1' and c.Uploadzt='0' and (c.BtypeName!='' and  c.BtypeName is not null) and c.btypeid='" + SqlValue(typeid) + "' ";
                DataTable dt = SQLDBManger.getDbHelper(DBName).Query(aa).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Copies the submitted person, mobile, address, phone and name into btype,
                        // with Mobile going to Tel1 and phone to linktel1. In the same batch the
                        // submission is flagged uploaded with today's date, and that batch's
                        // result sets zon.
                        string sqlAA = " update btype set person='" + SqlValue(dt.Rows[i]["Person"].ToString()) + "',Tel1='" + SqlValue(dt.Rows[i]["Mobile"].ToString()) + "', Address='" + SqlValue(dt.Rows[i]["newaddress"].ToString()) + "', linktel1='" + SqlValue(dt.Rows[i]["phone"].ToString()) + "', FullName='" + SqlValue(dt.Rows[i]["btypename"].ToString()) + "'  where  typeid='" + SqlValue(dt.Rows[i]["btypeid"].ToString()) + "' ";
                        sqlAA = sqlAA + " update Belrator_UpdateCustomer set Uploadzt='1',date='" + DateTime.Now.ToString("yyyy-MM-dd") + "' where btypeid='" + SqlValue(dt.Rows[i]["btypeid"].ToString()) + "' ";
                        zon = (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlAA) > 0) ? true : false;


                        // Copies the coordinates to Belrator_Latitude and ignores the helper's
                        // result, so a customer with no Belrator_Latitude row does not change the
                        // return value.
                        string sq1 = " update Belrator_Latitude set longitude='" + SqlValue(dt.Rows[i]["Longitude"].ToString()) + "',latitude='" + SqlValue(dt.Rows[i]["Latitude"].ToString()) + "' where btypeid='" + SqlValue(dt.Rows[i]["btypeid"].ToString()) + "' ";
                        SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sq1);


                        // Looks up the route link by customer and submitting login. If it exists,
                        // its lodeid becomes the submitted LineID and its loginid is replaced with
                        // the route's etypeid. Otherwise a new link is inserted with the
                        // submitter's loginid, but only when LineID is non-empty.
                        string sq2 = " select * from  Belrator_BtypeCusLode where     btypeid='" + SqlValue(dt.Rows[i]["btypeid"].ToString()) + "' and loginid='" + SqlValue(dt.Rows[i]["loginid"].ToString()) + "' ";
                        DataTable dt2 = SQLDBManger.getDbHelper(DBName).Query(sq2).Tables[0];
                        string sq3 = "";
                        if (dt2.Rows.Count > 0)
                        {
                            sq3 = " update Belrator_BtypeCusLode set lodeid='" + SqlValue(dt.Rows[i]["LineID"].ToString()) + "',loginid='" + SqlValue(dt.Rows[i]["etypeid"].ToString()) + "' where btypeid='" + SqlValue(dt.Rows[i]["btypeid"].ToString()) + "' and loginid='" + SqlValue(dt.Rows[i]["loginid"].ToString()) + "' ";
                            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sq3);
                        }
                        else if (dt.Rows[i]["LineID"].ToString() != "")
                        {
                            sq3 = " insert into Belrator_BtypeCusLode( Btypeid,Lodeid,loginid) values('" + SqlValue(dt.Rows[i]["btypeid"].ToString()) + "','" + SqlValue(dt.Rows[i]["LineID"].ToString()) + "','" + SqlValue(dt.Rows[i]["loginid"].ToString()) + "') ";
                            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sq3);
                        }
                    }
                }
            }
            catch
            {

                // Any exception from a query or conversion is caught and reported as false;
                // statements already run for earlier rows or steps stay applied.
                zon = false;
            }

            return zon;
        }

        public override DataTable GetLoginUserList(string DbName)
        {
            // Returns active, non-deleted users except those with SysType '8', in the same
            // TypeID_/FullName/Comment shape as GetUserList.
            string sql = "Select LoginID TypeID_,LoginName FullName,'' Comment From Belrator_user where IsStop='0' AND SysType!='8'  AND Deleted=0";
            return SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
        }

        public override DataTable GetcustomerSelect(string selType, string nameORcode, int pagesize, int page, string parid, string DBName)
        {
            string sql = "";

            string typeid = "";
            // With no parid the list is limited to btype rows whose parid is '00000'; otherwise to
            // rows under the given parid.
            if (string.IsNullOrEmpty(parid))
            {
                typeid = " and  btype.parid ='00000'";
            }
            else
            { typeid = " and  btype.parid ='" + SqlValue(parid) + "'"; }

            // Search text replaces the parent filter entirely, so the search covers all parents.
            // selType "1" matches usercode and "2" matches fullname, both as substrings and only
            // for rows with sonnum '0'. Any other selType ignores nameORcode and keeps the parent
            // filter. The count overload below builds the same filter and must change with this
            // one.
            if (!string.IsNullOrEmpty(nameORcode))
            {
                if (selType == "1")
                {
                    typeid = " and  btype.usercode like '%" + SqlValue(nameORcode) + "%' and btype.sonnum='0'";
                }
                else if (selType == "2")
                {
                    typeid = " and  btype.fullname like '%" + SqlValue(nameORcode) + "%' and btype.sonnum='0'";
                }
            }

            // {1} is the pagesize rows returned and {2} the page rows skipped in typeid order, so
            // page is a row offset: page=40, pagesize=20 returns the 41st to 60th matches.
            sql += string.Format(@"select Top {1}  btype.typeid TypeID_,address, btype.parid,btype.sonnum,btype.usercode,
                                    btype.fullname,area.Fullname Area ,btype.comment comment from btype 
                                    left join  area on area.rec=btype.Area    
                                where 1=1 and btype.deleted='0' {0}  AND btype.typeid NOT In 
                                (
                                    select TOP {2}  btype.typeid from btype 
                                    left join  area on area.rec=btype.Area    
                                    where 1=1 and btype.deleted='0' {0} order by btype.typeid
                                )", typeid, pagesize, page);
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }
        /// <summary>
        /// Counts rows for the same filter as the paged overload. Only btype is queried, so the
        /// columns need no table prefix, and the total matches the pages.
        /// </summary>
        public override int GetcustomerSelect(string selType, string nameORcode, string parid, string DBName)
        {
            string sql = "";

            string typeid = "";
            if (string.IsNullOrEmpty(parid))
            {
                typeid = " and  parid ='00000'";
            }
            else
            {
                typeid = " and  parid ='" + SqlValue(parid) + "'";
            }
            if (!string.IsNullOrEmpty(nameORcode))
            {
                if (selType == "1")
                {
                    typeid = " and  usercode like '%" + SqlValue(nameORcode) + "%' and sonnum='0'";
                }
                else if (selType == "2")
                {
                    typeid = " and  fullname like '%" + SqlValue(nameORcode) + "%' and sonnum='0'";
                }
            }

            sql += "select count(*)  from btype   where 1=1 and deleted='0'" + typeid + " ";
            // The first cell of the count query is converted with Convert.ToInt32.
            return Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(sql));
        }

        #endregion
    }
}
