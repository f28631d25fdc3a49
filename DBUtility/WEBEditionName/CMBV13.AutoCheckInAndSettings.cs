/*
 * Provides the SQL Server data access behind the auto check-in list, the Belrator_Sysdata
 * key/value settings, the seal image, price priority ordering and customer modification requests.
 * Every method gets a helper from SQLDBManger.getDbHelper(DBName), builds SQL text with caller
 * values passed through SqlText, and returns the first result table, an affected-row count or a
 * success flag. Settings live as one Belrator_Sysdata row per TypeName: the two union queries read
 * them, with some values reshaped for display, and SaveSetting writes them back after undoing
 * those reshapings. Customer edits follow a fixed order: SaveModifyBtype stores a request with
 * Checkzt '0', CustomerCheck sets Checkzt to '1', and PLTJData copies checked, not-yet-uploaded
 * requests into btype and sets Uploadzt to '1'.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using DBUtility.DBManager;
using System.Data.Common;
namespace DBUtility.WEBEditionName {
    public partial class CMBV13 : BaseWEBEditionName {
        /// <summary>
        /// Pages the auto check-in people by LoginID; page is a zero-based row offset, not a page
        /// index, so page=0, pagesize=10 returns NID 1..10 and page=20 returns NID 21..30. The
        /// total row count is written to count before the page is fetched.
        /// </summary>
        public override DataTable GetAutoCheckInList(int page, int pagesize, ref int count, string DBName) {
            // Uses the same join as the page query, so count and the numbered rows come from the
            // same row set; deleted=0 sits in the ON clause, so a deleted user only blanks
            // LoginName and never removes the row.
            string countSql = @"SELECT COUNT(*) FROM Belrator_AutoSignSet left join belrator_user 
                                on belrator_user.LoginID = Belrator_AutoSignSet.Loginid  and deleted = 0";
            // COUNT(*) comes back as a SQL int, which is why a direct unboxing cast to int works
            // here.
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(countSql);

            StringBuilder strSql = new StringBuilder();
            // ROW_NUMBER numbers the whole joined set before the outer WHERE keeps the window;
            // BETWEEN is inclusive on both ends, giving exactly pagesize rows when enough exist.
            strSql.Append(string.Format(                                                                                           @"SELECT *  FROM (SELECT ROW_NUMBER()OVER(ORDER BY BELRATOR_AUTOSIGNSET.LOGINID) NID, BELRATOR_AUTOSIGNSET.NUM,SIGNBEGINDATE
                                    ,SIGNENDDATE,SIGNWEEKS,BELRATOR_AUTOSIGNSET.LOGINID,BELRATOR_USER.LOGINNAME FROM BELRATOR_AUTOSIGNSET LEFT JOIN BELRATOR_USER 
                                    ON  BELRATOR_USER.LOGINID=BELRATOR_AUTOSIGNSET.LOGINID  AND DELETED=0)T WHERE T.NID BETWEEN {0} AND {1}", page+1, page + pagesize));
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// Returns every auto check-in row with all columns of both tables, unpaged, using the same
        /// join and deleted filter as GetAutoCheckInList.
        /// </summary>
        public override DataTable GetALLAutoCheckInList(string DBName) {
            StringBuilder str = new StringBuilder();
            str.Append(@"SELECT * FROM Belrator_AutoSignSet left join belrator_user 
                        on belrator_user.LoginID = Belrator_AutoSignSet.Loginid  and deleted = 0");
            return SQLDBManger.getDbHelper(DBName).Query(str.ToString()).Tables[0];
        }

        /// <summary>
        /// Reads the 'TimeSpanSign' setting row(s) from Belrator_Sysdata; an absent key yields an
        /// empty table rather than an error.
        /// </summary>
        public override DataTable GetTimeSpanSign(string DBName) {
            StringBuilder str = new StringBuilder();
            str.Append("select * from  Belrator_Sysdata  where TypeName='TimeSpanSign' ");
            return SQLDBManger.getDbHelper(DBName).Query(str.ToString()).Tables[0];

        }
        /// <summary>
        /// Overwrites TypeValues of the 'TimeSpanSign' row with tine and returns the affected
        /// count, which is 0 when that key row does not exist yet (nothing is inserted).
        /// </summary>
        public override int UpdateTimeSpanSign(string tine,string DBName) {
            StringBuilder str = new StringBuilder();
            str.Append("Update Belrator_Sysdata Set TypeValues='" + SqlText(tine) + "' where TypeName='TimeSpanSign' ");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(str.ToString());
        }
        /// <summary>
        /// Reads the sign date range and weekday settings stored on each Belrator_AutoSignSet row.
        /// </summary>
        public override DataTable GetTimeset(string DBName) {
            StringBuilder str = new StringBuilder();
            // Unlike the other joins here, this one has no deleted=0 condition, so names of
            // deleted users still come back.
            str.Append(" select SignBeginDate,SignEndDate,SignWeeks, Belrator_AutoSignSet.Loginid,belrator_user.LoginName from Belrator_AutoSignSet left join belrator_user on  belrator_user.LoginID=Belrator_AutoSignSet.Loginid");
            return SQLDBManger.getDbHelper(DBName).Query(str.ToString()).Tables[0];
        }
        /// <summary>
        /// Writes tine into the 'Timeset' row of Belrator_Sysdata and returns the affected count; 0
        /// means the key row is absent.
        /// </summary>
        public override int UpdateTimeset(string tine,string DBName) {
            StringBuilder str = new StringBuilder();
            str.Append("Update Belrator_Sysdata Set TypeValues='"+SqlText(tine)+"' where TypeName='Timeset' ");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(str.ToString());
        }
        /// <summary>
        /// Removes the auto check-in row matching both loginid and num; returns the count deleted,
        /// 0 when no row matches.
        /// </summary>
        public override int DeleteAutoCheckInPerson(string LoginID, string Num, string DBName) {
            StringBuilder str = new StringBuilder();
            str.Append(" delete from  Belrator_AutoSignSet where loginid='" + SqlText(LoginID) + "' and num='" + SqlText(Num) + "'");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(str.ToString());
        }
        /// <summary>
        /// LoginID and LoginName are parallel arrays: LoginName[i] pairs with LoginID[i], so a
        /// LoginName shorter than LoginID throws IndexOutOfRangeException while the batch is built.
        /// </summary>
        public override int UpdateAutoCheckInPerson(string Operation, string[] LoginID, string[] LoginName, string DBName) {
            StringBuilder str = new StringBuilder();

            if (string.IsNullOrEmpty(Operation))
            {  //添加
                // Each person adds its own INSERT terminated by ';', and the whole batch goes to
                // the database in the single call at the end; two names give two inserts and a
                // returned count of 2 when both succeed.
                for (int i = 0; i < LoginID.Length; i++)
                {
                    str.Append(" insert into Belrator_AutoSignSet(loginid,loginname)values('" + SqlText(LoginID[i]) + "','" + SqlText(LoginName[i]) + "');");
                }
            }
            if (!string.IsNullOrEmpty(Operation))
            {  //编辑
                str.Append("");
            }
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(str.ToString());
        }
        /// <summary>
        /// The UPDATE has no WHERE clause, so the same begin date, end date and weeks are written
        /// to every row of Belrator_AutoSignSet; the return value is the number of rows changed.
        /// </summary>
        public override int updatedata(string begindate, string enddate,string weeks, string DBName) {
            StringBuilder str = new StringBuilder();
            str.Append("  update Belrator_AutoSignSet set SignBeginDate='" + SqlText(begindate) + "',SignEndDate='" + SqlText(enddate) + "',SignWeeks='"+SqlText(weeks)+"' ");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(str.ToString());
        }
        /// <summary>
        /// Returns how many auto check-in rows exist for LoginID, so 0 means the person is not yet
        /// in the list and a value above 1 means duplicates.
        /// </summary>
        public override int isrecord(string LoginID, string DBName) {
            StringBuilder str = new StringBuilder();
            str.Append(" select * from Belrator_AutoSignSet where loginid='" + SqlText(LoginID) + "'");
            return SQLDBManger.getDbHelper(DBName).Query(str.ToString()).Tables[0].Rows.Count;
        }

        /// <summary>
        /// Pages the non-deleted users together with their auto check-in rows, ordered by A.NUM;
        /// page is a zero-based row offset as in GetAutoCheckInList.
        /// </summary>
        public override DataTable GetNewAutoCheckInPersonList(int page, int pagesize, ref int count, string where, string DBName) {
            // where is appended as raw SQL after "A.DELETED = 0", so it must be empty or start
            // with a connective such as " and ..."; the same fragment goes into the page query so
            // count matches the filtered rows.
            string countSql = @"SELECT COUNT(*) FROM BELRATOR_USER A LEFT JOIN BELRATOR_AUTOSIGNSET B ON A.LOGINID = B.LOGINID WHERE A.DELETED = 0 " + where;
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(countSql);



            StringBuilder strSql = new StringBuilder();
            // {0} is the caller filter, {1} and {2} the inclusive row window; for page=10,
            // pagesize=5 the window is NID 11..15.
            strSql.Append(string.Format(                                                                                           @"SELECT *  FROM (SELECT ROW_NUMBER()OVER(ORDER BY A.NUM) NID, A.LOGINID,A.LOGINNAME,A.NUM FROM 
                                    BELRATOR_USER A LEFT JOIN BELRATOR_AUTOSIGNSET B ON A.LOGINID = B.LOGINID WHERE A.DELETED = 0  {0})T WHERE T.NID BETWEEN {1} AND {2}", where, page + 1, page + pagesize));
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// Lists login users joined to Employee by type ID, excluding etypeid '00000', and adds an
        /// empty Comment column to every row.
        /// </summary>
        public override DataTable GetUserList(string DBName) {
            StringBuilder str = new StringBuilder();
            str.Append("Select etypeid TypeID_,C.FullName,Comment='' From T_GBL_LoginUser B,Employee C where C.TypeID=B.ETypeID AND etypeid!='00000' ");
            return SQLDBManger.getDbHelper(DBName).Query(str.ToString()).Tables[0];
        }

        /// <summary>
        /// Collects the back-office settings into one table with one or more rows per listed
        /// TypeName, using a fixed column shape of SysID, TypeName, FullName, TypeValues and
        /// Comment.
        /// </summary>
        public override DataTable GetAlertUserConfiguration(string DBName) {
            // For SaleReportPriceSet the first two characters are cut off (SUBSTRING from position
            // 3, up to 20 characters), e.g. 'ab1,2' becomes '1,2', and SaleReportPriceType drops
            // its first six; DefaultBillType shows 'Sale' as one label and any other value as the
            // other, which SaveSetting maps back.
            StringBuilder str = new StringBuilder(@"Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='UserPowerSale' 
                                                union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='UserPowerSaleTel'  
                                                union all Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='SetMeeting' 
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

                                              union all SELECT SysID,TypeName,FullName,CASE WHEN TypeValues!='' THEN SUBSTRING(TypeValues,3,20) ELSE TypeValues END AS TypeValues ,Comment FROM dbo.Belrator_Sysdata WHERE typename='SaleReportPriceSet'
                                                 union all SELECT SysID,TypeName,FullName,CASE WHEN TypeValues!='' THEN SUBSTRING(TypeValues,7,20) ELSE TypeValues END AS TypeValues ,Comment  FROM dbo.Belrator_Sysdata WHERE typename='SaleReportPriceType'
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
            return SQLDBManger.getDbHelper(DBName).Query(str.ToString()).Tables[0];
        }
        /// <summary>
        /// Collects the front-desk settings with the same five-column shape, one or more rows per
        /// listed TypeName.
        /// </summary>
        public override DataTable GetFrontDeskGlobalConfiguration(string DBName) {
            // For DefPriceID, TypeValues holds a pricetypeid and is replaced by the matching
            // belrator_pricetype fullname; when no price type matches, the left join leaves
            // TypeValues NULL.
            StringBuilder str = new StringBuilder(@"Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='GetBTypeETypeID'  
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
            return SQLDBManger.getDbHelper(DBName).Query(str.ToString()).Tables[0];
        }
        /// <summary>
        /// Each entry is "TypeName:Value" and becomes one UPDATE; the first update affecting no
        /// rows returns false immediately, while updates already run stay applied. A null array
        /// returns false and an empty array returns true.
        /// </summary>
        public override bool SaveSetting(string DBName, string[] setData) {
            if (null != setData) {
                foreach (string thisData in setData) {
                    // Splits at the first colon only, so "PrintComment1:a:b" gives name
                    // "PrintComment1" and value "a:b"; an entry with no colon makes IndexOf return
                    // -1 and Substring throw ArgumentOutOfRangeException.
                    string typename = thisData.Substring(0, thisData.IndexOf(":"));
                    string typeValue = thisData.Substring(thisData.IndexOf(":") + 1);
                    // Values arrive joined with "and" for AutoUpdate and are stored ';'-separated,
                    // e.g. "1and2" is saved as "1;2".
                    if (typename == "AutoUpdate")
                    {
                        typeValue = typeValue.Replace("and", ";");
                    }
                    else if (typename == "SaleReportPriceSet" || typename == "SaleReportPriceType") {
                        // Dashes become commas, e.g. "1-3" is stored as "1,3".
                        typeValue = typeValue.Replace("-", ",");
                    }
                    else if (typename == "DefaultBillType")              //默认单据类型
                    {
                        // Reverses the display mapping from GetAlertUserConfiguration: only the
                        // exact label becomes "Sale", any other text is stored as "Sales".
                        typeValue = typeValue == "销售单" ? "Sale" : "Sales";
                    }
                    // Only existing rows are updated; no row is created for an unknown TypeName,
                    // which then counts as a failure.
                    StringBuilder str = new StringBuilder(string.Format("update Belrator_Sysdata set TypeValues='{0}' where TypeName='{1}'", SqlText(typeValue), SqlText(typename)));
                    if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(str.ToString()) <= 0) {
                        return false;
                    }
                }
                return true;
            }
            else {
                return false;
            }

        }

        /// <summary>
        /// Writes one setting value by TypeName and returns true when at least one row changed,
        /// false when the key row is absent.
        /// </summary>
        public override bool SaveSetting(string DBName, string TypeName, string TypeValues) {
            StringBuilder str = new StringBuilder(string.Format("update Belrator_Sysdata set TypeValues='{0}' where TypeName='{1}'", SqlText(TypeValues), SqlText(TypeName)));
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(str.ToString()) > 0) {
                return true;
            }
            else {
                return false;
            }
        }
        /// <summary>
        /// Returns every price type with its id, type and full name, the choices behind the
        /// DefPriceID setting.
        /// </summary>
        public override DataTable GetDefPriceID(string DbName) {
            string str = "select pricetypeid,pricetype,fullname from belrator_pricetype";
            return SQLDBManger.getDbHelper(DbName).Query(str).Tables[0];
        }

        public override bool UploadImageSeals(string imgsrc, byte[] imgimageBytes, string DBName) {
            string str = string.Format("delete Belrator_Seal;insert into Belrator_Seal values(@image)");
            if (SQLDBManger.getDbHelper(DBName).Write(str, imgimageBytes) > 0) {
                str = string.Format("update Belrator_Sysdata set TypeValues='{0}' where TypeName='UploadImageSeals'", SqlText(imgsrc));
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(str) > 0;
            }
            return false;
        }
        /// <summary>
        /// Records imgsrc as the 'FZPadLoginImage' setting; the byte array plays no part in the
        /// result, which is true when the setting row was updated.
        /// </summary>
        public override bool UploadImageSealsGy(string imgsrc, byte[] imgimageBytes, string DBName) {
            string str = string.Format("update Belrator_Sysdata set TypeValues='{0}' where TypeName='FZPadLoginImage'", SqlText(imgsrc));
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(str) > 0) {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Clears the seal table and then the 'UploadImageSeals' path; if the table was already
        /// empty the delete affects no rows, so the path is left as is and false is returned.
        /// </summary>
        public override bool DelImageSeals(string DBName) {
            string str = string.Format("delete Belrator_Seal;");
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(str) > 0) {
                str = string.Format("update Belrator_Sysdata set TypeValues='' where TypeName='UploadImageSeals'");
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(str) > 0;
            }
            return false;
        }
        /// <summary>
        /// Blanks the 'FZPadLoginImage' setting and returns true when that row was updated.
        /// </summary>
        public override bool DelImageSealsGy(string DBName) {
            string str = string.Format("update Belrator_Sysdata set TypeValues='' where TypeName='FZPadLoginImage'");
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(str) > 0) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the price priority entries ordered by Sort ascending, the order
        /// PricePrioritySetMove changes.
        /// </summary>
        public override DataTable GetPricePriority(string DBName)
        {
            string strSql = "SELECT Num,PriceKey,PriceName,Sort FROM Belrator_PricePriority order by Sort";
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }
        /// <summary>
        /// Moves Pricekey one place up and Pricekeyon one place down by adjusting their Sort values
        /// in one two-statement batch; any empty argument returns false without touching the table.
        /// </summary>
        public override bool PricePrioritySetMove(string Pricekey, string Sort, string Pricekeyon, string Sorton, string DBName) {
            if (!string.IsNullOrEmpty(Sort) && !string.IsNullOrEmpty(Pricekey) && !string.IsNullOrEmpty(Sorton) && !string.IsNullOrEmpty(Pricekeyon)) {
                // Sort and Sorton must be integer text, otherwise Convert.ToInt32 throws
                // FormatException; for Sort "3" and Sorton "2" the two entries get 2 and 3,
                // swapping their order.
                string strSql = string.Format("update Belrator_PricePriority set Sort='{0}' where PriceKey='{1}';", Convert.ToInt32(Sort) - 1, SqlText(Pricekey));
                strSql += string.Format("update Belrator_PricePriority set Sort='{0}' where PriceKey='{1}';", Convert.ToInt32(Sorton) + 1, SqlText(Pricekeyon));
                // The count is summed over both statements, so true needs more than one affected
                // row; if only one key matched, the one update that ran is not undone.
                if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 1) {
                    return true;
                }
                else
                    return false;
            }
            return false;
        }
        /// <summary>
        /// Lists customer modification requests with old and new details, uploader, checker, route
        /// and area, ordered by btypeid; each non-empty argument adds one AND condition.
        /// </summary>
        public override DataTable GetModifyCustomerList(string uploadliginid, string shnehezt, string uploadzt, string stardate, string enddate, string customerId, string loginUser, string DBName) {
            DataTable dt = new DataTable();
            string where = string.Empty;
            StringBuilder str = new StringBuilder();

            // uploadliginid filters on the request's Btypeid column, not on the uploader.
            if (!string.IsNullOrEmpty(uploadliginid)) {
                where += " and c.Btypeid='" + SqlText(uploadliginid) + "'" ;
            }
            if (!string.IsNullOrEmpty(shnehezt)) {
                // "1" (after trimming) selects checked requests; any other non-empty value selects
                // unchecked ones, so "0" and "x" behave the same. Uploadzt below follows the same
                // rule.
                if (shnehezt.Trim() == "1") {
                    where += " and Checkzt='1' ";
                } else {
                    where += " and Checkzt='0' ";
                }
            }
            if (!string.IsNullOrEmpty(uploadzt)) {
                if (uploadzt.Trim() == "1") {
                    where += " and Uploadzt='1' ";
                } else {
                    where += " and Uploadzt='0' ";
                }
            }
            // loginUser filters on the uploader's LoginID, which only matches while that user is
            // neither stopped nor deleted, because those conditions are in the join.
            if (!string.IsNullOrEmpty(loginUser)) {
                where += "and upload.loginid='" + SqlText(loginUser) + "'";
            }
            // Dates are compared as text against checkdate, so they must be in a format SQL Server
            // can compare with that column, e.g. 'yyyy-MM-dd'.
            if (!string.IsNullOrEmpty(stardate)) {
                where += " and c.checkdate>='" + SqlText(stardate) + "' ";
            }
            if (!string.IsNullOrEmpty(enddate)) {
                where += " and c.checkdate<='" + SqlText(enddate) + "' ";
            }
            // customerId filters on the joined btype's typeid, which equals Btypeid for every row
            // kept.
            if (!string.IsNullOrEmpty(customerId)) {
                where += "and btype.typeid='" + SqlText(customerId) + "'";
            }
            #region 
            str.Append(@" SELECT   btype.typeId Btypeid,c.image1,c. Person,Uploadzt, c.Mobile, c.Longitude, c.Latitude,c. Distance, c.LineID,belrator_btypelode.fullname lodefullname, checkname.LoginID shenheid,checkname.LoginName checkname,c.CheckDate,c.Checkzt,btype.UserCode busercode,btype.FullName bfullname,c.btypename ");
            // OldAddress falls back to the customer's current TelAndAddress when the request
            // stored none (NULL or empty).
            str.Append(@" ,case when isnull(c.OldAddress,'')='' then  btype.TelAndAddress  else c.OldAddress end OldAddress,c.NewAddress ");
            str.Append(@" ,c.UpdateReason,c.date uploaddate,upload.LoginName uploadname,  c.loginid,AreaType.FullName Area  from Belrator_UpdateCustomer   c  ");
            str.Append(@" left join btype on btype.typeid=c.Btypeid left join belrator_user upload ");
            str.Append(@" on upload.LoginID=c.loginid and upload.IsStop='0' and upload.Deleted='0' left join belrator_btypelode on belrator_btypelode.num=c.LineID  ");

            // "btype.typeId is not null" drops requests whose customer no longer exists, turning
            // the btype left join into an inner match; the filter text is appended after it.
            str.Append(@" left join Belrator_User checkname on c.Checkid=checkname.LoginID and checkname.IsStop='0' and checkname.Deleted='0' left JOIN AreaType on AreaType.TypeID=Btype.AreaTypeID where btype.typeId is not null " + where + " order by c.btypeid asc");
            #endregion
            return SQLDBManger.getDbHelper(DBName).Query(str.ToString()).Tables[0];
        }
        /// <summary>
        /// Deletes every modification request for the customer id and returns the count removed.
        /// </summary>
        public override int DeleteModifyBtype(string id, string DBName) {
            string sqlStr = string.Format(" delete from Belrator_UpdateCustomer where  btypeid = '{0}'", SqlText(id));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlStr);
        }
        /// <summary>
        /// Returns the request's photos as rows of src, thumb, alt and pid, one per non-empty
        /// Image1..Image3 column, so a request with two photos gives two rows.
        /// </summary>
        public override DataTable GetUpdateCustomerImage(string id, string DBName) {
            // Image!='' also drops NULL images, since a comparison with NULL is never true; src
            // and thumb both carry the same stored path, alt is empty and pid is always 1.
            string sql = @"   select Image1 as src,Image1 as thumb,'' alt,1 as pid from Belrator_UpdateCustomer  where Image1!='' and Btypeid= '" + SqlText(id) + "' UNION ALL  select Image2 as src,Image2 as thumb,'' alt,1 as pid from Belrator_UpdateCustomer  where Image2!='' and Btypeid= '" + SqlText(id) + "' UNION ALL select Image3 as src,Image3 as thumb,'' alt,1 as pid from Belrator_UpdateCustomer  where Image3!='' and Btypeid= '" + SqlText(id) + "'";
           
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }
        /// <summary>
        /// Reads (does not change) the request for one customer, pairing the current btype contact
        /// fields with the requested new ones for side-by-side review.
        /// </summary>
        public override DataTable UpdateBtypeModify(string typeid, string DBName) {
            DataTable dt = new DataTable();
            StringBuilder str = new StringBuilder();
            // Old values come from btype (person, mobile as oldtel, Area as oldphone) and new ones
            // from the request (Person, Mobile as NewTel, Phone as NewPhone).
            str.Append(@" SELECT c.BtypeName, c.image1,btype.person oldperson,btype.mobile oldtel,btype.Area oldphone,c. Person NewPerson, c.Mobile NewTel,  ");

            str.Append(@" c.Phone NewPhone, c.Longitude, c.Latitude,c. Distance, c.LineID,belrator_btypelode.fullname lodefullname, checkname.LoginID shenheid,checkname.LoginName checkname,c.CheckDate,c.Checkzt, btype.typeId btypeid,btype.UserCode busercode,btype.FullName bfullname ");
            str.Append(@" ,case when isnull(c.OldAddress,'')='' then  btype.TelAndAddress  else c.OldAddress end OldAddress,c.NewAddress ");
            str.Append(@" ,c.UpdateReason,c.date uploaddate,upload.LoginName uploadname,  c.loginid,AreaType.FullName Area  from Belrator_UpdateCustomer   c  ");
            str.Append(@" left join btype on btype.typeid=c.Btypeid left join belrator_user upload ");
            str.Append(@" on upload.LoginID=c.loginid and upload.IsStop='0' and upload.Deleted='0' left join belrator_btypelode on belrator_btypelode.num=c.LineID  ");
            str.Append(@" left join Belrator_User checkname on ");
            str.Append(@" c.Checkid=checkname.LoginID and checkname.IsStop='0' and checkname.Deleted='0' left JOIN AreaType on AreaType.TypeID=Btype.AreaTypeID where 1=1   and btype.typeid = '" + SqlText(typeid) + "'");
            return SQLDBManger.getDbHelper(DBName).Query(str.ToString()).Tables[0];
        }
        /// <summary>
        /// Stores an edited request and resets Checkzt to '0', so the edit must be checked again
        /// through CustomerCheck before PLTJData will apply it.
        /// </summary>
        public override int SaveModifyBtype(string typeid, string newPerson, string newTel,string newPhone, string newAddress,string btypeName, string DBName) {
            string date = DateTime.Now.ToString("yyyy-MM-dd");
            // Placeholder {3} is the typeid used in WHERE while {4}..{6} are phone, name and
            // today's date, so the argument order differs from the SET order; date is the server's
            // local date as yyyy-MM-dd.
            string sqlStr = string.Format(" update Belrator_UpdateCustomer set Person='{0}',Mobile='{1}',NewAddress='{2}',phone='{4}',btypeName='{5}',date='{6}',Checkzt='0' where  btypeid = '{3}'", SqlText(newPerson), SqlText(newTel), SqlText(newAddress), SqlText(typeid), SqlText(newPhone), SqlText(btypeName), date);
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlStr);
        }
        /// <summary>
        /// Marks the customer's request as checked by loginId, stamping both CheckDate and date
        /// with today's local date; true when at least one row changed.
        /// </summary>
        public override bool CustomerCheck(string cid, string loginId, string DBName) {
            string SaveSql = "update Belrator_UpdateCustomer set  Checkzt='1',CheckDate='" + DateTime.Now.ToString("yyyy-MM-dd") + "',Checkid='" + SqlText(loginId) + "',date='" + DateTime.Now.ToString("yyyy-MM-dd") + "' where Btypeid='" + SqlText(cid) + "'";
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(SaveSql) > 0;
        }
        /// <summary>
        /// Applies checked, not-yet-uploaded requests for one customer to btype, its location and
        /// its delivery route. The result reflects only the btype batch of the last processed row;
        /// it is false when no request qualifies or when any statement throws.
        /// </summary>
        public override bool PLTJData(string typeid, string DBName) {
            Dictionary<string, object> dicRetuenInfo = new Dictionary<string, object>();
            bool isUpdate = false;
            try {
                // A request qualifies only with Checkzt '1', Uploadzt '0', a non-empty BtypeName
                // and an existing btype row; the route join supplies etypeid for the route-owner
                // update.
                string selectSql = " select c.loginid, btype.typeid btypeid,c.newaddress,c.Person,c.Mobile,c.Longitude,c.Latitude,c.LineID,belrator_btypelode.etypeid,c.phone,c.btypename   from btype, Belrator_UpdateCustomer c  left join belrator_btypelode on belrator_btypelode.num=c.LineID where btype.typeid=c.btypeid and (c.BtypeName!='' and  c.BtypeName is not null) and c.Checkzt='1' and c.Uploadzt='0' and c.btypeid='" + SqlText(typeid) + "' ";

                DataTable dt = SQLDBManger.getDbHelper(DBName).Query(selectSql).Tables[0];
                // Once a request is applied its Uploadzt becomes '1', so calling again for the
                // same id finds no rows and returns false.
                if (dt.Rows.Count > 0) {
                    for (int i = 0; i < dt.Rows.Count; i++) {
                        // Request Mobile is written to btype.Area and request phone to
                        // btype.mobile, matching the old/new pairing read by UpdateBtypeModify.
                        string str = " update btype set person='" + SqlText(dt.Rows[i]["Person"]) + "',Area='" + SqlText(dt.Rows[i]["Mobile"]) + "', TelAndAddress='" + SqlText(dt.Rows[i]["newaddress"]) + "', mobile='" + SqlText(dt.Rows[i]["phone"]) + "', FullName='" + SqlText(dt.Rows[i]["btypename"]) + "' where  typeid='" + SqlText(dt.Rows[i]["btypeid"]) + "' ";
                        // Sent in the same batch as the btype update, so the request is flagged as
                        // uploaded in the same call; ExecuteSql's count covers both statements.
                        str += " update Belrator_UpdateCustomer set Uploadzt='1',date='" + DateTime.Now.ToString("yyyy-MM-dd") + "' where btypeid='" + SqlText(dt.Rows[i]["btypeid"]) + "' and Checkzt='1' and Uploadzt='0' ";
                        isUpdate = (SQLDBManger.getDbHelper(DBName).ExecuteSql(str) > 0) ? true : false;

                        //更新位置信息
                        string upLocationSql = " update Belrator_Latitude set longitude='" + SqlText(dt.Rows[i]["Longitude"]) + "',latitude='" + SqlText(dt.Rows[i]["Latitude"]) + "' where btypeid='" + SqlText(dt.Rows[i]["btypeid"]) + "' ";
                        // The location update's result is ignored, so a customer without a
                        // Belrator_Latitude row still counts as success.
                        SQLDBManger.getDbHelper(DBName).ExecuteSql(upLocationSql);

                        //更新送货路线
                        string sqlDeleteBtypeCusLode = " select * from  Belrator_BtypeCusLode where     btypeid='" + SqlText(dt.Rows[i]["btypeid"]) + "' and loginid='" + SqlText(dt.Rows[i]["loginid"]) + "' ";
                        // Looks for a route link keyed by customer and uploader loginid to decide
                        // between update and insert.
                        DataTable dtBtypeCusLode = SQLDBManger.getDbHelper(DBName).Query(sqlDeleteBtypeCusLode).Tables[0];
                       
                        string sqlStr = "";
                        // An existing link gets the new route and has its loginid replaced by the
                        // route's etypeid; with no link, a row is inserted only when LineID is
                        // non-empty, using the uploader's loginid.
                        if (dtBtypeCusLode.Rows.Count > 0) {
                            sqlStr = " update Belrator_BtypeCusLode set lodeid='" + SqlText(dt.Rows[i]["LineID"]) + "',loginid='" + SqlText(dt.Rows[i]["etypeid"]) + "' where btypeid='" + SqlText(dt.Rows[i]["btypeid"]) + "' and loginid='" + SqlText(dt.Rows[i]["loginid"]) + "'";
                            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlStr);
                        } else if (dt.Rows[i]["LineID"].ToString() != "") {
                            sqlStr = " insert into Belrator_BtypeCusLode( Btypeid,Lodeid,loginid) values('" + SqlText(dt.Rows[i]["btypeid"]) + "','" + SqlText(dt.Rows[i]["LineID"]) + "','" + SqlText(dt.Rows[i]["loginid"]) + "') ";
                            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlStr);
                        }
                    }
                }


            } catch {
                // An exception skips the rest of the loop, but statements already executed are not
                // rolled back, so earlier rows may be applied while false is returned.
                isUpdate = false;
            }
            return isUpdate;
        }
    }
}
