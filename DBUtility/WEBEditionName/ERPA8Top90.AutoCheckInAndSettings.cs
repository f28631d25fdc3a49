/*
 * Builds SQL text for user accounts, auto check-in settings, system settings stored in
 * Belrator_Sysdata, seal images, price priority and customer-update records, and runs it against
 * the database named by DBName through SQLDBManger.getDbHelper. Most string inputs first pass
 * through Literal, which doubles single quotes, and are then concatenated into the statements.
 * Write methods return the row count from ExcueNoQuery, or a bool derived from it. Read methods
 * return the first table of Query. Several methods come in pairs over the same rows:
 * GetAlertUserConfiguration reshapes some setting values that SaveSetting converts back, and
 * UploadImageSeals and DelImageSeals both keep Belrator_Seal in step with the UploadImageSeals
 * setting.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using DBUtility.DBManager;

namespace DBUtility.WEBEditionName
{
    public partial class ERPA8Top90 : BaseWEBEditionName
    {
        /// <summary>
        /// Doubles every single quote so a value can sit inside a '...' SQL literal, for example
        /// O'Hara becomes O''Hara. Null comes back as null, and C# string concatenation then
        /// inserts it as an empty string.
        /// </summary>
        private static string Literal(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }



        #region   我的账户模块-用户管理-删除用户
        /// <summary>
        /// Removes a login and the rows tied to it across the user, limit, check-in, route,
        /// visit-plan and rights tables, all in one batch. The value returned is whatever
        /// ExcueNoQuery reports for the whole batch. Num is not used when building the SQL.
        /// </summary>
        public override int DeleteUserRights(string LoginID, int Num, string DBName)
        {
            LoginID = Literal(LoginID);
            StringBuilder sql = new StringBuilder();

            sql.Append(" delete from  Belrator_User  where LoginID='" + LoginID + "' ;");
            sql.Append(" delete from  Belrator_UserLimit  where TypeID_='" + LoginID + "';");
            sql.Append(" delete from belrator_userkaoqindata where kaoqinloginid='" + LoginID + "';");

            sql.Append(" DELETE FROM Belrator_AutoSignSet WHERE Loginid='" + LoginID + "'");
            sql.Append(" DELETE FROM belrator_userkaoqindata WHERE Kaoqinloginid='" + LoginID + "'");

            // Child route rows are deleted before their parent BELRATOR_BTYPELODE rows, because
            // the subquery finds them through the parent's ETYPEID. Reversing the two statements
            // would leave the child rows behind.
            sql.Append(" DELETE FROM BELRATOR_BTYPECUSLODE WHERE LODEID IN (SELECT NUM FROM BELRATOR_BTYPELODE WHERE ETYPEID = '" + LoginID + "');");
            sql.Append(" DELETE FROM BELRATOR_BTYPELODE WHERE ETYPEID = '" + LoginID + "';");

            // The same parent-after-child order applies here: plan list rows are located through
            // BELRATOR_EMBAICUSPLAN, so they must go first.
            sql.Append(" DELETE FROM BELRATOR_EMBAICUSPLAN_LIST WHERE BILLID IN (SELECT BILLID FROM BELRATOR_EMBAICUSPLAN WHERE ETYPEID = '" + LoginID + "');");
            sql.Append(" DELETE FROM BELRATOR_EMBAICUSPLAN WHERE ETYPEID = '" + LoginID + "';");

            sql.Append(" delete from belrator_pright where etypeid='" + LoginID + "';");
            sql.Append(" delete from belrator_aright where etypeid='" + LoginID + "';");
            sql.Append(" delete from belrator_bright where etypeid='" + LoginID + "';");
            sql.Append(" delete from belrator_sright where etypeid='" + LoginID + "';");
            sql.Append(" delete from belrator_kright where etypeid='" + LoginID + "';");
            sql.Append(" delete from belrator_eright where etypeid='" + LoginID + "';");
            sql.Append(" DELETE FROM BELRATOR_USERKAOQINDATA WHERE KAOQINLOGINID='" + LoginID + "';");
            sql.Append(" DELETE FROM BELRATOR_AUTOSIGNSET WHERE LOGINID='" + LoginID + "';");
           
            // Matches on either column, so both rows the user holds and rows that name the user as
            // RightID are removed. This includes the ('00001', login) row that NewOrUpdateUser
            // inserts.
            sql.Append(" DELETE from Belrator_UserRight   where LoginID='" + LoginID + "' or RightID='" + LoginID + "' ;");

            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql.ToString());

        }
        #endregion



        #region  我的账户_对应我的账户-验证用户登录名       
        /// <summary>
        /// 我的账户_对应我的账户-验证用户登录名
        /// </summary>
        /// <param name="LoginID">条件</param>
        /// <param name="DBName"></param>
        /// <returns>带验证登录账户的行数</returns>
        public override int RepeatLoginID(string LoginID, string DBName)
        {
            LoginID = Literal(LoginID);
            var sql = new StringBuilder();
            sql.Append("select * from Belrator_User where loginid='" + LoginID + "' and deleted!='1'");
            return SQLDBManger.getDbHelper(DBName).Query(sql.ToString()).Tables[0].Rows.Count;
        }
        #endregion



        #region 验证是否在线与 撤销注销用户
        /// <summary>
        /// Flips one flag on a user: loginset when OperationType is "OnlineVerification", IsStop
        /// when it is "RevOrStop". The flag is set to the opposite of loginsetOrIsStop, so "1"
        /// writes '0' and any other value writes '1'. If OperationType matches neither, the batch
        /// sent to ExcueNoQuery is empty.
        /// </summary>
        public override int OnlineVerificationAndRevOrStop(string loginsetOrIsStop, string LoginID, string OperationType, string DBName)
        {
            LoginID = Literal(LoginID);
            var sql = new StringBuilder();
            #region 是否在线验证
            if (!string.IsNullOrEmpty(OperationType) && OperationType.ToString() == "OnlineVerification")
            {
                if (loginsetOrIsStop == "1")
                {

                    sql.Append(" update Belrator_User set loginset='0' where LoginID='" + LoginID + "';");
                }
                else
                {

                    sql.Append(" update Belrator_User set loginset='1' where LoginID='" + LoginID + "';");
                }

            }
            #endregion

            #region 注销人员验证
            if (!string.IsNullOrEmpty(OperationType) && OperationType.ToString() == "RevOrStop")
            {

                if (loginsetOrIsStop == "1")
                {
                    sql.Append(" update Belrator_User set IsStop='0' where LoginID='" + LoginID + "';");
                }
                else
                {
                    sql.Append(" update Belrator_User set IsStop='1' where LoginID='" + LoginID + "';");
                }
            }
            #endregion
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql.ToString());


        }

        #endregion



        #region  我的账户-新建或编辑用户时执行的Insert，Update

        /// <summary>
        /// 我的账户-新建或编辑用户时执行的Insert，Update
        /// </summary>
        /// <param name="OperationType">对应前台的OperationType参数</param>
        /// <param name="LoginID"></param>
        /// <param name="LoginName"></param>
        /// <param name="PassWord"></param>
        /// <param name="empore"></param>
        /// <param name="Comment"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int NewOrUpdateUser(string OperationType, int SysType, string LoginID, string LoginName, string PassWord, string empore, string loginset, string Comment, string DBName)
        {
            var sql = new StringBuilder();

            LoginID = Literal(LoginID);
            LoginName = Literal(LoginName);
            PassWord = Literal(PassWord);
            loginset = Literal(loginset);
            Comment = Literal(Comment);
            empore = Literal(empore);

            // empore is expected as "employee id,employee name", for example "E001,Sales Desk". In
            // that case [0] is E001 and [1] is Sales Desk. A value with no comma makes
            // empreSplit[1] throw IndexOutOfRangeException. A null value makes Split throw
            // NullReferenceException, because Literal passes null through. A name containing a
            // comma is cut at that comma.
            string[] empreSplit = empore.Split(',');

            #region 新建用户


            if (!string.IsNullOrEmpty(OperationType) && OperationType.ToString() == "new")
            {
                // The employee id fills both TypeID_ and ETypeID_, and the employee name fills
                // both FullName and EFullName. xiwamaxtime is stamped with the server's local time
                // as a yyyy-MM-dd HH:mm:ss string.
                sql.Append(" Insert Into Belrator_User(SysType,LoginID,LoginName,TypeID_,FullName,PassWord,ETypeID_,EFullName,loginset,xiwamaxtime,Comment)\r\n                values(" + SysType + ",'" + LoginID + "','" + LoginName + "','" + empreSplit[0] + "','" + empreSplit[1] + "','" + PassWord + "','" + empreSplit[0] + "','" + empreSplit[1] + "','" + loginset + "','" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','" + Comment + "' );");
                // Clears any limit rows for this login, then copies every template row from
                // Belrator_UserLimitType under it. Each new user therefore starts with the full
                // default limit set, and re-creating a login does not duplicate rows.
                sql.Append(" Delete From Belrator_UserLimit where TypeID_='" + LoginID + "'; Insert Into Belrator_UserLimit(TypeID_,Sort,SortName,LimitType,LimitName,LimitValue,Comment) Select '" + LoginID + "',Sort,SortName,LimitType,LimitName,LimitValue,Comment From Belrator_UserLimitType;");
                // Records the new login as a RightID under the fixed LoginID '00001'.
                // DeleteUserRights and the update branch below both rely on this row.
                sql.Append(string.Format("insert into Belrator_UserRight(LoginID,RightID,xiwamaxtime) values('00001','" + LoginID + "','" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "') ;"));

            }
            #endregion

            #region 编辑用户
            if (!string.IsNullOrEmpty(OperationType) && OperationType.ToString() == "update")
            {
                // Both statements filter on the same loginid, so the row ends with Deleted='0' and
                // the new name, employee, password and comment. SysType and loginset are not
                // written on update.
                sql.Append(" Update Belrator_User Set Deleted='1' where loginid='" + LoginID + "';");
                sql.Append(" Update Belrator_User Set Deleted='0',LoginID='" + LoginID + "',LoginName='" + LoginName + "',TypeID_='" + empreSplit[0] + "',FullName='" + empreSplit[1] + "',ETypeID_='" + empreSplit[0] + "',EFullName='" + empreSplit[1] + "', PassWord='" + PassWord + "',Comment='" + Comment + "' where loginid='" + LoginID + "';");
                sql.Append(" Update Belrator_UserLimit Set TypeID_='" + LoginID + "' where TypeID_='" + LoginID + "';");
                //用户员工变化后，重新设置操作控制权限。
                sql.Append(" UPDATE dbo.Belrator_BRight  SET Etypeid='" + LoginID + "' where Etypeid='" + LoginID + "';");
                sql.Append(" UPDATE dbo.Belrator_KRight  SET Etypeid='" + LoginID + "' where Etypeid='" + LoginID + "';");
                sql.Append(" UPDATE dbo.Belrator_PRight  SET Etypeid='" + LoginID + "' where Etypeid='" + LoginID + "';");

                // Turns the ('00001', login) right row made at creation into (login, login).
                sql.Append(" UPDATE dbo.Belrator_UserRight  SET LoginID='" + LoginID + "' where LoginID='00001' and RightID='" + LoginID + "' ;");
            }
            #endregion


            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql.ToString());

        }

        #endregion



        #region 前台设置-自动签到模块-分页获取签到列表        
        /// <summary>
        /// 前台设置-自动签到模块-分页获取签到列表
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <param name="DBName"></param>
        /// <returns>返回签到列表Datatable</returns>
        public override DataTable GetAutoCheckInList(int page, int pagesize, ref int count, string DBName)
        { 

            // The deleted = 0 test sits in the ON clause, not in a WHERE. AutoSignSet rows without
            // an active user are still counted, and the page query returns them with a null
            // LOGINNAME.
            string scountSql = @"SELECT COUNT(*) FROM Belrator_AutoSignSet left join belrator_user 
                                on belrator_user.LoginID = Belrator_AutoSignSet.Loginid  and deleted = 0";

            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(scountSql);

            var sql = new StringBuilder();

            // The NID window runs from page+1 to page+pagesize, so page works as a zero-based row
            // offset. For example, page 20 and pagesize 10 return rows 21 to 30 in LOGINID order.
            // Callers must pass an offset, not a page index.
            sql.Append(string.Format(@"SELECT *  FROM (SELECT ROW_NUMBER()OVER(ORDER BY BELRATOR_AUTOSIGNSET.LOGINID) NID, BELRATOR_AUTOSIGNSET.NUM,SIGNBEGINDATE
                                    ,SIGNENDDATE,SIGNWEEKS,BELRATOR_AUTOSIGNSET.LOGINID,BELRATOR_USER.LOGINNAME FROM BELRATOR_AUTOSIGNSET LEFT JOIN BELRATOR_USER 
                                    ON  BELRATOR_USER.LOGINID=BELRATOR_AUTOSIGNSET.LOGINID  AND DELETED=0)T WHERE T.NID BETWEEN {0} AND {1}", page + 1, page + pagesize));

            return SQLDBManger.getDbHelper(DBName).Query(sql.ToString()).Tables[0];

        }
        #endregion



        #region 我的账户_对应自动签到
        /// <summary>
        /// 我的账户_对应自动签到
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetALLAutoCheckInList(string DBName)
        {

            var sql = new StringBuilder();

            sql.Append(@"SELECT * FROM Belrator_AutoSignSet left join belrator_user 
                        on belrator_user.LoginID = Belrator_AutoSignSet.Loginid  and deleted = 0");

            return SQLDBManger.getDbHelper(DBName).Query(sql.ToString()).Tables[0];

        }


        #endregion


        #region 前台设置-自动签到模块-获取自动配送配置时间    
        /// <summary>
        /// 前台设置-自动签到模块-获取自动配送配置时间       
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns>返回自动配送配置时间-Datatable</returns>
        public override DataTable GetTimeSpanSign(string DBName)
        {
            var sql = new StringBuilder();

            sql.Append("select * from  Belrator_Sysdata  where TypeName='TimeSpanSign' ");



            return SQLDBManger.getDbHelper(DBName).Query(sql.ToString()).Tables[0];
        }
        #endregion



        #region 前台设置-自动签到模块-保存自动配置时间
        /// <summary>
        /// 前台设置-自动签到模块-保存自动配置时间
        /// </summary>
        /// <param name="tine"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int UpdateTimeSpanSign(string tine, string DBName)
        {
            var sql = new StringBuilder();

            sql.Append("Update Belrator_Sysdata Set TypeValues='" + Literal(tine) + "' where TypeName='TimeSpanSign' ");

            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql.ToString());
        }
        #endregion



        #region 前台设置-自动签到模块-获取签到配置

        /// <summary>
        /// 前台设置-自动签到模块-获取签到配置
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns>返回签到配置-Datatable</returns>
        public override DataTable GetTimeset(string DBName)
        {
            var sql = new StringBuilder();

            sql.Append(" select SignBeginDate,SignEndDate,SignWeeks, Belrator_AutoSignSet.Loginid,belrator_user.LoginName from Belrator_AutoSignSet left join belrator_user on  belrator_user.LoginID=Belrator_AutoSignSet.Loginid");

            return SQLDBManger.getDbHelper(DBName).Query(sql.ToString()).Tables[0];
        }
        #endregion



        #region 前台设置-自动签到模块-保存签到配置
        /// <summary>
        /// 前台设置-自动签到模块-保存签到配置
        /// </summary>
        /// <param name="tine"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int UpdateTimeset(string tine, string DBName)
        {
            var sql = new StringBuilder();

            sql.Append("Update Belrator_Sysdata Set TypeValues='" + Literal(tine) + "' where TypeName='Timeset' ");

            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql.ToString());
        }
        #endregion



        #region 自动签到模块-删除自动签到人员       
        /// <summary>
        /// 自动签到模块-删除自动签到人员
        /// </summary>
        /// <param name="LoginID"></param>
        /// <param name="Num"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int DeleteAutoCheckInPerson(string LoginID, string Num, string DBName)
        {

            var sql = new StringBuilder();

            // Both login and num must match, so a mismatched pair deletes nothing and returns 0.
            sql.Append(" delete from  Belrator_AutoSignSet where loginid='" + Literal(LoginID) + "' and num='" + Literal(Num) + "'");


            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql.ToString());
        }
        #endregion



        #region 自动配送模块-配送对象模块-配送对象设置    
        /// <summary>
        /// 自动配送模块-配送对象模块-配送对象设置
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="LoginID"></param>
        /// <returns>返回更新数据库的条数</returns>
        public override int UpdateAutoCheckInPerson(string Operation, string[] LoginID, string[] LoginName, string DBName)
        {
            var sql = new StringBuilder();

            if (string.IsNullOrEmpty(Operation))
            {
                for (int i = 0; i < LoginID.Length; i++)
                {
                    sql.Append(" insert into Belrator_AutoSignSet(loginid,loginname)values('" + Literal(LoginID[i]) + "','" + Literal(LoginName[i]) + "');");
                }
            }
            if (!string.IsNullOrEmpty(Operation))
            {
                sql.Append("");//编辑默认签到人员的时候，先保留

            }

            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql.ToString());
        }
        #endregion



        #region 自动签到模块-配置管理-保存基本设置     

        /// <summary>
        /// 
        /// </summary>
        /// <param name="begindate"></param>
        /// <param name="enddate"></param>
        /// <param name="weeks"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int updatedata(string begindate, string enddate, string weeks, string DBName)
        {
            var sql = new StringBuilder();

            sql.Append("  update Belrator_AutoSignSet set SignBeginDate='" + Literal(begindate) + "',SignEndDate='" + Literal(enddate) + "',SignWeeks='" + Literal(weeks) + "' ");




            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql.ToString());
        }
        #endregion

       /// <summary>
        /// 
        /// </summary>
        /// <param name="LoginID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int isrecord(string LoginID, string DBName)
        {
            var sql = new StringBuilder();
            sql.Append(" select * from Belrator_AutoSignSet where loginid='" + Literal(LoginID) + "'");
            return SQLDBManger.getDbHelper(DBName).Query(sql.ToString()).Tables[0].Rows.Count;
        }

        #region 前台设置-自动签到模块-分页获取签到列表        
        /// <summary>
        /// 自动签到模块-分页获取用户列表
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <param name="where"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetNewAutoCheckInPersonList(int page, int pagesize, ref int count, string where, string DBName)
        {
            string scountSql = @"SELECT COUNT(*) FROM BELRATOR_USER A LEFT JOIN BELRATOR_AUTOSIGNSET B ON A.LOGINID = B.LOGINID WHERE A.DELETED = 0 " + where;

            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(scountSql);

            var sql = new StringBuilder();

            sql.Append(string.Format(@"SELECT *  FROM (SELECT ROW_NUMBER()OVER(ORDER BY A.NUM) NID, A.LOGINID,A.LOGINNAME,A.NUM FROM 
                                    BELRATOR_USER A LEFT JOIN BELRATOR_AUTOSIGNSET B ON A.LOGINID = B.LOGINID WHERE A.DELETED = 0 {0})T WHERE T.NID BETWEEN {1} AND {2}", where, page + 1, page + pagesize));

            return SQLDBManger.getDbHelper(DBName).Query(sql.ToString()).Tables[0];

        }
        #endregion

        #region 前台设置-个人参数-用户列表
        /// <summary>
        /// 前台设置-个人参数-
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetUserList(string DBName)
        {
            var sql = new StringBuilder();
            // Implicit inner join of LoginUser with non-deleted Employee rows. Comment is a
            // constant empty column, so the result has the TypeID_, FullName, Comment shape used
            // elsewhere.
            sql.Append("Select etypeid TypeID_,C.FullName,Comment='' From LoginUser B,Employee C   where C.TypeID=B.ETypeID and C.deleted=0");
            return SQLDBManger.getDbHelper(DBName).Query(sql.ToString()).Tables[0];
        }
        #endregion

        #region 前台设置-个人参数-预警人员配置
        /// <summary>
        /// 前台设置-个人参数-预警人员配置
        /// </summary>

        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetAlertUserConfiguration(string DBName)
        {
            // For SaleReportPriceSet and SaleReportPriceType, everything up to the first comma is
            // dropped, so "1,2" shows as "2". A value with no comma makes CHARINDEX return 0, and
            // SUBSTRING from position 1 returns the whole value. DefaultBillType shows the
            // sale-bill label only for 'Sale' and the sale-order label for anything else.
            // SaveSetting maps these labels back.
            var sql = new StringBuilder(@"
            Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='UserPowerSale' 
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


            return SQLDBManger.getDbHelper(DBName).Query(sql.ToString()).Tables[0];

        }
        #endregion

        #region 前台设置-全局配置参数
        /// <summary>
        /// 前台设置-获取全局配置参数
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetFrontDeskGlobalConfiguration(string DBName)
        {
            var sql = new StringBuilder(@"Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='GetBTypeETypeID'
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
            return SQLDBManger.getDbHelper(DBName).Query(sql.ToString()).Tables[0];
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="setData">TypeName:TypeValues</param>
        /// <returns></returns>
        public override bool SaveSetting(string DBName, string[] setData)
        {
            if (setData != null)
            {
                //1：TypeName 2：TypeValues
                foreach (string setStr in setData)
                {
                    // The split happens at the first colon, so the value may itself contain
                    // colons. For example, "AutoUpdate:08:00and12:00" gives name AutoUpdate and
                    // value "08:00and12:00". An entry with no colon makes IndexOf return -1, and
                    // Substring then throws ArgumentOutOfRangeException.
                    string TypeName = setStr.Substring(0, setStr.IndexOf(":"));
                    string TypeValues = setStr.Substring(setStr.IndexOf(":") + 1);

                    //通过Typename字符串来处理一下特殊功能的数据转换
                    if (TypeName == "AutoUpdate")
                    {
                        // Continuing the example, "08:00and12:00" is stored as "08:00;12:00".
                        TypeValues = TypeValues.Replace("and", ";");
                    }
                    else if (TypeName == "SaleReportPriceSet" || TypeName == "SaleReportPriceType")
                    {
                        // "1-2" is stored as "1,2", the comma form the read query later cuts at.
                        TypeValues = TypeValues.Replace("-", ",");
                    }
                    else if (TypeName == "DefaultBillType")
                    {
                        // Only the exact sale-bill label becomes "Sale"; any other text is stored
                        // as "Sales".
                        TypeValues = TypeValues == "销售单" ? "Sale" : "Sales";
                    }

                    // Each entry is its own ExcueNoQuery call. The first entry whose TypeName
                    // matches no row returns false, and the entries before it have already been
                    // written.
                    StringBuilder sql = new StringBuilder(string.Format("update Belrator_Sysdata set TypeValues='{0}' where TypeName='{1}'", Literal(TypeValues), Literal(TypeName)));
                    //不更新0行 就表示失败了
                    if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql.ToString()) <= 0) { return false; }

                }
                return true;
            }

            return false;
        }
        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="TypeName"></param>
        /// <param name="TypeValues"></param>
        /// <returns></returns>
        public override bool SaveSetting(string DBName, string TypeName, string TypeValues)
        {
            StringBuilder sql = new StringBuilder(string.Format("update Belrator_Sysdata set TypeValues='{0}' where TypeName='{1}'", Literal(TypeValues), Literal(TypeName)));
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql.ToString()) > 0)
            { return true; }
            else
                return false;
        }

        /// <summary>
        ///获取默认价格
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override DataTable GetDefPriceID(string DbName)
        {
            // Lists price types except those whose PriceType starts with '1' and the one equal to
            // '22222'. These are the choices for the DefPriceID setting.
            string sql = "select pricetypeid,pricetype,fullname from belrator_pricetype WHERE PriceType NOT LIKE '1%' AND PriceType !='22222'";
            return SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 添加印签
        /// </summary>
        /// <param name="imgsrc">印签路径</param>
        /// <param name="imgimageBytes">印签二进制</param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool UploadImageSeals(string imgsrc, byte[] imgimageBytes, string DBName)
        {
            //先删除原有的印签
            string sql = string.Format("delete Belrator_Seal;insert into Belrator_Seal values (@image)");
            // The delete-then-insert batch leaves Belrator_Seal holding only the new image. The
            // bytes are handed to Write, which supplies them to the @image parameter of the
            // insert. When Write reports no rows, the setting is not touched and false is
            // returned.
            if (SQLDBManger.getDbHelper(DBName).Write(sql, imgimageBytes) > 0)
            {
                sql = string.Format("update Belrator_Sysdata set TypeValues='{0}' where TypeName='UploadImageSeals'", Literal(imgsrc));
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
            }
            return false;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="imgsrc"></param>
        /// <param name="imgimageBytes"></param>
        /// <returns></returns>
        public override bool UploadImageSealsGy(string imgsrc, byte[] imgimageBytes, string DBName)
        {
            string sql = string.Format("update Belrator_Sysdata set TypeValues='{0}' where TypeName='FZPadLoginImage'", Literal(imgsrc));
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 删除印签
        /// </summary>
        /// <returns></returns>
        public override bool DelImageSeals(string DBName)
        {
            //先删除原有的印签
            string sql = string.Format("delete Belrator_Seal;");
            // When the table is already empty the delete affects 0 rows. The method then returns
            // false and leaves the UploadImageSeals setting as it was.
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0)
            {
                sql = string.Format("update Belrator_Sysdata set TypeValues='' where TypeName='UploadImageSeals'");
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
            }
            return false;

        }
        /// <summary>
        /// 删除印签
        /// </summary>
        /// <returns></returns>
        public override bool DelImageSealsGy(string DBName)
        {

            string sql = string.Format("update Belrator_Sysdata set TypeValues='' where TypeName='FZPadLoginImage'");
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0)
            {
                return true;
            }
            return false;

        }

        /// <summary>
        /// 订单更新设置 获取
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetPricePriority(string DBName)
        {
            string sql = "SELECT Num,PriceKey,PriceName,Sort FROM Belrator_PricePriority order by Sort";
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 订单更新设置 更新
        /// </summary>
        /// <param name="Pricekey"></param>
        /// <param name="Sort"></param>
        /// <param name="Pricekeyon"></param>
        /// <param name="Sorton"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool PricePrioritySetMove(string Pricekey, string Sort, string Pricekeyon, string Sorton, string DBName)
        {
            if (!string.IsNullOrEmpty(Sort) && !string.IsNullOrEmpty(Pricekey) && !string.IsNullOrEmpty(Sorton) && !string.IsNullOrEmpty(Pricekeyon))
            {
                //先更新当前项
                string sql = string.Format("update Belrator_PricePriority set Sort='{0}' where PriceKey='{1}';", Convert.ToInt32(Sort) - 1, Literal(Pricekey));
                //更新要交换的项
                sql += string.Format("update Belrator_PricePriority set Sort='{0}' where PriceKey='{1}';", Convert.ToInt32(Sorton) + 1, Literal(Pricekeyon));
                // Both updates together must touch more than one row. If either PriceKey is
                // unknown, the method returns false even though the other update has run.
                if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 1)
                { return true; }
                else
                    return false;
            }
            return false;
        }

        /// <summary>
        /// 我的账户-客户更新配置
        /// </summary>
        /// <returns></returns>
        public override DataTable GetModifyCustomerList(string uploadliginid, string shnehezt, string uploadzt, string stardate, string enddate, string customerId, string loginUser, string DBName)
        {
            var dataTable = new DataTable();

            string where = string.Empty;
            StringBuilder sqlLst = new StringBuilder();

            if (!string.IsNullOrEmpty(uploadliginid))
            {
                where += " and c.Btypeid='" + Literal(uploadliginid) + "'";
            }
            if (!string.IsNullOrEmpty(shnehezt))
            {
                // Only "1" (after trimming) selects checked rows; any other non-empty value
                // selects Checkzt='0'. The upload-status filter below follows the same rule.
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
                where += "and upload.loginid='" + Literal(loginUser) + "'";
            }
            // Dates are compared as they are passed in, so their format must be one SQL Server can
            // compare against checkdate.
            if (!string.IsNullOrEmpty(stardate))
            {
                where += " and c.checkdate>='" + Literal(stardate) + "' ";
            }
            if (!string.IsNullOrEmpty(enddate))
            {
                where += " and c.checkdate<='" + Literal(enddate) + "' ";
            }
            if (!string.IsNullOrEmpty(customerId))
            {
                where += "and btype.typeid='" + Literal(customerId) + "'";
            }
            sqlLst.Append(@" SELECT  distinct c.Btypeid,c.image1,Uploadzt,c. Person, c.Mobile, c.Longitude, c.Latitude,c. Distance, c.LineID,belrator_btypelode.fullname lodefullname, checkname.LoginID shenheid,checkname.LoginName checkname,c.CheckDate,c.Checkzt, btype.UserCode busercode,btype.FullName bfullname,c.btypename ");
            // Falls back to the customer's TelAndAddress when the recorded old address is null or
            // empty.
            sqlLst.Append(@" ,case when isnull(c.OldAddress,'')='' then  btype.TelAndAddress  else c.OldAddress end OldAddress,c.NewAddress ");
            sqlLst.Append(@" ,c.UpdateReason,c.date, c.loginid,AreaType.FullName area,upload.LoginName uploadname from Belrator_UpdateCustomer " + "  c  ");
            sqlLst.Append(@" left join btype on btype.typeid=c.Btypeid left join belrator_user upload ");
            // The uploader and checker joins require IsStop='0' and Deleted='0'. A stopped or
            // deleted user leaves the name columns null but keeps the row.
            sqlLst.Append(@" on upload.LoginID=c.loginid  and upload.IsStop='0' and upload.Deleted='0' left join belrator_btypelode on belrator_btypelode.num=c.LineID ");
            sqlLst.Append(@" left join Belrator_User checkname on c.Checkid=checkname.LoginID  and checkname.IsStop='0' and checkname.Deleted='0' " + @" left join AreaType on  ");
            // "btype.typeId is not null" drops update records whose Btypeid has no btype row. This
            // makes the first left join act as an inner join. The optional filters are appended
            // after it.
            sqlLst.Append(@" btype.AreaTypeID=AreaType.typeId where btype.typeId is not null " + where + " order by c.btypeid asc");

            return SQLDBManger.getDbHelper(DBName).Query(sqlLst.ToString()).Tables[0];
        }

        /// <summary>
        /// 修改客户图片
        /// </summary>
        /// <returns></returns>
        public override DataTable GetUpdateCustomerImage(string id, string DBName)
        {
            id = Literal(id);

            string sql = "   select Image1  as src,Image1  as thumb,'' alt,1 as pid from Belrator_UpdateCustomer" +
                                    "  where Image1!=''  and  Btypeid= '" + id + "'" + " UNION ALL " +
                             " select Image2 as src,Image2 as thumb,'' alt,1 as pid from Belrator_UpdateCustomer " +
                                          " where  Image2!='' and  Btypeid= '" + id + "'" + " UNION ALL " +
                             "select Image3 as src,Image3 as thumb,'' alt,1 as pid " +
                                    "from Belrator_UpdateCustomer" +
                                   "  where  Image3!='' and Btypeid= '" + id + "'";
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }


        #endregion




    }




}
