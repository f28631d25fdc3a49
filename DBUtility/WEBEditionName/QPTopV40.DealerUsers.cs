/*
 * Builds SQL Server text for attendance reports and for branch-dealer user administration, runs it
 * through a database helper chosen by name from SQLDBManger, and returns a DataTable, a row count
 * or a flag. The two attendance readers share one union query that pairs each day's sign-in row
 * with the same user's sign-out row. That query is narrowed by month, by date range and by the
 * holiday list GETdAY reads, and the paged reader stages the result in a throwaway table so it can
 * count and slice it. The dealer methods create dealer users from customer rows found by
 * GetCustomerById and copy template limits to each. Later bulk updates fill the blank operator and
 * producer fields, and other methods toggle, edit or delete single users. Caller strings are
 * passed through SqlText before being spliced into the text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using DBUtility;
using DBUtility.DBManager;
using Model;
using System.Web;

namespace DBUtility.WEBEditionName
{
    public partial class QPTopV40 : BaseWEBEditionName
    {

        /// <summary>
        /// 得到考勤信息
        /// </summary>
        public override DataTable GetPunchListByUser(string aLoginID, string aStrDate, string aEndDate, string aType, int pageSize, int page, ref int recordCount, string order, string DBName)
        {

            // daytime is the seven-character yyyy-MM key taken from aStrDate, or from today when
            // aStrDate is empty. GETdAY compares it with the first seven characters of each
            // holiday date. DateTime.Parse throws if a non-empty aStrDate is not a date.
            string daytime = DateTime.Parse(string.IsNullOrEmpty(aStrDate) ? DateTime.Now.ToShortDateString() : aStrDate).ToString("yyyy-MM"); //以选择日期查找考勤
            string sel = "";
            StringBuilder sbWhere = new StringBuilder();
            if (string.IsNullOrEmpty(aLoginID))
            {
                // '1=1' keeps the later appended 'and' clauses valid, and with an empty aLoginID
                // every non-deleted user with a non-empty LoginID is listed.
                sbWhere.Append("  and   1=1 ");   //如果没有员工的话 则查询所有员工
            }
            else
            {
                sbWhere.AppendFormat(" and  Belrator_User.LoginID = '{0}'", SqlText(aLoginID)); //否则指定员工
            }
            StringBuilder ifwhere = new StringBuilder(); //签退条件
            StringBuilder ifwhere1 = new StringBuilder();//签到条件
            // Type "0" is the monthly view: only days where the user both signed in and signed out
            // with state 0 are kept, and that month's holidays are removed. Type "1" filters by
            // one date or an inclusive range. Any other value applies no date filter.
            if (aType == "0")//选择日期的话 
            {
                if (!string.IsNullOrEmpty(aStrDate))
                {
                    // These columns come from the joined ff result, so users with no matching
                    // attendance row are dropped instead of being listed with state 3.
                    sbWhere.Append(" and SignIn is not null and SignOut is not null"); //取得是两个都签过的
                    // aStrDate must start with year and month separated by '-'; a yyyy-MM-dd
                    // string splits into year, month and day. Fewer than two parts throws
                    // IndexOutOfRangeException, and a non-number throws FormatException.
                    string[] array = aStrDate.ToString().Split('-');
                    int daytime1 = int.Parse(array[0]); //年
                    int daytime2 = int.Parse(array[1]); //月
                    // ifwhere fills the sign-in branch's WHERE, where signoutdt.SignOutState=0
                    // removes any sign-in without a matching sign-out. ifwhere1 does the mirror
                    // filtering in the sign-out branch through signindt.
                    ifwhere.AppendFormat(" and Year(belrator_userkaoqin.date) = '{0}' and Month(belrator_userkaoqin.date) = '{1}' and belrator_userkaoqin.State=0 and signoutdt.SignOutState=0", daytime1, daytime2);
                    ifwhere1.AppendFormat(" and Year(belrator_userkaoqin.date) = '{0}' and Month(belrator_userkaoqin.date) = '{1}' and belrator_userkaoqin.State=0 and signindt.SignInState=0", daytime1, daytime2);
                }
                sel = "  ";
                // Holidays are read with type "2" even when aStrDate is empty, in which case
                // daytime is the current month.
                DataTable aa = GETdAY("2", daytime, DBName); //取得当月节假日
                if (aa.Rows.Count > 0)
                {
                    for (int i = 0; i < aa.Rows.Count; i++)
                    {
                        // Each holiday adds one exclusion on QDate in the outer WHERE, so two
                        // holidays give two 'and QDate != ...' clauses. When any are added, users
                        // whose QDate is NULL because nothing was joined fail the comparison and
                        // are left out as well.
                        sel += " and   QDate !=   '" + SqlText(aa.Rows[i]["KaoqinDate"].ToString()) + "'   ";
                    }
                }
            }
            else if (aType == "1")//按日期进行查询
            {
                if (!string.IsNullOrEmpty(aStrDate) && !string.IsNullOrEmpty(aEndDate)) //有日期的话
                {
                    // Both bounds are inclusive and are written as text literals that SQL Server
                    // converts against the date column. With only a start date the filter becomes
                    // an exact-day match.
                    ifwhere.AppendFormat(" and belrator_userkaoqin.date >= '{0}' and belrator_userkaoqin.date <= '{1}' ", SqlText(aStrDate), SqlText(aEndDate));
                    ifwhere1.AppendFormat(" and belrator_userkaoqin.date >= '{0}' and belrator_userkaoqin.date <= '{1}' ", SqlText(aStrDate), SqlText(aEndDate));
                }
                else if (!string.IsNullOrEmpty(aStrDate))
                {
                    ifwhere.AppendFormat(" and belrator_userkaoqin.date = '{0}'", SqlText(aStrDate));

                    ifwhere1.AppendFormat(" and belrator_userkaoqin.date = '{0}'", SqlText(aStrDate));
                }
            }
            // The first union branch takes sign-in rows (signtype=1) and attaches the same user's
            // sign-out for that date, and the second takes sign-out rows and attaches the sign-in.
            // A day with both sides yields identical rows from each branch, and UNION keeps one; a
            // day with one side keeps NULLs on the other. Belrator_User is left-joined to this, so
            // users without records still appear, with SignInState and SignOutState defaulting to
            // '3'. newid() fills the staging table's id column.
            string sbSql = string.Format(@" select newid(), Belrator_User.LoginID,loginname FullName,ff.SignIn,isnull(SignInState,'3') SignInState,SignInTimer,SignInSay  ,QInAddress,QInImage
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
                            Belrator_User.LoginID is not null and Belrator_User.LoginID !=''    and Belrator_User.deleted=0     {2}    {3} order by QDate desc, SignInTimer desc,SignOutTimer desc ", ifwhere, ifwhere1, sbWhere, sel);

            StringBuilder deleteSql;
            // A fresh GUID in N format (32 hex digits, no dashes) gives each call its own staging
            // table name, so concurrent calls on the same database do not share rows.
            string kaoQinTable = "recorKaoQin_" + Guid.NewGuid().ToString("N");
            string countSql = "Select Count(*) From sysobjects where name='" + kaoQinTable + "'";
            // A same-named table found in sysobjects is dropped first, because CREATE TABLE would
            // otherwise fail on the name.
            string count = SQLDBManger.getDbHelper(DBName).GetFirstCell(countSql).ToString();
            if (count == "1")
            {
                deleteSql = new StringBuilder();
                deleteSql.Append(" drop table " + kaoQinTable + ";");
                SQLDBManger.getDbHelper(DBName).ExecuteSql(deleteSql.ToString());
            }
            deleteSql = new StringBuilder();
            // All columns are nvarchar, so timers and dates are stored as text. The column order
            // matches the select list of sbSql, which the INSERT ... SELECT below relies on.
            deleteSql.Append(" CREATE TABLE " + kaoQinTable + "( ");
            deleteSql.Append(" [id] [nvarchar](150),");
            deleteSql.Append(" [LoginID] [nvarchar](150),");
            deleteSql.Append(" [FullName] [nvarchar](150),");
            deleteSql.Append(" [SignIn] [nvarchar](150),");
            deleteSql.Append(" [SignInState] [nvarchar](1000),");
            deleteSql.Append(" [SignInTimer] [nvarchar](1000),");
            deleteSql.Append(" [SignInSay] [nvarchar](1000),");
            deleteSql.Append(" [QInAddress] [nvarchar](1000),");
            deleteSql.Append(" [QInImage] [nvarchar](1000),");
            deleteSql.Append(" [SignOut] [nvarchar](1000),");
            deleteSql.Append(" [SignOutState] [nvarchar](150),");
            deleteSql.Append(" [SignOutTimer] [nvarchar](150),");
            deleteSql.Append(" [SignOutSay] [nvarchar](1000),");
            deleteSql.Append(" [QWeek] [nvarchar](150),");
            deleteSql.Append(" [QDate] [nvarchar](150),");
            deleteSql.Append(" [QOutAddress] [nvarchar](150),");
            deleteSql.Append(" [QOutImage] [nvarchar](150));");
            SQLDBManger.getDbHelper(DBName).ExecuteSql(deleteSql.ToString());
            // INSERT ... SELECT copies the whole unpaged result into the staging table; it is sent
            // through Query, and the returned result is not used.
            string insertSql = "insert into " + kaoQinTable + "(id,LoginID,FullName,SignIn,SignInState,SignInTimer,\r\n                           SignInSay,QInAddress,QInImage,SignOut,SignOutState,SignOutTimer,SignOutSay,QWeek,QDate,QOutAddress,QOutImage)  " + sbSql;
            SQLDBManger.getDbHelper(DBName).Query(insertSql);

            string selectSql = "select count(id) from " + kaoQinTable + ";";
            DataTable ds = SQLDBManger.getDbHelper(DBName).Query(selectSql).Tables[0];
            // recordCount receives the full row count before paging, for the caller's pager.
            recordCount = int.Parse(ds.Rows[0][0].ToString());
            // page is used as a zero-based row offset, not a page number: page 20 with pageSize 10
            // returns rows 21 through 30, in the same order sbSql uses. ROW_NUMBER supplies that
            // order because the staging table keeps none of its own.
            selectSql = string.Format(@"select * from  (
                                select ROW_NUMBER()over(order by QDate desc, SignInTimer desc,SignOutTimer desc) Nid,
                                 id, LoginID,FullName,
                                 SignIn,SignInState,SignInTimer, SignInSay,QInAddress,QInImage,SignOut,SignOutState,SignOutTimer,SignOutSay,QWeek,QDate,QOutAddress,QOutImage from " + kaoQinTable + @"
                                 ) t where t.Nid between {0} and {1}", page + 1, page + pageSize);
            ds = SQLDBManger.getDbHelper(DBName).Query(selectSql.ToString()).Tables[0];
            // The staging table is dropped once the page is in ds, which is what gets returned.
            SQLDBManger.getDbHelper(DBName).ExecuteSql(" drop table " + kaoQinTable + ";");
            return ds;
        }

        /// <summary>
        /// 得到考勤信息(excel)
        /// </summary>
        public override DataTable GetExcelPunchListByUser(string aLoginID, string aStrDate, string aEndDate, string aType, string order, string DBName)
        {

            string daytime = DateTime.Parse(string.IsNullOrEmpty(aStrDate) ? DateTime.Now.ToShortDateString() : aStrDate).ToString("yyyy-MM"); //以选择日期查找考勤
            string sel = "";
            StringBuilder sbWhere = new StringBuilder();
            if (string.IsNullOrEmpty(aLoginID))
            {
                sbWhere.Append("  and   1=1 ");   //如果没有员工的话 则查询所有员工
            }
            else
            {
                sbWhere.AppendFormat(" and  Belrator_User.LoginID = '{0}'", SqlText(aLoginID)); //否则指定员工
            }
            StringBuilder ifwhere = new StringBuilder(); //签退条件
            StringBuilder ifwhere1 = new StringBuilder();//签到条件

            // The filter building here matches GetPunchListByUser line for line, so a change to
            // one has to be made in the other to keep the export and the screen consistent.
            if (aType == "0")//选择日期的话 
            {
                if (!string.IsNullOrEmpty(aStrDate))
                {
                    sbWhere.Append(" and SignIn is not null and SignOut is not null"); //取得是两个都签过的
                    string[] array = aStrDate.ToString().Split('-');
                    int daytime1 = int.Parse(array[0]); //年
                    int daytime2 = int.Parse(array[1]); //月
                    ifwhere.AppendFormat(" and Year(belrator_userkaoqin.date) = '{0}' and Month(belrator_userkaoqin.date) = '{1}' and belrator_userkaoqin.State=0 and signoutdt.SignOutState=0", daytime1, daytime2);
                    ifwhere1.AppendFormat(" and Year(belrator_userkaoqin.date) = '{0}' and Month(belrator_userkaoqin.date) = '{1}' and belrator_userkaoqin.State=0 and signindt.SignInState=0", daytime1, daytime2);
                }
                sel = "  ";
                DataTable aa = GETdAY("2", daytime, DBName); //取得当月节假日
                if (aa.Rows.Count > 0)
                {
                    for (int i = 0; i < aa.Rows.Count; i++)
                    {
                        sel += " and   QDate !=   '" + SqlText(aa.Rows[i]["KaoqinDate"].ToString()) + "'   ";
                    }
                }

            }
            else if (aType == "1")//按日期进行查询
            {
                if (!string.IsNullOrEmpty(aStrDate) && !string.IsNullOrEmpty(aEndDate)) //有日期的话
                {
                    ifwhere.AppendFormat(" and belrator_userkaoqin.date >= '{0}' and belrator_userkaoqin.date <= '{1}' ", SqlText(aStrDate), SqlText(aEndDate));
                    ifwhere1.AppendFormat(" and belrator_userkaoqin.date >= '{0}' and belrator_userkaoqin.date <= '{1}' ", SqlText(aStrDate), SqlText(aEndDate));
                }
                else if (!string.IsNullOrEmpty(aStrDate))
                {
                    ifwhere.AppendFormat(" and belrator_userkaoqin.date = '{0}'", SqlText(aStrDate));

                    ifwhere1.AppendFormat(" and belrator_userkaoqin.date = '{0}'", SqlText(aStrDate));
                }
            }
            // This is the same union query as the paged reader but without newid() or a staging
            // table. The outer select * with ORDER BY returns every matching row in one call.
            string sbSql = string.Format(@"select * from (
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
                            ) t order by QDate desc, SignInTimer desc,SignOutTimer desc ", ifwhere, ifwhere1, sbWhere, sel);
            return SQLDBManger.getDbHelper(DBName).Query(sbSql).Tables[0];
        }


        /// <summary>
        /// 获取当月 节假日
        /// </summary>
        /// <param name="TYPE">类型， 1、为工作日，2 节假日</param>
        /// <param name="month">当月月份</param>
        public DataTable GETdAY(string TYPE, string month, string DBName)
        {
            // SUBSTRING(KaoqinDate,0,8) in SQL Server starts before the first character, so it
            // yields only the first seven characters, the yyyy-MM part, which must equal month
            // exactly. Both attendance readers pass TYPE "2".
            return SQLDBManger.getDbHelper(DBName).Query(" SELECT * FROM belrator_userkaoqindate WHERE  type='" + SqlText(TYPE) + "' and substring( KaoqinDate,0,8)='" + SqlText(month) + "'  ").Tables[0];
        }

        /// <summary>
        /// 判断分店是否进入停用页面
        /// </summary>
        public override bool IsOrStopBranch(string EditionName)
        {
            // Returns true only for the 15 edition names listed. Matching is exact and
            // case-sensitive, and any other name, including null, returns false.
            bool falg = false;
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
                    falg = true;
                    break;
            }
            return falg;
        }

        /// <summary>
        /// 判断分店用户权限是否打开
        /// </summary>
        public override string IsDealerUserPower(string DBName)
        {
            // Counts settings rows where UserPower is set to '是'. The count comes back as the
            // string sqltoname gives for column 0, so callers compare it as text.
            string strSql = "  Select COUNT(*) From Belrator_DealersSysdata where TypeName='UserPower' and TypeValues='是'";
            return SQLDBManger.getDbHelper(DBName).sqltoname(strSql, 0);
        }

        /// <summary>
        /// 得到分店版本用户信息的表
        /// </summary>
        public override DataTable GetDealerEditionTableList(string DBName)
        {
            StringBuilder strsql = new StringBuilder();
            // Rows with SysType '8' and deleted rows are excluded. The joins to LoginUser and
            // Employee add no selected columns, but each extra match in them repeats the dealer
            // row.
            strsql.Append(@"select A.Num,A.SysType,A.LoginID,a.Btypeid,a.Btypename, a.loginusername,a.loginuserid,A.LoginName,a.TypeID_ TypeID_,a.FullName FullName,A.IsStop,A.WeiXinIsStop,a.loginset,A.PassWord,A.Comment
                                   From Belrator_DealersUser A  left join  LoginUser B on  A.TypeID_ = B.ETypeID left join Employee C on  C.TypeID = B.ETypeID where SysType <> '8' and a.deleted != '1'");
            return SQLDBManger.getDbHelper(DBName).Query(strsql.ToString()).Tables[0];
        }

        /// <summary>
        /// 分店登录设置
        /// </summary>
        public override int DealerLoginSet(string loginid, string loginset, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // loginset is the current value, and the stored value is flipped: "0" writes '1' and
            // "1" writes '0'. Any other value leaves the builder empty, and that empty text is
            // what gets executed.
            if (loginset == "0")
            {
                strSql.Append("update Belrator_DealersUser set loginset='1' where loginid='" + SqlText(loginid) + "'");
            }
            else if (loginset == "1")
            {
                strSql.Append("update Belrator_DealersUser set loginset='0' where loginid='" + SqlText(loginid) + "'");
            }
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        /// <summary>
        /// 分店停用或启用
        /// </summary>
        public override int DealerIsStop(string loginid, string isstop, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Same flip as DealerLoginSet, applied to IsStop: the caller passes the current state
            // and the opposite is stored.
            if (isstop == "0")
            {
                strSql.Append("update Belrator_DealersUser set IsStop='1' where loginid='" + SqlText(loginid) + "'");
            }
            else if (isstop == "1")
            {
                strSql.Append("update Belrator_DealersUser set IsStop='0' where loginid='" + SqlText(loginid) + "'");
            }
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        /// <summary>
        /// 删除分店版用户信息
        /// </summary>
        public override int DelDealerEditions(string num, string loginid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Both deletes run in one batch. Limit rows are keyed by the dealer's LoginID in
            // TypeID_, as InsertDealerUsers stores them, and the second delete runs even if num
            // matches no user row.
            strSql.Append("delete from Belrator_DealersUser where LoginID='" + SqlText(loginid) + "' and num='" + SqlText(num) + "'");
            strSql.Append(" DELETE FROM Belrator_DealersUserLimit WHERE TypeID_='" + SqlText(loginid) + "'");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        /// <summary>
        ///根据主键，得到客户信息
        /// </summary>
        public override DataTable GetCustomerById(string customerid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            string strWhere = string.Empty;
            // customerid is a ';'-separated list of 'code,level' pairs. For an empty string the
            // array has length 0 and the loop is skipped, so ' 1=1 or' trims to ' 1=1 ' and
            // matches every customer.
            string[] id = new string[customerid.Length];
            if (!string.IsNullOrEmpty(customerid))
            {
                id = customerid.Split(';');
            }
            else
            {
                strWhere = " 1=1 or";
            }
            for (int i = 0; i < id.Length; i++)
            {
                // Each entry needs a comma, otherwise a[1] throws IndexOutOfRangeException. Level
                // "0" matches the code as a typeid prefix. Other levels match leaf children
                // (sonnum='0') whose parid starts with the code.
                string[] a = id[i].Split(',');
                if (a[1] == "0")//如果 等级为0
                {
                    strWhere += " c.typeid like '" + SqlText(a[0]) + "%' or";
                }
                else if (a[0] == "00000")//客户分类的话 则需要舍去最后一位
                {
                    // For code "00000" the last character is removed, so the prefix becomes
                    // "0000".
                    strWhere += "  c.parid like'" + SqlText(a[0].Remove(a[0].Length - 1, 1)) + "%' and c.sonnum='0' or";
                }
                else
                {
                    strWhere += "  c.parid like'" + SqlText(a[0]) + "%' and c.sonnum='0' or";
                }

            }
            // Removes the trailing 'or' left by the last clause. For input '001,0', " c.typeid
            // like '001%' or" becomes " c.typeid like '001%' ".
            strWhere = strWhere.Remove(strWhere.Length - 2, 2);//去掉最后
            // Returns only non-deleted leaf customers (soncount='0') that are not already some
            // dealer's Btypeid. The typeid, bfullname and usercode columns are what
            // InsertDealerUsers reads.
            strSql.Append(" select c.typeid,c.fullname bfullname,c.usercode usercode,c.area address  from btype c left join AreaType on  c.AreaTypeID=AreaType.typeId left join  Belrator_CustomerUnionType ct on ct.BTypeid=c.typeid left join    Belrator_CustomerSetType typee on typee.TypeId_=ct.TypeID left join Belrator_Latitude la on la.btypeid=c.typeid where c.soncount='0' and c.deleted=0 and c.typeid not in(select Btypeid From Belrator_DealersUser WHERE Btypeid!='')   and(" + strWhere + ")");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 根据那查询出来的日子客户全部插入到分店用户表中
        /// </summary>
        public override int InsertDealerUsers(DataTable dt, string DBName)
        {
            StringBuilder str = new StringBuilder();
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Each row becomes a dealer user whose LoginID is the customer's UserCode and
                    // whose Btypeid is its typeid, with loginset '1' and IsStop '0'. SysType,
                    // TypeID_ and loginuserid are left blank for the later bulk updates. DataTable
                    // column lookup falls back to ignoring case, so UserCode and Bfullname find
                    // the usercode and bfullname columns.
                    str.Append("Insert Into Belrator_DealersUser(loginset,isstop,deleted, SysType,LoginID,LoginName,TypeID_,FullName,PassWord,ETypeID_,EFullName,Comment,xiwamaxtime,Btypeid,Btypename,loginuserid,loginusername)  Values('1','0','0','',  '" + SqlText(dt.Rows[i]["UserCode"].ToString()) + "',  '" + SqlText(dt.Rows[i]["Bfullname"].ToString()) + "',  '',  '',  '',  '', '',  '','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "', '" + SqlText(dt.Rows[i]["typeid"].ToString()) + "','" + SqlText(dt.Rows[i]["bfullname"].ToString()) + "' ,'', ''     ) ;");
                    // The user's existing limits are deleted first, then every template row from
                    // Belrator_DealersUserLimittype is copied. Running this again for the same
                    // UserCode therefore leaves exactly one set of limits.
                    str.Append("Delete From Belrator_DealersUserLimit where TypeID_='" + SqlText(dt.Rows[i]["UserCode"].ToString()) + "'; Insert Into Belrator_DealersUserLimit(TypeID_,Sort,SortName,LimitType,LimitName,LimitValue,Comment) Select '" + SqlText(dt.Rows[i]["UserCode"].ToString()) + "',Sort,SortName,LimitType,LimitName,LimitValue,Comment From Belrator_DealersUserLimittype; ");
                }
            }
            // All statements go to the database as a single batch; with no rows the text is empty.
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(str.ToString());
        }

        /// <summary>
        /// 添加操作用户
        /// </summary>
        public override int SetNextDealerUsers(string id, string name, string DBName)
        {
            StringBuilder strsql = new StringBuilder();
            // Only rows whose loginuserid is still '' are changed, which fills the operator for
            // users just created by InsertDealerUsers and leaves assigned users alone.
            // ETypeID_/EFullName receive the same id and name.
            strsql.Append(" update  Belrator_DealersUser set   ETypeID_='" + SqlText(id) + "',EFullName='" + SqlText(name) + "',loginuserid='" + SqlText(id) + "',loginusername='" + SqlText(name) + "' where  loginuserid='' ");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql.ToString());
        }


        /// <summary>
        /// 封装分店生产商ID
        /// </summary>
        public override int SetDealerProducer(string btypeid, string fullname, string DBName)
        {
            StringBuilder str = new StringBuilder();
            // Fills the producer on every non-SysType-8 user whose TypeID_ is still '', the state
            // InsertDealerUsers leaves new rows in.
            str.Append(" update  Belrator_DealersUser set   TypeID_='" + SqlText(btypeid) + "',FullName='" + SqlText(fullname) + "'  where TypeID_=''  AND SysType!='8' ");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(str.ToString());
        }


        /// <summary>
        /// 修改分店权限用户的信息
        /// </summary>
        public override int UpdateDealerUserRights(string LoginName, string empid, string empname, string salid, string salname, string clientid, string clientname, string password, string comment, string DBName)
        {
            StringBuilder strSql = new StringBuilder();

            // Parameters map across names: clientid/clientname go to Btypeid/Btypename,
            // empid/empname to loginuserid/Loginusername, and salid/salname to Typeid_/fullname.
            // The row is found by loginid and must not be deleted.
            strSql.Append(string.Format(@" Update Belrator_DealersUser Set Btypename='{0}',
                                              Btypeid='{1}',Loginusername='{2}',loginuserid='{3}',
                                              fullname='{4}',Typeid_='{5}',password='{6}',comment='{7}' 
                                               where loginid='{8}' and deleted='0'", SqlText(clientname), SqlText(clientid), SqlText(empname), SqlText(empid), SqlText(salname), SqlText(salid), SqlText(password), SqlText(comment), SqlText(LoginName)));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        /// <summary>
        /// 得到分店用配置权限列表
        /// </summary>
        public override DataTable GetRightsTableLists(string SetUserTypeID, string parid, string DBName)
        {
            StringBuilder sbSql = new StringBuilder();
            StringBuilder sb1 = new StringBuilder();
            StringBuilder sb2 = new StringBuilder();

            //暂时过滤功能
            sb2.Append(" and ( LimitType!='InsertVip' and LimitType!='SamePick' and LimitType!='SamePickBack' and LimitType!='DistinctPick'  and LimitType!='DistinctPickBack' and LimitType!='Retail' )  ");
            // parid narrows the list to one Sort group, and a blank parid keeps all groups. Trim
            // is called on parid and SetUserTypeID, so neither may be null.
            if (parid.Trim() != "")
            {
                sb1.Append(" and Sort='" + SqlText(parid) + "' ");
            }
            // With a user type id, that user's own limit rows are read. Without one, template rows
            // from Belrator_DealersUserLimitType are returned with empty num and TypeID_, so both
            // cases give the same columns. The sb2 exclusion of six limit types applies to both.
            if (SetUserTypeID.Trim() != "")
            {
                sb1.Append(" and TypeID_='" + SqlText(SetUserTypeID) + "'  ");
                sbSql.Append(@" Select num,TypeID_,Sort,SortName,LimitType,LimitName,LimitValue,Comment From Belrator_DealersUserLimit   Where 1=1 " + sb1 + sb2 + " Order by Sort,SortName asc");
            }
            else
            {
                sbSql.Append(" select '' num,'' TypeID_,Sort,SortName,LimitType,LimitName,LimitValue,Comment from Belrator_DealersUserLimitType where Deleted='0' " + sb1 + sb2 + "  ORDER by sort ");
            }
            return SQLDBManger.getDbHelper(DBName).Query(sbSql.ToString()).Tables[0];
        }

        /// <summary>
        /// Returns one level of the Ptype product tree for a dealer-rights picker, with PZT
        /// carrying the dealer's right state for each product.
        /// </summary>
        public override DataTable GetDealerCommoditiesSelector(string sqlWhere, string order, string parid, string userid, string DBName)
        {
            string selectSql = "";
            string strWhere = "";
            string id = "";
            string num = "";
            string fullname = "";
            string usercode = "";
            // A null parid also passes the first test, but the second block then overwrites
            // strWhere. So null or empty parid lists top-level products (leveal='0'), and any
            // other value lists the children of that parid.
            if (parid != "" || parid == null)
            {
                strWhere = " and p.ParId='" + SqlText(parid) + "'";
            }
            if (parid == "" || parid == null)
            {
                strWhere = " and p.leveal='0' ";
            }
            // These fragments are spliced into every select below, so all branches return the same
            // columns, with Ptypeid and PCode both holding typeid.
            id = "P.typeid  ";
            num = "P.sonnum ";
            fullname = "fullname ";
            usercode = "usercode";
            // userid "00001" gets PZT '2' on every product; the join to Belrator_DealersPRight
            // feeds no selected column here.
            if (userid == "00001")
            {
                selectSql = string.Format(@"select P.typeid , parid,"
                    + num + " Psonnum," 
                    + usercode + " Pusercode," 
                    + id + " PCode," 
                    + id + " Ptypeid, " 
                    + fullname + " Pfullname, PZT='2' from Ptype P left join Belrator_DealersPRight T on T.RightID=" + id + " and  t.etypeid='{0}' where p.deleted!='1' " + strWhere + " order by " + usercode, SqlText(userid));
            }
            else
            {
                StringBuilder sel = new StringBuilder();
                // The right row with RightId '00000' holds the dealer's blanket state: "2" grants
                // every product and "0" sets PZT empty on every product.
                sel.Append("Select RState From Belrator_DealersPRight where etypeid='" + SqlText(userid) + "' and RightId='00000'");//首先查询是不是所有商品
                string zt = SQLDBManger.getDbHelper(DBName).sqltoname(sel.ToString(), 0);
                if (zt == "2")//为所有下品的权限标志
                {
                    selectSql = string.Format(@"select P.typeid , parid, " 
                        + id + " Ptypeid, " 
                        + num + " Psonnum," 
                        + usercode + " Pusercode," 
                        + id + " PCode," 
                        + fullname + " Pfullname,PZT='2' from Ptype P where p.deleted!='1' " + strWhere + " order by " + usercode, userid);
                }
                else if (zt == "0")
                {
                    selectSql = string.Format(@"select  P.typeid , parid, " 
                        + id + " Ptypeid, " 
                        + num + " Psonnum," 
                        + usercode + " Pusercode," 
                        + id + " PCode," 
                        + fullname + " Pfullname,PZT='' from Ptype P where p.deleted!='1' " + strWhere + " order by " + usercode, userid);
                }
                else
                {
                    // Any other blanket state, including no such row, takes each product's own
                    // RState as PZT, which is NULL where the dealer has no right row for that
                    // product.
                    selectSql = string.Format(@"select  P.typeid , parid, "
                        + id + " Ptypeid, "
                        + num + " Psonnum,"
                        + usercode + " Pusercode,"
                        + id + " PCode,"
                        + fullname + " Pfullname,T.RState PZT from Ptype P left join Belrator_DealersPRight T on T.RightID=" + id + " and  t.etypeid='{0}' where p.deleted!='1' " + strWhere + " order by " + usercode, SqlText(userid));
                }
            }
            return SQLDBManger.getDbHelper(DBName).Query(selectSql).Tables[0];
        }
    }
}
