/*
 * Provides one edition's database operations for several areas: the key/value settings kept in
 * Belrator_Sysdata, the auto sign-in list in Belrator_AutoSignSet, seal and login images, price
 * priority order, and a review-and-apply flow for customer edits held in Belrator_UpdateCustomer.
 * Each method builds SQL text by concatenation or string.Format. Text arguments go through
 * EscapeSqlText before they are placed inside quoted literals. The SQL runs on the helper returned
 * by SQLDBManger.getDbHelper(DBName), so every call names its target database. The customer-edit
 * flow goes in order: SaveModifyBtype resets Checkzt to '0', CustomerCheck sets it to '1', and
 * PLTJData copies only checked, not-yet-uploaded edits into btype and marks them uploaded.
 */
using DBUtility.DBManager;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class QPTopV40 : BaseWEBEditionName
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a single-quoted SQL literal. For
        /// example, O'Neil becomes O''Neil. A null stays null, and concatenating or formatting a
        /// null adds empty text, so a null argument ends up as ''.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns every column of the Belrator_Sysdata rows whose TypeName is TimeSpanSign.
        /// Tables[0] is the first result set of the query.
        /// </summary>
        public override DataTable GetTimeSpanSign(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from  Belrator_Sysdata  where TypeName='TimeSpanSign' ");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// Overwrites TypeValues of the TimeSpanSign row and returns the affected-row count. The
        /// statement only updates, so it returns 0 when no such row exists and creates none.
        /// </summary>
        public override int UpdateTimeSpanSign(string tine, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("Update Belrator_Sysdata Set TypeValues='" + EscapeSqlText(tine) + "' where TypeName='TimeSpanSign' ");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        /// <summary>
        /// Reads the schedule columns from Belrator_AutoSignSet rather than from Belrator_Sysdata.
        /// The left join keeps sign-set rows whose Loginid matches no user, and those rows get a
        /// null LoginName.
        /// </summary>
        public override DataTable GetTimeset(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" select SignBeginDate,SignEndDate,SignWeeks, Belrator_AutoSignSet.Loginid,belrator_user.LoginName from Belrator_AutoSignSet left join belrator_user on  belrator_user.LoginID=Belrator_AutoSignSet.Loginid");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// Writes the value into the Belrator_Sysdata row keyed Timeset. This is a different table
        /// from the one GetTimeset reads.
        /// </summary>
        public override int UpdateTimeset(string tine, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("Update Belrator_Sysdata Set TypeValues='" + EscapeSqlText(tine) + "' where TypeName='Timeset' ");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        /// <summary>
        /// Both loginid and num must match for a row to be removed. Returns the number of rows
        /// deleted.
        /// </summary>
        public override int DeleteAutoCheckInPerson(string LoginID, string Num, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" delete from  Belrator_AutoSignSet where loginid='" + EscapeSqlText(LoginID) + "' and num='" + EscapeSqlText(Num) + "'");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        /// <summary>
        /// With an empty or null Operation, builds one insert per index, separated by semicolons,
        /// and sends them as a single batch. LoginName is read at the same indexes, so it needs at
        /// least as many elements as LoginID or an IndexOutOfRangeException is thrown. For example,
        /// LoginID {"7","9"} produces two insert statements.
        /// </summary>
        public override int UpdateAutoCheckInPerson(string Operation, string[] LoginID, string[] LoginName, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            if (string.IsNullOrEmpty(Operation))
            {
                for (int i = 0; i < LoginID.Length; i++)
                {
                    strSql.Append(" insert into Belrator_AutoSignSet(loginid,loginname)values('" + EscapeSqlText(LoginID[i]) + "','" + EscapeSqlText(LoginName[i]) + "');");

                }
            }
            if (!string.IsNullOrEmpty(Operation))
            {
                strSql.Append("");
            }
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        /// <summary>
        /// The update has no where clause, so every row of Belrator_AutoSignSet gets the same begin
        /// date, end date and weeks value.
        /// </summary>
        public override int updatedata(string begindate, string enddate, string weeks, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("  update Belrator_AutoSignSet set SignBeginDate='" + EscapeSqlText(begindate) + "',SignEndDate='" + EscapeSqlText(enddate) + "',SignWeeks='" + EscapeSqlText(weeks) + "' ");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }


        /// <summary>
        /// Returns the count of matching rows, not a flag. Callers can treat any value above 0 as
        /// the login being on the auto sign-in list.
        /// </summary>
        public override int isrecord(string LoginID, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" select * from Belrator_AutoSignSet where loginid='" + EscapeSqlText(LoginID) + "'");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0].Rows.Count;
        }

        /// <summary>
        /// The where argument is appended verbatim to both queries. It must therefore begin with "
        /// and " and refer to the aliases A and B. page is a zero-based row offset, not a page
        /// number.
        /// </summary>
        public override System.Data.DataTable GetNewAutoCheckInPersonList(int page, int pagesize, ref int count, string where, string DBName)
        {
            // Uses the same join and filter as the page query, so count is the total that the
            // paged rows are drawn from.
            string cuntString = "SELECT COUNT(*) FROM BELRATOR_USER A LEFT JOIN BELRATOR_AUTOSIGNSET B ON A.LOGINID = B.LOGINID WHERE A.DELETED = 0 " + where;
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(cuntString);

            StringBuilder strSql = new StringBuilder();
            // Rows are numbered by A.NUM, and BETWEEN is inclusive at both ends. For example,
            // page=20 and pagesize=10 return rows NID 21 through 30.
            strSql.Append(string.Format(@"SELECT *  FROM (SELECT ROW_NUMBER()OVER(ORDER BY A.NUM) NID, A.LOGINID,A.LOGINNAME,A.NUM FROM 
                                    BELRATOR_USER A LEFT JOIN BELRATOR_AUTOSIGNSET B ON A.LOGINID = B.LOGINID WHERE A.DELETED = 0 {0})T WHERE T.NID BETWEEN {1} AND {2}", where, page + 1, page + pagesize));

            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 获取管理员列表
        /// </summary>
        /// <returns></returns>
        public override System.Data.DataTable GetUserList(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Joins LoginUser to Employee on the employee type id and drops deleted employees.
            // Comment is returned as a constant empty column so the result has the same TypeID_,
            // FullName, Comment shape as GetLoginUserList.
            strSql.Append("Select etypeid TypeID_,C.FullName,Comment='' From LoginUser B,Employee C   where C.TypeID=B.ETypeID and C.deleted=0");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// 获取管理员配置
        /// </summary>
        /// <returns></returns>
        public override DataTable GetAlertUserConfiguration(string DBName)
        {
            // Each union branch reads one key, so the result holds one row per key that exists, in
            // this listed order; a missing key yields no row. For SaleReportPriceSet and
            // SaleReportPriceType, the text up to and including the first comma is cut off: 'a,b'
            // becomes 'b'. With no comma, CHARINDEX returns 0 and the whole value is kept.
            // DefaultBillType shows 'Sale' as 销售单 and any other value as 销售订单, which SaveSetting
            // maps back.
            StringBuilder sb = new StringBuilder(@"Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='UserPowerSale' 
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
            return SQLDBManger.getDbHelper(DBName).Query(sb.ToString()).Tables[0];
        }
        /// <summary>
        /// 获取前台全局配置
        /// </summary>
        /// <returns></returns>
        public override DataTable GetFrontDeskGlobalConfiguration(string DBName)
        {
            // Returns one row per listed front-desk key that exists, in the listed order. The
            // DefPriceID branch replaces TypeValues with the full name of the price type whose
            // pricetypeid equals the stored value. That name is null when no price type matches.
            StringBuilder sb = new StringBuilder(@"Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='GetBTypeETypeID' 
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
            return SQLDBManger.getDbHelper(DBName).Query(sb.ToString()).Tables[0];
        }
        /// <summary>
        /// 保存管理员设置
        /// </summary>
        /// <param name="setData"></param>
        /// <returns></returns>
        public override bool SaveSetting(string DBName, string[] setData)
        {
            // A null array returns false. An empty array skips the loop and returns true.
            if (setData != null)
            {
                foreach (string item in setData)
                {
                    // Each item has the form TypeName:Value and is split at the first colon, so
                    // values may contain colons. For example, "PrintComment1:a:b" gives the name
                    // PrintComment1 and the value "a:b". An item with no colon makes IndexOf
                    // return -1, and Substring then throws ArgumentOutOfRangeException.
                    string typeName = item.Substring(0, item.IndexOf(":"));
                    string typeValues = item.Substring(item.IndexOf(":") + 1);
                    if (typeName == "AutoUpdate")
                    {
                        // Every occurrence of "and" becomes ";", even inside words. For example,
                        // "1and2" is stored as "1;2".
                        typeValues = typeValues.Replace("and", ";");
                    }
                    else if (typeName == "SaleReportPriceSet" || typeName == "SaleReportPriceType")
                    {
                        // Turns the posted "x-y" form into the stored "x,y" form. For example,
                        // "3-Retail" is saved as "3,Retail", and GetAlertUserConfiguration shows
                        // it again as "Retail" by cutting off the part before the comma.
                        typeValues = typeValues.Replace("-", ",");
                    }
                    else if (typeName == "DefaultBillType")
                    {
                        // Reverses the display mapping of GetAlertUserConfiguration. 销售单 is stored
                        // as "Sale", and any other text is stored as "Sales".
                        typeValues = typeValues == "销售单" ? "Sale" : "Sales";
                    }
                    
                    StringBuilder strSql = new StringBuilder(string.Format(@"update Belrator_Sysdata set TypeValues='{0}' where TypeName='{1}'", EscapeSqlText(typeValues), EscapeSqlText(typeName)));
                    // Stops at the first setting whose update touches no row, which happens when
                    // its TypeName has no row, and returns false. Settings updated earlier in the
                    // loop are already written by then.
                    if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString())<=0)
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
        /// 保存前台设置
        /// </summary>
        /// <returns></returns>
        public override bool SaveSetting(string DBName, string TypeName, string TypeValues)
        {
            
                // Stores the value exactly as given, without the AutoUpdate, report-price or
                // DefaultBillType conversions done by the array overload. Returns false when no
                // row carries that TypeName.
                StringBuilder strSql = new StringBuilder(string.Format(@"update Belrator_Sysdata set TypeValues='{0}' where TypeName='{1}'", EscapeSqlText(TypeValues), EscapeSqlText(TypeName)));
                if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString()) > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            
        }

        /// <summary>
        /// 获取当前库中的价格类型
        /// </summary>
        /// <returns></returns>
        public override System.Data.DataTable GetDefPriceID(string DbName)
        {
            // Lists price types, leaving out those whose PriceType code starts with '1' and the
            // code '22222'.
            string strSql = "select pricetypeid,pricetype,fullname from belrator_pricetype WHERE PriceType NOT LIKE '1%' AND PriceType !='22222'";
            return SQLDBManger.getDbHelper(DbName).Query(strSql).Tables[0];
        }

        public override bool UploadImageSeals(string imgsrc, byte[] imgimageBytes, string DBName)
        {
            // The batch empties Belrator_Seal and then inserts one row. The image bytes are handed
            // to the helper's Write, and the statement expects them as @image, so the table holds
            // only the latest seal.
            string strSql = string.Format("delete Belrator_Seal;insert into Belrator_Seal values (@image)");
            if (SQLDBManger.getDbHelper(DBName).Write(strSql, imgimageBytes)>0)
            {
                // Runs only after Write reports a positive count; otherwise the stored path is
                // left unchanged and false is returned. The result is true only when the
                // UploadImageSeals row exists to take the new path.
                strSql = string.Format(@"update Belrator_Sysdata set TypeValues='{0}' where TypeName='UploadImageSeals'", EscapeSqlText(imgsrc));
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;                
            }
            return false;
        }

        public override bool UploadImageSealsGy(string imgsrc, byte[] imgimageBytes, string DBName)
        {
           
            // Records the image path under the FZPadLoginImage key and does not touch
            // Belrator_Seal. Returns false when that key's row is missing.
            string strSql = string.Format(@"update Belrator_Sysdata set TypeValues='{0}' where TypeName='FZPadLoginImage'", EscapeSqlText(imgsrc));
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public override bool DelImageSeals(string DBName)
        {
            // The UploadImageSeals value is cleared only when this delete removed at least one
            // row. When Belrator_Seal is already empty, the method returns false and leaves the
            // stored path as it was.
            string strSql = string.Format("delete Belrator_Seal;");
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0)
            {
                strSql = string.Format(@"update Belrator_Sysdata set TypeValues='' where TypeName='UploadImageSeals'");
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
            }
            return false;
        }

        public override bool DelImageSealsGy(string DBName)
        {
            // Blanks the FZPadLoginImage value. Returns false when no row carries that key.
            string strSql = string.Format(@"update Belrator_Sysdata set TypeValues='' where TypeName='FZPadLoginImage'");
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public override DataTable GetPricePriority(string DBName)
        {
            // Returns the price-priority rows in ascending Sort order, the same order the move
            // method changes.
            string strSql = "SELECT Num,PriceKey,PriceName,Sort FROM Belrator_PricePriority order by Sort";
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }
        public override bool PricePrioritySetMove(string Pricekey, string Sort, string Pricekeyon, string Sorton, string DBName)
        {
            // All four values are required, and both Sort values must parse as integers or
            // Convert.ToInt32 throws a FormatException.
            if (!string.IsNullOrEmpty(Sort) && !string.IsNullOrEmpty(Pricekey) && !string.IsNullOrEmpty(Sorton) && !string.IsNullOrEmpty(Pricekeyon))
            {
                // Moves Pricekey one place up and its neighbour one place down. For example, A
                // with Sort 3 and neighbour B with Sorton 2 end as A=2 and B=3.
                string strSql = string.Format(@"update Belrator_PricePriority set Sort='{0}' where PriceKey='{1}';", Convert.ToInt32(Sort) - 1, EscapeSqlText(Pricekey));
                      strSql += string.Format(@"update Belrator_PricePriority set Sort='{0}' where PriceKey='{1}';", Convert.ToInt32(Sorton) + 1, EscapeSqlText(Pricekeyon));      
                // Reports success only when the batch's count is at least 2, meaning both updates
                // are expected to have matched a row. A count of 1 returns false, but the one
                // change made is not undone.
                if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) <= 1)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 客户修改列表
        /// </summary>
        /// <param name="uploadliginid"></param>
        /// <param name="shnehezt"></param>
        /// <param name="uploadzt"></param>
        /// <param name="stardate"></param>
        /// <param name="enddate"></param>
        /// <returns></returns>
        public override DataTable GetModifyCustomerList(string uploadliginid, string shnehezt, string uploadzt, string stardate, string enddate, string customerId, string loginUser, string DBName)
        {
            DataTable table = new DataTable();
            string where = string.Empty;
            StringBuilder sb = new StringBuilder();
            // Each non-empty argument adds one AND condition to where, and empty arguments add no
            // filter.
            if (!string.IsNullOrEmpty(uploadliginid))
            {
                where += " and c.Btypeid='" + EscapeSqlText(uploadliginid) + "'";
            }
            if (!string.IsNullOrEmpty(shnehezt))
            {
                // After Trim, "1" filters for checked records. Any other non-empty value filters
                // for Checkzt='0'.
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
                // Follows the same rule for the upload flag: "1" selects uploaded rows, and any
                // other non-empty value selects rows not yet uploaded.
                if (uploadzt.Trim() == "1")
                {
                    where += " and Uploadzt='1' ";
                }
                else
                {
                    where += " and Uploadzt='0' ";
                }
            }
             // The upload join only matches users who are not stopped and not deleted. Edits by
             // such excluded users have a null upload.loginid and drop out whenever this filter is
             // used.
             if (!string.IsNullOrEmpty(loginUser))
            {
                where += "and upload.loginid='" + EscapeSqlText(loginUser) + "'";
            }
            // The dates are compared with checkdate as quoted literals, so the text must be in a
            // form the database can compare, such as yyyy-MM-dd.
            if (!string.IsNullOrEmpty(stardate))
            {
                where += " and c.checkdate>='" + EscapeSqlText(stardate) + "' ";
            }

            if (!string.IsNullOrEmpty(enddate))
            {
                where += " and c.checkdate<='" + EscapeSqlText(enddate) + "' ";
            }
            if (!string.IsNullOrEmpty(customerId))
            {
                where += "and btype.typeid='" + EscapeSqlText(customerId) + "'";
            }            
            // distinct removes rows repeated by the joins. OldAddress falls back to the customer's
            // current TelAndAddress when the stored old address is null or empty.
            sb.Append(@" SELECT  distinct c.Btypeid,c.image1,Uploadzt,c. Person, c.Mobile, c.Longitude, c.Latitude,c. Distance, c.LineID,belrator_btypelode.fullname lodefullname, checkname.LoginID shenheid,checkname.LoginName checkname,c.CheckDate,c.Checkzt, btype.UserCode busercode,btype.FullName bfullname,c.btypename ");
            sb.Append(@" ,case when isnull(c.OldAddress,'')='' then  btype.TelAndAddress  else c.OldAddress end OldAddress,c.NewAddress ");
            sb.Append(@" ,c.UpdateReason,c.date, c.loginid,AreaType.FullName area,upload.LoginName uploadname from Belrator_UpdateCustomer   c  ");
            sb.Append(@" left join btype on btype.typeid=c.Btypeid left join belrator_user upload ");
            sb.Append(@" on upload.LoginID=c.loginid  and upload.IsStop='0' and upload.Deleted='0' left join belrator_btypelode on belrator_btypelode.num=c.LineID ");
            sb.Append(@" left join Belrator_User checkname on c.Checkid=checkname.LoginID  and checkname.IsStop='0' and checkname.Deleted='0'  left join AreaType on  ");
            // The "btype.typeId is not null" test turns the left join into a match-only join, so
            // edits for customers missing from btype are never listed. Results are ordered by
            // customer id.
            sb.Append(@" btype.AreaTypeID=AreaType.typeId where btype.typeId is not null " + where + " order by c.btypeid asc");
            return SQLDBManger.getDbHelper(DBName).Query(sb.ToString()).Tables[0];
        }

        /// <summary>
        /// 删除客户修改列表
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public override int DeleteModifyBtype(string id, string DBName)
        {
            // Removes every edit row for that customer id and returns how many were deleted.
            string strSql = string.Format(" delete from Belrator_UpdateCustomer where  btypeid = '{0}'", EscapeSqlText(id));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql);
        }

        /// <summary>
        /// 查询图片
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public override DataTable GetUpdateCustomerImage(string id,string DBName)
        {
            // Returns up to three rows per matching edit, one for each image column that is not
            // empty. src and thumb are the same path, alt is empty and pid is 1. A NULL image also
            // fails the != '' test, so NULL images are left out.
            string strSql = @"   select Image1 as src,Image1  as thumb,'' alt,1 as pid from Belrator_UpdateCustomer  where Image1!='' and  Btypeid= '" + EscapeSqlText(id) + "' UNION ALL  select Image2 as src,Image2 as thumb,'' alt,1 as pid from Belrator_UpdateCustomer  where Image2!='' and Btypeid= '" + EscapeSqlText(id) + "' UNION ALL  select Image3 as src,Image3 as thumb,'' alt,1 as pid from Belrator_UpdateCustomer  where Image3!='' and Btypeid= '" + EscapeSqlText(id) + "'";
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// 根据ID查询修改客户
        /// </summary>
        /// <returns></returns>
        public override DataTable UpdateBtypeModify(string typeid, string DBName)
        {
            DataTable table = new DataTable();
            StringBuilder strSql = new StringBuilder();
            // Only reads. It places the customer's current contact fields from btype (old person,
            // tel, phone) beside the submitted new values from the edit row.
            strSql.Append(@" SELECT  btype.typeid,c.BtypeName,c.image1,btype.linkman1 oldperson,btype.linktel1 oldtel,btype.linkmobile1 oldphone,c. Person NewPerson, c.Mobile NewTel,  ");
            strSql.Append(@" c.Phone NewPhone,c.Longitude, c.Latitude,c. Distance, c.LineID,belrator_btypelode.fullname lodefullname, checkname.LoginID shenheid,checkname.LoginName checkname,c.CheckDate,c.Checkzt, btype.typeId btypeid,btype.UserCode busercode,btype.FullName bfullname ");
            strSql.Append(@" ,case when isnull(c.OldAddress,'')='' then  btype.TelAndAddress  else c.OldAddress end OldAddress,c.NewAddress ");
            strSql.Append(@" ,c.UpdateReason,c.date uploaddate,upload.LoginName uploadname,  c.loginid,AreaType.FullName area from Belrator_UpdateCustomer   c  ");
            strSql.Append(@" left join btype on btype.typeid=c.Btypeid left join belrator_user upload ");
            strSql.Append(@" on upload.LoginID=c.loginid  and upload.IsStop='0' and upload.Deleted='0' left join belrator_btypelode on belrator_btypelode.num=c.LineID ");
            strSql.Append(@" left join Belrator_User checkname on c.Checkid=checkname.LoginID  and checkname.IsStop='0' and checkname.Deleted='0'  left join AreaType on  ");
            // Filters on btype.typeid, so a result needs the customer to exist in btype as well as
            // an edit row.
            strSql.Append(@" btype.AreaTypeID=AreaType.typeId where 1=1 and btype.typeid = '" + EscapeSqlText(typeid) + "'");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 保存修改客户
        /// </summary>
        /// <returns></returns>
        public override int SaveModifyBtype(string typeid, string newPerson, string newTel, string newPhone, string newAddress, string btypeName,string DBName)
        {
            // Today's date from the server's local clock, in yyyy-MM-dd form.
            string date = DateTime.Now.ToString("yyyy-MM-dd");
            // The placeholders are not in argument order: {3} is typeid in the where clause and
            // {4} is the phone. Setting Checkzt back to '0' means an edited record has to pass
            // CustomerCheck again before PLTJData will apply it.
            string strSql = string.Format(" update Belrator_UpdateCustomer set Person='{0}',Mobile='{1}',NewAddress='{2}',phone='{4}',btypeName='{5}',date='{6}',Checkzt='0' where  btypeid = '{3}'", EscapeSqlText(newPerson), EscapeSqlText(newTel), EscapeSqlText(newAddress), EscapeSqlText(typeid), EscapeSqlText(newPhone), EscapeSqlText(btypeName), date);
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql);
        }

        /// <summary>
        /// 审核客户
        /// </summary>
        /// <returns></returns>
        public override bool CustomerCheck(string cid, string loginId, string DBName)
        {
            // Marks the edit as checked, records who checked it, and stamps both CheckDate and
            // date with today's local date. Returns false when the customer has no edit row.
            string strSql = "update Belrator_UpdateCustomer set  Checkzt='1',CheckDate='" + DateTime.Now.ToString("yyyy-MM-dd") + "',Checkid='" + EscapeSqlText(loginId) + "',date='" + DateTime.Now.ToString("yyyy-MM-dd") + "' where Btypeid='" + EscapeSqlText(cid) + "'";
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
        }

        /// <summary>
        /// 批量上传
        /// </summary>
        /// <returns></returns>
        public override bool PLTJData(string typeid, string DBName)
        {
            Dictionary<string, object> result = new Dictionary<string, object>();
            bool b = false;
            try
            {
                // Selects only edits that are checked, not yet uploaded and have a non-empty
                // BtypeName, for a customer present in btype. The left join supplies the route's
                // etypeid, which is null when LineID matches no route.
                string strSql_Cus = " select c.loginid, btype.typeid btypeid,c.newaddress,c.Person,c.Mobile,c.Longitude,c.Latitude,c.LineID ,belrator_btypelode.etypeid,c.phone,c.btypename  from btype,Belrator_UpdateCustomer c left join belrator_btypelode on belrator_btypelode.num=c.LineID where btype.typeid=c.btypeid and c.Checkzt='1' and c.Uploadzt='0' and (c.BtypeName!='' and  c.BtypeName is not null) and c.btypeid='" + EscapeSqlText(typeid) + "' ";
                DataTable dt_Cus = SQLDBManger.getDbHelper(DBName).Query(strSql_Cus).Tables[0];
                // When nothing qualifies, the loop is skipped and false is returned.
                if (dt_Cus.Rows.Count > 0)
                {
                    for (int i = 0; i < dt_Cus.Rows.Count; i++)
                    {
                        //更新 客户表  
                        string upsql = " update btype set person='" + EscapeSqlText(dt_Cus.Rows[i]["Person"].ToString()) + "',LinkMan1='" + EscapeSqlText(dt_Cus.Rows[i]["Person"].ToString()) + "',Tel1='" + EscapeSqlText(dt_Cus.Rows[i]["Mobile"].ToString()) + "', TelAndAddress='" + EscapeSqlText(dt_Cus.Rows[i]["newaddress"].ToString()) + "', linktel1='" + EscapeSqlText(dt_Cus.Rows[i]["phone"].ToString()) + "', FullName='" + EscapeSqlText(dt_Cus.Rows[i]["btypename"].ToString()) + "'  where  typeid='" + EscapeSqlText(dt_Cus.Rows[i]["btypeid"].ToString()) + "' ";
                        // 客户修改表  标志改变
                        upsql += " update Belrator_UpdateCustomer set Uploadzt='1',date='" + DateTime.Now.ToString("yyyy-MM-dd") + "' where btypeid='" + EscapeSqlText(dt_Cus.Rows[i]["btypeid"].ToString()) + "' ";
                        // b is overwritten on every row, so the return value reflects only the
                        // last row's batch. The map and route statements that follow do not affect
                        // it.
                        if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(upsql) > 0)
                        {
                            b = true;
                        }
                        else { b = false; }
                        //更新客户地图表
                        string sqlLat = " update Belrator_Latitude set longitude='" + EscapeSqlText(dt_Cus.Rows[i]["Longitude"].ToString()) + "',latitude='" + EscapeSqlText(dt_Cus.Rows[i]["Latitude"].ToString()) + "' where btypeid='" + EscapeSqlText(dt_Cus.Rows[i]["btypeid"].ToString()) + "' ";
                        SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlLat);

                        //更新客户责任路线
                        string lodesql = " select * from  Belrator_BtypeCusLode where     btypeid='" + EscapeSqlText(dt_Cus.Rows[i]["btypeid"].ToString()) + "' and loginid='" + EscapeSqlText(dt_Cus.Rows[i]["loginid"].ToString()) + "' ";
                        DataTable cuslodetable = SQLDBManger.getDbHelper(DBName).Query(lodesql).Tables[0];
                        string lodesave = "";
                        if (cuslodetable.Rows.Count > 0)
                        {
                            // Sets the route from LineID and replaces loginid with the route's
                            // etypeid. A DBNull etypeid becomes an empty string through
                            // ToString().
                            lodesave = " update Belrator_BtypeCusLode set lodeid='" + EscapeSqlText(dt_Cus.Rows[i]["LineID"].ToString()) + "',loginid='" + EscapeSqlText(dt_Cus.Rows[i]["etypeid"].ToString()) + "' where btypeid='" + EscapeSqlText(dt_Cus.Rows[i]["btypeid"].ToString()) + "' and loginid='" + EscapeSqlText(dt_Cus.Rows[i]["loginid"].ToString()) + "' ";
                            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(lodesave);
                        }
                        else
                        {
                            // No row is inserted when the edit has no LineID. The new row uses the
                            // uploading login, not the route's etypeid.
                            if (dt_Cus.Rows[i]["LineID"].ToString() != "")
                            {
                                lodesave = " insert into Belrator_BtypeCusLode( Btypeid,Lodeid,loginid) values('" + EscapeSqlText(dt_Cus.Rows[i]["btypeid"].ToString()) + "','" + EscapeSqlText(dt_Cus.Rows[i]["LineID"].ToString()) + "','" + EscapeSqlText(dt_Cus.Rows[i]["loginid"].ToString()) + "') ";
                                SQLDBManger.getDbHelper(DBName).ExcueNoQuery(lodesave);
                            }
                        }
                    }

                }
            }
            catch
            {
                // Any exception returns false. Statements that already ran for earlier rows, or
                // earlier in the same row, stay applied.
                b = false;
            }

            return b;
        }

        public override DataTable GetLoginUserList(string DbName)
        {
            // Lists active, non-deleted users, excluding SysType '8'. The columns have the same
            // TypeID_, FullName, Comment shape as GetUserList.
            string strSql="Select LoginID TypeID_,LoginName FullName,'' Comment From Belrator_user where IsStop='0' AND SysType!='8'  AND Deleted=0";
            return SQLDBManger.getDbHelper(DbName).Query(strSql).Tables[0];
        }

        public override DataTable GetcustomerSelect(string selType, string nameORcode, int pagesize, int page, string parid, string DBName)
        {
            string strSql = "select * from (";
            string Where = "";
            // Without a search, the list shows the children of parid, or the top level 'root' when
            // parid is empty.
            if (string.IsNullOrEmpty(parid))
            {
                Where = " and  b.parid ='root'";
            }
            else
            {
                Where = " and  b.parid ='" + EscapeSqlText(parid) + "'";
            }
                       
            if (!string.IsNullOrEmpty(nameORcode))
            {
                // A search with selType "1" (user code) or "2" (full name) replaces the parent
                // filter. It then matches leaf customers (sonnum=0) anywhere in the tree. Any
                // other selType keeps the parent filter and ignores the search text.
                if (selType == "1")
                {
                    Where = " and  b.usercode like '%" + EscapeSqlText(nameORcode) + "%' and b.sonnum=0";
                }
                else if (selType == "2")
                {
                    Where = " and  b.fullname like '%" + EscapeSqlText(nameORcode) + "%' and b.sonnum=0";
                }
            }
            // page is a zero-based row offset, as in GetNewAutoCheckInPersonList. For example,
            // page=0 and pagesize=20 return NumId 1 to 20. Numbering is by parid only, so the
            // order of rows that share a parent is not fixed between calls.
            strSql += "select  ROW_NUMBER()over(order by b.parid) NumId, b.typeid TypeID_,TelAndAddress address,  b.parid,b.sonnum sonnum,b.usercode usercode,b.fullname fullname,a.FullName Area , b.comment  from btype b LEFT JOIN  AreaType  a ON a.typeId=b.AreaTypeID where 1=1 and b.deleted='0' "
                + Where + ") t where t.NumId between " + (page + 1) + " and " + (page + pagesize) + " order by parid";
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }
    }
}
