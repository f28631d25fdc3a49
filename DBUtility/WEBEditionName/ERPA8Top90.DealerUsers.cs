/*
 * Reads and writes the data behind two areas: promotion rules and dealer login accounts, plus a
 * report of daily sign-in and sign-out records. Every method builds its SQL text by string
 * formatting and runs it through the helper that SQLDBManger.getDbHelper returns for the DBName it
 * is given, so each call opens no state of its own beyond that. The promotion save methods write a
 * rule's child rows through the Save* helpers before writing the header row. The dealer methods
 * work as a sequence: InsertDealerUsers creates rows with empty link fields, and
 * SetNextDealerUsers and SetDealerProducer later fill those empty fields in bulk. The attendance
 * report merges sign-in and sign-out rows per user and day, then either pages them through a
 * scratch table or returns them whole.
 */
using DBUtility;
using DBUtility.DBManager;
using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
namespace DBUtility.WEBEditionName
{
    public partial class ERPA8Top90 : BaseWEBEditionName
    {
        /// <summary>
        /// Returns one window of active rules with PromoType '1' (not deleted, not stopped),
        /// filtered by whichever of product and two date ranges are given, and sets counts to the
        /// total number of matching rules. The page argument is a row offset, not a page index:
        /// page=20 and pageSize=10 yield rows 21 to 30.
        /// </summary>
        public override DataTable GetPromoGive(string ptypeId, string strDateLD, string endDateLD, string strDateCX, string endDateCX, int pageSize, int page, ref int counts, string DBName)
        {
            // Each non-empty argument appends one "and ..." clause; with all arguments empty the
            // string stays empty and only the fixed conditions in the query apply.
            string type = string.Empty;
            if (!string.IsNullOrEmpty(ptypeId))
            {
                type += string.Format(" and pp.PtypeID='{0}'", SqlText(ptypeId));
            }
            if (!string.IsNullOrEmpty(strDateLD))
            {
                // Casting CreateDate to date compares only the day, so a rule created late on the
                // end day still counts as within the range.
                type += string.Format("  and CAST(data.CreateDate as date)>='{0}'", SqlText(strDateLD));
            }
            if (!string.IsNullOrEmpty(endDateLD))
            {
                type += string.Format("  and CAST(data.CreateDate as date)<='{0}'", SqlText(endDateLD));
            }
            if (!string.IsNullOrEmpty(strDateCX))
            {
                type += string.Format(" and data.StartDate>='{0}'", SqlText(strDateCX));
            }
            if (!string.IsNullOrEmpty(endDateCX))
            {
                type += string.Format(" and data.StartDate<='{0}'", SqlText(endDateCX));
            }

            // The joins to the child tables can repeat a rule once per child row, and GROUP BY
            // folds those repeats back into one row per rule, which is what lets No count rules
            // rather than joined rows. The Deleted='0' test sits in WHERE, so a rule whose user
            // row is missing is dropped even though the user join is a left join.
            string strSql = string.Format(@"select row_number() over(order by billcode)Nid,* from (
                                        select row_number() over(order by billcode)No,data.*,Belrator_User.LoginName FullName from  
                                        (
                                        select p.BillNumberID,p.BillCode,p.PromoName,p.PromoType,p.Loginid,
                                        p.CreateDate,p.StartDate,p.EndDate,p.PromoDays,p.PromoDayDetail,p.StartTime,
                                        p.EndTime,p.PromoPtypeQty,p.Commet from Belrator_PromoRule p,Belrator_PromoRule_list list
                                        where  p.BillNumberID=list.BillNumberID and
                                        p.deleted!='1' and p.isstop!='1' and PromoType='1'
                                        )  
                                        data left join Belrator_PromoPtype  pp on pp.BillNumberID=data.BillNumberID    
                                        left join Belrator_PromoBtype pb on pb.BillNumberID=data.BillNumberID   
                                        left JOIN Belrator_Promoetype pe  on pe.BillNumberID=data.BillNumberID   
                                        left join Belrator_PromoStock ps on ps.BillNumberID=data.BillNumberID   
                                        left join belrator_user on Belrator_User.LoginID=data.Loginid  
                                        where 1=1 and Belrator_User.Deleted='0' {0}
                                        GROUP by   
                                        data.BillNumberID,data.BillCode,data.PromoName,data.PromoType,data.Loginid,  
                                         data.CreateDate,data.StartDate,data.EndDate,data.PromoDays,Belrator_User.LoginName,  
                                         data.PromoDayDetail,data.StartTime,data.EndTime,data.PromoPtypeQty,data.Commet 
                                         ) T where T.No between {1} and {2}
                                        order by billcode ", type, page + 1, page + pageSize);

            // Uses the same joins, filter and grouping as the page query, so counts equals the
            // number of rules the page query could return across all pages.
            string countSql = string.Format(@"select COUNT(*) from (
                                        select data.*,Belrator_User.LoginName FullName from  
                                        (
                                        select p.BillNumberID,p.BillCode,p.PromoName,p.PromoType,p.Loginid,
                                        p.CreateDate,p.StartDate,p.EndDate,p.PromoDays,p.PromoDayDetail,p.StartTime,
                                        p.EndTime,p.PromoPtypeQty,p.Commet from Belrator_PromoRule p,Belrator_PromoRule_list list
                                        where  p.BillNumberID=list.BillNumberID and
                                        p.deleted!='1' and p.isstop!='1' and PromoType='1'
                                        )  
                                        data left join Belrator_PromoPtype  pp on pp.BillNumberID=data.BillNumberID    
                                        left join Belrator_PromoBtype pb on pb.BillNumberID=data.BillNumberID   
                                        left JOIN Belrator_Promoetype pe  on pe.BillNumberID=data.BillNumberID   
                                        left join Belrator_PromoStock ps on ps.BillNumberID=data.BillNumberID   
                                        left join belrator_user on Belrator_User.LoginID=data.Loginid  
                                        where 1=1 and Belrator_User.Deleted='0' {0}
                                        GROUP by   
                                        data.BillNumberID,data.BillCode,data.PromoName,data.PromoType,data.Loginid,  
                                        data.CreateDate,data.StartDate,data.EndDate,data.PromoDays,Belrator_User.LoginName,  
                                        data.PromoDayDetail,data.StartTime,data.EndTime,data.PromoPtypeQty,data.Commet 
                                        ) t  ", type);

            // The count runs first and the page query second; both go to the same DBName helper.
            counts = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(countSql);
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }
        /// <summary>
        /// With no where clause the update applies to every row of PromoPtype_List; the result is
        /// true when the helper reports at least one row changed.
        /// </summary>
        public override bool SetQty(string qty, string DBName)
        {
            string strSql = string.Format(@"update PromoPtype_List set qty='{0}' ", SqlText(qty));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
        }
        /// <summary>
        /// Sets qty on all PromoPtype rows of one bill and returns true when at least one row
        /// changed.
        /// </summary>
        public override bool SetPtypeqty(string pqty, string billNumberID, string DBName)
        {
            string strSql = string.Format(@"update PromoPtype set qty='{0}' where billNumberID='{1}' ", SqlText(pqty), SqlText(billNumberID));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
        }
        /// <summary>
        /// Sets one column, and optionally a second, on the PromoPtype_List rows whose TypeId_
        /// equals typeid. Column names pass through SqlName and values through SqlText.
        /// </summary>
        public override bool SetPromoptype_List(string typeid, string fieldValue, string fieldName, string fieldValue2, string fieldName2, string DBName)
        {
            string strSql = string.Format(@" update PromoPtype_List set {1}='{2}' where TypeId_='{0}';", SqlText(typeid), SqlName(fieldName), SqlText(fieldValue));
            // The second update is added only when fieldValue2 has text; both statements go to the
            // database in one batch, and the result is true when the reported count is positive.
            if (!string.IsNullOrEmpty(fieldValue2))
            {
                strSql += string.Format(@" update PromoPtype_List set {1}='{2}' where TypeId_='{0}';", SqlText(typeid), SqlName(fieldName2), SqlText(fieldValue2));
            }

            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
        }
        /// <summary>
        /// Creates a new promotion: the four child helpers run first, then SavePromoPtype runs
        /// while the insert text is formatted, and only then is the header row inserted.
        /// </summary>
        public override bool AddSavePromoGive(string check, string pmStartDate, string pmEndDate, string strdatename,
            string enddatename, string txtbfullname, string rsRemark, string billNid, string billnumberId, string loginid, string DBName)
        {
            // These child writes are not undone if the header insert later fails or changes no
            // rows.
            SavePromoRule_list(billnumberId, DBName);
            SavePromoStock(billnumberId, DBName);
            SavePromoBtype(billnumberId, DBName);
            SavePromoEmploee(billnumberId, DBName);
            // check is a comma-separated list whose item count is stored beside the raw list; an
            // empty check still splits into one item, so the count is then 1.
            string[] StrArray = check.Split(',');
            // Values are positional and must follow the column order of the PromoRule table.
            // Placeholder {4} is today's short date with slashes turned into dashes, {11} is the
            // number SavePromoPtype returns, and {13} is the current time. DBName is passed as an
            // extra format argument that no placeholder uses.
            string strsql = string.Format(@"insert into Belrator_PromoRule values(
		                                '{0}','{1}','{2}','1','{3}',
		                                '{4}','{5}','{6}','{7}','{8}',
		                                '{9}','{10}','{11}','{12}','0','0','1','1','1','1','','','','','','{13}'
		                                )", SqlText(billnumberId), SqlText(billNid), SqlText(txtbfullname), SqlText(loginid), System.DateTime.Now.ToShortDateString().Replace('/', '-'),
                                              SqlText(pmStartDate), SqlText(pmEndDate), StrArray.Length, SqlText(check), SqlText(strdatename), SqlText(enddatename), SavePromoPtype(billnumberId, DBName).ToString(), SqlText(rsRemark), System.DateTime.Now, DBName);
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql) > 0;
        }
        /// <summary>
        /// Replaces a promotion's details: all child rows of the bill are deleted, rebuilt by the
        /// same helpers AddSavePromoGive uses, and then the header row is updated in place, keeping
        /// its BillNumberID, code and creator.
        /// </summary>
        public override bool EditSavePromoGive(string check, string pmStartDate, string pmEndDate, string strdatename,
            string enddatename, string txtbfullname, string rsRemark, string billNid, string billnumberId, string loginid, string DBName)
        {
            // All five deletes run as one batch keyed by BillNumberID, and their result is not
            // checked, so the re-save below runs even if nothing was deleted.
            string strsql1 = string.Format(@"delete belrator_PromoEtype where BillNumberID='{0}';
                                         delete Belrator_PromoRule_list where BillNumberID='{0}'; 
                                         delete Belrator_PromoPtype where BillNumberID='{0}';
                                         delete Belrator_PromoStock where BillNumberID='{0}';
                                         delete belrator_PromoBtype where BillNumberID='{0}';", SqlText(billnumberId));
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql1);
            SavePromoRule_list(billnumberId, DBName);
            SavePromoStock(billnumberId, DBName);
            SavePromoBtype(billnumberId, DBName);
            SavePromoEmploee(billnumberId, DBName);
            // As in AddSavePromoGive, PromoDays receives the item count of check and
            // PromoDayDetail the list itself.
            string[] StrArray = check.Split(',');
            string strsql = string.Format(@"update Belrator_PromoRule set 
                                            PromoName='{0}',PromoDayDetail='{1}',PromoDays='{2}',
                                            StartDate='{3}',EndDate='{4}',StartTime='{5}',
                                            EndTime='{6}',Commet='{7}',PromoPtypeQty='{8}' 
                                            where BillNumberID='{9}'", SqlText(txtbfullname), SqlText(check), StrArray.Length, SqlText(pmStartDate), SqlText(pmEndDate), SqlText(strdatename),
                SqlText(enddatename), SqlText(rsRemark), SavePromoPtype(billnumberId, DBName).ToString(), SqlText(billnumberId));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql) > 0;
        }
        /// <summary>
        /// Returns one window of attendance rows, one per user and day, and sets recordCount to the
        /// total. aType "0" selects a whole month, "1" a single day or a date range; any other
        /// value applies no date filter. As in GetPromoGive, page is a row offset.
        /// </summary>
        public override DataTable GetPunchListByUser(string aLoginID, string aStrDate, string aEndDate, string aType, int pageSize, int page, ref int recordCount, string order, string DBName)
        {
            // YM is the month of aStrDate, or of today when aStrDate is empty, as "yyyy-MM"; it
            // selects the dates that month mode leaves out. DateTime.Parse uses the current
            // culture, so aStrDate must be in a form it accepts.
            string YM = DateTime.Parse(string.IsNullOrEmpty(aStrDate) ? DateTime.Now.ToShortDateString() : aStrDate).ToString("yyyy-MM");
            string date = "";
            StringBuilder strbLogin = new StringBuilder();
            // With no user given, the clause "and 1=1" keeps the later placeholder filled without
            // narrowing the rows.
            if (string.IsNullOrEmpty(aLoginID))
            {
                strbLogin.Append("  and   1=1 ");//如果为空选择，所有
            }
            else
            {
                strbLogin.AppendFormat(" and  Belrator_User.LoginID = '{0}'", SqlText(aLoginID));//否则选择登签的那个
            }
            StringBuilder strDate = new StringBuilder();
            StringBuilder strDate2 = new StringBuilder();
            if (aType == "0")
            {

                if (!string.IsNullOrEmpty(aStrDate))
                {
                    // In month mode with a start date, only days that have both a sign-in and a
                    // sign-out are kept, which also drops users with no record in that month.
                    strbLogin.Append(" and SignIn is not null and SignOut is not null");
                    // aStrDate must start with year and month separated by '-'; for input
                    // "yyyy-M..." the first two parts become the integers compared with Year() and
                    // Month().
                    string[] YMs = aStrDate.ToString().Split('-');
                    Int32 year = Int32.Parse(YMs[0]);
                    Int32 month = Int32.Parse(YMs[1]);
                    // strDate filters the sign-in half of the union and strDate2 the sign-out
                    // half; both require State=0 on the row itself and on the matched record of
                    // the other kind.
                    strDate.AppendFormat(" and Year(belrator_userkaoqin.date) = '{0}' and Month(belrator_userkaoqin.date) = '{1}' and belrator_userkaoqin.State=0 and signoutdt.SignOutState=0", year, month);
                    strDate2.AppendFormat(" and Year(belrator_userkaoqin.date) = '{0}' and Month(belrator_userkaoqin.date) = '{1}' and belrator_userkaoqin.State=0 and signindt.SignInState=0", year, month);
                }
                date = "  ";

                // Runs in month mode even when aStrDate is empty, in which case the current
                // month's dates are used; each returned KaoqinDate becomes one "QDate != ..."
                // condition, so those days are left out of the result.
                DataTable odata = GETdAY("2", YM, DBName);
                if (odata.Rows.Count > 0)
                {
                    for (int i = 0; i < odata.Rows.Count; i++)
                    {
                        date = date + " and   QDate !=   '" + odata.Rows[i]["KaoqinDate"].ToString() + "'   ";
                    }
                }
            }
            else if (aType == "1")
            {
                // With both dates the range is inclusive at each end; with only a start date a
                // single day is matched; with neither, no date clause is added.
                if (!string.IsNullOrEmpty(aStrDate) && !string.IsNullOrEmpty(aEndDate))
                {
                    strDate.AppendFormat(" and belrator_userkaoqin.date >= '{0}' and belrator_userkaoqin.date <= '{1}' ", SqlText(aStrDate), SqlText(aEndDate));
                    strDate2.AppendFormat(" and belrator_userkaoqin.date >= '{0}' and belrator_userkaoqin.date <= '{1}' ", SqlText(aStrDate), SqlText(aEndDate));
                }
                else if (!string.IsNullOrEmpty(aStrDate))
                {
                    strDate.AppendFormat(" and belrator_userkaoqin.date = '{0}'", SqlText(aStrDate));
                    strDate2.AppendFormat(" and belrator_userkaoqin.date = '{0}'", SqlText(aStrDate));
                }
            }
            // The first half takes sign-in rows (signtype 1) and attaches the same user's sign-out
            // of that day; the second half does the reverse. When both exist the two halves
            // produce identical rows and UNION keeps one, so a day with only one record still
            // appears. The outer left join from the user table keeps users with no record, whose
            // states fall back to '3' through isnull; newid() gives each row an id.
            string strSelect = string.Format(@" select newid(), Belrator_User.LoginID,loginname FullName,ff.SignIn,isnull(SignInState,'3') SignInState,SignInTimer,SignInSay  ,QInAddress,QInImage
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
                            Belrator_User.LoginID is not null and Belrator_User.LoginID !=''    and Belrator_User.deleted=0     {2}    {3} order by QDate desc, SignInTimer desc,SignOutTimer desc ", strDate, strDate2, strbLogin, date);

            StringBuilder strSqlD = new StringBuilder();
            // A new GUID in "N" form (32 hex digits without dashes) gives each call its own table
            // name, so concurrent calls do not share rows.
            string tableName = "recorKaoQin_" + Guid.NewGuid().ToString("N");
            // If a table with that name already exists in sysobjects it is dropped before being
            // created.
            string get_sql = "Select Count(*) From sysobjects where name='" + tableName + "'";
            if (SQLDBManger.getDbHelper(DBName).GetFirstCell(get_sql).ToString() == "1")
            {
                strSqlD = new StringBuilder();
                strSqlD.Append(" drop table " + tableName + ";");
                SQLDBManger.getDbHelper(DBName).ExecuteSql(strSqlD.ToString());
            }
            strSqlD = new StringBuilder();
            // Every column is nvarchar, so dates, states and timers are stored as text and QDate
            // sorts as text in the paging query; the column order matches the insert list below.
            strSqlD.Append(" CREATE TABLE " + tableName + "( ");
            strSqlD.Append(" [id] [nvarchar](150),");
            strSqlD.Append(" [LoginID] [nvarchar](150),");
            strSqlD.Append(" [FullName] [nvarchar](150),");
            strSqlD.Append(" [SignIn] [nvarchar](150),");
            strSqlD.Append(" [SignInState] [nvarchar](1000),");
            strSqlD.Append(" [SignInTimer] [nvarchar](1000),");
            strSqlD.Append(" [SignInSay] [nvarchar](1000),");
            strSqlD.Append(" [QInAddress] [nvarchar](1000),");
            strSqlD.Append(" [QInImage] [nvarchar](1000),");
            strSqlD.Append(" [SignOut] [nvarchar](1000),");
            strSqlD.Append(" [SignOutState] [nvarchar](150),");
            strSqlD.Append(" [SignOutTimer] [nvarchar](150),");
            strSqlD.Append(" [SignOutSay] [nvarchar](1000),");
            strSqlD.Append(" [QWeek] [nvarchar](150),");
            strSqlD.Append(" [QDate] [nvarchar](150),");
            strSqlD.Append(" [QOutAddress] [nvarchar](150),");
            strSqlD.Append(" [QOutImage] [nvarchar](150));");
            SQLDBManger.getDbHelper(DBName).ExecuteSql(strSqlD.ToString());//生成数据表
                                                                            //执行insert语句
            string strInsert = @"insert into " + tableName + @"(id,LoginID,FullName,SignIn,SignInState,SignInTimer,
                           SignInSay,QInAddress,QInImage,SignOut,SignOutState,SignOutTimer,SignOutSay,QWeek,QDate,QOutAddress,QOutImage)  " + strSelect;
            // Copies the whole unpaged result into the scratch table; the total and the page are
            // then both read from that one copy, so they agree with each other.
            SQLDBManger.getDbHelper(DBName).Query(strInsert);
            //获得行数
            string strSelectCount = @"select count(id) from " + tableName + ";";
            DataTable dtCont = SQLDBManger.getDbHelper(DBName).Query(strSelectCount).Tables[0];
            // The count comes back as a single cell and is parsed from its text form.
            recordCount = int.Parse(dtCont.Rows[0][0].ToString());
            // The ROW_NUMBER ordering repeats the ordering of strSelect, so Nid numbers rows
            // newest day first, then by sign-in and sign-out timer.
            strSelectCount = string.Format(@"select * from  (
                                select ROW_NUMBER()over(order by QDate desc, SignInTimer desc,SignOutTimer desc) Nid,
                                 id, LoginID,FullName,
                                 SignIn,SignInState,SignInTimer, SignInSay,QInAddress,QInImage,SignOut,SignOutState,SignOutTimer,SignOutSay,QWeek,QDate,QOutAddress,QOutImage from {2}
                                 ) t where t.Nid between {0} and {1}", page + 1, page + pageSize, tableName);
            dtCont = SQLDBManger.getDbHelper(DBName).Query(strSelectCount.ToString()).Tables[0];
            // The scratch table is dropped once the page has been read into dtCont.
            SQLDBManger.getDbHelper(DBName).ExecuteSql(" drop table " + tableName + ";");
            return dtCont;
        }

        /// <summary>
        /// Builds the same attendance filters and query as GetPunchListByUser and returns every
        /// matching row in one table without paging, without a scratch table and without the
        /// generated id column.
        /// </summary>
        public override DataTable GetExcelPunchListByUser(string aLoginID, string aStrDate, string aEndDate, string aType, string order, string DBName)
        {
            // YM, strbLogin, strDate, strDate2 and date are built exactly as in
            // GetPunchListByUser; a change to the filter logic there must be repeated here for the
            // two results to agree.
            string YM = DateTime.Parse(string.IsNullOrEmpty(aStrDate) ? DateTime.Now.ToShortDateString() : aStrDate).ToString("yyyy-MM");
            string date = "";
            //重要代码开始
            StringBuilder strbLogin = new StringBuilder();
            if (string.IsNullOrEmpty(aLoginID))
            {
                strbLogin.Append("  and   1=1 ");//如果为空选择，所有
            }
            else
            {
                strbLogin.AppendFormat(" and  Belrator_User.LoginID = '{0}'", SqlText(aLoginID));//否则选择登签的那个
            }
            StringBuilder strDate = new StringBuilder();
            StringBuilder strDate2 = new StringBuilder();
            // Month mode: requires both sign-in and sign-out when a start date is given and leaves
            // out the dates GETdAY returns for type "2".
            if (aType == "0")
            {
                if (!string.IsNullOrEmpty(aStrDate))
                {
                    strbLogin.Append(" and SignIn is not null and SignOut is not null");
                    string[] YMs = aStrDate.ToString().Split('-');
                    Int32 year = Int32.Parse(YMs[0]);
                    Int32 month = Int32.Parse(YMs[1]);
                    strDate.AppendFormat(" and Year(belrator_userkaoqin.date) = '{0}' and Month(belrator_userkaoqin.date) = '{1}' and belrator_userkaoqin.State=0 and signoutdt.SignOutState=0", year, month);
                    strDate2.AppendFormat(" and Year(belrator_userkaoqin.date) = '{0}' and Month(belrator_userkaoqin.date) = '{1}' and belrator_userkaoqin.State=0 and signindt.SignInState=0", year, month);
                }
                date = "  ";
                DataTable odata = GETdAY("2", YM, DBName);
                if (odata.Rows.Count > 0)
                {
                    for (int i = 0; i < odata.Rows.Count; i++)
                    {
                        date = date + " and   QDate !=   '" + odata.Rows[i]["KaoqinDate"].ToString() + "'   ";
                    }
                }
            }
            else if (aType == "1")
            {
                // Day or range mode, built as in GetPunchListByUser.
                if (!string.IsNullOrEmpty(aStrDate) && !string.IsNullOrEmpty(aEndDate))
                {
                    strDate.AppendFormat(" and belrator_userkaoqin.date >= '{0}' and belrator_userkaoqin.date <= '{1}' ", SqlText(aStrDate), SqlText(aEndDate));
                    strDate2.AppendFormat(" and belrator_userkaoqin.date >= '{0}' and belrator_userkaoqin.date <= '{1}' ", SqlText(aStrDate), SqlText(aEndDate));
                }
                else if (!string.IsNullOrEmpty(aStrDate))
                {
                    strDate.AppendFormat(" and belrator_userkaoqin.date = '{0}'", SqlText(aStrDate));
                    strDate2.AppendFormat(" and belrator_userkaoqin.date = '{0}'", SqlText(aStrDate));
                }
            }
            // Wrapping the query in an outer select lets the final ORDER BY apply to the merged
            // and user-joined rows as a whole.
            string strSelect = string.Format(@"select * from (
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
                            ) t order by QDate desc, SignInTimer desc,SignOutTimer desc ", strDate, strDate2, strbLogin, date);
            //重要代码结束
            return SQLDBManger.getDbHelper(DBName).Query(strSelect).Tables[0];
        }

        /// <summary>
        /// Returns the rows of belrator_userkaoqindate with the given type whose KaoqinDate starts
        /// with month. In SQL Server, SUBSTRING with start 0 and length 8 yields the first seven
        /// characters, the length of a "yyyy-MM" prefix.
        /// </summary>
        public DataTable GETdAY(string TYPE, string month, string DBName)
        {
            return SQLDBManger.getDbHelper(DBName).Query(" SELECT * FROM belrator_userkaoqindate WHERE  type='" + SqlText(TYPE) + "' and substring( KaoqinDate,0,8)='" + SqlText(month) + "'  ").Tables[0];
        }

        /// <summary>
        /// Returns true for every edition name.
        /// </summary>
        public override bool IsOrStopBranch(string EditionName)
        {
            return true;
        }

        /// <summary>
        /// Counts the system settings rows whose TypeName is 'UserPower' and whose TypeValues
        /// equals the literal in the query, and returns column 0 of the result as text through
        /// sqltoname.
        /// </summary>
        public override string IsDealerUserPower(string DBName)
        {
            string strSql = @"  Select COUNT(*) From Belrator_DealersSysdata where TypeName='UserPower' and TypeValues='是'";

            return SQLDBManger.getDbHelper(DBName).sqltoname(strSql, 0);
        }

        /// <summary>
        /// Lists dealer accounts other than SysType '8' and not marked deleted. Every selected
        /// column comes from the dealer table; the joins add none, but a dealer row repeats once
        /// per matching LoginUser and Employee pair.
        /// </summary>
        public override DataTable GetDealerEditionTableList(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"select A.Num,A.SysType,A.LoginID,a.Btypeid,a.Btypename, a.loginusername,a.loginuserid,A.LoginName,a.TypeID_ TypeID_,a.FullName FullName,A.IsStop,A.WeiXinIsStop,a.loginset,A.PassWord,A.Comment
                                   From Belrator_DealersUser A  left join  LoginUser B on  A.TypeID_ = B.ETypeID left join Employee C on  C.TypeID = B.ETypeID where SysType <> '8' and a.deleted != '1'");

            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
            return dt;
        }

        /// <summary>
        /// Flips the loginset flag: the caller passes the current value and the opposite one is
        /// written. Any value other than "0" or "1" leaves the builder empty, and empty command
        /// text is passed on. Returns the count from ExcueNoQuery.
        /// </summary>
        public override int DealerLoginSet(string loginid, string loginset, string DBName)
        {
            StringBuilder strSql = new StringBuilder();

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
        /// Flips IsStop the same way DealerLoginSet flips loginset, returning the count from
        /// ExcueNoQuery.
        /// </summary>
        public override int DealerIsStop(string loginid, string isstop, string DBName)
        {
            StringBuilder strSql = new StringBuilder();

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
        /// Deletes a dealer row matched by both LoginID and num, and in the same batch all limit
        /// rows keyed by that login id. The limit rows are keyed by login id because
        /// InsertDealerUsers writes UserCode into both LoginID and the limit TypeID_.
        /// </summary>
        public override int DelDealerEditions(string num, string loginid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();

            strSql.Append("delete from Belrator_DealersUser where LoginID='" + SqlText(loginid) + "' and num='" + SqlText(num) + "'");

            strSql.Append(" DELETE FROM Belrator_DealersUserLimit WHERE TypeID_='" + SqlText(loginid) + "'");

            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        /// <summary>
        /// Returns leaf customers (soncount '0') that no dealer account already uses as its
        /// Btypeid, narrowed by the class list in customerid. The columns usercode, bfullname and
        /// btypeid are what InsertDealerUsers later reads from each row.
        /// </summary>
        public override DataTable GetCustomerById(string customerid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            string newStrWhere = string.Empty;
            string[] ustrWhere = new string[0];

            // customerid is a ';'-separated list of entries, and only the part of each entry
            // before the first ',' is used. With no list at all the condition becomes "1=1", which
            // selects every leaf customer.
            if (!string.IsNullOrEmpty(customerid))
            {
                ustrWhere = customerid.Split(';');
            }
            else
            {
                newStrWhere = " 1=1 or";
            }
            for (int i = 0; i < ustrWhere.Length; i++)
            {
                string[] data = ustrWhere[i].Split(',');

                // The code "00000" selects customers whose sonnum is '0'; any other code matches
                // type ids that begin with it. An empty entry, as from an input of ";", gives
                // "like '%'", which matches every type id.
                if (data[0] == "00000")
                {
                    newStrWhere += " c.sonnum='0' or";
                }
                else
                {
                    newStrWhere += " c.typeid like '" + SqlText(data[0]) + "%' or";
                }

            }

            // Each condition ends with " or", and removing the last two characters drops the final
            // "or". Example: "001,A;00000" becomes " c.typeid like '001%' or c.sonnum='0' ".
            newStrWhere = newStrWhere.Remove(newStrWhere.Length - 2, 2);

            strSql.Append(" select c.parid,c.typeid btypeid,c.fullname bfullname,c.usercode,c.area address  from btype c left join AreaType on  c.AreaTypeID=AreaType.typeId ");
            strSql.Append(" left join  Belrator_CustomerUnionType ct on ct.BTypeid=c.typeid left join   Belrator_CustomerSetType typee on typee.TypeId_=ct.TypeID ");
            // The joins to area, union type, set type and latitude tables add no selected columns
            // but can repeat a customer once per match.
            strSql.Append(" left join Belrator_Latitude la on la.Btypeid=c.typeid where c.soncount='0' ");
            strSql.Append(" and c.typeid not in(select Btypeid From Belrator_DealersUser WHERE Btypeid is not null)   and(" + newStrWhere + ")");

            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// For each row, inserts one dealer account and gives it a fresh copy of the default
        /// limits. All rows go to the database as a single batch, and the method returns the count
        /// ExcueNoQuery reports for it. An empty table sends empty command text.
        /// </summary>
        public override int InsertDealerUsers(DataTable dt, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Column lookups by name fall back to a match that ignores case, so "UserCode" and
            // "Bfullname" find the usercode and bfullname columns that GetCustomerById returns.
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // The seventeen values follow this column list in order. The account starts
                    // with loginset '1', IsStop '0' and deleted '0', and UserCode becomes LoginID.
                    // TypeID_ and loginuserid stay empty until SetDealerProducer and
                    // SetNextDealerUsers fill them.
                    strSql.Append("Insert Into Belrator_DealersUser(loginset,isstop,deleted, SysType,LoginID,LoginName,TypeID_,FullName,PassWord,ETypeID_,EFullName,Comment,xiwamaxtime,Btypeid,Btypename,loginuserid,loginusername) ");
                    strSql.Append(" Values('1','0','0','',");
                    strSql.Append("  '" + SqlText(dt.Rows[i]["UserCode"].ToString()) + "',");
                    strSql.Append("  '" + SqlText(dt.Rows[i]["Bfullname"].ToString()) + "',");
                    strSql.Append("  '',");
                    strSql.Append("  '',");
                    strSql.Append("  '',");
                    strSql.Append("  '', ");
                    strSql.Append("  '',");
                    strSql.Append("  '',");
                    // xiwamaxtime receives the time of insertion as "yyyy-MM-dd HH:mm:ss".
                    strSql.Append("'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "', ");
                    strSql.Append("'" + SqlText(dt.Rows[i]["btypeid"].ToString()) + "',");
                    strSql.Append("'" + SqlText(dt.Rows[i]["Bfullname"].ToString()) + "' ,");
                    strSql.Append("'', ");
                    strSql.Append("''     ) ;");
                    // Clearing the limit rows before copying makes a repeated UserCode end with
                    // one set of limits, not two.
                    strSql.Append("Delete From Belrator_DealersUserLimit where TypeID_='" + SqlText(dt.Rows[i]["UserCode"].ToString()) + "'; ");
                    strSql.Append("Insert Into Belrator_DealersUserLimit(TypeID_,Sort,SortName,LimitType,LimitName,LimitValue,Comment) ");
                    // Copies every row of the Belrator_DealersUserLimittype table, keyed by the
                    // new account's login id.
                    strSql.Append("Select '" + SqlText(dt.Rows[i]["UserCode"].ToString()) + "',Sort,SortName,LimitType,LimitName,LimitValue,Comment From Belrator_DealersUserLimittype; ");

                }
            }

            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        /// <summary>
        /// Assigns the given id and name, as both ETypeID_/EFullName and loginuserid/loginusername,
        /// to every dealer row whose loginuserid is still empty. Rows that already have a value are
        /// not changed, so running it twice only affects rows added since.
        /// </summary>
        public override int SetNextDealerUsers(string id, string name, string DBName)
        {
            StringBuilder strSql = new StringBuilder();

            strSql.Append(" update  Belrator_DealersUser set   ETypeID_='" + SqlText(id) + "',EFullName='" + SqlText(name) + "',loginuserid='" + SqlText(id) + "',loginusername='" + SqlText(name) + "' where  loginuserid='' ");

            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        /// <summary>
        /// Assigns TypeID_ and FullName to every dealer row other than SysType '8' whose TypeID_ is
        /// still empty, and returns the number of rows changed.
        /// </summary>
        public override int SetDealerProducer(string btypeid, string fullname, string DBName)
        {
            StringBuilder strSql = new StringBuilder();

            strSql.Append(" update  Belrator_DealersUser set   TypeID_='" + SqlText(btypeid) + "',FullName='" + SqlText(fullname) + "'  where TypeID_=''  AND SysType!='8' ");

            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        /// <summary>
        /// Updates the non-deleted dealer row whose loginid equals the LoginName argument. Mapping:
        /// clientid and clientname go to Btypeid and Btypename, empid and empname to loginuserid
        /// and Loginusername, salid and salname to Typeid_ and fullname, plus password and comment.
        /// Returns the changed-row count.
        /// </summary>
        public override int UpdateDealerUserRights(string LoginName, string empid, string empname, string salid, string salname, string clientid, string clientname, string password, string comment, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Format(@" Update Belrator_DealersUser Set Btypename='{0}',
                                              Btypeid='{1}',Loginusername='{2}',loginuserid='{3}',
                                              fullname='{4}',Typeid_='{5}',password='{6}',comment='{7}' 
                                               where loginid='{8}' and deleted='0'", SqlText(clientname), SqlText(clientid), SqlText(empname), SqlText(empid), SqlText(salname), SqlText(salid), SqlText(password), SqlText(comment), SqlText(LoginName)));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
    }
}
