/*
 * Reads and writes promotion rules, staff punch records and dealer accounts for one edition. Every
 * method builds SQL text and runs it through the helper that SQLDBManger.getDbHelper returns for
 * DBName. The two punch queries build the same filters, and month mode removes the days that
 * GETdAY returns. The paged punch query fills a throw-away work table, counts it, reads one page
 * and drops it. InsertDealerUsers leaves the employee and type fields empty, and
 * SetNextDealerUsers and SetDealerProducer later fill every row that is still empty, so they must
 * run after it. The dealer rights and item queries read the limit and right tables that the insert
 * and delete methods keep.
 */
using DBUtility.DBManager;
using System;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
    ///<summary>
    ///HHFood
    ///</summary>
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="check"></param>
        /// <param name="pmStartDate"></param>
        /// <param name="pmEndDate"></param>
        /// <param name="strdatename"></param>
        /// <param name="enddatename"></param>
        /// <param name="txtbfullname"></param>
        /// <param name="rsRemark"></param>
        /// <param name="billNid"></param>
        /// <param name="billnumberId"></param>
        /// <param name="loginid"></param>
        /// <returns></returns>
        public override bool EditSavePromoGive(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname, string rsRemark, string billNid, string billnumberId, string loginid, string DBName)
        {
            // All five child tables for the bill are cleared in one batch before the Save calls
            // below. Whatever those calls write is therefore not wiped by this delete, and rows
            // from the previous save do not remain beside the new ones.
            string update = string.Format(@"delete belrator_PromoEtype where BillNumberID='{0}';
                                         delete Belrator_PromoRule_list where BillNumberID='{0}'; 
                                         delete Belrator_PromoPtype where BillNumberID='{0}';
                                         delete Belrator_PromoStock where BillNumberID='{0}';
                                         delete belrator_PromoBtype where BillNumberID='{0}';", SafeSql(billnumberId));
            // The row count of this delete batch is ignored. Only the result of the final header
            // update decides the return value.
            DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(update);
            // These calls must follow the delete above. If they ran before it, their rows would be
            // removed again. They get only the bill number and DBName from this method.
            SavePromoRule_list(billnumberId, DBName);
            SavePromoStock(billnumberId, DBName);
            SavePromoBtype(billnumberId, DBName);
            SavePromoEmploee(billnumberId, DBName);

            // PromoDayDetail stores the raw check text and PromoDays stores how many
            // comma-separated pieces it has. For example "1,3,5" gives 3. An empty string still
            // splits into one empty piece, so PromoDays becomes 1. A null check throws here,
            // before the header update but after the child tables were rewritten.
            string[] checkList = check.Split(new char[] { ',' });

            // SavePromoPtype is called while the format arguments are evaluated, so it runs before
            // the update is sent. Its return value, turned into text, becomes PromoPtypeQty.
            string updates = string.Format(@"update Belrator_PromoRule set 
                                            PromoName='{0}',PromoDayDetail='{1}',PromoDays='{2}',
                                            StartDate='{3}',EndDate='{4}',StartTime='{5}',
                                            EndTime='{6}',Commet='{7}',PromoPtypeQty='{8}' 
                                            where BillNumberID='{9}'", SafeSql(txtbfullname), SafeSql(check), checkList.Length,
                                            SafeSql(pmStartDate), SafeSql(pmEndDate), SafeSql(strdatename), SafeSql(enddatename),
                                            SafeSql(rsRemark), SavePromoPtype(billnumberId, DBName).ToString(), SafeSql(billnumberId));
            // This is true only when a Belrator_PromoRule row matched BillNumberID. The child
            // tables have already been rewritten even when it returns false.
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(updates) > 0;
        }
      
        #region 打卡信息获取
        /// <summary>
        /// 获取员工打卡情况
        /// </summary>
        /// <param name="aLoginID">员工编号</param>
        /// <param name="aStrDate">开始时间</param>
        /// <param name="aEndDate">结束时间</param>
        /// <param name="aType">当月0 ， 按时间搜索1，点击月份查寻2，</param>
        /// <param name="pageSize"></param>
        /// <param name="page"></param>
        /// <param name="recordCount"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public override DataTable GetPunchListByUser(string aLoginID, string aStrDate, string aEndDate, string aType, int pageSize, int page, ref int recordCount, string order, string DBName)
        {
            // yearMonth is only used for the excluded-day lookup in month mode. When aStrDate is
            // empty it falls back to today's year and month. A non-empty aStrDate that
            // DateTime.Parse cannot read throws FormatException before any SQL runs.
            string yearMonth = DateTime.Parse(string.IsNullOrEmpty(aStrDate) ? DateTime.Now.ToShortDateString() : aStrDate).ToString("yyyy-MM");

            string kaoqinDates = "";
            StringBuilder aSqlWhereA = new StringBuilder();
            // An empty or null login id adds a neutral term, so position {2} of the query always
            // holds a valid clause and all users are listed.
            if (string.IsNullOrEmpty(aLoginID))
            {
                aSqlWhereA.Append("  and   1=1 ");
            }
            else
            {
                aSqlWhereA.AppendFormat(" and  Belrator_User.LoginID = '{0}'", SafeSql(aLoginID));
            }
            #region 日期选择
            // a is appended after "where signtype=1" in the first union branch, which can see the
            // paired sign-out as signoutdt. b is appended after "where signtype=2" in the second
            // branch, which can see signindt. Each builder may only name the alias of its own
            // branch.
            StringBuilder a = new StringBuilder();
            StringBuilder b = new StringBuilder();
            // Any aType other than "0" or "1", such as "2" or null, adds no date filter and no
            // excluded days. The query then covers every punch of the selected users.
            if (aType == "0")
            {
                if (!string.IsNullOrEmpty(aStrDate))
                {
                    // The outer where now needs both markers set, so users who have no complete
                    // sign-in/sign-out pair for a day disappear from the month view.
                    aSqlWhereA.Append(" and SignIn is not null and SignOut is not null");
                    // aStrDate is split on '-', and parts 0 and 1 are parsed as year and month.
                    // Text without a dash makes date[1] throw IndexOutOfRangeException. A
                    // non-numeric part makes int.Parse throw FormatException.
                    var date = aStrDate.ToString().Split('-');
                    int year = int.Parse(date[0]);
                    int month = int.Parse(date[1]);
                    // Month mode also needs state 0 on both the row itself and its paired row. A
                    // day whose sign-in or sign-out has another state is dropped from both
                    // branches.
                    a.AppendFormat(" and Year(belrator_userkaoqin.date) = '{0}' and Month(belrator_userkaoqin.date) = '{1}' and belrator_userkaoqin.State=0 and signoutdt.SignOutState=0", year, month);
                    b.AppendFormat(" and Year(belrator_userkaoqin.date) = '{0}' and Month(belrator_userkaoqin.date) = '{1}' and belrator_userkaoqin.State=0 and signindt.SignInState=0", year, month);
                }
                // The excluded-day lookup runs even when aStrDate is empty. In that case it uses
                // the current month from yearMonth.
                kaoqinDates = "  ";
                // Type "2" days of the month from belrator_userkaoqindate are dropped from the
                // result, one "QDate != ..." term per day.
                DataTable td = GETdAY("2", yearMonth, DBName);
                if (td.Rows.Count > 0)
                {
                    for (int i = 0; i < td.Rows.Count; i++)
                    {
                        // The term compares QDate in the outer query. A user with no punch row has
                        // a null QDate, and the comparison with null is not true, so that user is
                        // dropped. Once a month has at least one such day, only users with punch
                        // rows remain.
                        kaoqinDates = kaoqinDates + " and   QDate !=   '" + SafeSql(td.Rows[i]["KaoqinDate"].ToString()) + "'   ";
                    }
                }
            }
            else if (aType == "1")
            {
                // With both bounds the range includes both ends. With only a start date just that
                // day is matched. Without a start date no date filter is added, even if aEndDate
                // is set.
                if (!string.IsNullOrEmpty(aStrDate) && !string.IsNullOrEmpty(aEndDate))
                {
                    a.AppendFormat(" and belrator_userkaoqin.date >= '{0}' and belrator_userkaoqin.date <= '{1}' ", SafeSql(aStrDate), SafeSql(aEndDate));
                    b.AppendFormat(" and belrator_userkaoqin.date >= '{0}' and belrator_userkaoqin.date <= '{1}' ", SafeSql(aStrDate), SafeSql(aEndDate));
                }
                else if (!string.IsNullOrEmpty(aStrDate))
                {
                    a.AppendFormat(" and belrator_userkaoqin.date = '{0}'", SafeSql(aStrDate));
                    b.AppendFormat(" and belrator_userkaoqin.date = '{0}'", SafeSql(aStrDate));
                }
            }
            #endregion
            //役力宝打卡数据
            string sqlSelect = string.Format(@" select newid(), Belrator_User.LoginID,loginname FullName,ff.SignIn,isnull(SignInState,'3') SignInState,SignInTimer,SignInSay  ,QInAddress,QInImage
                            , ff.SignOut,isnull(ff.SignOutState,'3') SignOutState,ff.SignOutTimer,SignOutSay,QWeek,QDate,QOutAddress,QOutImage from Belrator_User
                            left JOIN (  
                            select belrator_userkaoqin.LoginID,
                            belrator_userkaoqin.date,
                             '1' SignIn,
                             isnull(state,'0') SignInState,
                             signtimer SignInTimer,
                             say SignInSay  ,
                            belrator_userkaoqin.Address as QInAddress
                            ,belrator_userkaoqin.Image1 as QInImage
                            ,signoutdt. SignOut,
                            signoutdt.SignOutState,
                            signoutdt.SignOutTimer,
                            signoutdt.SignOutSay,
                            belrator_userkaoqin.Week as QWeek,
                            belrator_userkaoqin.Date as QDate , 
                             QOutAddress
                            ,QOutImage
                            from belrator_userkaoqin
                            left join (select LoginID,date, '1' SignOut,isnull(state,'0') SignOutState,signtimer SignOutTimer,say SignOutSay,Address as QOutAddress,Image1 as QOutImage from  belrator_userkaoqin  
                            where signtype=2)signoutdt on signoutdt.LoginID=belrator_userkaoqin.LoginID   and   
                            signoutdt.date=belrator_userkaoqin.date   where signtype=1  {0}
                            union   
                            select belrator_userkaoqin.LoginID,
                            belrator_userkaoqin.date,
                            signindt. SignIn,
                            signindt.SignInState,
                            signindt.SignInTimer,
                            signindt.SignInSay  ,
                             QInAddress
                            , QInImage
                            , '1' SignOut,
                            isnull(state,'0') SignOutState,
                            signtimer SignOutTimer,
                            say SignOutSay,
                            belrator_userkaoqin.Week as QWeek,
                            belrator_userkaoqin.Date as QDate,
                            belrator_userkaoqin.Address as QOutAddress
                            ,belrator_userkaoqin.Image1 as QOutImage
                            from belrator_userkaoqin 
                            left join (select LoginID,date, '1' SignIn ,isnull(state,'0') SignInState ,signtimer SignInTimer ,say SignInSay,Address as QInAddress,Image1 as QInImage  from  belrator_userkaoqin  
                            where signtype=1 )signindt on signindt.LoginID=belrator_userkaoqin.LoginID   and  
                            signindt.date=belrator_userkaoqin.date   where signtype=2 {1} 
                            )ff on ff.LoginID=Belrator_User.LoginID where 
                            Belrator_User.LoginID is not null and Belrator_User.LoginID !=''    and Belrator_User.deleted=0     {2}    {3} order by QDate desc, SignInTimer desc,SignOutTimer desc ", a, b, aSqlWhereA, kaoqinDates);

            // In the query above, the first union branch pairs each sign-in (signtype 1) with the
            // same user's same-day sign-out, and the second branch does the reverse. A complete
            // pair gives identical rows from both branches, which the union merges into one. A
            // lone sign-in or sign-out appears once, with the other side null. Users with no match
            // keep null values and state '3' from isnull. newid() gives each row the id column
            // that the paging below relies on.
            StringBuilder difinitionIdSb = new StringBuilder();
            //检查表是否已存在，存在则首先删除
            string tableName = "recorKaoQin_" + Guid.NewGuid().ToString("N");
            // The name ends in a new GUID in "N" format, 32 hex digits with no dashes. The
            // sysobjects count returned as text is compared with "1" to decide whether to drop an
            // existing table first.
            string isExits = "Select Count(*) From sysobjects where name='" + tableName + "'";
            string isExitsValue = DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(isExits).ToString();
            // Each call builds its own work table under a new name and drops it after reading.
            if (isExitsValue == "1")
            {
                difinitionIdSb = new StringBuilder();
                difinitionIdSb.Append(" drop table " + tableName + ";");
                DBManager.SQLDBManger.getDbHelper(DBName).ExecuteSql(difinitionIdSb.ToString());
            }
            //创建表
            difinitionIdSb = new StringBuilder();
            // Every column is nvarchar, so dates and timers are stored as text. The ORDER BY used
            // in paging therefore sorts QDate and the timers as strings. Column order must match
            // the insert column list below.
            difinitionIdSb.Append(" CREATE TABLE " + tableName + "( ");
            difinitionIdSb.Append(" [id] [nvarchar](150),");
            difinitionIdSb.Append(" [LoginID] [nvarchar](150),");
            difinitionIdSb.Append(" [FullName] [nvarchar](150),");
            difinitionIdSb.Append(" [SignIn] [nvarchar](150),");
            difinitionIdSb.Append(" [SignInState] [nvarchar](1000),");
            difinitionIdSb.Append(" [SignInTimer] [nvarchar](1000),");
            difinitionIdSb.Append(" [SignInSay] [nvarchar](1000),");
            difinitionIdSb.Append(" [QInAddress] [nvarchar](1000),");
            difinitionIdSb.Append(" [QInImage] [nvarchar](1000),");
            difinitionIdSb.Append(" [SignOut] [nvarchar](1000),");
            difinitionIdSb.Append(" [SignOutState] [nvarchar](150),");
            difinitionIdSb.Append(" [SignOutTimer] [nvarchar](150),");
            difinitionIdSb.Append(" [SignOutSay] [nvarchar](1000),");
            difinitionIdSb.Append(" [QWeek] [nvarchar](150),");
            difinitionIdSb.Append(" [QDate] [nvarchar](150),");
            difinitionIdSb.Append(" [QOutAddress] [nvarchar](150),");
            difinitionIdSb.Append(" [QOutImage] [nvarchar](150));");
            // The table has to exist before the insert below runs. The count and page queries then
            // read only from it.
            DBManager.SQLDBManger.getDbHelper(DBName).ExecuteSql(difinitionIdSb.ToString());
            //将数据插入表，以备分页
            string sqlInset = "insert into " + tableName + "(id,LoginID,FullName,SignIn,SignInState,SignInTimer,\r\n                           SignInSay,QInAddress,QInImage,SignOut,SignOutState,SignOutTimer,SignOutSay,QWeek,QDate,QOutAddress,QOutImage)  " + sqlSelect;
            // Query is used to run the INSERT ... SELECT. The filtered result is copied into the
            // work table once, and the count and the page both read from that copy.
            DBManager.SQLDBManger.getDbHelper(DBName).Query(sqlInset);
            //取得数量
            string sqlCount = "select count(id) from " + tableName + ";";
            DataTable dt = DBManager.SQLDBManger.getDbHelper(DBName).Query(sqlCount).Tables[0];
            // recordCount is the total number of filtered rows before paging, so callers can work
            // out the number of pages.
            recordCount = int.Parse(dt.Rows[0][0].ToString());
            //执行分页
            sqlCount = " select top " + pageSize + " id, LoginID,FullName,SignIn,SignInState,SignInTimer, SignInSay,QInAddress,QInImage,SignOut,SignOutState,SignOutTimer,SignOutSay,QWeek,QDate,QOutAddress,QOutImage from " + tableName + " where id  not in(  select top " + page + " id from " + tableName + "  order by QDate desc, SignInTimer desc,SignOutTimer desc) order by QDate desc, SignInTimer desc,SignOutTimer desc";
            // The page skips the first `page` rows in the sort order and returns the next pageSize
            // rows. `page` is therefore a row offset, not a page number: pageSize 20 and page 40
            // return rows 41 to 60. A pageSize of 0 returns no rows.
            dt = DBManager.SQLDBManger.getDbHelper(DBName).Query(sqlCount.ToString()).Tables[0];
            // The table is dropped only after the page has been read into dt, so the returned
            // DataTable no longer depends on it.
            DBManager.SQLDBManger.getDbHelper(DBName).ExecuteSql(" drop table " + tableName + ";");
            return dt;
        }
        /// <summary>
        /// 获取员工打卡情况(导出)
        /// </summary>
        /// <param name="aLoginID">员工编号</param>
        /// <param name="aStrDate">开始时间</param>
        /// <param name="aEndDate">结束时间</param>
        /// <param name="aType">当月0 ， 按时间搜索1，点击月份查寻2，</param>
        /// <param name="order"></param>
        /// <returns></returns>
        public override DataTable GetExcelPunchListByUser(string aLoginID, string aStrDate, string aEndDate, string aType, string order, string DBName)
        {
            // The filters below repeat those of GetPunchListByUser step for step. A change to the
            // date, user or excluded-day rules has to be made in both methods, or the export will
            // differ from the screen.
            string yearMonth = DateTime.Parse(string.IsNullOrEmpty(aStrDate) ? DateTime.Now.ToShortDateString() : aStrDate).ToString("yyyy-MM");

            string kaoqinDates = "";
            StringBuilder aSqlWhereA = new StringBuilder();
            if (string.IsNullOrEmpty(aLoginID))
            {
                aSqlWhereA.Append("  and   1=1 ");
            }
            else
            {
                aSqlWhereA.AppendFormat(" and  Belrator_User.LoginID = '{0}'", SafeSql(aLoginID));
            }
            #region 日期选择
            StringBuilder a = new StringBuilder();
            StringBuilder b = new StringBuilder();
            // The same month rules apply as in the paged method. They need a complete pair, state
            // 0 on both sides, and a year-month aStrDate with a dash.
            if (aType == "0")
            {
                if (!string.IsNullOrEmpty(aStrDate))
                {
                    aSqlWhereA.Append(" and SignIn is not null and SignOut is not null");
                    var date = aStrDate.ToString().Split('-');
                    int year = int.Parse(date[0]);
                    int month = int.Parse(date[1]);
                    a.AppendFormat(" and Year(belrator_userkaoqin.date) = '{0}' and Month(belrator_userkaoqin.date) = '{1}' and belrator_userkaoqin.State=0 and signoutdt.SignOutState=0", year, month);
                    b.AppendFormat(" and Year(belrator_userkaoqin.date) = '{0}' and Month(belrator_userkaoqin.date) = '{1}' and belrator_userkaoqin.State=0 and signindt.SignInState=0", year, month);
                }
                kaoqinDates = "  ";
                // The same excluded-day terms are built as in the paged method, including the
                // effect that users without punch rows drop out once any such day exists.
                DataTable td = GETdAY("2", yearMonth, DBName);
                if (td.Rows.Count > 0)
                {
                    for (int i = 0; i < td.Rows.Count; i++)
                    {
                        kaoqinDates = kaoqinDates + " and   QDate !=   '" + SafeSql(td.Rows[i]["KaoqinDate"].ToString()) + "'   ";
                    }
                }
            }
            else if (aType == "1")
            {
                if (!string.IsNullOrEmpty(aStrDate) && !string.IsNullOrEmpty(aEndDate))
                {
                    a.AppendFormat(" and belrator_userkaoqin.date >= '{0}' and belrator_userkaoqin.date <= '{1}' ", SafeSql(aStrDate), SafeSql(aEndDate));
                    b.AppendFormat(" and belrator_userkaoqin.date >= '{0}' and belrator_userkaoqin.date <= '{1}' ", SafeSql(aStrDate), SafeSql(aEndDate));
                }
                else if (!string.IsNullOrEmpty(aStrDate))
                {
                    a.AppendFormat(" and belrator_userkaoqin.date = '{0}'", SafeSql(aStrDate));
                    b.AppendFormat(" and belrator_userkaoqin.date = '{0}'", SafeSql(aStrDate));
                }
            }
            #endregion
            //役力宝打卡数据
            string sqlSelect = string.Format(@"select * from (
                            select  Belrator_User.LoginID,loginname FullName,ff.SignIn,isnull(SignInState,'3') SignInState,SignInTimer,SignInSay  ,QInAddress,QInImage
                            , ff.SignOut,isnull(ff.SignOutState,'3') SignOutState,ff.SignOutTimer,SignOutSay,QWeek,QDate,QOutAddress,QOutImage from Belrator_User
                            left JOIN (  
                            select belrator_userkaoqin.LoginID,
                            belrator_userkaoqin.date,
                             '1' SignIn,
                             isnull(state,'0') SignInState,
                             signtimer SignInTimer,
                             say SignInSay  ,
                            belrator_userkaoqin.Address as QInAddress
                            ,belrator_userkaoqin.Image1 as QInImage
                            ,signoutdt. SignOut,
                            signoutdt.SignOutState,
                            signoutdt.SignOutTimer,
                            signoutdt.SignOutSay,
                            belrator_userkaoqin.Week as QWeek,
                            belrator_userkaoqin.Date as QDate , 
                             QOutAddress
                            ,QOutImage
                            from belrator_userkaoqin
                            left join (select LoginID,date, '1' SignOut,isnull(state,'0') SignOutState,signtimer SignOutTimer,say SignOutSay,Address as QOutAddress,Image1 as QOutImage from  belrator_userkaoqin  
                            where signtype=2)signoutdt on signoutdt.LoginID=belrator_userkaoqin.LoginID   and   
                            signoutdt.date=belrator_userkaoqin.date   where signtype=1  {0}
                            union   
                            select belrator_userkaoqin.LoginID,
                            belrator_userkaoqin.date,
                            signindt. SignIn,
                            signindt.SignInState,
                            signindt.SignInTimer,
                            signindt.SignInSay  ,
                             QInAddress
                            , QInImage
                            , '1' SignOut,
                            isnull(state,'0') SignOutState,
                            signtimer SignOutTimer,
                            say SignOutSay,
                            belrator_userkaoqin.Week as QWeek,
                            belrator_userkaoqin.Date as QDate,
                            belrator_userkaoqin.Address as QOutAddress
                            ,belrator_userkaoqin.Image1 as QOutImage
                            from belrator_userkaoqin 
                            left join (select LoginID,date, '1' SignIn ,isnull(state,'0') SignInState ,signtimer SignInTimer ,say SignInSay,Address as QInAddress,Image1 as QInImage  from  belrator_userkaoqin  
                            where signtype=1 )signindt on signindt.LoginID=belrator_userkaoqin.LoginID   and  
                            signindt.date=belrator_userkaoqin.date   where signtype=2 {1} 
                            )ff on ff.LoginID=Belrator_User.LoginID where 
                            Belrator_User.LoginID is not null and Belrator_User.LoginID !=''   
                            and Belrator_User.deleted=0    
                            {2}    {3} 
                            ) t order by QDate desc, SignInTimer desc,SignOutTimer desc ", a, b, aSqlWhereA, kaoqinDates);

            // The export returns every filtered row in one table, without the id column and
            // without paging. It is sorted by date, then sign-in timer, then sign-out timer, all
            // descending, through the outer alias t.
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(sqlSelect).Tables[0];
        }
        /// <summary>
        /// 计算
        /// </summary>
        /// <param name="TYPE"></param>
        /// <param name="month"></param>
        /// <returns></returns>
        public DataTable GETdAY(string TYPE, string month, string DBName)
        {
            // The rows returned have the given type and a KaoqinDate whose leading text equals
            // month. SUBSTRING starting at 0 with length 8 yields only the first 7 characters,
            // which is the length of a "yyyy-MM" value. KaoqinDate therefore has to begin with
            // that same year-dash-month form.
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(" SELECT * FROM belrator_userkaoqindate WHERE  type='" + SafeSql(TYPE) + "' and substring( KaoqinDate,0,8)='" + SafeSql(month) + "'  ").Tables[0];
        }
        #endregion
        /// <summary>
        /// 是否进入分部权限
        /// </summary>
        /// <param name="EditionName"></param>
        /// <returns></returns>
        public override bool IsOrStopBranch(string EditionName)
        {
            // Only the listed edition names return true. The match is exact and case-sensitive,
            // and null or any other name falls through to false.
            bool isOrStopBranch = false;
            switch (EditionName)
            {
                case "LanriRix":
                case "IxreDex102":
                case "IxreDex103":
                case "IxreDex105":
                case "IxreDex106":
                case "IxreDex107":
                case "IxreDex110":
                case "IxreDex120":
                case "IxreDex125":
                case "IxreDex126":
                case "IxreDexOnline100":
                case "IxreDexOnline103":
                case "IxreDexOnline105":
                case "TellaVo120":
                case "TellaVo916":
                    isOrStopBranch = true;
                    break;
            }
            return isOrStopBranch;
        }
        /// <summary>
        /// 是否启用经销商用户权限
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override string IsDealerUserPower(string DBName)
        {
            // The statement counts setting rows whose TypeName is 'UserPower' and whose TypeValues
            // equals the literal in the query. The count comes back as text through sqltoname,
            // read from column 0.
            string sqlVal = @"  Select COUNT(*) From Belrator_DealersSysdata where TypeName='UserPower' and TypeValues='是'";
            return DBManager.SQLDBManger.getDbHelper(DBName).sqltoname(sqlVal, 0);
        }

        //供应商账号数据信息
        public override DataTable GetDealerEditionTableList(string DBName)
        {
            StringBuilder baseSb = new StringBuilder();
            // Only columns of A are returned, so the joins to LoginUser and Employee add no
            // columns. Accounts with SysType '8' or deleted '1' are left out.
            baseSb.Append(@"select A.Num,A.SysType,A.LoginID,a.Btypeid,a.Btypename, a.loginusername,a.loginuserid,A.LoginName,a.TypeID_ TypeID_,a.FullName FullName,A.IsStop,A.WeiXinIsStop,a.loginset,A.PassWord,A.Comment
                                   From Belrator_DealersUser A  left join  LoginUser B on  A.num = B.erec left join Employee C on  C.rec = B.erec where SysType <> '8' and a.deleted != '1'");
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(baseSb.ToString()).Tables[0];
        }
        /// <summary>
        /// 供应商经销商启用权限
        /// </summary>
        /// <param name="loginid"></param>
        /// <param name="loginset"></param>
        /// <returns></returns>
        public override int DealerLoginSet(string loginid, string loginset, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            // The statement writes the opposite of the value the caller passes: "0" stores '1' and
            // "1" stores '0'. Any other value builds no statement, and an empty command text goes
            // to ExcueNoQuery.
            if (loginset == "0")
            {
                sb.Append("update Belrator_DealersUser set loginset='1' where loginid='" + SafeSql(loginid) + "'");
            }
            else if (loginset == "1")
            {
                sb.Append("update Belrator_DealersUser set loginset='0' where loginid='" + SafeSql(loginid) + "'");
            }
            // Every row with this loginid is updated. The statement does not check deleted.
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sb.ToString());
        }
        /// <summary>
        /// 供应商停用权限
        /// </summary>
        /// <param name="loginid"></param>
        /// <param name="isstop"></param>
        /// <returns></returns>
        public override int DealerIsStop(string loginid, string isstop, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            // IsStop toggles the same way: "0" stores '1', "1" stores '0', and any other value
            // builds no statement.
            if (isstop == "0")
            {
                sb.Append("update Belrator_DealersUser set IsStop='1' where loginid='" + SafeSql(loginid) + "'");
            }
            else if (isstop == "1")
            {
                sb.Append("update Belrator_DealersUser set IsStop='0' where loginid='" + SafeSql(loginid) + "'");
            }
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sb.ToString());
        }
        /// <summary>
        /// 删除 供应商经销商账号权限
        /// </summary>
        /// <param name="num"></param>
        /// <param name="loginid"></param>
        /// <returns></returns>
        public override int DelDealerEditions(string num, string loginid, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            // Both deletes are sent as one batch. The limit rows are keyed by the login id in
            // TypeID_, the same key that InsertDealerUsers uses when it copies the templates. The
            // account row must match both LoginID and num.
            sb.Append("delete from Belrator_DealersUser where LoginID='" + SafeSql(loginid) + "' and num='" + SafeSql(num) + "'");
            sb.Append(" DELETE FROM Belrator_DealersUserLimit WHERE TypeID_='" + SafeSql(loginid) + "'");
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sb.ToString());
        }
        /// <summary>
        /// 按客户编号得到客户

        /// </summary>
        /// <param name="customerid"></param>
        /// <returns></returns>
        public override DataTable GetCustomerById(string customerid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            string where = string.Empty;
            string[] hidGroup = new string[customerid.Length];
            if (!string.IsNullOrEmpty(customerid))
            {
                // customerid is a list of "typeid,flag" pairs joined by ';'. Flag "0" matches
                // every typeid that starts with the given code. Any other flag matches codes that
                // start with the given code followed by '0'. For example, "00012,0;00034,1" gives
                // "like '00012%' or like '000340%'". A piece without a comma throws
                // IndexOutOfRangeException. An empty customerid gives a zero-length array, so the
                // loop is skipped and the filter is just "1=1".
                hidGroup = customerid.Split(';');
            }
            else
            {
                where = " 1=1 or";
            }
            for (int i = 0; i < hidGroup.Length; i++)
            {
                string[] typeid = hidGroup[i].Split(',');
                if (typeid[1] == "0")
                {
                    where = where + " c.typeid like '" + SafeSql(typeid[0]) + "%' or";
                }
                else
                {
                    where = where + " c.typeid like '" + SafeSql(typeid[0]) + "0%' or";
                }
            }
            where = where.Remove(where.Length - 2, 2);
            // The Remove above cuts the last two characters, which is the trailing "or". The query
            // keeps only leaf customers (soncount '0') that are not already the Btypeid of a
            // dealer account, so the same customer is not offered twice. The joins to the union
            // type, set type and latitude tables add no columns.
            strSql.Append(" select c.typeid,c.fullname,c.usercode usercode,c.area address  from btype c  left join  Belrator_CustomerUnionType ct on ct.BTypeid=c.typeid left join   Belrator_CustomerSetType typee on typee.TypeId_=ct.TypeID left join Belrator_Latitude la on la.Btypeid=c.typeid where c.soncount='0' and c.typeid not in(select Btypeid From Belrator_DealersUser WHERE Btypeid!='')  and(" + where + ")");
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 插入供应商经销商用户
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public override int InsertDealerUsers(DataTable dt, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            // An empty table builds no statements, and the empty text still goes to ExcueNoQuery.
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Each new account is enabled (loginset '1', isstop '0', deleted '0'). LoginID
                    // comes from UserCode, and fullname goes into both LoginName and Btypename.
                    // Btypeid comes from typeid, and xiwamaxtime is set to the local time now.
                    // SysType, TypeID_, FullName, the employee fields, loginuserid and
                    // loginusername stay empty. SetNextDealerUsers and SetDealerProducer select
                    // exactly those empty values.
                    sb.Append("Insert Into Belrator_DealersUser(loginset,isstop,deleted, SysType,LoginID,LoginName,TypeID_,FullName,PassWord,ETypeID_,EFullName,Comment,xiwamaxtime,Btypeid,Btypename,loginuserid,loginusername)  Values('1','0','0','',  '" + SafeSql(dt.Rows[i]["UserCode"].ToString()) + "',  '" + SafeSql(dt.Rows[i]["fullname"].ToString()) + "',  '',  '',  '',  '', '',  '','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "', '" + SafeSql(dt.Rows[i]["typeid"].ToString()) + "','" + SafeSql(dt.Rows[i]["fullname"].ToString()) + "' ,'', ''     ) ;");
                    // The new account's rights are reset and then copied from the template table
                    // Belrator_DealersUserLimittype, keyed by the same UserCode.
                    sb.Append("Delete From Belrator_DealersUserLimit where TypeID_='" + SafeSql(dt.Rows[i]["UserCode"].ToString()) + "'; Insert Into Belrator_DealersUserLimit(TypeID_,Sort,SortName,LimitType,LimitName,LimitValue,Comment) Select '" + SafeSql(dt.Rows[i]["UserCode"].ToString()) + "',Sort,SortName,LimitType,LimitName,LimitValue,Comment From Belrator_DealersUserLimittype; ");
                }
            }
            // All rows are sent as one batch, each row adding an account insert, a delete of its
            // limits and a copy of the template limits.
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sb.ToString());
        }
        /// <summary>
        /// 开始设置经销商业务员ID
        /// </summary>
        /// <param name="id"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public override int SetNextDealerUsers(string id, string name, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            // The WHERE clause targets every account whose loginuserid is empty, not just one
            // account. Calling this after InsertDealerUsers assigns the same employee to all new
            // accounts. id fills both ETypeID_ and loginuserid, and name fills both EFullName and
            // loginusername.
            sb.Append(" update  Belrator_DealersUser set   ETypeID_='" + SafeSql(id) + "',EFullName='" + SafeSql(name) + "',loginuserid='" + SafeSql(id) + "',loginusername='" + SafeSql(name) + "' where  loginuserid='' ");
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sb.ToString());
        }
        /// <summary>
        /// 开始设置经销商客户类型
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="fullname"></param>
        /// <returns></returns>
        public override int SetDealerProducer(string btypeid, string fullname, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            // The update applies to every account with an empty TypeID_ whose SysType is not '8'.
            // Accounts from InsertDealerUsers qualify, because they are written with SysType ''.
            sb.Append(" update  Belrator_DealersUser set   TypeID_='" + SafeSql(btypeid) + "',FullName='" + SafeSql(fullname) + "'  where TypeID_=''  AND SysType!='8' ");
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sb.ToString());
        }
        /// <summary>
        /// 修改经销商用户
        /// </summary>
        /// <returns></returns>
        public override int UpdateDealerUserRights(string LoginName, string empid, string empname, string salid, string salname, string clientid, string clientname, string password, string comment, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            // Only the non-deleted account with this loginid changes. Note the field mapping:
            // client goes to Btypeid/Btypename, emp to loginuserid/Loginusername, and sal to
            // Typeid_/FullName. The password is stored exactly as passed in.
            sb.Append($@" Update Belrator_DealersUser Set Btypename='{SafeSql(clientname)}',
                                              Btypeid='{SafeSql(clientid)}',Loginusername='{SafeSql(empname)}',loginuserid='{SafeSql(empid)}',
                                              fullname='{SafeSql(salname)}',Typeid_='{SafeSql(salid)}',password='{SafeSql(password)}',comment='{SafeSql(comment)}' 
                                               where loginid='{SafeSql(LoginName)}' and deleted='0'");
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sb.ToString());
        }
        /// <summary>
        /// 供应商经销权限设置
        /// </summary>
        /// <param name="SetUserTypeID"></param>
        /// <param name="parid"></param>
        /// <returns></returns>
        public override DataTable GetRightsTableLists(string SetUserTypeID, string parid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            StringBuilder sqlstr = new StringBuilder();
            StringBuilder SalesRights = new StringBuilder();
            // These six limit types are left out of both the per-user list and the template list.
            SalesRights.Append(" and ( LimitType!='InsertVip' and LimitType!='SamePick' and LimitType!='SamePickBack' and LimitType!='DistinctPick'  and LimitType!='DistinctPickBack' and LimitType!='Retail' )  ");

            // A blank parid returns all sorts. A non-blank parid limits both branches to that Sort
            // value.
            if (parid.Trim() != "")
            {
                sqlstr.Append(" and Sort='" + SafeSql(parid) + "' ");
            }

            // With a user, that user's rows are read from Belrator_DealersUserLimit. Without one,
            // the non-deleted template rows are returned with empty num and TypeID_.
            if (SetUserTypeID.Trim() != "")
            {
                sqlstr.Append(" and TypeID_='" + SafeSql(SetUserTypeID) + "'  ");
                //有员工条件  
                strSql.Append(" Select num,TypeID_,Sort,SortName,LimitType,LimitName,LimitValue,Comment From Belrator_DealersUserLimit   Where 1=1 " + sqlstr + SalesRights + " Order by Sort,SortName asc");

            }
            else //默认
            {
                strSql.Append(" select '' num,'' TypeID_,Sort,SortName,LimitType,LimitName,LimitValue,Comment from Belrator_DealersUserLimitType where Deleted='0' " + sqlstr + SalesRights + "  ORDER by sort ");
            }
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// 供应商经销得到用户物品目录
        /// </summary>
        /// <param name="sqlWhere"></param>
        /// <param name="order"></param>
        /// <param name="parid"></param>
        /// <param name="userid"></param>
        /// <returns></returns>
        public override DataTable GetDealerCommoditiesSelector(string sqlWhere, string order, string parid, string userid, string DBName)
        {
            string strWhere = "";
            string kk = "";
            string PID = "";
            string PSonnum = "";
            string fullname = "";
            string usercode = "";
            // An empty parid fails the first test and passes the second, which gives the level-one
            // filter. A non-empty parid keeps the ParId filter. A null parid passes both tests,
            // and the second overwrites kk, so it also ends with leveal='1'.
            if (parid != "" || parid == null)
            { kk = " and p.ParId='" + SafeSql(parid) + "'"; }
            if (parid == "" || parid == null)
            { kk = " and p.leveal='1' "; }

            // These fixed column fragments are joined into every variant below. Each variant
            // returns typeid, parid, Ptypeid, Psonnum, Pusercode, PCode, Pfullname and PZT, sorted
            // by usercode.
            PID = "P.typeid  ";
            PSonnum = "P.sonnum ";
            fullname = "fullname ";
            usercode = "usercode";

            // User "00001" gets every non-deleted item with PZT '2'. The left join to
            // Belrator_DealersPRight contributes no column in this variant.
            if (userid == "00001")
            {
                strWhere = string.Format("select P.typeid , parid," + PSonnum + " Psonnum," + usercode + " Pusercode," + PID + " PCode," + PID + " Ptypeid, " + fullname + " Pfullname, PZT='2' from Ptype P left join Belrator_DealersPRight T on T.RightID=" + PID + " and  t.etypeid='" + SafeSql(userid) + "' where p.deleted!='1' " + kk + " order by " + usercode, "");
            }
            else
            {
                StringBuilder strSql = new StringBuilder();
                // The right row with RightId '00000' acts as a setting that covers all items. "2"
                // gives every item PZT '2', and "0" gives every item an empty PZT. Any other
                // result uses each item's own RState, which is null where the user has no row for
                // that item.
                strSql.Append("Select RState From Belrator_DealersPRight where etypeid='" + SafeSql(userid) + "' and RightId='00000'");
                string str = DBManager.SQLDBManger.getDbHelper(DBName).sqltoname(strSql.ToString(), 0);
                if (str == "2")
                {
                    strWhere = string.Format("select P.typeid , parid, " + PID + " Ptypeid, " + PSonnum + " Psonnum," + usercode + " Pusercode," + PID + " PCode," + fullname + " Pfullname,PZT='2' from Ptype P where p.deleted!='1' " + kk + " order by " + usercode, "");
                }
                else if (str == "0")
                {
                    strWhere = string.Format("select  P.typeid , parid, " + PID + " Ptypeid, " + PSonnum + " Psonnum," + usercode + " Pusercode," + PID + " PCode," + fullname + " Pfullname,PZT='' from Ptype P where p.deleted!='1' " + kk + " order by " + usercode, "");
                }
                else
                {
                    strWhere = string.Format("select  P.typeid , parid, " + PID + " Ptypeid, " + PSonnum + " Psonnum," + usercode + " Pusercode," + PID + " PCode," + fullname + " Pfullname,T.RState PZT from Ptype P left join Belrator_DealersPRight T on T.RightID=" + PID + " and  t.etypeid='" + SafeSql(userid) + "' where p.deleted!='1' " + kk + " order by " + usercode, "");
                }
            }
            // string.Format is given "" as its argument, and the text has no placeholders, so the
            // built query runs unchanged.
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(strWhere).Tables[0];
        }
    }
}
