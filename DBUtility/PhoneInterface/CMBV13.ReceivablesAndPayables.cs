/*
 * Builds SQL text for a partner-ledger schema, runs it through the helper from
 * SQLDBManger.getDbHelper for the named database, and returns DataTables. The results are partner
 * payable and receivable totals, per-document payable and receivable lines with a running balance,
 * and planned customer visits split into visited and not visited. The two list methods call a
 * private builder twice with different judge codes: once for the period's lines and once for the
 * sum before the period. They then walk the lines to add balance columns. A separate routine
 * rebuilds price types and units, runs a stored procedure, and for typeid "2" copies master data
 * into SQLite tables one after another, stopping at the first failed copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using DBUtility.DBManager;
namespace DBUtility.PhoneInterface
{
    internal partial class CMBV13 : BasePhoneInterface
    {
        /// <summary>
        /// Doubles each single quote so the value stays inside a T-SQL string literal, e.g. a'b
        /// becomes a''b. Null comes back as null, and C# string concatenation turns that into
        /// nothing in the SQL text.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns each undeleted leaf partner (sonnum '0') with its receivable, payable and two
        /// pre-period totals, all summed from BType and cast to decimal(18,2). When the user lacks
        /// the all-partner right, partners come only from Belrator_BRight rows for this UserId, in
        /// both the outer list and the inner sum.
        /// </summary>
        public override DataTable GetBTypeAPTotalLinerReport(string DbName, string STypeID_, string BTypeID_, int j, string UserId, string BNum)
        {

            // BNum is passed by ref, so the BNum test below sees whatever getUserPower leaves in
            // it, not necessarily the caller's value.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();
            string from = "";
            string where = "";
            string b = "";
            string m = "";
            // "00000" means no partner filter. Any other id keeps that partner and everything
            // under it by code prefix, e.g. 00001 matches 00001 and 0000100002.
            if (BTypeID_ == "00000")
            {
                b = "  ";
            }
            else
            {
                b = " and B.typeId like '" + EscapeSql(BTypeID_) + "%' ";
            }
            if (UserId == "00000")
            {
                from = " BType B ";
                where = " where ";
            }

            // "1" lets the user see all partners. Otherwise the outer query starts from the rights
            // table, so only partners with a right row appear, and m keeps rows for this user. The
            // inner where joins BType to the same rights, so the sums cover the same partners.
            if (BNum == "1")
            {
                from = " BType B ";
                where = " where ";
            }
            else
            {
                from = "Belrator_BRight w left join BType B on w.RightID=b.TypeId  ";

                m = "  and w.Etypeid='" + EscapeSql(UserId) + "' ";
                where = " ,Belrator_BRight w where  w.RightID=BType.TypeID and w.Etypeid='" + EscapeSql(UserId) + "' and  ";
            }


            sb.Append(" Select B.typeId as BTypeID_,B.parid,B.sonnum as Sonnum, B.FullName as BTypeName,  ");
            sb.Append(" CASE WHEN Cast(BB.ARTotal as int)=BB.ARTotal THEN Cast(Cast(BB.ARTotal as decimal(18,2)) as  decimal(18,2))  ELSE Cast(Cast(BB.ARTotal as decimal(18,2)) as  decimal(18,2)) END as ARTotal ,  ");
            sb.Append("  CASE WHEN Cast(BB.APTotal as int)=BB.APTotal THEN Cast(Cast(BB.APTotal as decimal(18,2)) as  decimal(18,2)) ELSE Cast(Cast(BB.APTotal as decimal(18,2)) as  decimal(18,2)) END  as APTotal , ");
            sb.Append("  CASE WHEN Cast(BB.YPTotal as int)=BB.YPTotal THEN Cast(Cast(BB.YPTotal as decimal(18,2)) as  decimal(18,2)) ELSE Cast(Cast(BB.YPTotal as decimal(18,2)) as  decimal(18,2)) END  as YPTotal , ");
            sb.Append("  CASE WHEN Cast(BB.YRTotal as int)=BB.YRTotal THEN Cast(Cast(BB.YRTotal as decimal(18,2)) as  decimal(18,2)) ELSE Cast(Cast(BB.YRTotal as decimal(18,2)) as  decimal(18,2)) END  as YRTotal  ");
            // The inner query groups by typeId, so each partner's sums are its own row values. The
            // left join keeps a partner even when the inner query has no row for it, leaving its
            // totals NULL.
            sb.Append("  From " + from + " Left Join (  ");
            sb.Append("  Select typeId as BTypeID,Sum(ARTotal) as ARTotal,Sum(APTotal) as APTotal,Sum(preartotal) as YRTotal,Sum(preaptotal) as YPTotal "
                      + "  From Btype " + where + " Deleted='0' and typeId Like '%'  ");
            sb.Append("  Group By typeId ) BB  On BB.BTypeID =B.typeId  ");
            sb.Append(" Where B.Deleted='0' " + b + m + " and B.sonnum='0'  ");


            return SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dt);
        }


        /// <summary>
        /// Builds the payable query over voucher detail lines joined to their header, partner and
        /// voucher-type name. judge "0" returns lines dated from starttime to endtime inclusive.
        /// judge "1" returns one row with the sum of TOTAL for posted lines (period above '0')
        /// dated before starttime, which is the opening balance. Any other judge returns lines with
        /// no date limit.
        /// </summary>
        public DataTable GetCMyingfu(string DbName, string starttime, string endtime, string BTypeID_, string judge)
        {
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();
            string s1 = "";
            string s2 = "";
            string s3 = "";
            if (judge == "0")
            {
                // Dates are compared as text against d.[date], so starttime and endtime must use
                // the stored dates' format for the range to hold.
                s1 = " and '" + EscapeSql(starttime) + "' <= d.[date]  and '" + EscapeSql(endtime) + "' >= d.[date]  ";
            }
            else if (judge == "1")
            {
                // s2 and s3 wrap the whole detail select as derived table g, so one column list
                // serves both the line query and the sum.
                s2 = " select SUM(g.total) as nstotal from (";
                s1 = " and d.period>'0' and '" + EscapeSql(starttime) + "' > d.[date]";
                s3 = " )g";
            }



            sb.Append(" " + s2 + "   select  d.vchcode as BillNumberId, d.vchtype BillType, v.name as BillName , d.date BillDate,'' UserCode,'' FullName, d.redword, d.redold, ");

            sb.Append("  isnull(d.[number], '') as billcode, ");

            sb.Append("  isnull(d.[summary], '') as comment, ");

            sb.Append("  isnull(b.[typeid], '') as Btypeid, ");

            sb.Append(" isnull(b.[fullname], '') as Bfullname, ");


            // On the payable side the debit is shown as rectotal (paid) and the credit as
            // naddtotal (added). TOTAL is credit minus debit, so a credit of 50 with a debit of 20
            // gives 30.
            sb.Append(" cast( da.debittotal as  decimal(18,2)) as rectotal,cast( da.lendtotal as  decimal(18,2)) as  naddtotal, ");
            sb.Append(" -( da.debittotal - da.lendtotal ) as TOTAL, d.period, ");


            sb.Append("da.dlyorder, ");

            // Type 45 vouchers show an empty GatheringDate; all others show the header's value.
            sb.Append("  CASE d.vchtype when '45' THEN '' ELSE d.GatheringDate END as  GatheringDate  ");

            sb.Append(" from    dbo.DlyA da, ");
            sb.Append("     dlyndx as d, ");
            sb.Append("    btype as b ,Vchtype v ");
            sb.Append("  where   d.VchCode = da.VchCode and d.VchType=v.vchtype  ");
            // Lines whose debit and credit are both zero are dropped.
            sb.Append("   and b.typeID = da.BtypeID   and ( da.debittotal <> 0  or da.lendtotal <> 0  )");
            sb.Append("  and ( b.typeID = '%%' ");
            sb.Append("   or b.TypeID like '" + EscapeSql(BTypeID_) + "%' ");
            sb.Append("   ) " + s1 ?? "");
            // A line counts as payable if its account is mapped to AP_ID or TEMP_AP_ID in the
            // subject contrast table, or if it is a type 66 voucher with a non-zero debit.
            sb.Append("  and (da.atypeid in ( ");
            sb.Append("  select  atypeid ");
            sb.Append("  from    dbo.t_cw_subjectcontrast ");
            sb.Append("  where   ( 0 = 0	 ");
            sb.Append("     and projectnameen in ( 'AP_ID', 'TEMP_AP_ID' )   ");
            sb.Append("    ))  OR (D.vchtype='66'  AND da.debittotal!='0')  ) ");
            sb.Append("  " + s3 ?? "");
            dt = SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dt);

            return dt;
        }
        /// <summary>
        /// Returns the period's payable lines with two added columns. BeforeData holds the opening
        /// balance before starttime on every row, and nystotal holds the running balance after each
        /// row.
        /// </summary>
        public override DataTable GetPayableList(string DbName, string STypeID_, string starttime, string endtime, string BTypeID_)
        {
            DataTable Billdate = new DataTable();
            StringBuilder sb = new StringBuilder();

            Billdate = GetCMyingfu(DbName, starttime, endtime, BTypeID_, "0");
            // The columns are added only if missing, since DataTable.Columns.Add rejects a
            // duplicate name.
            if (!Billdate.Columns.Contains("BeforeData"))
            {
                Billdate.Columns.Add("BeforeData", typeof(decimal));
            }
            if (!Billdate.Columns.Contains("nystotal"))
            {
                Billdate.Columns.Add("nystotal", typeof(decimal));
            }
            decimal dd;
            dd = 0;
            decimal bdd;
            bdd = 0;
            DataTable dd1 = GetCMyingfu(DbName, starttime, endtime, BTypeID_, "1");
            // The sum query has no GROUP BY, so it yields one row even when nothing matches. SUM
            // then gives NULL, which reads as an empty string here and becomes an opening balance
            // of 0.
            if (dd1.Rows[0][0].ToString() != "")
            {
                dd = decimal.Parse(dd1.Rows[0][0].ToString());
            }
            else
            {
                dd = 0;
            }
            bdd = dd;
            // Rows are taken in the order the query returned them. Example: opening 100, then a
            // row with naddtotal 50 and rectotal 20 gives 130, then a row with rectotal 30 gives
            // 100. BeforeData stays 100 on both rows.
            foreach (DataRow rows in Billdate.Rows)
            {

                dd = dd + decimal.Parse(rows["naddtotal"].ToString()) - decimal.Parse(rows["rectotal"].ToString());
                rows["nystotal"] = dd;

                rows["BeforeData"] = bdd;
            }




            return Billdate;

        }

        /// <summary>
        /// Receivable counterpart of GetCMyingfu, with the same judge codes and date handling. Here
        /// debit is naddtotal, credit is rectotal and TOTAL is debit minus credit. Zero-amount
        /// lines are kept, and only accounts mapped to AR_ID qualify.
        /// </summary>
        public DataTable GetCmyingshou(string DbName, string starttime, string endtime, string BTypeID_, string judge)
        {
            DataTable dt = new DataTable();

            StringBuilder sb = new StringBuilder();
            string s1 = "";
            string s2 = "";
            string s3 = "";
            if (judge == "0")
            {
                s1 = " and '" + EscapeSql(starttime) + "' <= d.[date]  and '" + EscapeSql(endtime) + "' >= d.[date]  ";
            }
            else if (judge == "1")
            {
                s2 = " select SUM(g.total) as nstotal from (";
                s1 = " and d.period>'0' and '" + EscapeSql(starttime) + "' > d.[date]";
                s3 = " )g";
            }



            sb.Append(" " + s2 + "   select  d.vchcode as BillNumberId, d.vchtype BillType, v.name as BillName , d.date BillDate,'' UserCode,'' FullName, d.redword, d.redold, ");

            sb.Append("  isnull(d.[number], '') as  BillCode, ");

            sb.Append("  isnull(d.[summary], '') as comment, ");

            sb.Append(" isnull(b.[typeid], '') as Btypeid, ");

            sb.Append(" isnull(b.[fullname], '') as Bfullname, ");


            // A debit raises a receivable, so it is the added amount; a debit of 80 and a credit
            // of 30 give TOTAL 50.
            sb.Append("cast( da.debittotal as  decimal(18,2)) as naddtotal,cast( da.lendtotal as  decimal(18,2)) as rectotal, ");
            sb.Append(" cast(( da.debittotal - da.lendtotal ) as  decimal(18,2)) as TOTAL, d.period, ");


            sb.Append("da.dlyorder, ");

            sb.Append(" CASE d.vchtype when '45' THEN '' ELSE d.GatheringDate END as GatheringDate  ");

            sb.Append(" from    dbo.DlyA da, ");
            sb.Append("     dlyndx as d, ");
            sb.Append("    btype as b ,Vchtype v");
            sb.Append("  where   d.VchCode = da.VchCode and d.VchType=v.vchtype  ");
            sb.Append("   and b.typeID = da.BtypeID ");
            sb.Append("  and ( b.typeID = '%%' ");
            sb.Append("   or b.TypeID like '" + EscapeSql(BTypeID_) + "%' ");
            sb.Append("   ) " + s1 ?? "");
            sb.Append("  and da.atypeid in ( ");
            sb.Append("  select  atypeid ");
            sb.Append("  from    t_cw_subjectcontrast ");
            sb.Append("  where   ( 0 = 0	 ");
            sb.Append("     and projectnameen = 'AR_ID' ");
            sb.Append("    )) ");
            sb.Append("  " + s3 ?? "");


            return SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dt);


        }
        /// <summary>
        /// Same steps as GetPayableList over the receivable query. BeforeData holds the sum before
        /// starttime, and nystotal adds naddtotal and subtracts rectotal row by row, so debits
        /// raise the balance and credits lower it.
        /// </summary>
        public override DataTable GetReceivableList(string DbName, string STypeID_, string starttime, string endtime, string BTypeID_)
        {
            DataTable Billdate = new DataTable();

            Billdate = GetCmyingshou(DbName, starttime, endtime, BTypeID_, "0");
            if (!Billdate.Columns.Contains("BeforeData"))
            {
                Billdate.Columns.Add("BeforeData", typeof(decimal));
            }
            if (!Billdate.Columns.Contains("nystotal"))
            {
                Billdate.Columns.Add("nystotal", typeof(decimal));
            }
            decimal dd;
            dd = 0;
            decimal bdd;
            bdd = 0;
            // As in the payable list, the aggregate always returns one row, so Rows[0] exists; a
            // NULL sum becomes 0.
            DataTable dd1 = GetCmyingshou(DbName, starttime, endtime, BTypeID_, "1");
            if (dd1.Rows[0][0].ToString() != "")
            {
                dd = decimal.Parse(dd1.Rows[0][0].ToString());
            }
            else
            {
                dd = 0;
            }
            bdd = dd;
            foreach (DataRow rows in Billdate.Rows)
            {

                dd = dd + decimal.Parse(rows["naddtotal"].ToString()) - decimal.Parse(rows["rectotal"].ToString());
                rows["nystotal"] = dd;

                rows["BeforeData"] = bdd;
            }




            return Billdate;

        }

        /// <summary>
        /// 获取拜访已访客户
        /// </summary>
        /// <param name="ename"></param>
        /// <param name="edate"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override DataTable GetXuyifang(string ename, string edate, string DbName)
        {
            DataTable dt = new DataTable();
            string sqlstr = "";
            string Etypeid = "";
            string sqid = "";
            string sqid1 = "";
            // ename must not be null, since Trim is called on it. A blank ename leaves both
            // filters off and lists every employee.
            if (ename.Trim() != "")
            {
                Etypeid = " and a.ETypeid='" + EscapeSql(ename) + "'  ";
                sqid1 = " and  EmployeeID ='" + EscapeSql(ename) + "' ";
            }
            // Pairs each employee's planned customers for the day with that employee's sign-in
            // records for the same customer and day; both sides compare the first 11 characters of
            // their date text with edate. Pairs are grouped, so several sign-ins at one customer
            // give one row. Customer name, area as address, comment and TelAndAddress are then
            // joined on, NULL when the customer is missing from btype.
            sqlstr = @"      select ff.*,btype.fullname fullname,btype .Area address,BTYPE.comment COMMENT,Btype.TelAndAddress from ( SELECT a.etypeid,b.BtypeID,a.BillDate FROM (SELECT a.etypeid, b.Customerid,a.BillDate FROM Belrator_EmBaiCusPlan a,   Belrator_EmBaiCusPlan_list b WHERE a.billid=b.billid and SUBSTRING(a.billdate,1,11) ='" + EscapeSql(edate) + "' " + Etypeid + ") a,  (SELECT  EmployeeID,BtypeID,COUNT(*) Num,SUBSTRING(Time,1,11) datetime FROM Belrator_Signing WHERE BtypeID!='' and   SUBSTRING(Time,1,11)" +
                        " ='" + EscapeSql(edate) + "' " + sqid1 + "  group BY EmployeeID,BtypeID,SUBSTRING(Time,1,11) ) b    WHERE " +
"a.ETypeid=b.EmployeeID AND a.Customerid=b.BtypeID and b.datetime=SUBSTRING(a.BillDate,1,11)  GROUP BY a.etypeid,a.BillDate,b.BtypeID)ff left join    btype on btype.typeid =ff.BtypeID  ";
            return DBManager.SQLDBManger.getDbHelper(DbName).sql_table(sqlstr, dt);
        }
        /// <summary>
        /// 获取拜访未访客户
        /// </summary>
        /// <param name="ename"></param>
        /// <param name="edate"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override DataTable GetWeifang(string ename, string edate, string DbName)
        {
            DataTable dt = new DataTable();
            string sqlstr = "", sqid = "", sqid1 = "";
            string Etypeid = "",Etypeid2="";
            // Etypeid filters the plan header, while Etypeid2 and sqid1 filter the sign-in
            // records, all to the same employee.
            if (ename.Trim() != "")
            {
                Etypeid = " and aa.ETypeid ='" + EscapeSql(ename) + "' ";
                Etypeid2 = " and EmployeeID ='" + EscapeSql(ename) + "' ";
                sqid1 = " and  EmployeeID ='" + EscapeSql(ename) + "' ";
            }
            // This first query only chooses which main query runs: it checks whether the day has
            // any sign-in with a customer, for this employee or for all.
            string sqlstrif = " select BtypeID from Belrator_Signing where SUBSTRING([Time],1,11)='" + EscapeSql(edate) + "'  " + Etypeid2 + "  and btypeid!='' ";
            DataTable dtif = new DataTable();
            dtif = DBManager.SQLDBManger.getDbHelper(DbName).sql_table(sqlstrif.ToString(), dtif);
            // With sign-ins, customers signed in that day are removed, and the join to
            // Belrator_Signing keeps only employees with at least one sign-in on edate. Without
            // sign-ins, every planned customer is returned. Here the plan date is matched against
            // the whole BillDate, not its first 11 characters as in GetXuyifang.
            if (dtif.Rows.Count > 0)
            {
                if (dtif.Rows[0][0].ToString() != "")
                { sqlstr = @"      select c.Customerid,c.ETypeid,g.FullName ,g.area Address,g.comment COMMENT,g.TelAndAddress  from(       SELECT aa.etypeid,b.Customerid FROM Belrator_EmBaiCusPlan aa,  Belrator_EmBaiCusPlan_list b WHERE aa.billid=b.billid " + Etypeid + "  and aa.BillDate='" + EscapeSql(edate) + "'   and b.Customerid not in (select BtypeID from Belrator_Signing where SUBSTRING([Time],1,11)='" + EscapeSql(edate) + "'  " + sqid1 + " and btypeid!='')  group by aa.etypeid,b.Customerid) c left join btype g on c.Customerid =g.TypeID left join Belrator_Signing s  on s.EmployeeID=c.ETypeid where SUBSTRING(s.[Time],1,11)='" + EscapeSql(edate) + "' group by c.Customerid,c.ETypeid,g.FullName ,g.area,g.comment,g.TelAndAddress  "; }
                else
                { sqlstr = @"      select c.Customerid,c.ETypeid,g.FullName ,g.area Address,g.comment COMMENT,g.TelAndAddress  from(       SELECT aa.etypeid,b.Customerid FROM Belrator_EmBaiCusPlan aa,  Belrator_EmBaiCusPlan_list b WHERE aa.billid=b.billid " + Etypeid + " and aa.BillDate='" + EscapeSql(edate) + "'   group by aa.etypeid,b.Customerid) c left join btype g on c.Customerid =g.TypeID  group by c.Customerid,c.ETypeid,g.FullName ,g.area ,g.comment,g.TelAndAddress "; }
            }
            else
            { sqlstr = @"      select c.Customerid,c.ETypeid,g.FullName ,g.area Address,g.comment COMMENT,g.TelAndAddress  from(       SELECT aa.etypeid,b.Customerid FROM Belrator_EmBaiCusPlan aa,  Belrator_EmBaiCusPlan_list b WHERE aa.billid=b.billid  " + Etypeid + " and aa.BillDate='" + EscapeSql(edate) + "'   group by aa.etypeid,b.Customerid) c left join btype g on c.Customerid =g.TypeID    group by c.Customerid,c.ETypeid,g.FullName ,g.area,g.comment,g.TelAndAddress  "; }
            return DBManager.SQLDBManger.getDbHelper(DbName).sql_table(sqlstr, dt);
        }
        /// <summary>
        /// 填充价格
        /// </summary>
        /// <param name="connectstr"></param>
        /// <param name="typeid"></param>
        /// <returns></returns>
        public override bool Belrator_PriceType_BasicInfoData_FillSqlite(string DbName, string connectstr, string typeid, string EditionName)
        {


            // b stays false until the stored procedure call, so every early return before that
            // reports failure.
            Boolean b = false;
            StringBuilder strb = new StringBuilder();
            // Replaces all price types with eight fixed ones. Codes 00001 to 00005 and 88888 are
            // the values the BType copy below maps partner price settings to.
            strb.Append(" Delete From Belrator_PriceType;");
            strb.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
            strb.Append(" Select '00001','PrePrice1','Sale','批发价1';");

            strb.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
            strb.Append(" Select '00002','PrePrice2','Sale','批发价2';");

            strb.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
            strb.Append(" Select '00003','PrePrice3','Sale','批发价3';");

            strb.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
            strb.Append(" Select '00004','PrePrice4','Sale','批发价4';");

            strb.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
            strb.Append(" Select '00005','PrePrice5','Sale','批发价5';");

            strb.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
            strb.Append(" Select '88881','MinSalePrice','Sale','最低售价';");

            strb.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
            strb.Append(" Select '88888','RetailPrice','Sale','零售价';");

            strb.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
            strb.Append(" Select '11111','BuyPrice','Sale','最近进价';");
            // An ExecuteSql result below zero is taken as failure; zero or more lets the next step
            // run.
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(strb.ToString()) < 0)
            { return b; }

            strb.Length = 0;
            strb.Append(" Update Belrator_PriceType Set PriceTypeID=PriceType;");
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(strb.ToString()) < 0)
            { return b; }

            strb = new StringBuilder();
            // Rebuilds the price list for login 00001 from the new price types in PriceTypeID
            // order. Its result is not checked, so a failure here does not stop the routine.
            strb.Append(" delete from Belrator_UserPriceLimit WHERE LoginId='00001';  ");
            strb.Append(@"  INSERT INTO Belrator_UserPriceLimit(LoginId,PriceType,FullName )  
   select '00001', PriceType,FullName from Belrator_PriceType  order by PriceTypeID     ");

            SQLDBManger.getDbHelper(DbName).ExecuteSql(strb.ToString());

            strb = new StringBuilder();
            // Adds each distinct trimmed first-unit name from products that is not yet in
            // Belrator_Units, with a new id from NewID() and the current local time as text.
            strb.Append(" Insert Into Belrator_Units(UnitID_,UserCode,FullName ,xiwamaxtime)");
            strb.Append(" Select NewID() as UnitID_,'' as UserCode,LTrim(RTrim(Unit1)) AS FullName   ,'"+DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")+"' From PType");
            strb.Append(" Where Unit1 Is Not Null and LTrim(RTrim(Unit1)) Not In");
            strb.Append(" (Select Distinct FullName From Belrator_Units)");
            strb.Append(" Group By LTrim(RTrim(Unit1));");
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(strb.ToString()) < 0)
            { return b; }

            strb.Length = 0;
            // Runs after the first-unit insert, so a name already added from Unit1 is found by the
            // NOT IN and not added again from Unit2.
            strb.Append(" Insert Into Belrator_Units(UnitID_,UserCode,FullName ,xiwamaxtime)");
            strb.Append(" Select NewID() as UnitID_,'' as UserCode,LTrim(RTrim(Unit2)) AS FullName   ,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' From PType");
            strb.Append(" Where Unit2 Is Not Null and LTrim(RTrim(Unit2)) Not In");
            strb.Append(" (Select Distinct FullName From Belrator_Units)");
            strb.Append(" Group By LTrim(RTrim(Unit2));");
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(strb.ToString()) < 0)
            { return b; }

            Dictionary<string, object> dic = new Dictionary<string, object>();
            // sql_table_run runs the named stored procedure. Its result becomes b, which this
            // routine returns when typeid is not "2".
            b = SQLDBManger.getDbHelper(DbName).sql_table_run("pr_Belrator_Updateunitsprice");
            if (!b)
            {
                return b;
            }

            // Only typeid "2" copies master data to SQLite. Each SQLiteDataFill reads its query
            // from the server database and writes the rows into the named table at connectstr. The
            // first false ends the copy with false, leaving earlier tables filled.
            if (typeid == "2")
            {
                string ss = "";
                // Takes leaf, undeleted accounts from the listed branches. Children of 00004 are
                // placed under 00002, and account 0000200007 under 00001. Type marks 0000200007 as
                // '1', 000010001600001 as '2' and the rest as '0'.
                ss = "Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId='00004' Then '00002' When TypeID='0000200007' Then '00001' Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber ,case when typeid='0000200007'  then '1' when typeid='000010001600001' then '2' else '0' end Type From ATypecw Where (TypeID like '0000100003%' or TypeID like '0000100004%' or TypeID like '00004%' or TypeID like '0000200007' or typeid like '000010001600001')  and Deleted='0' and sonnum='0';";
                b = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), ss, "AType", connectstr, EditionName);
                if (!b)
                {
                    return false;
                }


                // For the three editions named, ss keeps the account query above, so Income is
                // filled from the same rows as AType. Other editions read item 0000300003 and its
                // direct children from Ac_Items, with parents 00001 and 00003 shown as root 00000.
                if (EditionName != "CMBV13" && EditionName != "CMBNETV135" && EditionName != "GMBV13")
                {
                    ss = @" Select '' STypeID_, A.nTypeId as TypeID_,   Case When A.nParId='00001' or   A.nParId='00003' Then '00000'   else   A.nParId end as ParID,A.Leveal as Leveal,     a.SonNum as Sonnum, A.SonCount as Soncount,A.UserCode,a.FullName,a.PyCode as NamePy,a.Comment,a.IxveRixMaxNumber,case when a.ntypeid='0000200006'    then '1' when a.ntypeid='0000100009' then '2' else '0' end Type     
From Ac_Items A Where a.Deleted='0'
         And (  (a.ntypeid='0000300003' or  a.nParId='0000300003')  )

   ORDER BY A.nTypeId  ;  ";
                }
                b = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), ss, "Income", connectstr, EditionName);
                if (!b)
                {
                    return false;
                }

                // Takes products other than root 00000 that are not deleted, sending Preprice4 as
                // RetailPrice and recprice as BuyPrice. The left join adds stock-standard columns
                // without dropping products that lack them.
                ss = @" Select TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,rtrim(ltrim(BarCode)) as BarCode,FullName, Standard,Type,Area,NamePy,Unit1,'0' as UseLifeDay,'' as PerMitNo,'' as ColorIdList,'' as SizeIdList,Preprice1,Preprice2,Preprice3, Preprice4 AS RetailPrice,recprice AS BuyPrice,MinSalePrice,Comment,rec ROWINDEX,'' IssueDate,updatetag  IxveRixMaxNumber,'' Vendor,HaveStandard,NoStandard,'' SizeGroupid,'' ColorGroupid,'' BTypeID_,'' BarPlan 
  From PType  LEFT JOIN Belrator_PtypeStockStandards p ON ptype.typeid=p.PtypeId   where  TypeID<>'00000' and   deleted='0'";
                b = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), ss, "PType", connectstr, EditionName);
                if (!b)
                {
                    return false;
                }
                ss = @" Select PTypeID_,UnitID_,UnitNum,UnitName,UnitRate,RateType,IsDefault,Comment,unitprice From Belrator_PTypeUnits;";
                b = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), ss, "PTypeUnit", connectstr, EditionName);
                if (!b)
                {
                    return false;
                }
                // Gives one barcode row per product with a non-empty barcode, tied to its unit
                // numbered 1, so SysRow is always '1' here.
                ss = @" Select B.PTypeID_ as PTypeID_,rtrim(ltrim(A.BarCode))as FullBarCode,'' as ColorID,'' as ColorBar, '' as SizeID,'' as SizeBar,B.UnitID_,Case B.UnitNum When '1' Then '1' Else '0' End AS SysRow,'' as Comment From  PType A,Belrator_PTypeUnits B where A.BarCode<>'' and A.TypeID=B.PTypeID_ And B.UnitNum='1';";
                b = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), ss, "PTypeBarCode", connectstr, EditionName);
                if (!b)
                {
                    return false;
                }

                // PrePrice codes 2 to 6 map to price types 00001 to 00005 and 7 maps to 88888.
                // Code 0 gives '', and any other code gives NULL because the CASE has no ELSE.
                // TelAndAddress fills both Area and address, while Area fills Tel. ZT is '1' for
                // clients and '2' otherwise.
                ss = @"  Select '00001' as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,Telandaddress as Area,Area as Tel,Person,Mobile as MoPhone, PostCode,TaxNumber,BankAcount as BankAccount,BankAndAcount as BankName,Fax,Email,NamePy,Case PrePrice When '0' Then '' WHEN '2' THEN '00001' WHEN '3' THEN '00002' WHEN '4' THEN '00003' WHEN '5' THEN '00004' WHEN '6' THEN '00005'  WHEN '7' THEN '88888'  End  AS PriceType,  Comment,rec ROWINDEX,ARTotal,APTotal,RDate AS ArApDate,IsClient as IsClient ,TelAndAddress address ,CASE WHEN isclient = '1' THEN '1' else '2' END AS ZT,updatetag  IxveRixMaxNumber ,etypeid ETypeID   From BType where TypeID<>'00000' and deleted='0';";
                b = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), ss, "BType", connectstr, EditionName);
                if (!b)
                {
                    return false;
                }
                ss = @"Select '00001' as STypeID_,'1' as IsEmployee,TypeID as TypeID_,ParID,Leveal,Sonnum, Soncount,UserCode,FullName,Tel,address as Area,Birthday,NamePy,Comment,updatetag  IxveRixMaxNumber,rec RowIndex From Employee where deleted='0' and TypeID<>'00000';";
                b = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), ss, "Employee", connectstr, EditionName);
                if (!b)
                {
                    return false;
                }
                ss = @"Select '00001' as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag  IxveRixMaxNumber,rec ROWINDEX From Stock where deleted='0'; ";
                b = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), ss, "Stock", connectstr, EditionName);
                if (!b)
                {
                    return false;
                }
                ss = @" Select '00001' as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag  IxveRixMaxNumber,rec ROWINDEX From Department where deleted='0';";
                b = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), ss, "Department", connectstr, EditionName);
                if (!b)
                {
                    return false;
                }
                // Cost price, unit code and buy discount are fixed values; sale price and discount
                // come from Price.
                ss = @"Select BTypeID as BTypeID_,PTypeID as PTypeID_,'1' as Ucode,'0' as CostPrice,SalePrice,'1' as BuyDiscount,Discount as SaleDiscount,'' as BuyDate,'' as SaleDate From Price;";
                b = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), ss, "PriceTrack", connectstr, EditionName);
                if (!b)
                {
                    return false;
                }
                // ValidDate is the production date converted with style 120, which gives
                // yyyy-mm-dd hh:mi:ss text.
                ss = @" Select GS.KTypeID as KTypeID_,GS.PTypeID as PTypeID_,GS.Qty, '0' AS Price,  '0' AS Total,'' as ColorID,'' as SizeID,GS.BlockNo as GoodsNumber, 
  '' as ProduceDate,Convert(varchar(100),ISNULL(GS.ProDate,''),120) as ValidDate, 
  '' as InOutFactoryDate,'0' as GoodsOrder,'0' as IsPrivateAdd From GoodsStocks GS 

  LEFT JOIN GoodsStocksCost GSC ON GS.PtypeId=GSC.PtypeId AND GS.KtypeId=GSC.KTypeID
  AND GS.BlockNo=GSC.BlockNo; ";
                b = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), ss, "GoodsStocks", connectstr, EditionName);
                if (!b)
                {
                    return false;
                }

                // Copies summary texts from T_CW_Abstract, with parent id 0 shown as root 00000.
                // Sonnum counts the rows naming this id as parent, and is 0 when none do.
                ss = @"select   id TypeID_,case when  T_CW_Abstract.parid='0' then '00000'  else T_CW_Abstract.parid end ParID,'' Leveal,isnull(sonnum,'0') Sonnum,'' Soncount,  UserCode  ,Abstract FullName ,''   Comment,'' deleted,'0' RowIndex,'0' tag     from T_CW_Abstract  left join 
  (select case when  parid='0' then '00000'  else parid end ParID,count(*) sonnum from T_CW_Abstract group by parid )d  
  on d.parid=T_CW_Abstract.id  ";
                b = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), ss, "Belrator_Comment", connectstr, EditionName);
                if (!b)
                {
                    return false;
                }

            }
            // Reached when typeid is not "2" and the procedure succeeded, or after every SQLite
            // copy succeeded.
            return true;

        }
    }
}
