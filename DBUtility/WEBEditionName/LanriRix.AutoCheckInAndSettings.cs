/*
 * Builds SQL text by string concatenation and runs it against the database that
 * SQLDBManger.getDbHelper(DBName) returns for the given name. The areas are: user records with
 * their limit and rights rows, the auto sign-in lists and timings, review of pending
 * customer-modification records, the key/value settings in Belrator_Sysdata, a stored login image,
 * and price-priority ordering. Each method builds one statement or batch and sends it through
 * Query (the first result table is returned), ExcueNoQuery (its integer result is returned or
 * compared), GetFirstCell or Write. Most string arguments go through SqlText before being placed
 * inside quoted literals. Nothing is shared between the methods except the database tables.
 */
using System.Data;
using DBUtility.DBManager;
using System.Text;
using System;

namespace DBUtility.WEBEditionName
{
    public partial class LanriRix : BaseWEBEditionName
    {
        #region 新增客户信息
        /// <summary>
        /// 新增客户信息
        /// </summary>
        public override int NewOrUpdateUser(string OperationType, int SysType, string LoginID, string LoginName, string PassWord,string empore, string loginset, string Comment, string DBName)
        {
            // Every statement for the chosen operation is appended here and sent as one batch at
            // the end. If OperationType is neither "new" nor "update", the builder stays empty and
            // that empty text is still passed to ExcueNoQuery.
            StringBuilder srtUp = new StringBuilder();                      //保存执行语句

            // Each text argument that is later placed inside a quoted SQL literal goes through
            // SqlText first. OperationType is only compared in C#, and SysType is an int, so
            // neither needs it.
            LoginID = SqlText(LoginID);
            LoginName = SqlText(LoginName);
            PassWord = SqlText(PassWord);
            empore = SqlText(empore);
            loginset = SqlText(loginset);
            Comment = SqlText(Comment);

            // empore is split after SqlText has run. Index 0 is written to both TypeID_ and
            // ETypeID_, and index 1 to both FullName and EFullName. For example, "E001,Sales"
            // gives "E001" and "Sales". A value without a comma yields a one-element array, so
            // empinfo[1] throws IndexOutOfRangeException in either branch.
            string[] empinfo = empore.Split(',');
            // The comparisons are case-sensitive, so "New" or "UPDATE" falls through to neither
            // branch.
            if (!string.IsNullOrEmpty(OperationType) && OperationType == "new")
            {
                //插入用户档案
                srtUp.Append(" Insert Into Belrator_User(SysType,LoginID,LoginName,TypeID_,FullName,PassWord,ETypeID_,EFullName,loginset,xiwamaxtime,Comment) ");
                // The current local time, formatted as yyyy-MM-dd HH:mm:ss, is written into
                // xiwamaxtime. The same employee id and name pair fills both the TypeID_ and the
                // ETypeID_ column groups.
                srtUp.Append(@" values(" + SysType + ",'" + LoginID + "','" + LoginName + "','" + empinfo[0] + "','" + empinfo[1] + "','" + PassWord + "','" + empinfo[0] + "','" + empinfo[1] + "','" + loginset + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','" + Comment + "' );");

                //插入用户权限
                srtUp.Append(@" Delete From Belrator_UserLimit where TypeID_='" + LoginID + "'; Insert Into Belrator_UserLimit(TypeID_,Sort,SortName,LimitType,LimitName,LimitValue,Comment) Select '" + LoginID + "',Sort,SortName,LimitType,LimitName,LimitValue,Comment From Belrator_UserLimitType;");


                srtUp.Append(string.Format("insert into Belrator_UserRight(LoginID,RightID,xiwamaxtime) values('00000','" + LoginID + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "') ;"));


            }
            else if (!string.IsNullOrEmpty(OperationType) && OperationType == "update")
            {
                //更新用户档案
                srtUp.Append(@" Update Belrator_User Set Deleted='1' where loginid='" + LoginID + "';");
                // The previous statement first sets Deleted='1' on every row with this loginid.
                // This one then sets Deleted='0' and rewrites the fields on the same rows. The net
                // result is that all matching rows are active and carry the new values.
                srtUp.Append(string.Format(@" Update Belrator_User Set Deleted='0',LoginID='" + LoginID + "',LoginName='" + LoginName + "',TypeID_='" + empinfo[0] + "',FullName='" + empinfo[1] + "',ETypeID_='" + empinfo[0] + "',EFullName='" + empinfo[1] + "', PassWord='" + PassWord + "',Comment='" + Comment + "' where loginid='" + LoginID + "';"));

                //更新用户权限
                srtUp.Append(string.Format(@" Update Belrator_UserLimit Set TypeID_='" + LoginID + "' where TypeID_='" + LoginID + "';"));

                // Each of these three updates assigns Etypeid the same LoginID it filters on, so
                // the matched rows keep their key value.
                srtUp.Append(" UPDATE dbo.Belrator_BRight  SET Etypeid='" + LoginID + "' where Etypeid='" + LoginID + "';"); //客户
                srtUp.Append(" UPDATE dbo.Belrator_KRight  SET Etypeid='" + LoginID + "' where Etypeid='" + LoginID + "';"); //库房
                srtUp.Append(" UPDATE dbo.Belrator_PRight  SET Etypeid='" + LoginID + "' where Etypeid='" + LoginID + "';"); //品牌
                // Replaces the '00000' placeholder login written by the "new" branch with the real
                // LoginID, for the row whose RightID is this login.
                srtUp.Append(" UPDATE dbo.Belrator_UserRight  SET LoginID='" + LoginID + "' where LoginID='00000' and RightID='" + LoginID + "' ;"); //功能
            }

            // The result is whatever ExcueNoQuery reports for the whole multi-statement batch.
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(srtUp.ToString());
        }
        #endregion

        #region 自动签到设置-------



       //读取自动签到人员列表（分页）

        /// <summary>
        /// 读取自动签到人员列表（分页）
        /// </summary>
        /// <param name="page">页码</param>
        /// <param name="count">总记录数</param>
        public override DataTable GetAutoCheckInList(int page, int pagesize, ref int count, string DBName)
        {
            // The left join keeps every Belrator_AutoSignSet row. Because "deleted = 0" sits in
            // the ON clause, it only limits which user rows get joined, not which set rows are
            // counted.
            string strCount = @"SELECT COUNT(*) FROM Belrator_AutoSignSet left join belrator_user 
                                on belrator_user.LoginID = Belrator_AutoSignSet.Loginid  and deleted = 0";
            // The cast assumes GetFirstCell returns a boxed int, which is what SQL Server's
            // COUNT(*) yields.
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(strCount);


            StringBuilder srtComm = new StringBuilder();
            // {0} is pagesize and {1} is page. The page value is used directly as the number of
            // rows to skip. For example, page=20 and pagesize=10 returns up to 10 rows whose Num
            // is not among the first 20 Num values of the inner query.
            srtComm.Append(string.Format(@"
                                    SELECT top {0} BELRATOR_AUTOSIGNSET.NUM,SIGNBEGINDATE,SIGNENDDATE,SIGNWEEKS,BELRATOR_AUTOSIGNSET.LOGINID,BELRATOR_USER.LOGINNAME 
	                                    FROM BELRATOR_AUTOSIGNSET 
	                                    LEFT JOIN BELRATOR_USER ON  BELRATOR_USER.LOGINID=BELRATOR_AUTOSIGNSET.LOGINID  AND DELETED=0
                                    where BELRATOR_AUTOSIGNSET.NUM NOT IN (
	                                    SELECT top {1} BELRATOR_AUTOSIGNSET.Num
		                                    FROM BELRATOR_AUTOSIGNSET 
	                                    LEFT JOIN BELRATOR_USER ON  BELRATOR_USER.LOGINID=BELRATOR_AUTOSIGNSET.LOGINID  AND DELETED=0
                                    )", pagesize, page));
            return SQLDBManger.getDbHelper(DBName).Query(srtComm.ToString()).Tables[0];

        }


        /// <summary>
        /// 读取自动签到人员列表（全部）
        /// </summary>
        public override DataTable GetALLAutoCheckInList(string DBName)
        {
            StringBuilder srtComm = new StringBuilder();
            // SELECT * returns the columns of both tables, so LoginID appears once from each side.
            srtComm.Append(@"SELECT * FROM Belrator_AutoSignSet left join belrator_user 
                        on belrator_user.LoginID = Belrator_AutoSignSet.Loginid  and deleted = 0");
            return SQLDBManger.getDbHelper(DBName).Query(srtComm.ToString()).Tables[0];


        }

        /// <summary>
        /// 时间间隔签到
        /// </summary>
        public override DataTable GetTimeSpanSign(string DBName)
        {
            StringBuilder srtComm = new StringBuilder();
            // Reads the setting row(s) named TimeSpanSign; UpdateTimeSpanSign below writes their
            // TypeValues.
            srtComm.Append(@"select * from  Belrator_Sysdata  where TypeName='TimeSpanSign' ");
            return SQLDBManger.getDbHelper(DBName).Query(srtComm.ToString()).Tables[0];


        }

        /// <summary>
        /// 保存自动签到时间间隔
        /// </summary>
        public override int UpdateTimeSpanSign(string tine, string DBName)
        {
            StringBuilder srtComm = new StringBuilder();
            // Only rows that already exist are changed. If no TimeSpanSign row exists, nothing is
            // inserted and the result is 0.
            srtComm.Append(@"Update Belrator_Sysdata Set TypeValues='"+SqlText(tine)+"' where TypeName='TimeSpanSign' ");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(srtComm.ToString());
        }



        /// <summary>
        /// 读取自动签到时间设置
        /// </summary>
        public override DataTable GetTimeset(string DBName)
        {
            StringBuilder srtComm = new StringBuilder();
            // Unlike the list queries above, this join has no deleted filter, so a LoginName is
            // also filled in from user rows marked deleted.
            srtComm.Append(@" select SignBeginDate,SignEndDate,SignWeeks, Belrator_AutoSignSet.Loginid,belrator_user.LoginName from Belrator_AutoSignSet left join belrator_user on  belrator_user.LoginID=Belrator_AutoSignSet.Loginid");
            return SQLDBManger.getDbHelper(DBName).Query(srtComm.ToString()).Tables[0];

        }


        /// <summary>
        /// 保存自动签到时间设置
        /// </summary>
        public override int UpdateTimeset(string tine, string DBName)
        {
            StringBuilder srtComm = new StringBuilder();
            // Writes the Sysdata row named Timeset, not the SignBeginDate/SignEndDate/SignWeeks
            // columns that GetTimeset reads. Those columns are written by updatedata.
            srtComm.Append(@"Update Belrator_Sysdata Set TypeValues='" + SqlText(tine) + "' where TypeName='Timeset' ");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(srtComm.ToString());
        }


        /// <summary>
        /// 自动签到人员删除
        /// </summary>
        public override int DeleteAutoCheckInPerson(string LoginID, string Num, string DBName)
        {
            StringBuilder srtComm = new StringBuilder();
            // A row is removed only when both loginid and num match. num is compared as a quoted
            // string literal.
            srtComm.Append(@" delete from  Belrator_AutoSignSet where loginid='" + SqlText(LoginID) + "' and num='" + SqlText(Num) + "'");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(srtComm.ToString());
        }

        /// <summary>
        /// 自动签到人员更新
        /// </summary>
        public override int UpdateAutoCheckInPerson(string Operation, string[] LoginID, string[] LoginName, string DBName)
        {
            StringBuilder srtUp = new StringBuilder();
            // Rows are inserted only when Operation is null or empty. Any other value leaves the
            // builder empty. LoginName is indexed in step with LoginID, so it must have at least
            // as many elements, otherwise IndexOutOfRangeException is thrown.
            if (string.IsNullOrEmpty(Operation))
            {
                for (int i = 0; i < LoginID.Length; i++)
                {
                    // Only loginid and loginname are set here; the sign-in dates and weeks come
                    // later from updatedata. Nothing here checks for an existing row, and isrecord
                    // below counts rows for a login.
                    srtUp.Append(" insert into Belrator_AutoSignSet(loginid,loginname)values('" + SqlText(LoginID[i]) + "','" + SqlText(LoginName[i]) + "');");
                }
            }
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(srtUp.ToString());
        }


        /// <summary>
        /// 修改签到数据
        /// </summary>
        public override int updatedata(string begindate, string enddate, string weeks, string DBName)
        {
            StringBuilder srtComm = new StringBuilder();
            // There is no WHERE clause, so every Belrator_AutoSignSet row receives the same begin
            // date, end date and weeks values.
            srtComm.Append("  update Belrator_AutoSignSet set SignBeginDate='" + SqlText(begindate) + "',SignEndDate='" + SqlText(enddate) + "',SignWeeks='" + SqlText(weeks) + "' ");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(srtComm.ToString());
        }

        /// <summary>
        /// 查找数据是否存在
        /// </summary>
        public override int isrecord(string LoginID, string DBName)
        {
            StringBuilder srtComm = new StringBuilder();
            srtComm.Append(" select * from Belrator_AutoSignSet where loginid='" + SqlText(LoginID) + "'");
            // Fetches the matching rows and returns how many came back, 0 when the login has none.
            return SQLDBManger.getDbHelper(DBName).Query(srtComm.ToString()).Tables[0].Rows.Count;
        }


        /// <summary>
        /// 读取自动签到人员列表（分页）
        /// </summary>
        /// <param name="page">页码</param>
        /// <param name="count">总记录数</param>
        public override DataTable GetNewAutoCheckInPersonList(int page, int pagesize, ref int count, string where, string DBName)
        {
            // The where text is appended as is after "A.DELETED = 0", so it must be empty or begin
            // with a leading " AND ...". The same fragment is used in both the count and the page
            // query. Because the join starts from BELRATOR_USER, every non-deleted user is counted
            // whether or not it has an auto-sign row.
            string strCount = "SELECT COUNT(*) FROM BELRATOR_USER A LEFT JOIN BELRATOR_AUTOSIGNSET B ON A.LOGINID = B.LOGINID WHERE A.DELETED = 0 " + where;
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(strCount);


            StringBuilder srtComm = new StringBuilder();
            // {0} is the where text, {1} is pagesize and {2} is page. The inner query, ordered by
            // A.Num, lists the first `page` users, and the outer query returns the next pagesize
            // users in Num order. For example, page=10 and pagesize=10 gives the 11th to 20th
            // users by Num.
            srtComm.Append(string.Format(@"SELECT TOP {1} A.LOGINID,A.LOGINNAME,A.NUM 
                                          FROM BELRATOR_USER A 
                                          LEFT JOIN BELRATOR_AUTOSIGNSET B ON A.LOGINID = B.LOGINID 
                                      WHERE A.DELETED = 0 {0} AND A.Num NOT IN
                                        (
                                        SELECT top {2} A.Num
                                           FROM BELRATOR_USER A 
                                           LEFT JOIN BELRATOR_AUTOSIGNSET B ON A.LOGINID = B.LOGINID 
                                        WHERE A.DELETED = 0 {0} ORDER BY A.Num
                                        ) ORDER BY A.Num", where, pagesize, page));
            return SQLDBManger.getDbHelper(DBName).Query(srtComm.ToString()).Tables[0];

        }

        #endregion

        /// <summary>
        /// 读取职员列表
        /// </summary>
        public override DataTable GetUserList(string DBName)
        {
            StringBuilder srtComm = new StringBuilder();
            // Uses a comma join on eTypeID, keeping only employees with deleted=0. The columns are
            // aliased TypeID_ and FullName, the same names that NewOrUpdateUser writes into
            // Belrator_User.
            srtComm.Append("Select b.etypeid TypeID_,C.eFullName FullName,Comment='' From LoginUser B,Employee C   where C.eTypeID=B.ETypeID and C.deleted=0");
            return SQLDBManger.getDbHelper(DBName).Query(srtComm.ToString()).Tables[0];
        }

        #region 修改客户图像设置

        #region 修改客户审核设置
        /// <summary>
        /// 修改客户图像设置
        /// </summary>
        public override DataTable GetModifyCustomerList(string uploadliginid, string shnehezt, string uploadzt, string stardate, string enddate, string customerId, string loginUser, string DBName)
        {

            string where = string.Empty;
            StringBuilder srtUp = new StringBuilder();


            // Despite the parameter name, this filters on c.Btypeid, the customer id of the
            // modification row.
            if (!string.IsNullOrEmpty(uploadliginid))
            {
                where = where + @" and c.Btypeid='" + SqlText(uploadliginid) + "'";
            }

            if (!string.IsNullOrEmpty(shnehezt))      //按审核状态 
            {
                // Only "1" after trimming selects Checkzt='1'. Any other non-empty value, such as
                // "0" or "2", selects Checkzt='0'.
                if (shnehezt.Trim() == "1")
                {
                    where += " and Checkzt='1' ";
                }
                else
                {
                    where += " and Checkzt='0' ";
                }
            }

            if (!string.IsNullOrEmpty(uploadzt))       //按同步状态
            {
                // Same rule as the review status: trimmed "1" selects Uploadzt='1', and any other
                // non-empty value selects Uploadzt='0'.
                if (uploadzt.Trim() == "1")
                {
                    where += " and Uploadzt='1' ";
                }
                else
                {
                    where += " and Uploadzt='0' ";
                }
            }

            // Filters on the uploader user joined as "upload" through c.loginid.
            if (!string.IsNullOrEmpty(loginUser))
            {
                where = where + "and upload.loginid='" + SqlText(loginUser) + "'";
            }

            // Both date bounds compare c.checkdate against the given text and are inclusive. Each
            // bound applies on its own, so one may be given without the other.
            if (!string.IsNullOrEmpty(stardate))     //上传开始时间
            {
                where = where + " and c.checkdate>='" + SqlText(stardate) + "' ";
            }

            if (!string.IsNullOrEmpty(enddate))     //上传结束时间
            {
                where = where + " and c.checkdate<='" + SqlText(enddate) + "' ";
            }
            // btype.btypeid equals c.Btypeid through the join, so this narrows to one customer in
            // the same way as the uploadliginid filter.
            if (!string.IsNullOrEmpty(customerId))
            {
                where = where + "and btype.btypeid='" + SqlText(customerId) + "'";
            }
            //通过客户id查询上传的图片文件夹名称 && 客户表里的线路
            srtUp.Append("  SELECT c.Btypeid,c.Uploadzt,c.image1,c. Person, c.Mobile, c.Longitude, c.Latitude,c. Distance, c.LineID,belrator_btypelode.fullname lodefullname,  checkname.LoginID shenheid,checkname.LoginName checkname,c.CheckDate,c.Checkzt,btype.busercode,btype.bfullname,c.btypename ");
            // Shows the modification row's OldAddress, falling back to the customer's current
            // btype.Area when that value is NULL or empty.
            srtUp.Append(" ,case when isnull(c.OldAddress,'')='' then  btype.Area  else c.OldAddress end OldAddress,c.NewAddress ");
            srtUp.Append(" ,c.UpdateReason,c.date uploaddate,upload.LoginName uploadname,  c.loginid ,AreaType.rfullname area from Belrator_UpdateCustomer   c  ");
            srtUp.Append("   left join btype on btype.btypeid=c.Btypeid left join belrator_user upload ");
            srtUp.Append("    on upload.LoginID=c.loginid and upload.IsStop='0' and upload.Deleted='0' left join belrator_btypelode on ");
            srtUp.Append(" belrator_btypelode.num=c.LineID left join Belrator_User checkname on c.Checkid=checkname.LoginID and checkname.IsStop='0' ");
            // Because the btype isStop/DELETED tests are in the WHERE clause, modification rows
            // without an active customer are dropped. The collected filters are inserted just
            // before the ordering by customer id.
            srtUp.Append(" and checkname.Deleted='0' left join AreaType on AreaType.rtypeid=btype.AreaTypeID where   btype.isStop='0' AND btype.DELETED='0' and btype.btypeId is not null " + where + "order by c.btypeid asc");
            return SQLDBManger.getDbHelper(DBName).Query(srtUp.ToString()).Tables[0];
        }

        #endregion

        #region 删除客户信息
        /// <summary>
        /// 删除客户信息
        /// </summary>
        public override int DeleteModifyBtype(string id, string DBName)
        {

            // Removes every modification row for that customer id, not just one record.
            string strDel = string.Format(" delete from Belrator_UpdateCustomer where  btypeid = '{0}'", SqlText(id));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strDel);
        }

        #endregion
        #region 图片信息
        /// <summary>
        /// 获取图片信息
        /// </summary>
        public override DataTable GetUpdateCustomerImage(string id, string DBName)
        {
            id = SqlText(id);

            // One SELECT per image column, joined with UNION ALL, returns up to three rows per
            // matching record. A column is included only when it is non-empty, and NULL also fails
            // the != '' test. src and thumb carry the same path, and pid is always 1.
            string strImage = @"            select Image1 as src,Image1 as thumb,'' alt,1 as pid from Belrator_UpdateCustomer  where Image1!='' and Btypeid= '" + id + "' UNION ALL "
                                       + " select Image2 as src,Image2 as thumb,'' alt,1 as pid from Belrator_UpdateCustomer  where Image2!='' and Btypeid= '" + id + "' UNION ALL "
                                       + " select Image3 as src,Image3 as thumb,'' alt,1 as pid from Belrator_UpdateCustomer  where Image3!='' and Btypeid= '" + id + "'";
            return SQLDBManger.getDbHelper(DBName).Query(strImage).Tables[0];
        }

        #endregion

        #region 修改客户信息
        /// <summary>
        /// 修改客户信息
        /// </summary>
        public override DataTable UpdateBtypeModify(string typeid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();

            // Places the customer's current contact fields (the old* aliases) next to the proposed
            // values from the modification row (the New* aliases).
            strSql.Append(@"  SELECT c.BtypeName,image1,btype.person oldperson,btype.telandaddress oldtel,btype.mophone oldphone,c. Person NewPerson, c.Mobile NewTel,  ");
            strSql.Append(" c.Phone NewPhone , c.Longitude, c.Latitude,c. Distance, c.LineID,belrator_btypelode.fullname lodefullname, " +
                                    " checkname.LoginID shenheid,checkname.LoginName checkname,c.CheckDate,c.Checkzt, btype.btypeid,btype.busercode,btype.bfullname ");
            strSql.Append(" ,case when isnull(c.OldAddress,'')='' then  btype.Area  else c.OldAddress end OldAddress,c.NewAddress ");
            strSql.Append(" ,c.UpdateReason,c.date uploaddate,upload.LoginName uploadname,  c.loginid ,AreaType.rfullname area from Belrator_UpdateCustomer   c  ");
            strSql.Append("   left join btype on btype.btypeid=c.Btypeid left join belrator_user upload ");
            strSql.Append("    on upload.LoginID=c.loginid and upload.IsStop='0' and upload.Deleted='0' left join belrator_btypelode on ");
            strSql.Append(" belrator_btypelode.num=c.LineID left join Belrator_User checkname on c.Checkid=checkname.LoginID and checkname.IsStop='0' ");
            // 1=1 does not change the result. If the customer is stopped or deleted, the table
            // comes back empty.
            strSql.Append(" and checkname.Deleted='0' left join AreaType on AreaType.rtypeid=btype.AreaTypeID where  btype.isStop='0' AND btype.DELETED='0' and 1=1 and btype.btypeid = '" + SqlText(typeid) + "'");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        #endregion
        #region 保存客户信息
        /// <summary>
        /// 保存客户信息
        /// </summary>
        public override int SaveModifyBtype(string typeid, string newPerson, string newTel, string newPhone, string newAddress, string btypeName, string DBName)
        {

            string date = System.DateTime.Now.ToString("yyyy-MM-dd");
            // The placeholders are out of order: {3} is typeid, {4} is newPhone, {5} is btypeName
            // and {6} is today's date as yyyy-MM-dd. Saving resets Checkzt to '0', so an edited
            // record has to be approved again through CustomerCheck. Only existing rows are
            // updated.
            string comm = string.Format(" update Belrator_UpdateCustomer set Person='{0}',Mobile='{1}',NewAddress='{2}',phone='{4}',btypeName='{5}',date='{6}',Checkzt='0' where  btypeid = '{3}'", SqlText(newPerson), SqlText(newTel), SqlText(newAddress), SqlText(typeid), SqlText(newPhone), SqlText(btypeName), date);
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(comm);
        }

        #endregion

        #region 审核
        /// <summary>
        /// 审核
        /// </summary>
        public override bool CustomerCheck(string cid, string loginId, string DBName)
        {

            // Sets Checkzt='1', records the reviewer in Checkid, and writes today's date into both
            // CheckDate and date. The result is true when at least one row for the customer
            // changed.
            string sql = "update Belrator_UpdateCustomer set  Checkzt='1',CheckDate='" + DateTime.Now.ToString("yyyy-MM-dd") + "',Checkid='" + SqlText(loginId) + "',date='" + DateTime.Now.ToString("yyyy-MM-dd") + "' where Btypeid='" + SqlText(cid) + "'";
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;

        }
        #endregion

        #endregion

        #region 设置所有Sysdata的设置
        /// <summary>
        /// Returns one result set built from one SELECT per listed setting key. A key with no row
        /// adds nothing, and a key with several rows adds each of them. Some values are reshaped
        /// for display, and SaveSetting reverses these reshapings.
        /// </summary>
        public override DataTable GetAlertUserConfiguration(string DBName)
        {
            // For SaleReportPriceSet and SaleReportPriceType, the text after the first comma is
            // shown. For example, "a,b,c" becomes "b,c". With no comma, CHARINDEX returns 0 and
            // the whole value is kept. DefaultBillType 'Sale' shows as 销售单, and any other stored
            // value shows as 销售订单.
            StringBuilder strSql = new StringBuilder(@"Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='UserPowerSale' 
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
                                                union all SELECT SysID,TypeName,FullName,CASE WHEN TypeValues!='' THEN SUBSTRING(TypeValues,CHARINDEX(',',TypeValues)+1,len(TypeValues)) ELSE TypeValues END AS TypeValues ,Comment FROM dbo.Belrator_Sysdata WHERE typename='SaleReportPriceSet'
                                                 
                                                union all SELECT SysID,TypeName,FullName,CASE WHEN TypeValues!='' THEN SUBSTRING(TypeValues,CHARINDEX(',',TypeValues)+1,len(TypeValues)) ELSE TypeValues END AS TypeValues ,Comment  FROM dbo.Belrator_Sysdata WHERE typename='SaleReportPriceType'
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
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// Like the method above but for a different key list. For DefPriceID, a join to
        /// belrator_pricetype replaces the stored id with the price type's fullname, which is NULL
        /// when no price type matches.
        /// </summary>
        public override DataTable GetFrontDeskGlobalConfiguration(string DBName)
        {
            StringBuilder strSql = new StringBuilder(@"Select SysID,TypeName,FullName,TypeValues,Comment From Belrator_Sysdata where TypeName='GetBTypeETypeID' 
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
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// Each entry must be "Key:Value", split at the first colon, so the value itself may
        /// contain colons. An entry with no colon makes IndexOf return -1, and Substring(0, -1)
        /// throws ArgumentOutOfRangeException. A null array returns false and an empty array
        /// returns true.
        /// </summary>
        public override bool SaveSetting(string DBName, string[] setData)
        {

            if (setData != null)
            {
                foreach (string set in setData)
                {
                    string key = set.Substring(0, set.IndexOf(":")); //keys
                    string value = set.Substring(set.IndexOf(":") + 1);  //values
                    if (key == "AutoUpdate")
                    {
                        // AutoUpdate values arrive joined by "and" and are stored joined by ";".
                        value = value.Replace("and", ";");      //多个值用分号
                    }
                    else if (key == "SaleReportPriceSet" || key == "SaleReportPriceType")
                    {
                        // For these two keys, "-" separators are stored as ",". This is the comma
                        // that the display query splits at.
                        value = value.Replace("-", ",");    //多个值用逗号
                    }
                    else if (key == "DefaultBillType")
                    {
                        // Only the exact label 销售单 maps to "Sale". Any other text, including
                        // "Sale" itself, is stored as "Sales".
                        value = value == "销售单" ? "Sale" : "Sales";
                    }

                    StringBuilder strSql = new StringBuilder(string.Format("update Belrator_Sysdata set TypeValues='{0}' where TypeName='{1}'", SqlText(value), SqlText(key)));

                    // Each key runs as its own ExcueNoQuery call. The first key that updates no
                    // row, for example a TypeName with no row, stops the loop and returns false,
                    // while earlier keys stay written.
                    if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString()) <= 0)
                    {
                        return false;
                    }
                }
                return true;
            }
            return false;
        }
        public override bool SaveSetting(string DBName, string TypeName, string TypeValues)
        {
            // Returns true only when a row with that TypeName already exists and was updated; no
            // row is inserted.
            StringBuilder strSql = new StringBuilder(string.Format("update Belrator_Sysdata set TypeValues='{0}' where TypeName='{1}'", SqlText(TypeValues), SqlText(TypeName)));
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString()) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 读取价格类型
        /// </summary>
        public override DataTable GetDefPriceID(string DbName)
        {
            // Lists the price types whose pricetypeid can be stored as the DefPriceID setting,
            // which the front-desk query shows by fullname.
            string sql = "select pricetypeid,pricetype,fullname from belrator_pricetype";
            return SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
        }


        
        #endregion

        #region 登录图
        /// <summary>
        /// 保存图片
        /// </summary>
        public override bool UploadImageSeals(string imgsrc, byte[] imgimageBytes, string DBName)
        {

            // The batch clears Belrator_Seal and then inserts one row from the @image parameter,
            // which Write binds to imgimageBytes. After success the table holds only the new
            // image.
            string sql = string.Format("delete Belrator_Seal;insert into Belrator_Seal values(@image)");
            if (SQLDBManger.getDbHelper(DBName).Write(sql, imgimageBytes) > 0)
            {
                // The path is recorded only after Write reports at least one row. If the
                // UploadImageSeals key row is missing, the image is already replaced but the
                // method returns false.
                sql = string.Format("update Belrator_Sysdata set TypeValues='{0}' where TypeName='UploadImageSeals'", SqlText(imgsrc));
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
            }
            return false;
        }
        /// <summary>
        /// 保存图片 工业平板下面显示的logo图片
        /// </summary>
        public override bool UploadImageSealsGy(string imgsrc, byte[] imgimageBytes, string DBName)
        {
            // Writes only the path into the FZPadLoginImage setting. The result depends only on
            // whether that setting row exists.
            string sql = string.Format("update Belrator_Sysdata set TypeValues='{0}' where TypeName='FZPadLoginImage'", SqlText(imgsrc));
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 删除图片
        /// </summary>
        public override bool DelImageSeals(string DBName)
        {
            // The setting path is cleared only when the delete removed at least one row. If the
            // table is already empty, the method returns false and leaves the path unchanged.
            string sql = string.Format("delete Belrator_Seal;");
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0)
            {
                sql = string.Format("update Belrator_Sysdata set TypeValues='' where TypeName='UploadImageSeals'");
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
            }
            return false;
        }
        /// <summary>
        /// 删除图片  工业平板下面显示的logo图片
        /// </summary>
        public override bool DelImageSealsGy(string DBName)
        {
            // Clears only the FZPadLoginImage setting value and returns whether that row exists.
            string sql = string.Format("update Belrator_Sysdata set TypeValues='' where TypeName='FZPadLoginImage'");
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0)
            {
                return true;
              
            }
            return false;
        }
        #endregion

        #region 价格优先级设置
        /// <summary>
        /// 取数据
        /// </summary>
        public override DataTable GetPricePriority(string DBName)
        {
            // Ascending Sort gives the priority order. The move method below shifts these Sort
            // values.
            string sql = "SELECT Num,PriceKey,PriceName,Sort FROM Belrator_PricePriority order by Sort";
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }
        /// <summary>
        /// 移动数据保存
        /// </summary>
        /// <param name="Pricekey">上移的价格键</param>
        /// <param name="Sort">上移项的当前排序</param>
        /// <param name="Pricekeyon">下移的价格键</param>
        /// <param name="Sorton">下移项的当前排序</param>
        public override bool PricePrioritySetMove(string Pricekey, string Sort, string Pricekeyon, string Sorton, string DBName)
        {
            // All four arguments must be non-empty, otherwise nothing runs and false is returned.
            // Sort and Sorton go through Convert.ToInt32, which throws FormatException for
            // non-numeric text.
            if (!string.IsNullOrEmpty(Sort) && !string.IsNullOrEmpty(Pricekey) && !string.IsNullOrEmpty(Sorton) && !string.IsNullOrEmpty(Pricekeyon))
            {

                // The item moving up gets Sort-1, and the item moving down gets Sorton+1. For
                // example, Pricekey at Sort 3 and Pricekeyon at Sort 2 become 2 and 3, which swaps
                // them when the two are adjacent.
                string sql = string.Format("update Belrator_PricePriority set Sort='{0}' where PriceKey='{1}';", (Convert.ToInt32(Sort) - 1), SqlText(Pricekey));
                sql += string.Format("update Belrator_PricePriority set Sort='{0}' where PriceKey='{1}';", (Convert.ToInt32(Sorton) + 1), SqlText(Pricekeyon));
                // Both updates run in one batch. Success needs ExcueNoQuery to report more than 1,
                // as when each statement changes one row, so a move in which only one key matched
                // returns false.
                if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) <= 1)
                {
                    return false;
                }
                return true;
            }
            return false;
        }
        #endregion
    }
}
