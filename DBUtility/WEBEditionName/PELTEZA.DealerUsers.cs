/*
 * Implements a set of database operations for the PELTEZA edition: saving a promotion bill,
 * listing attendance punches, looking up excluded attendance days, and managing dealer users with
 * their limit rows. Each method builds SQL text, passes caller values through SqlText, and runs it
 * through the helper that getDbHelper returns for DBName. The class keeps no state between calls,
 * so methods coordinate only through tables. For example, InsertDealerUsers leaves the
 * salesperson, supplier and login-user fields empty, and SetNextDealerUsers and SetDealerProducer
 * later fill only rows where those fields are still empty. The paged attendance list creates its
 * own work table for each call and drops it before returning.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DBUtility.WEBEditionName
{
   public partial class PELTEZA:BaseWEBEditionName
    {
        #region 评分项 
        /// <summary>
        /// 调研点店 修改保存
        /// </summary>
        /// <param name="check">周 多选框</param>
        /// <param name="pmStartDate">有效开始日期</param>
        /// <param name="pmEndDate">有效结束日期</param>
        /// <param name="strdatename">选择的开始日期</param>
        /// <param name="enddatename">选择的结束日期</param>
        /// <param name="txtbfullname">活动名称</param>
        /// <param name="rsRemark">评分显示</param>
        /// <param name="billNid">单据ID</param>
        /// <returns></returns>
        public override bool EditSavePromoGive(string check, string pmStartDate, string pmEndDate,
           string strdatename, string enddatename, string txtbfullname, string rsRemark, string billNid, string billnumberId, string loginid, string DBName)
        {
            // The escaped id is used in this method's own SQL text, while the raw billnumberId is
            // handed unchanged to the Save helpers below.
            string safeBillNumberId = SqlText(billnumberId);
            // All five child tables of the bill are cleared in one batch, and this must run before
            // the save calls that follow; reversing the order would delete whatever those calls
            // write for the same BillNumberID.
            string countSql = "delete belrator_PromoEtype where BillNumberID='" + safeBillNumberId + @"';
                                         delete Belrator_PromoRule_list where BillNumberID='" + safeBillNumberId + @"'; 
                                         delete Belrator_PromoPtype where BillNumberID='" + safeBillNumberId + @"';
                                         delete Belrator_PromoStock where BillNumberID='" + safeBillNumberId + @"';
                                         delete belrator_PromoBtype where BillNumberID='" + safeBillNumberId + @"';";
            DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(countSql);

            SavePromoRule_list(billnumberId, DBName);    //第三步，保存活动规则的 按 一次 拆零
            SavePromoStock(billnumberId, DBName);        //第四步，按陈列
            SavePromoBtype(billnumberId, DBName);        //第五步，按点店
            SavePromoEmploee(billnumberId, DBName);      //保存导购员
            // PromoDays is the number of comma-separated parts in check: "1,3,5" gives 3, and an
            // empty check still splits into one empty part and gives 1.
            string[] array = check.Split(',');

            //第六步，保存Promorule表
            string strsqlrule = @"update Belrator_PromoRule set 
                                            PromoName='" + SqlText(txtbfullname) + @"',PromoDayDetail='" + SqlText(check) + @"',PromoDays='" + array.Length + @"',
                                            StartDate='" + SqlText(pmStartDate) + @"',EndDate='" + SqlText(pmEndDate) + @"',StartTime='" + SqlText(strdatename) + @"',
                                            EndTime='" + SqlText(enddatename) + @"',Commet='" + SqlText(rsRemark) + @"',PromoPtypeQty='" + SavePromoPtype(billnumberId, DBName).ToString() + @"' 
                                            where BillNumberID='" + safeBillNumberId + @"'";
            // SavePromoPtype runs while this text is built, after the four saves above, and its
            // return value is written to PromoPtypeQty. Returns true only if a Belrator_PromoRule
            // row with this BillNumberID was updated.
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsqlrule) > 0;
        }


        /// <summary>
        /// Builds one row per user and punch day, copies the rows into a work table, stores their
        /// total in recordCount, and returns one page. page acts as a row offset, not a page
        /// number: with pageSize 20 and page 40, rows 41 to 60 of the sorted set come back, and
        /// with page 0 the first 20 come back.
        /// </summary>
        public override System.Data.DataTable GetPunchListByUser(string aLoginID, string aStrDate, string aEndDate, string aType, int pageSize, int page, ref int recordCount, string order, string DBName)
        {
            // month is the yyyy-MM key passed to GETdAY; an empty aStrDate falls back to today,
            // and a non-empty aStrDate must parse as a date here whatever aType is.
            string month = DateTime.Parse(string.IsNullOrEmpty(aStrDate) ? DateTime.Now.ToShortDateString() : aStrDate).ToString("yyyy-MM");
            string wherepdf = "";

            System.Text.StringBuilder stC = new System.Text.StringBuilder();
            // With no login, only an always-true condition is added, so every active user is
            // listed.
            if (string.IsNullOrEmpty(aLoginID))
            {
                stC.Append("  and   1=1 ");
            }
            else
            {
                stC.AppendFormat(" and  Belrator_User.LoginID = '{0}'", SqlText(aLoginID));
            }


            // stD goes into the branch that starts from sign-in rows (signtype=1) and names the
            // joined sign-out alias signoutdt; stE goes into the sign-out branch and names
            // signindt. Because of these aliases the two builders cannot be swapped.
            System.Text.StringBuilder stD = new System.Text.StringBuilder();

            System.Text.StringBuilder stE = new System.Text.StringBuilder();
            // aType "0" is month mode, which needs both punches with State 0 on each side; aType
            // "1" is single-day or date-range mode; any other value adds no date filter at all.
            if (aType == "0")
            {
                if (!string.IsNullOrEmpty(aStrDate))
                {
                    // This sits in the user-level where clause, so in month mode a user with no
                    // complete punch pair drops out instead of appearing with state '3'.
                    stC.Append(" and SignIn is not null and SignOut is not null");
                    // aStrDate is read as year-month-day text split on '-': part 0 gives the year
                    // and part 1 the month, so the text needs at least two numeric parts.
                    string[] date = aStrDate.ToString().Split('-');
                    int year = int.Parse(date[0]);
                    int months = int.Parse(date[1]);
                    stD.AppendFormat(" and Year(belrator_userkaoqin.date) = '{0}' and Month(belrator_userkaoqin.date) = '{1}' and belrator_userkaoqin.State=0 and signoutdt.SignOutState=0", year, months);
                    stE.AppendFormat(" and Year(belrator_userkaoqin.date) = '{0}' and Month(belrator_userkaoqin.date) = '{1}' and belrator_userkaoqin.State=0 and signindt.SignInState=0", year, months);
                }
                //排除设定的日期
                wherepdf = "  ";
                // Rows of type 2 for this month list the dates to leave out. Each one adds a QDate
                // != condition to wherepdf, so two such dates give two and-ed conditions.
                System.Data.DataTable dtDate = GETdAY("2", month, DBName);
                if (dtDate.Rows.Count > 0)
                {
                    for (int k = 0; k < dtDate.Rows.Count; k++)
                    {
                        wherepdf += " and   QDate !=   '" + dtDate.Rows[k]["KaoqinDate"].ToString() + "'   ";

                    }
                }

            }
            else if (aType == "1")
            {
                // With both ends the range is inclusive on both sides; with only a start, that
                // single date matches; with no start, no date filter is added.
                if (!string.IsNullOrEmpty(aStrDate) && !string.IsNullOrEmpty(aEndDate))
                {
                    stD.AppendFormat(" and belrator_userkaoqin.date >= '{0}' and belrator_userkaoqin.date <= '{1}' ", SqlText(aStrDate), SqlText(aEndDate));
                    stE.AppendFormat(" and belrator_userkaoqin.date >= '{0}' and belrator_userkaoqin.date <= '{1}' ", SqlText(aStrDate), SqlText(aEndDate));
                }
                else if (!string.IsNullOrEmpty(aStrDate))
                {
                    stD.AppendFormat(" and belrator_userkaoqin.date = '{0}'", SqlText(aStrDate));
                    stE.AppendFormat(" and belrator_userkaoqin.date = '{0}'", SqlText(aStrDate));
                }

            }
            // Users are left-joined to punch pairs, so each non-deleted user with a non-empty
            // LoginID appears at least once. The inner UNION pairs sign-in rows with the sign-out
            // of the same login and date, and pairs sign-out rows with their sign-in, so a day
            // with only one punch still shows. Where both branches give identical values, UNION
            // keeps one row. A missing state becomes '3'. The placeholders are filled in order by
            // stD, stE, stC and wherepdf, and newid() supplies the id used for paging.
            string strSql1 = string.Format(@" select newid(), Belrator_User.LoginID,loginname FullName,ff.SignIn,isnull(SignInState,'3') SignInState,SignInTimer,SignInSay  ,QInAddress,QInImage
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
                            Belrator_User.LoginID is not null and Belrator_User.LoginID !=''    and Belrator_User.deleted=0     {2}    {3} order by QDate desc, SignInTimer desc,SignOutTimer desc ", stD, stE, stC, wherepdf);
            System.Text.StringBuilder stSqlStr = new System.Text.StringBuilder();

            // Each call builds its own work table with a unique name and drops it after reading,
            // so it holds only the rows of this call.
            string tableName = "recorKaoQin_" + Guid.NewGuid().ToString("N");
            // The name holds a fresh GUID, so this check only guards against a leftover table with
            // the same name.
            string baby1 = "Select Count(*) From sysobjects where name='" + tableName + "'";
            if (DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(baby1).ToString() == "1")
            {
                stSqlStr = new System.Text.StringBuilder();
                stSqlStr.Append(" drop table " + tableName + ";");
                DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExecuteSql(stSqlStr.ToString());
            }

            stSqlStr = new System.Text.StringBuilder();
            // Every column is nvarchar, so the insert turns each selected value into text, and the
            // ordering by QDate and the timers on this table compares text.
            stSqlStr.Append(" CREATE TABLE " + tableName + "( ");
            stSqlStr.Append(" [id] [nvarchar](150),");
            stSqlStr.Append(" [LoginID] [nvarchar](150),");
            stSqlStr.Append(" [FullName] [nvarchar](150),");
            stSqlStr.Append(" [SignIn] [nvarchar](150),");
            stSqlStr.Append(" [SignInState] [nvarchar](1000),");
            stSqlStr.Append(" [SignInTimer] [nvarchar](1000),");
            stSqlStr.Append(" [SignInSay] [nvarchar](1000),");
            stSqlStr.Append(" [QInAddress] [nvarchar](1000),");
            stSqlStr.Append(" [QInImage] [nvarchar](1000),");
            stSqlStr.Append(" [SignOut] [nvarchar](1000),");
            stSqlStr.Append(" [SignOutState] [nvarchar](150),");
            stSqlStr.Append(" [SignOutTimer] [nvarchar](150),");
            stSqlStr.Append(" [SignOutSay] [nvarchar](1000),");
            stSqlStr.Append(" [QWeek] [nvarchar](150),");
            stSqlStr.Append(" [QDate] [nvarchar](150),");
            stSqlStr.Append(" [QOutAddress] [nvarchar](150),");
            stSqlStr.Append(" [QOutImage] [nvarchar](150));");

            DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExecuteSql(stSqlStr.ToString());

            // Query is used here only to run the insert; its returned data is not read.
            string sql = "insert into " + tableName + "(id,LoginID,FullName,SignIn,SignInState,SignInTimer, "
            + " SignInSay,QInAddress,QInImage,SignOut,SignOutState,SignOutTimer,SignOutSay,QWeek,QDate,QOutAddress,QOutImage)  " + strSql1;
            DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(sql);

            string countSql = @"select count(id) from " + tableName + ";";
            System.Data.DataTable countDr = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(countSql).Tables[0];
            // recordCount is the total before paging, which the caller needs to size its pager.
            recordCount = int.Parse(countDr.Rows[0][0].ToString());

            // The inner top-page subquery picks the ids to skip and the outer top pageSize returns
            // the next rows. Both use the same ordering, which keeps the skipped and returned sets
            // consistent.
            countSql = @" select top " + pageSize + @" id, LoginID,FullName,SignIn,SignInState,SignInTimer,
                              SignInSay,QInAddress,QInImage,SignOut,SignOutState,SignOutTimer,SignOutSay,QWeek,QDate,QOutAddress,QOutImage from " + tableName + @" where id  not in(  
                               select top " + page + @" id from " + tableName + @"  order by QDate desc, SignInTimer desc,SignOutTimer desc) order by QDate desc, SignInTimer desc,SignOutTimer desc";

            System.Data.DataTable dr = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(countSql.ToString()).Tables[0];
            // dr is already filled at this point, so dropping the table does not affect the rows
            // returned.
            DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExecuteSql(" drop table " + tableName + ";");
            return dr;
        }

        /// <summary>
        /// 获取考勤列表
        /// </summary>
        /// <returns></returns>
        public override System.Data.DataTable GetExcelPunchListByUser(string aLoginID, string aStrDate, string aEndDate, string aType, string order, string DBName)
        {
            // Applies the same filters and the same union query as GetPunchListByUser but reads
            // the rows directly, with no work table, count or paging. The result has no id column.
            string month = DateTime.Parse(string.IsNullOrEmpty(aStrDate) ? DateTime.Now.ToShortDateString() : aStrDate).ToString("yyyy-MM");
            string wherepdf = "";

            System.Text.StringBuilder stC = new System.Text.StringBuilder();
            if (string.IsNullOrEmpty(aLoginID))
            {
                stC.Append("  and   1=1 ");
            }
            else
            {
                stC.AppendFormat(" and  Belrator_User.LoginID = '{0}'", SqlText(aLoginID));
            }


            System.Text.StringBuilder stD = new System.Text.StringBuilder();

            System.Text.StringBuilder stE = new System.Text.StringBuilder();
            if (aType == "0")
            {
                if (!string.IsNullOrEmpty(aStrDate))
                {
                    //1.按月份导出
                    stC.Append(" and SignIn is not null and SignOut is not null");
                    // As in the paged list, part 0 must be the year and part 1 the month, for
                    // example year-month-day text.
                    string[] date = aStrDate.ToString().Split('-');
                    int year = int.Parse(date[0]);
                    int months = int.Parse(date[1]);
                    stD.AppendFormat(" and Year(belrator_userkaoqin.date) = '{0}' and Month(belrator_userkaoqin.date) = '{1}' and belrator_userkaoqin.State=0 and signoutdt.SignOutState=0", year, months);
                    stE.AppendFormat(" and Year(belrator_userkaoqin.date) = '{0}' and Month(belrator_userkaoqin.date) = '{1}' and belrator_userkaoqin.State=0 and signindt.SignInState=0", year, months);
                }
                //排除设定的日期
                wherepdf = "  ";
                // Type 2 rows for this month are the days to leave out of the export, one QDate !=
                // condition per row.
                System.Data.DataTable dtDate = GETdAY("2", month, DBName);
                if (dtDate.Rows.Count > 0)
                {
                    for (int k = 0; k < dtDate.Rows.Count; k++)
                    {
                        wherepdf += " and   QDate !=   '" + dtDate.Rows[k]["KaoqinDate"].ToString() + "'   ";

                    }
                }
            }
            else if (aType == "1")
            {
                if (!string.IsNullOrEmpty(aStrDate) && !string.IsNullOrEmpty(aEndDate))
                {
                    stD.AppendFormat(" and belrator_userkaoqin.date >= '{0}' and belrator_userkaoqin.date <= '{1}' ", SqlText(aStrDate), SqlText(aEndDate));
                    stE.AppendFormat(" and belrator_userkaoqin.date >= '{0}' and belrator_userkaoqin.date <= '{1}' ", SqlText(aStrDate), SqlText(aEndDate));
                }
                else if (!string.IsNullOrEmpty(aStrDate))
                {
                    stD.AppendFormat(" and belrator_userkaoqin.date = '{0}'", SqlText(aStrDate));
                    stE.AppendFormat(" and belrator_userkaoqin.date = '{0}'", SqlText(aStrDate));
                }

            }

            // The outer select * wrapper lets the final order by, newest date first, apply to the
            // whole joined result.
            string strSql1 = string.Format(@"select * from (
                            select Belrator_User.LoginID,loginname FullName,ff.SignIn,isnull(SignInState,'3') SignInState,SignInTimer,SignInSay  ,QInAddress,QInImage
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
                            ) t order by QDate desc, SignInTimer desc,SignOutTimer desc ", stD, stE, stC, wherepdf);
            System.Data.DataTable dr = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql1).Tables[0];
            return dr;
        }


        /// <summary>
        /// In SQL Server, SUBSTRING with start 0 and length 8 returns the first seven characters. A
        /// KaoqinDate stored as yyyy-MM-dd therefore matches the yyyy-MM key built by both
        /// attendance methods, which pass TYPE "2".
        /// </summary>
        public System.Data.DataTable GETdAY(string TYPE, string month,string DBName)
        {
            string strSql = " SELECT * FROM belrator_userkaoqindate WHERE  type='" + SqlText(TYPE) + "' and substring( KaoqinDate,0,8)='" + SqlText(month) + "'  ";
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }
        #endregion
        #region 经销商管理

        /// <summary>
        /// 是否停用分公司参数
        /// </summary>
        /// <param name="EditionName"></param>
        /// <returns></returns>
        public override bool IsOrStopBranch(string EditionName)
        {
            // Returns true only for an exact, case-sensitive match with one of the 15 names
            // listed; any other value, including null, falls to default and gives false. No
            // database access is made.
            bool IsOrStop = false;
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
                    IsOrStop = true;
                    break;
                default:
                    break;
            }
            return IsOrStop;
        }

        /// <summary>
        /// 是否启用经销商用户权限
        /// </summary>
        /// <returns></returns>
        public override string IsDealerUserPower(string DBName)
        {
            // Counts settings rows whose TypeValues equals the fixed literal, so the count is 0
            // when the setting is missing or holds any other value; sqltoname hands the count back
            // as text.
            string sql = "  Select COUNT(*) From Belrator_DealersSysdata where TypeName='UserPower' and TypeValues='是'";
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).sqltoname(sql, 0);
        }


        /// <summary>
        /// 获取经销商的账套列表
        /// </summary>
        /// <returns></returns>
        public override System.Data.DataTable GetDealerEditionTableList(string DBName)
        {
            System.Text.StringBuilder stSqlStr = new System.Text.StringBuilder();
            // Rows with SysType '8' and rows flagged deleted '1' are left out.
            stSqlStr.Append(@"select A.Num,A.SysType,A.LoginID,a.Btypeid,a.Btypename, a.loginusername,a.loginuserid,A.LoginName,
                        a.TypeID_ TypeID_,a.FullName FullName,A.IsStop,A.WeiXinIsStop,a.loginset,A.PassWord,A.Comment
                        From Belrator_DealersUser A  left join  LoginUser B on  A.Num = B.ERec left join Employee C on  C.REC = B.ERec
                         where SysType <> '8' and a.deleted != '1'");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(stSqlStr.ToString()).Tables[0];
        }
        /// <summary>
        /// 更改登录用户功能
        /// </summary>
        /// <returns></returns>
        public override int DealerLoginSet(string loginid, string loginset, string DBName)
        {
            System.Text.StringBuilder stSqlStr = new System.Text.StringBuilder();
            // loginset is the current value and the update writes its opposite: "0" becomes '1'
            // and "1" becomes '0'. For any other value no statement text is built.
            if (loginset == "0")
            {
                stSqlStr.Append("update Belrator_DealersUser set loginset='1' where loginid='" + SqlText(loginid) + "'");
            }
            else if (loginset == "1")
            {
                stSqlStr.Append("update Belrator_DealersUser set loginset='0' where loginid='" + SqlText(loginid) + "'");
            }
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(stSqlStr.ToString());
        }
        /// <summary>
        /// 更改登录使用
        /// </summary>
        /// <returns></returns>
        public override int DealerIsStop(string loginid, string isstop, string DBName)
        {
            System.Text.StringBuilder stSqlStr = new System.Text.StringBuilder();
            // Same toggle as DealerLoginSet but on IsStop: the passed value is the current state,
            // and the stored one is flipped.
            if (isstop == "0")
            {
                stSqlStr.Append("update Belrator_DealersUser set IsStop='1' where loginid='" + SqlText(loginid) + "'");
            }
            else if (isstop == "1")
            {
                stSqlStr.Append("update Belrator_DealersUser set IsStop='0' where loginid='" + SqlText(loginid) + "'");
            }
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(stSqlStr.ToString());
        }
        /// <summary>
        /// 删除账套 权限
        /// </summary>
        /// <returns></returns>
        public override int DelDealerEditions(string num, string loginid, string DBName)
        {
            System.Text.StringBuilder stSqlStr = new System.Text.StringBuilder();
            // The user row is matched on both LoginID and num, but the limit rows are removed for
            // the login alone, since InsertDealerUsers keys them by TypeID_ set to the login code.
            stSqlStr.Append("delete from Belrator_DealersUser where LoginID='" + SqlText(loginid) + "' and num='" + SqlText(num) + "'");
            stSqlStr.Append(" DELETE FROM Belrator_DealersUserLimit WHERE TypeID_='" + SqlText(loginid) + "'");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(stSqlStr.ToString());
        }
        /// <summary>
        /// 根据客户ID 查找
        /// </summary>
        /// <param name="customerid"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetCustomerById(string customerid, string DBName)
        {
            System.Text.StringBuilder stSqlStr = new System.Text.StringBuilder();
            string customerstr = string.Empty;
            // When customerid is empty the array has length 0, so the loop is skipped and cutting
            // the trailing "or" leaves " 1=1 " as the filter.
            string[] u = new string[customerid.Length];
            if (!string.IsNullOrEmpty(customerid))
            {
                // customerid is a ';'-separated list of typeid,flag pairs, and each pair must
                // contain a comma for y[1] to exist.
                u = customerid.Split(';');
            }
            else
            {
                customerstr = " 1=1 or";
            }
            for (int i = 0; i < u.Length; i++)
            {
                string[] y = u[i].Split(',');
                // Flag "0" matches the typeid and every code that starts with it; any other flag
                // requires a '0' right after the prefix. For "00001,0;00002,1" the filter becomes
                // c.typeid like '00001%' or c.typeid like '000020%'.
                if (y[1] == "0")
                {
                    customerstr += " c.typeid like '" + SqlText(y[0]) + "%' or";
                }
                else
                {
                    customerstr += " c.typeid like '" + SqlText(y[0]) + "0%' or";
                }
            }

            // Removes the last two characters, the "or" left by the final term.
            customerstr = customerstr.Remove(customerstr.Length - 2, 2);

            // Only leaf customers (soncount '0') that are not yet linked to a dealer user through
            // a non-empty Btypeid are offered.
            stSqlStr.Append(" select c.typeid,c.fullname,c.usercode usercode,c.area address  from btype c left join Area on  c.Area=Area.rec left join  Belrator_CustomerUnionType ct on ct.BTypeid=c.typeid left join   Belrator_CustomerSetType typee on typee.TypeId_=ct.TypeID left join Belrator_Latitude la on la.Btypeid=c.typeid where c.soncount='0' and c.typeid not in(select Btypeid From Belrator_DealersUser WHERE Btypeid!='')  and(" + customerstr + ")");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(stSqlStr.ToString()).Tables[0];
        }
        /// <summary>
        /// 批量添加客户经销商
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public override int InsertDealerUsers(System.Data.DataTable dt, string DBName)
        {
            // Each row of dt must have UserCode, fullname and typeid columns. UserCode becomes the
            // LoginID, fullname fills both LoginName and Btypename, and typeid becomes Btypeid.
            // New users start with loginset '1', IsStop '0' and deleted '0', with the salesperson,
            // supplier and login-user fields empty. All rows are sent in a single batch.
            System.Text.StringBuilder stSqlStr = new System.Text.StringBuilder();
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    stSqlStr.Append("Insert Into Belrator_DealersUser(loginset,isstop,deleted, SysType,LoginID,LoginName,TypeID_,FullName,PassWord,ETypeID_,EFullName,Comment,xiwamaxtime,Btypeid,Btypename,loginuserid,loginusername) "
                        + " Values('1','0','0','',  '" + SqlText(dt.Rows[i]["UserCode"].ToString()) + "',  '" + SqlText(dt.Rows[i]["fullname"].ToString()) + "',  '',  '',  '',  '', '',  '','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "', '" + SqlText(dt.Rows[i]["typeid"].ToString()) + "','" + SqlText(dt.Rows[i]["fullname"].ToString()) + "' ,'', ''     ) ;");
                    // Existing limits for the login are deleted first so that a repeated insert
                    // does not duplicate them. Then the full template from
                    // Belrator_DealersUserLimittype is copied.
                    stSqlStr.Append("Delete From Belrator_DealersUserLimit where TypeID_='" + SqlText(dt.Rows[i]["UserCode"].ToString()) + "'; Insert Into Belrator_DealersUserLimit(TypeID_,Sort,SortName,LimitType,LimitName,LimitValue,Comment) Select '" + SqlText(dt.Rows[i]["UserCode"].ToString()) + "',Sort,SortName,LimitType,LimitName,LimitValue,Comment From Belrator_DealersUserLimittype; ");
                }
            }
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(stSqlStr.ToString());
        }
        /// <summary>
        /// 设置销售员
        /// </summary>
        /// <param name="id"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public override int SetNextDealerUsers(string id, string name, string DBName)
        {
            System.Text.StringBuilder stSqlStr = new System.Text.StringBuilder();
            // This is not limited to one user: every row with an empty loginuserid, such as those
            // InsertDealerUsers just added, gets the same id and name in both the
            // ETypeID_/EFullName pair and the loginuserid/loginusername pair. Rows that are
            // already assigned are not touched.
            stSqlStr.Append(" update  Belrator_DealersUser set   ETypeID_='" + SqlText(id) + "',EFullName='" + SqlText(name) + "',loginuserid='" + SqlText(id) + "',loginusername='" + SqlText(name) + "' where  loginuserid='' ");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(stSqlStr.ToString());
        }
        /// <summary>
        /// 设置供应商
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="fullname"></param>
        /// <returns></returns>
        public override int SetDealerProducer(string btypeid, string fullname, string DBName)
        {
            System.Text.StringBuilder stSqlStr = new System.Text.StringBuilder();
            // Every row with an empty TypeID_, apart from SysType '8', gets this supplier; rows
            // that already have one keep it.
            stSqlStr.Append(" update  Belrator_DealersUser set   TypeID_='" + SqlText(btypeid) + "',FullName='" + SqlText(fullname) + "'  where TypeID_=''  AND SysType!='8' ");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(stSqlStr.ToString());
        }
        /// <summary>
        /// 更改经销商账套对应业务类型
        /// </summary>
        /// <returns></returns>
        public override int UpdateDealerUserRights(string LoginName, string empid, string empname, string salid, string salname, string clientid, string clientname, string password, string comment, string DBName)
        {
            System.Text.StringBuilder stSqlStr = new System.Text.StringBuilder();
            // The parameters map as follows: clientid and clientname go to Btypeid and Btypename,
            // empid and empname to loginuserid and Loginusername, and salid and salname to Typeid_
            // and fullname. Only the non-deleted row for the login is changed.
            stSqlStr.Append(@" Update Belrator_DealersUser Set Btypename='" + SqlText(clientname) + @"',
                                              Btypeid='" + SqlText(clientid) + @"',Loginusername='" + SqlText(empname) + @"',loginuserid='" + SqlText(empid) + @"',
                                              fullname='" + SqlText(salname) + @"',Typeid_='" + SqlText(salid) + @"',password='" + SqlText(password) + @"',comment='" + SqlText(comment) + @"' 
                                               where loginid='" + SqlText(LoginName) + @"' and deleted='0'");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(stSqlStr.ToString());
        }
        /// <summary>
        /// 获取经销商权限列表
        /// </summary>
        /// <returns></returns>
        public override System.Data.DataTable GetRightsTableLists(string SetUserTypeID, string parid, string DBName)
        {
            System.Text.StringBuilder stSqlStr = new System.Text.StringBuilder();

            System.Text.StringBuilder wheresql = new System.Text.StringBuilder();
            System.Text.StringBuilder wheresql1 = new System.Text.StringBuilder();
            // These six limit types are hidden in both branches below.
            wheresql1.Append(" and ( LimitType!='InsertVip' and LimitType!='SamePick' and LimitType!='SamePickBack' and LimitType!='DistinctPick'  and LimitType!='DistinctPickBack' and LimitType!='Retail' )  ");
            if (parid.Trim() != "")
            {
                wheresql.Append(" and Sort='" + SqlText(parid) + "' ");
            }
            // With a user type id, that user's own limit rows are listed. With an empty id, the
            // rows of the non-deleted template table are listed, with empty num and TypeID_
            // columns so both result shapes match. Trim requires both parameters to be non-null.
            if (SetUserTypeID.Trim() != "")
            {
                wheresql.Append(" and TypeID_='" + SqlText(SetUserTypeID) + "'  ");
                stSqlStr.Append(" Select num,TypeID_,Sort,SortName,LimitType,LimitName,LimitValue,Comment From Belrator_DealersUserLimit   Where 1=1 " + wheresql + wheresql1 + " Order by Sort,SortName asc");
            }
            else
            {
                stSqlStr.Append(" select '' num,'' TypeID_,Sort,SortName,LimitType,LimitName,LimitValue,Comment from Belrator_DealersUserLimitType where Deleted='0' " + wheresql + "  " + wheresql1 + "  ORDER by sort ");
            }
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(stSqlStr.ToString()).Tables[0];
        }

        /// <summary>
            /// 经销商获取可选商品下拉树
            /// </summary>
            /// <param name="parid"></param>
            /// <param name="userid"></param>
            /// <returns></returns>
        public override System.Data.DataTable GetDealerCommoditiesSelector(string sqlWhere, string order, string parid, string userid, string DBName)
        {
            string wherewhere = "";
            string Sortr = "";
            string Ptypeid = "";
            string Psonnum = "";
            string Pusercode = "";
            string Pfullname = "";
            // For an empty or null parid the second test also holds and replaces Sortr with the
            // top-level filter leveal '1'; any other parid lists the children of that parent.
            if (parid != "" || parid == null)
            {
                Sortr = " and p.ParId='" + SqlText(parid) + "'";
            }
            if (parid == "" || parid == null)
            {
                Sortr = " and p.leveal='1' ";
            }

            Ptypeid = "P.typeid  ";
            Psonnum = "P.sonnum ";
            Pfullname = "fullname ";
            Pusercode = "usercode";
            // User "00001" gets every non-deleted product, with PZT set to the constant '2'
            // through the T-SQL alias = expression form.
            if (userid == "00001")
            {
                wherewhere = string.Format(@"select P.typeid , parid," + Psonnum + " Psonnum," + Pusercode + " Pusercode," + Ptypeid + " PCode," + Ptypeid + " Ptypeid, " + Pfullname + @" Pfullname, PZT='2' from Ptype P left join Belrator_DealersPRight T on T.RightID=" + Ptypeid + @" and  t.etypeid='" + SqlText(userid) + @"' where p.deleted!='1' " + Sortr + " order by " + Pusercode);
            }
            else
            {
                System.Text.StringBuilder stSqlStr = new System.Text.StringBuilder();
                // The user's right row with RightId '00000' holds an overall state that decides
                // which of the three queries below is built.
                stSqlStr.Append("Select RState From Belrator_DealersPRight where etypeid='" + SqlText(userid) + "' and RightId='00000'");
                string RState = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).sqltoname(stSqlStr.ToString(), 0);

                // RState "2" marks every product with PZT '2', and "0" gives every product an
                // empty PZT. Any other result takes PZT from each product's own right row for this
                // user, which is null where no such row exists.
                if (RState == "2")
                {
                    wherewhere = string.Format(@"select P.typeid , parid, " + Ptypeid + " Ptypeid, " + Psonnum + " Psonnum," + Pusercode + " Pusercode," + Ptypeid + " PCode," + Pfullname + @" Pfullname,PZT='2' from Ptype P where p.deleted!='1' " + Sortr + " order by " + Pusercode);
                }
                else if (RState == "0")
                {
                    wherewhere = string.Format(@"select  P.typeid , parid, " + Ptypeid + " Ptypeid, " + Psonnum + " Psonnum," + Pusercode + " Pusercode," + Ptypeid + " PCode," + Pfullname + @" Pfullname,PZT='' from Ptype P where p.deleted!='1' " + Sortr + " order by " + Pusercode);
                }
                else
                {
                    wherewhere = string.Format(@"select  P.typeid , parid, " + Ptypeid + " Ptypeid, " + Psonnum + " Psonnum," + Pusercode + " Pusercode," + Ptypeid + " PCode," + Pfullname + @" Pfullname,T.RState PZT from Ptype P left join Belrator_DealersPRight T on T.RightID=" + Ptypeid + @" and  t.etypeid='" + SqlText(userid) + @"' where p.deleted!='1' " + Sortr + " order by " + Pusercode);
                }
            }
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(wherewhere).Tables[0];
        }
        #endregion
    }
}
