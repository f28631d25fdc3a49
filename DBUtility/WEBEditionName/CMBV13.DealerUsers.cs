/*
 * Stores and reads promotion rules, staff attendance sign-in and sign-out records, dealer accounts
 * and customer lists for one edition of the database layer. Every method builds SQL text by string
 * formatting and runs it through the helper that DBManager.SQLDBManger.getDbHelper returns for the
 * DBName it is given, so the same code can serve any configured database. Text values go through
 * EscapeSql and column names go through QuoteIdentifier before they are placed in the SQL. The
 * paged readers share one convention: page is a row offset rather than a page index, and they
 * return rows page+1 through page+pageSize.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Web;
using Model;
namespace DBUtility.WEBEditionName
{
    public partial class CMBV13 : BaseWEBEditionName
    {
        /// <summary>
        /// Wraps a column name in square brackets and doubles any closing bracket inside it, so
        /// that the name is read as a single identifier. Null stays null.
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            // Example: the name a]b becomes [a]]b], and Qty becomes [Qty].
            return name == null ? null : "[" + name.Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Returns one page of type 1 promotion rules that are neither deleted nor stopped, and
        /// sets counts to the number of rules that match the same filters. LD dates limit the date
        /// part of CreateDate, and CX dates limit StartDate. Empty arguments add no filter.
        /// </summary>
        public override DataTable GetPromoGive(string ptypeId, string strDateLD, string endDateLD, string strDateCX, string endDateCX, int pageSize, int page, ref int counts, string DBName)
        {
            string where = string.Empty;


            // The product filter works on the joined Belrator_PromoPtype rows before grouping, so
            // a rule matches when any one of its product rows has this PtypeID.
            if (!string.IsNullOrEmpty(ptypeId))
            {
                where += string.Format(" and pp.PtypeID='{0}'", EscapeSql(ptypeId));
            }

            // The CAST to date drops the time of day from CreateDate, so a rule created late on
            // the end date still passes the <= test.
            if (!string.IsNullOrEmpty(strDateLD))
            {
                where += string.Format("  and CAST(data.CreateDate as date)>='{0}'", EscapeSql(strDateLD));
            }
            if (!string.IsNullOrEmpty(endDateLD))
            {
                where += string.Format("  and CAST(data.CreateDate as date)<='{0}'", EscapeSql(endDateLD));
            }

            // StartDate is compared as stored, with no CAST, unlike the CreateDate filters above.
            if (!string.IsNullOrEmpty(strDateCX))
            {
                where += string.Format(" and data.StartDate>='{0}'", EscapeSql(strDateCX));
            }
            if (!string.IsNullOrEmpty(endDateCX))
            {
                where += string.Format(" and data.StartDate<='{0}'", EscapeSql(endDateCX));
            }
            // GROUP BY turns the fan-out from the rule list and the left joins into one row per
            // rule, and No numbers those rows by billcode. With page=20 and pageSize=10, rows with
            // No 21 to 30 are kept, and Nid numbers them again from 1 within the page.
            string sql = string.Format(@"select row_number() over(order by billcode)Nid,* from (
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
                                        order by billcode ", where, (page + 1), (page + pageSize));
            // Uses the same joins, filters and grouping as the page query, without row numbers, so
            // that counts matches the rows the page query can return. A change to one query has to
            // be copied to the other.
            string sqlCount = string.Format(@"select COUNT(*) from (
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
                                        ) t  ", where);
            // The count runs first and goes into the ref parameter. COUNT(*) comes back as an int,
            // so the cast unboxes it directly.
            counts = (int)DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlCount);
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }
        /// <summary>
        /// Has no WHERE clause, so it writes qty into every row of PromoPtype_List. It returns true
        /// when the helper reports at least one affected row.
        /// </summary>
        public override bool SetQty(string qty, string DBName)
        {
            string sql = string.Format(@"update PromoPtype_List set qty='{0}' ", EscapeSql(qty));
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }

        /// <summary>
        /// 设置PromoPtype_List表
        /// </summary>
        /// <param name="typeid"></param>
        /// <param name="fieldValue"></param>
        /// <param name="fieldName"></param>
        /// <param name="fieldValue2"></param>
        /// <param name="fieldName2"></param>
        /// <returns></returns>
        public override bool SetPromoptype_List(string typeid, string fieldValue, string fieldName, string fieldValue2, string fieldName2, string DBName)
        {
            // The first statement always runs. It sets one column, chosen by the caller and quoted
            // by QuoteIdentifier, for the rows whose TypeId_ equals typeid.
            string sql = string.Format(@" update PromoPtype_List set {1}='{2}' where TypeId_='{0}';", EscapeSql(typeid), QuoteIdentifier(fieldName), EscapeSql(fieldValue));
            // The second column is written only when fieldValue2 has text. Both statements go to
            // the helper as one batch ending in semicolons.
            if (!string.IsNullOrEmpty(fieldValue2))
            {
                sql += string.Format(@" update PromoPtype_List set {1}='{2}' where TypeId_='{0}';", EscapeSql(typeid), QuoteIdentifier(fieldName2), EscapeSql(fieldValue2));
            }
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }
        /// <summary>
        /// 保存
        /// </summary>
        /// <returns></returns>
        public override bool AddSavePromoGive(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname, string rsRemark, string billNid, string billnumberId, string loginid, string DBName)
        {
            // Child rows are written before the header row. These four helpers each receive only
            // billnumberId and DBName.
            SavePromoRule_list(billnumberId, DBName);
            SavePromoStock(billnumberId, DBName);
            SavePromoBtype(billnumberId, DBName);
            SavePromoEmploee(billnumberId, DBName);

            // check is a comma-separated list of promotion days. Its element count becomes
            // PromoDays and the raw text is stored as well. For example, the text 1,3,5 gives 3.
            // An empty string still gives a count of 1.
            string[] arr = check.Split(',');
            // Values are inserted by position with no column list, so their order must match the
            // table's column order. The order follows GetPromoGive's select list: BillNumberID,
            // BillCode, PromoName, the literal '1' where PromoType sits, Loginid, the creation
            // date, and so on. SavePromoPtype runs while the arguments are being evaluated, after
            // the four helpers above, and its return value fills the PromoPtypeQty position. The
            // creation date is ToShortDateString with slashes changed to dashes, so its layout
            // depends on the current culture.
            string sql = string.Format(@"insert into Belrator_PromoRule values(
		                                '{0}','{1}','{2}','1','{3}',
		                                '{4}','{5}','{6}','{7}','{8}',
		                                '{9}','{10}','{11}','{12}','0','0','1','1','1','1','','','','','','{13}'
		                                )", EscapeSql(billnumberId), EscapeSql(billNid), EscapeSql(txtbfullname), EscapeSql(loginid), DateTime.Now.ToShortDateString().Replace("/", "-"), EscapeSql(pmStartDate), EscapeSql(pmEndDate), arr.Length, EscapeSql(check), EscapeSql(strdatename), EscapeSql(enddatename), SavePromoPtype(billnumberId, DBName).ToString(), EscapeSql(rsRemark), DateTime.Now, DBName);
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }
        /// <summary>
        /// 编辑
        /// </summary>
        /// <returns></returns>
        public override bool EditSavePromoGive(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname, string rsRemark, string billNid, string billnumberId, string loginid, string DBName)
        {
            // Deletes every child row of the bill in one batch before the save helpers rebuild
            // them. Without this step, each edit would add a second copy of the lists. The header
            // row is kept, and the affected count of this batch is not checked.
            string delSql = string.Format(@"delete belrator_PromoEtype where BillNumberID='{0}';
                                         delete Belrator_PromoRule_list where BillNumberID='{0}'; 
                                         delete Belrator_PromoPtype where BillNumberID='{0}';
                                         delete Belrator_PromoStock where BillNumberID='{0}';
                                         delete belrator_PromoBtype where BillNumberID='{0}';", EscapeSql(billnumberId));
            DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(delSql);

            // These calls must follow the delete above. Their order matches AddSavePromoGive.
            SavePromoRule_list(billnumberId, DBName);
            SavePromoStock(billnumberId, DBName);
            SavePromoBtype(billnumberId, DBName);
            SavePromoEmploee(billnumberId, DBName);

            string[] arr = check.Split(',');
            // Updates only the editable header fields. BillCode, Loginid, CreateDate and PromoType
            // keep their stored values. PromoDays and PromoPtypeQty are worked out the same way as
            // in AddSavePromoGive, and SavePromoPtype again runs during argument evaluation.
            string sql = string.Format(@"update Belrator_PromoRule set 
                                            PromoName='{0}',PromoDayDetail='{1}',PromoDays='{2}',
                                            StartDate='{3}',EndDate='{4}',StartTime='{5}',
                                            EndTime='{6}',Commet='{7}',PromoPtypeQty='{8}' 
                                            where BillNumberID='{9}'", EscapeSql(txtbfullname), EscapeSql(check), arr.Length, EscapeSql(pmStartDate), EscapeSql(pmEndDate), EscapeSql(strdatename), EscapeSql(enddatename), EscapeSql(rsRemark), SavePromoPtype(billnumberId, DBName).ToString(), EscapeSql(billnumberId));
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }
        /// <summary>
        /// 员工签到
        /// </summary>
        /// <param name="aLoginID"></param>
        /// <param name="aStrDate"></param>
        /// <param name="aEndDate"></param>
        /// <param name="aType"></param>
        /// <returns></returns>
        public override DataTable GetPunchListByUser(string aLoginID, string aStrDate, string aEndDate, string aType, int pageSize, int page, ref int recordCount, string order, string DBName)
        {
            // month is yyyy-MM, taken from aStrDate or from today when aStrDate is empty. It
            // chooses which type 2 dates GETdAY returns for exclusion. aStrDate must parse as a
            // date whenever it is given, even for type 1.
            string month = System.DateTime.Parse(string.IsNullOrEmpty(aStrDate) ? System.DateTime.Now.ToShortDateString() : aStrDate).ToString("yyyy-MM");//月份
            string aEmpty = "";
            System.Text.StringBuilder strWhere = new System.Text.StringBuilder();
            // Without a login ID the filter is a no-op 1=1, so every user who is not deleted is
            // listed.
            if (string.IsNullOrEmpty(aLoginID))
            {
                strWhere.Append("  and   1=1 ");
            }
            else
            {
                strWhere.AppendFormat(" and  Belrator_User.LoginID = '{0}'", EscapeSql(aLoginID));
            }

            System.Text.StringBuilder strIn = new System.Text.StringBuilder();
            System.Text.StringBuilder strOut = new System.Text.StringBuilder();


            #region
            // Type "0" is the month view. When aStrDate is given, it keeps only days with both a
            // sign-in and a sign-out whose states are 0, in the year and month of aStrDate.
            if (aType == "0")
            {
                if (!string.IsNullOrEmpty(aStrDate))
                {
                    strWhere.Append(" and SignIn is not null and SignOut is not null");
                    // aStrDate must be dash-separated with year first and month second. Parts 0
                    // and 1 are parsed as integers, and a value with no dash throws here.
                    string[] strs = aStrDate.ToString().Split('-');
                    int year = int.Parse(strs[0]);
                    int month2 = int.Parse(strs[1]);
                    // strIn is used in the sign-in half of the union and tests the matched
                    // sign-out's state. strOut is used in the sign-out half and tests the matched
                    // sign-in's state. In this way, both halves demand the same pair of states.
                    strIn.AppendFormat(" and Year(belrator_userkaoqin.date) = '{0}' and Month(belrator_userkaoqin.date) = '{1}' and belrator_userkaoqin.State=0 and signoutdt.SignOutState=0", year, month2);
                    strOut.AppendFormat(" and Year(belrator_userkaoqin.date) = '{0}' and Month(belrator_userkaoqin.date) = '{1}' and belrator_userkaoqin.State=0 and signindt.SignInState=0", year, month2);
                }

                // Starts as spaces, so the {3} slot always gets a string, even when no dates are
                // excluded.
                aEmpty = "  ";
                // Every type 2 date returned for the month adds a QDate != condition, which drops
                // attendance rows on those days from the month view.
                DataTable dt1 = GETdAY("2", month, DBName);
                if (dt1.Rows.Count > 0)
                {
                    for (int i = 0; i < dt1.Rows.Count; i++)
                    {
                        aEmpty = aEmpty + " and   QDate !=   '" + dt1.Rows[i]["KaoqinDate"].ToString() + "'   ";
                    }
                }
            }
            else if (aType == "1")
            {
                // Type "1" filters by day. With both dates it uses an inclusive range, and with
                // only a start date it uses that single day. With only an end date, or with any
                // other aType, no date filter is added.
                if (!string.IsNullOrEmpty(aStrDate) && !string.IsNullOrEmpty(aEndDate))
                {
                    strIn.AppendFormat(" and belrator_userkaoqin.date >= '{0}' and belrator_userkaoqin.date <= '{1}' ", EscapeSql(aStrDate), EscapeSql(aEndDate));
                    strOut.AppendFormat(" and belrator_userkaoqin.date >= '{0}' and belrator_userkaoqin.date <= '{1}' ", EscapeSql(aStrDate), EscapeSql(aEndDate));
                }
                else if (!string.IsNullOrEmpty(aStrDate))
                {
                    strIn.AppendFormat(" and belrator_userkaoqin.date = '{0}'", EscapeSql(aStrDate));
                    strOut.AppendFormat(" and belrator_userkaoqin.date = '{0}'", EscapeSql(aStrDate));
                }
            }

            #endregion
            // The first half of the union takes each sign-in (signtype 1) with the sign-out of the
            // same login and date. The second half takes each sign-out with its matching sign-in.
            // UNION merges the two copies of a complete pair into one row. Unpaired records keep
            // nulls on the missing side, which isnull turns into state '3'. Because Belrator_User
            // is left-joined, users with no records also appear, with state '3' on both sides.
            // newid() fills the id column of the work table.
            string sql = string.Format(@" select newid(), Belrator_User.LoginID,loginname FullName,ff.SignIn,isnull(SignInState,'3') SignInState,SignInTimer,SignInSay  ,QInAddress,QInImage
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
                            Belrator_User.LoginID is not null and Belrator_User.LoginID !=''    and Belrator_User.deleted=0     {2}    {3} order by QDate desc, SignInTimer desc,SignOutTimer desc ", strIn, strOut, strWhere, aEmpty);

            StringBuilder str = new StringBuilder();
            // A Guid in "N" format, 32 hex digits with no dashes, gives each call its own work
            // table name, so calls running at the same time do not share rows.
            string tabName = "recorKaoQin_" + Guid.NewGuid().ToString("N");
            string tab = "Select Count(*) From sysobjects where name='" + tabName + "'";
            // Drops any table of that name that already exists in sysobjects before creating it.
            // The count is compared as the text "1".
            if (DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(tab).ToString() == "1")
            {
                str = new StringBuilder();
                str.Append(" drop table " + tabName + ";");
                DBManager.SQLDBManger.getDbHelper(DBName).ExecuteSql(str.ToString());
            }

            // Every column is nvarchar, so the dates, times and states copied from the query are
            // held as text in the work table.
            str = new StringBuilder();
            str.Append(" CREATE TABLE " + tabName + "( ");

            str.Append(" [id] [nvarchar](150),");
            str.Append(" [LoginID] [nvarchar](150),");
            str.Append(" [FullName] [nvarchar](150),");
            str.Append(" [SignIn] [nvarchar](150),");
            str.Append(" [SignInState] [nvarchar](1000),");
            str.Append(" [SignInTimer] [nvarchar](1000),");
            str.Append(" [SignInSay] [nvarchar](1000),");
            str.Append(" [QInAddress] [nvarchar](1000),");
            str.Append(" [QInImage] [nvarchar](1000),");
            str.Append(" [SignOut] [nvarchar](1000),");
            str.Append(" [SignOutState] [nvarchar](150),");
            str.Append(" [SignOutTimer] [nvarchar](150),");
            str.Append(" [SignOutSay] [nvarchar](1000),");
            str.Append(" [QWeek] [nvarchar](150),");
            str.Append(" [QDate] [nvarchar](150),");
            str.Append(" [QOutAddress] [nvarchar](150),");
            str.Append(" [QOutImage] [nvarchar](150));");
            DBManager.SQLDBManger.getDbHelper(DBName).ExecuteSql(str.ToString());

            // The insert lists its columns in the same order as the select above, since the select
            // supplies them by position.
            string query = @"insert into " + tabName + @"(id,LoginID,FullName,SignIn,SignInState,SignInTimer,
                           SignInSay,QInAddress,QInImage,SignOut,SignOutState,SignOutTimer,SignOutSay,QWeek,QDate,QOutAddress,QOutImage)  " + sql;

            DBManager.SQLDBManger.getDbHelper(DBName).Query(query);

            // The total is counted before paging, so recordCount covers every matching row, not
            // only the rows on this page.
            string countSql = @"select count(id) from " + tabName + ";";
            DataTable dt = DBManager.SQLDBManger.getDbHelper(DBName).Query(countSql).Tables[0];
            recordCount = int.Parse(dt.Rows[0][0].ToString());
            // Numbers rows with the same ordering as the main query. With page=0 and pageSize=20,
            // Nid 1 to 20 are returned. The page is read before the work table is dropped on the
            // next line.
            countSql = string.Format(@"select * from  (
                                select ROW_NUMBER()over(order by QDate desc, SignInTimer desc,SignOutTimer desc) Nid,
                                 id, LoginID,FullName,
                                 SignIn,SignInState,SignInTimer, SignInSay,QInAddress,QInImage,SignOut,SignOutState,SignOutTimer,SignOutSay,QWeek,QDate,QOutAddress,QOutImage from {2}
                                 ) t where t.Nid between {0} and {1}", page + 1, page + pageSize, tabName);
            dt = DBManager.SQLDBManger.getDbHelper(DBName).Query(countSql.ToString()).Tables[0];
            DBManager.SQLDBManger.getDbHelper(DBName).ExecuteSql(" drop table " + tabName + ";");

            return dt;
        }
        /// <summary>
        /// 导出Excel
        /// </summary>
        /// <param name="aLoginID"></param>
        /// <param name="aStrDate"></param>
        /// <param name="aEndDate"></param>
        /// <param name="aType"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public override DataTable GetExcelPunchListByUser(string aLoginID, string aStrDate, string aEndDate, string aType, string order, string DBName)
        {
            string month = System.DateTime.Parse(string.IsNullOrEmpty(aStrDate) ? System.DateTime.Now.ToShortDateString() : aStrDate).ToString("yyyy-MM");//月份
            string aEmpty = "";
            System.Text.StringBuilder strWhere = new System.Text.StringBuilder();
            if (string.IsNullOrEmpty(aLoginID))
            {
                strWhere.Append("  and   1=1 ");
            }
            else
            {
                strWhere.AppendFormat(" and  Belrator_User.LoginID = '{0}'", EscapeSql(aLoginID));
            }

            System.Text.StringBuilder strIn = new System.Text.StringBuilder();
            System.Text.StringBuilder strOut = new System.Text.StringBuilder();


            #region
            if (aType == "0")
            {
                if (!string.IsNullOrEmpty(aStrDate))
                {
                    strWhere.Append(" and SignIn is not null and SignOut is not null");
                    string[] strs = aStrDate.ToString().Split('-');
                    int year = int.Parse(strs[0]);
                    int month2 = int.Parse(strs[1]);
                    strIn.AppendFormat(" and Year(belrator_userkaoqin.date) = '{0}' and Month(belrator_userkaoqin.date) = '{1}' and belrator_userkaoqin.State=0 and signoutdt.SignOutState=0", year, month2);
                    strOut.AppendFormat(" and Year(belrator_userkaoqin.date) = '{0}' and Month(belrator_userkaoqin.date) = '{1}' and belrator_userkaoqin.State=0 and signindt.SignInState=0", year, month2);
                }

                aEmpty = "  ";
                DataTable dt1 = GETdAY("2", month, DBName);
                if (dt1.Rows.Count > 0)
                {
                    for (int i = 0; i < dt1.Rows.Count; i++)
                    {
                        aEmpty = aEmpty + " and   QDate !=   '" + dt1.Rows[i]["KaoqinDate"].ToString() + "'   ";
                    }
                }
            }
            else if (aType == "1")
            {
                if (!string.IsNullOrEmpty(aStrDate) && !string.IsNullOrEmpty(aEndDate))
                {
                    strIn.AppendFormat(" and belrator_userkaoqin.date >= '{0}' and belrator_userkaoqin.date <= '{1}' ", EscapeSql(aStrDate), EscapeSql(aEndDate));
                    strOut.AppendFormat(" and belrator_userkaoqin.date >= '{0}' and belrator_userkaoqin.date <= '{1}' ", EscapeSql(aStrDate), EscapeSql(aEndDate));
                }
                else if (!string.IsNullOrEmpty(aStrDate))
                {
                    strIn.AppendFormat(" and belrator_userkaoqin.date = '{0}'", EscapeSql(aStrDate));
                    strOut.AppendFormat(" and belrator_userkaoqin.date = '{0}'", EscapeSql(aStrDate));
                }
            }

            #endregion
            // The outer select * exists so that the final ORDER BY applies to the whole filtered
            // union.
            string sql = string.Format(@"select * from (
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
                            ) t order by QDate desc, SignInTimer desc,SignOutTimer desc ", strIn, strOut, strWhere, aEmpty);

            return DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }
        /// <summary>
        /// Reads rows of belrator_userkaoqindate for one type whose KaoqinDate falls in the given
        /// month.
        /// </summary>
        public DataTable GETdAY(string TYPE, string month, string DBName)
        {
            // In SQL Server, SUBSTRING with start 0 and length 8 returns the first seven
            // characters. That is the yyyy-MM part of a date stored as text, which is compared
            // with the month argument.
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(" SELECT * FROM belrator_userkaoqindate WHERE  type='" + EscapeSql(TYPE) + "' and substring( KaoqinDate,0,8)='" + EscapeSql(month) + "'  ").Tables[0];
        }
        /// <summary>
        /// 2022年3月23日时调用 版本是否是 主页面样式不变
        /// </summary>
        /// <param name="EditionName"></param>
        /// <returns></returns>
        public override bool IsOrStopBranch(string EditionName)
        {
            bool i = false;
            switch (EditionName)
            {
                //总版本 : 101  102  103  105 106 107 110 120 125 126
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
                //在线版
                case "IxreDexOnline100":
                case "IxreDexOnline103":
                case "IxreDexOnline105":
                case "TellaVo120":
                case "TellaVo916":
                    {
                        i = true;
                        break;
                    }
            }
            return i;
        }

        /// <summary>
        /// 判断经销商是否给经销商权限分配(默认是)
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override string IsDealerUserPower(string DBName)
        {
            string str = "  Select COUNT(*) From Belrator_DealersSysdata where TypeName='UserPower' and TypeValues='是'";
            return DBManager.SQLDBManger.getDbHelper(DBName).sqltoname(str, 0);
        }
        /// <summary>
        /// 获取经销商账户
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetDealerEditionTableList(string DBName)
        {
            StringBuilder strb = new StringBuilder();
            // TypeID_ in the result is the login user's ETypeID, and FullName comes from Employee
            // through that ID. Both are null when no login user matches the account.
            strb.Append(@"select  A.Num,A.SysType,A.LoginID,A.LoginName,a.Btypeid,a.Btypename,a.loginusername,a.loginuserid,b.etypeid TypeID_,C.FullName,A.IsStop,A.WeiXinIsStop,a.loginset,A.PassWord,A.Comment
                        From Belrator_DealersUser A left join T_GBL_LoginUser B on A.TypeID_=B.ETypeID left join Employee C on C.TypeID=B.ETypeID where SysType<>'8' and A.TypeID_<>'00000' and a.deleted!='1'
                        order by A.Num");
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(strb.ToString()).Tables[0];
        }
        /// <summary>
        /// 经销商是否允许调电子价签价格 修改状态
        /// </summary>
        /// <param name="loginset"></param>
        /// <returns></returns>
        public override int DealerLoginSet(string loginid, string loginset, string DBName)
        {
            StringBuilder strb = new StringBuilder();
            if (loginset == "0")
            {
                strb.Append("update Belrator_DealersUser set loginset='1' where loginid='" + EscapeSql(loginid) + "'");
            }
            else if (loginset == "1")
            {
                strb.Append("update Belrator_DealersUser set loginset='0' where loginid='" + EscapeSql(loginid) + "'");
            }
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strb.ToString());
        }
        /// <summary>
        /// 经销商账户修改状态
        /// </summary>
        /// <param name="isstop"></param>
        /// <returns></returns>
        public override int DealerIsStop(string loginid, string isstop, string DBName)
        {
            StringBuilder strb = new StringBuilder();
            if (isstop == "0")
            {
                strb.Append("update Belrator_DealersUser set IsStop='1' where loginid='" + EscapeSql(loginid) + "'");
            }
            else if (isstop == "1")
            {
                strb.Append("update Belrator_DealersUser set IsStop='0' where loginid='" + EscapeSql(loginid) + "'");
            }
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strb.ToString());
        }
        /// <summary>
        /// 删除经销商账户信息
        /// </summary>
        /// <returns></returns>
        public override int DelDealerEditions(string num, string loginid, string DBName)
        {
            StringBuilder strb = new StringBuilder();
            strb.Append("delete from Belrator_DealersUser where LoginID='" + EscapeSql(loginid) + "' and num='" + EscapeSql(num) + "'");
            // Limit rows are matched on the login ID alone, not on num. They are removed even when
            // the first statement matched no account row.
            strb.Append(" DELETE FROM Belrator_DealersUserLimit WHERE TypeID_='" + EscapeSql(loginid) + "'");
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strb.ToString());
        }
        /// <summary>
        /// 查找客户分配供应商信息
        /// </summary>
        /// <returns></returns>
        public override DataTable GetCustomerById(string customerid, string DBName)
        {
            StringBuilder strb = new StringBuilder();
            string where = string.Empty;
            // customerid must not be null, because its Length is read here. When it is empty, the
            // array has length zero and the loop below does not run.
            string[] cusId = new string[customerid.Length];
            if (!string.IsNullOrEmpty(customerid))
            {
                cusId = customerid.Split(';');
            }
            else
            {
                where = " 1=1 or";
            }
            for (int i = 0; i < cusId.Length; i++)
            {
                // Each ;-separated item must be id,flag, or cc[1] throws. Flag 0 matches the ID as
                // a prefix. Any other flag adds a 0 after the ID first. For example, 0001,0;0002,1
                // gives typeid like '0001%' or typeid like '00020%'.
                string[] cc = cusId[i].Split(',');
                if (cc[1] == "0")
                {
                    where = where + " c.typeid like '" + EscapeSql(cc[0]) + "%' or";
                }
                else
                {
                    where = where + " c.typeid like '" + EscapeSql(cc[0]) + "0%' or";
                }

            }
            where = where.Remove(where.Length - 2, 2);


            // The prefix conditions are wrapped in parentheses so that their ORs cannot escape the
            // soncount and dealer-account tests joined by AND.
            strb.Append(" select c.typeid,c.fullname,c.usercode usercode,c.area address  from btype c left join AreaType on  c.AreaTypeID=AreaType.typeId left join  Belrator_CustomerUnionType ct on ct.BTypeid=c.typeid left join   Belrator_CustomerSetType typee on typee.TypeId_=ct.TypeID left join Belrator_Latitude la on la.Btypeid=c.typeid where c.soncount='0' and c.typeid not in(select Btypeid From Belrator_DealersUser WHERE Btypeid!='')  and(" + where + ")");
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(strb.ToString()).Tables[0];
        }

    }
}
