/*
 * Builds SQL text or stored-procedure parameter sets for bill-progress lists, bill detail lines,
 * customer balance and sales reports, and planned-visit follow-up, and runs each through
 * SQLDBManger.getDbHelper(DbName) to fill and return a DataTable. Caller strings are passed
 * through EscapeSqlLiteral before being placed between quotes in the SQL. The balance and sales
 * reports first call getUserPower, whose ref flags choose between reading the customer or product
 * table directly (flag "1") and joining it through the Belrator_*Right tables keyed by UserId. The
 * receivable and payable lists make two procedure calls, returning totals through the ref dtTotal
 * and the detail list as the result. Methods share no state apart from the flags that getUserPower
 * writes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;



using DBUtility.DBManager;
using Model;
using System.Net.Cache;
using System.Text.RegularExpressions;

using System.Security.Cryptography;

using System.Net.Sockets;


namespace DBUtility.PhoneInterface
{
    internal partial class FZNetII66 : BasePhoneInterface
    {
        /// <summary>
        /// Returns distinct bill headers from dlyndx for State "1" or "2", narrowed by optional
        /// filters; any other State returns an empty table with columns only. StypeID_, LoginID and
        /// KtypeID_ are not all used the same way: only the values tested below affect the query.
        /// </summary>
        public override DataTable GetFZFZGetBillCourse(string DbName, string BeginDate, string EndDate, string State, string EtypeID_, string BillCode, string KtypeID_, string KtypeID2_, string PtypeID_, string SaveBeginDate, string SaveEnddate, string LoginID, string StypeID_)
        {
            DataTable dataTable = new DataTable();
            StringBuilder stringBuilder = new StringBuilder();
            // Collects optional "and ..." clauses that are appended after the fixed WHERE; a blank
            // or whitespace-only argument adds nothing. Trim is called directly on these
            // arguments, so they must not be null; only PtypeID_ is null-checked.
            string text = "";
            if (BeginDate.Trim().Length != 0)
            {
                // Date bounds are inclusive on both ends, so passing the same day as BeginDate and
                // EndDate keeps bills dated exactly that value.
                text = text + "  and  a.date >= '" + EscapeSqlLiteral(BeginDate) + "' ";
            }
            if (EndDate.Trim().Length != 0)
            {
                text = text + "  and  a.date <= '" + EscapeSqlLiteral(EndDate) + "' ";
            }
            if (SaveBeginDate.Trim().Length != 0)
            {
                text = text + "  and  a.accounttime >= '" + EscapeSqlLiteral(SaveBeginDate) + "'  ";
            }
            if (SaveEnddate.Trim().Length != 0)
            {
                text = text + "  and  a.accounttime <= '" + EscapeSqlLiteral(SaveEnddate) + "' ";
            }
            if (EtypeID_.Trim().Length != 0)
            {
                // Type ids match by prefix: EtypeID_ "001" keeps employees "001", "00101" and so
                // on. BillCode instead matches anywhere inside the bill number.
                text = text + "  and  a.EtypeId like '" + EscapeSqlLiteral(EtypeID_) + "%' ";
            }
            if (BillCode.Trim().Length != 0)
            {
                text = text + "  and  a.number like '%" + EscapeSqlLiteral(BillCode) + "%' ";
            }
            if (KtypeID_.Trim().Length != 0)
            {
                text = text + "  and  a.KtypeId like '" + EscapeSqlLiteral(KtypeID_) + "%' ";
            }
            if (KtypeID2_.Trim().Length != 0)
            {
                text = text + "  and  a.KtypeId2 like '" + EscapeSqlLiteral(KtypeID2_) + "%' ";
            }
            if (!string.IsNullOrEmpty(PtypeID_) && PtypeID_.Trim().Length != 0)
            {
                // Alias b is the union of dlydata and bakdly lines, so this keeps a header when at
                // least one of its lines has a matching product id.
                text = text + "  and  b.ptypeid like '" + EscapeSqlLiteral(PtypeID_) + "%' ";
            }
            if (State == "1")
            {
                // distinct is needed because the inner join to the line union repeats each header
                // once per line.
                stringBuilder.Append(" select distinct a.VerifyFlow,a.vchcode,a.vchtype VCHTYPE,a.draft,'配货' phname,a.date,a.number,a.inputno,a.redold,a.redword,a.acceptstate,a.checkandaccept, ");
                stringBuilder.Append(" a.accounttime,a.branchid as bctypeid,a.branchid2 as bctypeid2,a.ktypeid,a.ktypeid2,a.btypeId,a.summary,a.comment,a.vipcardid,a.ifcheck, a.InputNO1,a.InputNO2,a.InputNO3,a.InputNO4, ");
                stringBuilder.Append(" a.qty,a.total,(select name from vchtype where vchtype=a.vchtype) as vchname,(select fullname from branch where branchid=a.branchid) as bcfullname, ");
                stringBuilder.Append(" (select fullname from branch where branchid=a.branchid2) as bcfullname2,(select fullname from stock where typeid=a.ktypeid) as KTypeName, ");
                stringBuilder.Append(" (select fullname from stock where typeid=a.ktypeid2) as KType2Name,(select fullname from employee where typeid=a.etypeid) as efullname, ");
                stringBuilder.Append(" (select fullname from employee where typeid=a.inputno) as inputname,(select fullname from employee where typeid=a.inputno1) as inputname1, ");
                stringBuilder.Append(" (select fullname from employee where (a.vchtype<>230 and (typeid=a.inputno2 or typeid=a.inputno3)) or (a.vchtype=230 and typeid=a.inputno))  ");
                stringBuilder.Append(" as inputname2,(select fullname from employee where typeid=a.inputno4) as inputname4,'' as billstate,Branch.Name stypename  from dlyndx a left join Branch on Branch.BranchID=a.BranchId  inner join  ");
                stringBuilder.Append(" (select atypeid,vchcode,ptypeid,comment,custvalue1,custvalue2,custvalue3,custvalue4,custvalue5,custvalue6 from dlydata   ");
                stringBuilder.Append(" union all select atypeId,vchcode,ptypeid,comment,custvalue1,custvalue2,custvalue3,custvalue4,custvalue5,custvalue6 from bakdly) b   ");
                // A header passes when either of its warehouses appears in the list from
                // FN_GetStockListOfBranchIni, or when its KtypeId is empty.
                stringBuilder.Append(" on a.vchcode=b.vchcode Where 1=1  and a.vchtype in (212,218,230,232,224)  and (exists(select 1 from FN_GetStockListOfBranchIni('00000','','') l  ");
                stringBuilder.Append(" where l.ktypeid=a.ktypeid OR l.ktypeid=a.ktypeid2) OR a.KtypeId = '' ) " + text + " ");
                // State "1" keeps headers with draft 4, plus headers of vchtype 230, 232 or 224
                // with draft 1.
                stringBuilder.Append("  and (a.draft =4 or (a.vchtype in (230,232,224) and a.draft=1)) ");
            }
            else if (State == "2")
            {
                stringBuilder.Append("  select distinct a.VerifyFlow,a.vchcode,a.vchtype VCHTYPE,a.draft,'配货' phname,a.date,a.number,a.inputno,a.redold,a.redword,a.acceptstate, ");
                stringBuilder.Append(" a.checkandaccept,a.accounttime,a.branchid as bctypeid,a.branchid2 as bctypeid2,a.ktypeid,a.ktypeid2,a.btypeId,a.summary, a.InputNO1,a.InputNO2,a.InputNO3,a.InputNO4, ");
                stringBuilder.Append(" a.comment,a.vipcardid,a.ifcheck,a.qty,a.total, ");
                stringBuilder.Append(" (select name from vchtype where vchtype=a.vchtype) as vchname, ");
                stringBuilder.Append(" (select fullname from branch where branchid=a.branchid) as bcfullname,(select fullname from branch where branchid=a.branchid2)  ");
                stringBuilder.Append(" as bcfullname2,(select fullname from stock where typeid=a.ktypeid) as KTypeName,(select fullname from stock where typeid=a.ktypeid2)  ");
                stringBuilder.Append(" as KType2Name,(select fullname from employee where typeid=a.etypeid) as efullname,(select fullname from employee where typeid=a.inputno)  ");
                stringBuilder.Append(" as inputname,(select fullname from employee where typeid=a.inputno1) as inputname1,(select fullname from employee where (a.vchtype<>230  ");
                stringBuilder.Append(" and (typeid=a.inputno2 or typeid=a.inputno3)) or (a.vchtype=230 and typeid=a.inputno)) as inputname2,(select fullname from employee  ");
                stringBuilder.Append(" where typeid=a.inputno4) as inputname4,'' as billstate,Branch.Name stypename  from dlyndx a left join Branch on Branch.BranchID=a.BranchId   ");
                stringBuilder.Append(" inner join (select atypeid,vchcode,ptypeid,comment,custvalue1, ");
                stringBuilder.Append(" custvalue2,custvalue3,custvalue4,custvalue5,custvalue6 from dlydata  ");
                stringBuilder.Append("  union all select atypeId,vchcode,ptypeid,comment,custvalue1, ");
                stringBuilder.Append(" custvalue2,custvalue3,custvalue4,custvalue5,custvalue6 from bakdly) b  on a.vchcode=b.vchcode Where 1=1   ");
                stringBuilder.Append(" and a.vchtype in (212,218,230,232,224)   ");
                stringBuilder.Append(" and (exists(select 1 from FN_GetStockListOfBranchIni('00000','','') l where l.ktypeid=a.ktypeid OR l.ktypeid=a.ktypeid2) OR a.KtypeId = '' )  ");
                // State "2" keeps draft-2, non-red (redold 'F') headers whose CheckAndAccept is
                // not 2; a header with CheckAndAccept 2 passes only when its vchtype is 230.
                stringBuilder.Append(" " + text + "  and (a.draft =2 and a.CheckAndAccept<>2 and redold='F' or (a.draft =2 and a.CheckAndAccept=2  ");
                stringBuilder.Append(" and redold='F' and a.vchtype = 230))  ");
            }
            else
            {
                // WHERE 1=2 returns no rows, so callers get named string columns but an empty
                // result.
                stringBuilder.Append("      select '' VerifyFlow,'' vchcode,'' VCHTYPE,'' vchname,");
                stringBuilder.Append("   '' draft,'' date,'' number,''  phname,'' inputno,'' InputNO1,'' InputNO2,'' InputNO3,'' InputNO4,'' redold,'' redword,'' acceptstate,'' checkandaccept,");
                stringBuilder.Append("   '' accounttime,'' bctypeid,'' stypename, '' bctypeid2,'' stypename2,'' ktypeid,'' ktypeid2,'' btypeId,'' summary,'' comment,'' vipcardid,'' ifcheck,");
                stringBuilder.Append("  ''qty,'' total,'' bcfullname,'' bcfullname2,'' KTypeName,'' KType2Name ,'' efullname,'' inputname,'' inputname1 from  dlyndx where 1=2  ");
            }
            return SQLDBManger.getDbHelper(DbName).sql_table(stringBuilder.ToString(), dataTable);
        }
        /// <summary>
        /// Returns the lines of one bill from SendBillData and SendBillDataDetail, one row per
        /// line, colour and size, with prices and amounts taken from joincostprice.
        /// </summary>
        public override DataTable GetFZFZGetBillCourseDetail(string DbName, string Vchcode)
        {
            DataTable dataTable = new DataTable();
            StringBuilder stringBuilder = new StringBuilder();
            // The escaped code is reused four times; both tables are filtered on it in each
            // subquery so the dlyorder join stays within one bill.
            string safeVchcode = EscapeSqlLiteral(Vchcode);
            stringBuilder.Append("     select m.Vchcode,  M.DlyOrder,M.phrows,M.usedtype,M.ifsupply,M.comment,M.custvalue1,M.custvalue2,M.custvalue3,M.custvalue4,M.custvalue5,");
            // discount, vipdiscount, tax and convert are constants here, not read from the bill.
            stringBuilder.Append("   M.custvalue6,N.costmode,100 as discount,0 as tax, 100 as vipdiscount, M.opid, M.ptypesingleunit,M.singleunit,abs(M.qty) Qty ,0 [convert],");
            // Each amount column is joincostprice times M.qty rounded to two places: price 12.5
            // and detail qty -3 give M.qty 3 and total 37.5.
            stringBuilder.Append("   round(N.joincostprice * M.qty,2) as bargaintotal,M.duqty,round(N.joincostprice * M.qty,2) as total,N.joincostprice as discountprice,");
            stringBuilder.Append("   0 as taxtotal, round(N.joincostprice * M.qty,2) as tax_total ,round(N.joincostprice * M.qty,2) as discounttotal, ");
            stringBuilder.Append("  round(N.joincostprice * M.qty,2) as salemoney,round(N.joincostprice * M.qty,2) as joincosttotal,N.joincostprice as joincostpricebak ");
            stringBuilder.Append("   ,M.retailprice, round(M.retailprice*abs(M.qty),2) as retailtotal,M.sizegroupid,M.typeid PtypeId,M.usercode pusercode,M.fullname pfullname,M.standard,");
            stringBuilder.Append("  M.type,M.area,M.unit1,M.unit2,M.unitrate,M.coloridlist,M.sizeidlist,M.usegoodnumber,M.usegoodvaliddate,M.userule,");
            stringBuilder.Append("  M.validday,M.goodsnumber,M.producedate,M.validdate,M.numberorder ,M.colorid ColorID,M.cid,M.colorname colorname,M.sizeid SizeId,M.sid,");
            stringBuilder.Append("  M.sizename sizename,M.ordvchcode,M.orddlyorder,M.ntfvchcode,M.ntfdlyorder,M.packqty,M.packid,M.packusercode,M.packname ,");
            stringBuilder.Append("  N.joincostprice,N.joincostprice as price,isnull(N.acceptqty,0) acceptqty,round(isnull(N.acceptqty,0)*joincostprice,2)");
            // Subquery M is the line view: quantities are negated (-l.qty, -l.duqty) and product,
            // colour, size and pack names are attached through left joins.
            stringBuilder.Append("   accepttotal, abs(isnull(N.qty, 0)) as qty,0 as diffqty from(select b.dlyorder,b.Vchcode,b.phrows,b.usedtype,b.ifsupply,b.comment,");
            stringBuilder.Append("   b.custvalue1,b.custvalue2,b.custvalue3,b.custvalue4,b.custvalue5,b.custvalue6 ,b.discount, b.tax, b.vipdiscount, ");
            stringBuilder.Append("  b.opid, p.singleunit as ptypesingleunit,b.singleunit,-l.qty qty,b.retailprice,-l.duqty duqty,p.sizegroupid,p.typeid,");
            stringBuilder.Append("  p.usercode,p.fullname,p.standard,p.type,p.area,p.duunit,p.unit1,p.unit2,p.unitrate1 as unitrate,p.coloridlist,p.sizeidlist,");
            stringBuilder.Append("  case p.usegoodnumber when 0 then 0 else 1 end usegoodnumber,case p.usegoodvaliddate when 0 then 0 else 1 end usegoodvaliddate,");
            stringBuilder.Append("   case when p.goodsnumberruleid>0 then 1 else 0 end userule,p.validday,l.goodsnumber,l.producedate,l.validdate,l.numberorder ,");
            stringBuilder.Append("  l.colorid,l.colorid as cid,c.name as colorname ,l.sizeid,l.sizeid as sid,s.name as sizename ,b.ordvchcode,l.orddlyorder");
            stringBuilder.Append("   ,b.ntfvchcode,l.ntfdlyorder,b.packqty,b.packcode as packid,d.usercode as packusercode,d.pmname as packname from SendBillData b");
            stringBuilder.Append("    left join SendBillDataDetail l on b.dlyorder=l.dlyorder left join ptype p on b.ptypeid=p.typeid left join ");
            stringBuilder.Append("   color c on l.colorid=c.colorid left join size s on l.sizeid=s.sizeid left join pmmain d on b.packcode=d.pmid  ");
            stringBuilder.Append("   where b.vchcode='" + safeVchcode + "' and l.vchcode='" + safeVchcode + "'  ) M left join ");
            // Subquery N repeats the same lines with the stored sign, exposing the quantity also
            // as acceptqty and bargaintotal as accepttotal.
            stringBuilder.Append("   (select b1.dlyorder,b1.phrows, l1.colorid,l1.sizeid,b1.joincostprice,b1.costmode,l1.qty qty,l1.qty acceptqty,l1.bargaintotal  ");
            stringBuilder.Append("   accepttotal from SendBillData b1,SendBillDataDetail l1 where b1.vchcode='" + safeVchcode + "' and l1.vchcode='" + safeVchcode + "' ");
            // N is matched on phrows, colorid and sizeid; a line with no match keeps its M
            // columns, and acceptqty falls back to 0 through isnull.
            stringBuilder.Append("   and b1.dlyorder=l1.dlyorder) N  on N.phrows=M.phrows and N.colorid=M.colorid and N.sizeid=M.sizeid      Order by M.dlyorder, ");
            stringBuilder.Append("   M.colorid,M.sizeid ");
            return SQLDBManger.getDbHelper(DbName).sql_table(stringBuilder.ToString(), dataTable);
        }
        /// <summary>
        /// Lists customers with receivable and payable totals summed over BranchBtype, limited to
        /// the branches in STypeID_ and, unless BNum is "1", to customers granted to UserId.
        /// </summary>
        public override DataTable GetBTypeAPTotalLinerReport(string DbName, string STypeID_, string BTypeID_, int j, string UserId, string BNum)
        {
            // BNum is passed by ref, so the value tested below is whatever getUserPower leaves in
            // it, not necessarily the argument.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable dataTable = new DataTable();
            StringBuilder stringBuilder = new StringBuilder();
            string text = "";
            string text2 = "";
            string text3 = "";
            if (UserId == "00000")
            {
                text = " BType B ";
                text2 = " where ";
            }
            // "1" reads all customers. Any other value joins through Belrator_BRight, so only
            // customers granted to UserId are listed.
            if (BNum == "1")
            {
                text = " BType B ";
                text2 = " where ";
            }
            else
            {
                // text becomes the FROM source for B; text2 adds Belrator_BRight to the summing
                // subquery so only granted BranchBtype rows are summed.
                text = " Belrator_BRight w left join BType B on w.RightID=b.TypeId and w.Etypeid='" + EscapeSqlLiteral(UserId) + "' ";
                text2 = " ,Belrator_BRight w where  w.RightID=BR.BTypeID and w.Etypeid='" + EscapeSqlLiteral(UserId) + "' and  ";
            }
            string text4 = "";
            // An empty or single STypeID_ gives one prefix LIKE on BranchId; a comma list gives an
            // OR group.
            if (STypeID_.ToString().Trim() == "")
            {
                text4 = "  And BR.BranchId like '" + EscapeSqlLiteral(STypeID_) + "%'  ";
            }
            else
            {
                string[] array = STypeID_.Split(new char[]
				{
					','
				});
                if (array.Length == 1)
                {
                    text4 = "  And BR.BranchId like '" + EscapeSqlLiteral(STypeID_) + "%'  ";
                }
                else
                {
                    // For "01,02,03" this builds: And (BR.BranchId like '01%' or BR.BranchId like
                    // '02%' or BR.BranchId like '03%' ). The first and last pieces carry the
                    // opening and closing parenthesis.
                    for (int i = 0; i < array.Length; i++)
                    {
                        if (i == 0)
                        {
                            text4 = text4 + "  And (BR.BranchId like '" + EscapeSqlLiteral(array[i]) + "%'  ";
                        }
                        else if (i == array.Length - 1)
                        {
                            text4 = text4 + "  or BR.BranchId like '" + EscapeSqlLiteral(array[i]) + "%' ) ";
                        }
                        else
                        {
                            text4 = text4 + "  or BR.BranchId like '" + EscapeSqlLiteral(array[i]) + "%'  ";
                        }
                    }
                }
            }
            // "00000" and ids of five characters or fewer add no customer filter; longer ids
            // select that one customer exactly.
            if (BTypeID_ == "00000")
            {
                BTypeID_ = "";
            }
            else if (BTypeID_.Length > 5)
            {
                text3 = " AND b.TypeID='" + EscapeSqlLiteral(BTypeID_) + "' ";
            }
            stringBuilder.Append("  Select B.TypeID as BTypeID_,B.ParID,B.Sonnum as Sonnum, B.FullName as BTypeName, ");
            // For UserType '2' the ARTotal column shows AR minus AP, and for UserType '1' the
            // APTotal column shows AP minus AR; other customers show the raw totals. Every branch
            // returns a varchar with two decimals.
            stringBuilder.Append(" case when b.UserType='2' then  Cast(Cast(((IsNull(bb.ArTotal, 0)) - (IsNull(BB.ApTotal, 0)) ) as decimal(18,2)) as varchar(20))   else ");
            stringBuilder.Append(" CASE WHEN Cast(BB.ARTotal-(case when Cast(Cast(BB.ARTotal as decimal(18,2)) as varchar(20))='0.00' then BB.APTotal end) as int)=BB.ARTotal THEN Cast(Cast(BB.ARTotal as decimal(18,2)) as varchar(20))   ");
            stringBuilder.Append(" ELSE Cast(Cast(IsNull(BB.ARTotal,'0') as decimal(18,2)) as varchar(20)) END  end  as ARTotal , ");
            stringBuilder.Append("  case when b.UserType='1' then     Cast(Cast(((IsNull(bb.APTotal, 0)) - (IsNull(BB.ARTotal, 0))) as decimal(18,2)) as varchar(20))   else ");
            stringBuilder.Append("  CASE WHEN Cast(BB.APTotal as int)=BB.APTotal THEN Cast(Cast(BB.APTotal as decimal(18,2)) as varchar(20))  ");
            stringBuilder.Append("   ELSE Cast(Cast(IsNull(BB.APTotal,'0') as decimal(18,2)) as varchar(20)) END  end APTotal  ");
            stringBuilder.Append(" From " + text + " ,(");
            // Sums per customer; receivables have deposit00 subtracted row by row before summing.
            stringBuilder.Append(" Select  BR.BtypeID  as TypeID,Sum(ARTotal-deposit00) as ARTotal,Sum(APTotal) as APTotal    ");
            stringBuilder.Append(" From BranchBtype BR " + text2 + " BR.BtypeID Like '%'      " + text4);
            // Joining BB to B drops customers with no BranchBtype rows, and Deleted '0' drops
            // deleted customers.
            stringBuilder.Append(" Group By  BR.BtypeID  ) BB where BB.TypeID=B.TypeID    ");
            stringBuilder.Append(" and B.Deleted='0'   " + text3);
            return SQLDBManger.getDbHelper(DbName).sql_table(stringBuilder.ToString(), dataTable);
        }
        /// <summary>
        /// Returns the detail list from FZMXZBGetAllList_CS and, through dtTotal, the totals from
        /// FZGetCurrentTotal_btype, both for customer BTypeID_ in branch STypeID_.
        /// </summary>
        public override DataTable GetReceivableListfz(string DbName, string STypeID_, string starttime, string endtime, string BTypeID_, ref DataTable dtTotal)
        {
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            dictionary["szSelect"] = "Btype";
            dictionary["szAtypeid"] = "";
            dictionary["szPtypeid"] = "";
            dictionary["szBtypeid"] = BTypeID_;
            dictionary["szEtypeid"] = "";
            dictionary["szKtypeid"] = "";
            // The totals call receives starttime, not endtime, as its Enddate parameter.
            dictionary["Enddate"] = starttime;
            dictionary["dQty"] = "";
            dictionary["dTotal"] = "";
            dictionary["BranchId"] = STypeID_;
            dictionary["OperatorId"] = "00000";
            dictionary["IsStop"] = 0;
            dictionary["includeYS"] = 0;
            dictionary["includeYF"] = 0;
            dictionary["containsWayQty"] = 0;
            // Copy gives the caller a separate table holding the structure and rows returned by
            // the helper.
            dtTotal = SQLDBManger.getDbHelper(DbName).sql_table_fzye("FZGetCurrentTotal_btype", dtTotal, dictionary).Copy();
            DataTable dataTable = new DataTable();
            Dictionary<string, object> dictionary2 = new Dictionary<string, object>();
            dictionary2["cMode"] = "BK";
            dictionary2["szAtypeId"] = "0000100005";
            dictionary2["szPtypeId"] = "";
            dictionary2["szBtypeId"] = BTypeID_;
            dictionary2["szEtypeId"] = "";
            dictionary2["szKtypeId"] = "";
            dictionary2["szPeriod"] = "";
            dictionary2["szBeginData"] = starttime;
            dictionary2["szEndData"] = endtime;
            dictionary2["ifjs"] = "0";
            dictionary2["ifstop"] = "";
            dictionary2["ifdraft"] = "";
            dictionary2["ifpost"] = "";
            dictionary2["SaleTraitname"] = "";
            dictionary2["deptid"] = "";
            dictionary2["CustType"] = "";
            dictionary2["Branchid"] = STypeID_;
            dictionary2["OperatorId"] = "00000";
            dictionary2["IncludeYSYF"] = "1";
            dictionary2["attrib"] = "-1";
            dictionary2["attribTypeid"] = "-1";
            // The list call receives the full starttime to endtime range, with the operator fixed
            // to "00000".
            dataTable = SQLDBManger.getDbHelper(DbName).sql_table_erpfzNET("FZMXZBGetAllList_CS", dataTable, dictionary2);
            // When the first cell of the first row is "B", an empty table is returned instead; the
            // row count check keeps this from indexing an empty result.
            if (dataTable.Rows.Count > 0 && dataTable.Rows[0][0].ToString() == "B")
            {
                dataTable = new DataTable();
            }
            return dataTable;
        }
        /// <summary>
        /// Sums sales lines per product, colour, size, day and customer over an inclusive date
        /// range for one branch, honouring product and customer grants unless PNum or BNum is "1".
        /// </summary>
        public override DataTable GetSaleDetaillxReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum)
        {
            // PNum and BNum are ref parameters of this method, so getUserPower's values replace
            // the caller's before the checks below.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable dataTable = new DataTable();
            StringBuilder stringBuilder = new StringBuilder();
            string text = "";
            string text2;
            string text4;
            // PNum "1" reads PType directly; otherwise PType is reached through Belrator_PRight
            // for UserId and each line's product must be a granted right.
            if (PNum == "1")
            {
                text2 = " PType P ";
                text4 = " ";
            }
            else
            {
                text2 = " Belrator_PRight W left join PType P on W.RightID=P.typeId and w.Etypeid='" + EscapeSqlLiteral(UserId) + "'";
                text4 = "AND B.PTypeID=w.rightid ";
            }
            string text3;
            string text5;
            if (BNum == "1")
            {
                text3 = " ,BType BT ";
                text5 = "";
            }
            else
            {
                // With BNum other than "1", only bills whose customer is granted to UserId in
                // Belrator_BRight are kept.
                text3 = " ,Belrator_BRight wb left join BType BT on BT.typeId=wb.RightID and wb.Etypeid='" + EscapeSqlLiteral(UserId) + "' ";
                text5 = " and A.BTypeID=wb.RightID";
            }
            stringBuilder.Append(" Select  A.Date billdate,BT.TypeID BTypeID_,BT.UserCode AS BTypeCode,BT.FullName as BTypeName, P.TypeID AS PTypeID_,P.UserCode as PTypeCode,P.FullName as PTypeName,    ");
            stringBuilder.Append("   '' Type,  P.Unit1 as Unit, D.ColorID,D.Name Color,E.SizeID,E.Name Size,    ");
            // Quantities are negated before summing. A whole-number result keeps two decimals ("5"
            // becomes "5.00"); a fractional one is cast to one decimal (12.24 becomes "12.2").
            stringBuilder.Append(" CASE WHEN Cast(SUM(-c.Qty)  as int)=SUM(-c.Qty)    THEN Cast(Cast(SUM(-c.Qty) as decimal(18,2)) as varchar(20))    ");
            stringBuilder.Append(" ELSE Cast(Cast(SUM(-c.Qty)    as decimal(18,1)) as varchar(20)) END  as Qty,     ");
            // Price is the summed DlyData SaleMoney divided by the summed DlyData quantity; a zero
            // quantity returns '0' so the division never runs.
            stringBuilder.Append(" case when sum(-b.qty)=0  then '0' else case WHEN Cast(sum(-B.SaleMoney)/sum(-B.qty) as int)=sum(-B.SaleMoney)/sum(-B.qty) THEN Cast(Cast(sum(-B.SaleMoney)/sum(-B.qty) as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(sum(-B.SaleMoney)/sum(-B.qty) as decimal(18,1)) as varchar(20)) end END as Price,  ");
            stringBuilder.Append(" CASE WHEN Cast(sum(-c.SaleMoney) as int)=sum(-c.SaleMoney)    ");
            stringBuilder.Append(" THEN Cast(Cast(sum(-c.SaleMoney)  as decimal(18,2)) as varchar(20))     ");
            stringBuilder.Append(" ELSE Cast(Cast(sum(-c.SaleMoney)  as decimal(18,1)) as varchar(20)) END as Total      ");
            // Comma joins with conditions in WHERE; text2 and text3 add either the plain tables or
            // the rights-table joins built above.
            stringBuilder.Append(" From Dlyndx A,DlyData B,DlyDataDetail C,Color D,Size E ," + text2 + text3 + "  ");
            // Only non-red (RedWord 'F'), draft-2 headers of the listed vchtypes are counted.
            stringBuilder.Append(" Where A.vchcode=B.vchcode and (A.vchtype='11' Or A.vchtype='12' Or A.vchtype='45' Or A.vchtype='24'  or A.vchtype='222' Or A.vchtype='224' ) and A.RedWord='F' and A.Draft='2'    ");
            stringBuilder.Append(" and  B.PTypeID=P.TypeID " + text4 + " AND B.Vchcode =C.Vchcode  AND B.DlyOrder =C.DlyOrder    ");
            stringBuilder.Append(" AND C.SizeID =E.SizeId AND C.ColorID=D.ColorID  AND P.Deleted='0' and  BT.TypeID=A.BTypeID " + text5);
            // Dates are compared as quoted literals, with both ends inclusive.
            stringBuilder.Append(" and A.Date>= '" + EscapeSqlLiteral(BeginDate) + "' and A.Date<='" + EscapeSqlLiteral(EndDate) + "' ");
            stringBuilder.Append(" and P.TypeID LIKE '" + EscapeSqlLiteral(PTypeID_) + "%'  and BT.TypeID  Like  '" + EscapeSqlLiteral(BTypeID_) + "%'   ");
            // Product, customer, warehouse and employee ids match by prefix; BranchId must match
            // exactly.
            stringBuilder.Append("  And A.KTypeID like '" + EscapeSqlLiteral(KTypeID_) + "%' and A.ETypeID like  '" + EscapeSqlLiteral(ETypeID) + "%' and A.BranchId='" + EscapeSqlLiteral(STypeID_) + "'   ");
            stringBuilder.Append(" GROUP BY  P.TypeID,P.UserCode,P.FullName, ");
            // Grouping includes A.Date, so the same product and customer produce one row per bill
            // date.
            stringBuilder.Append(" P.Unit1, D.ColorID,D.Name,E.SizeID,E.Name,A.Date, BT.TypeID,BT.UserCode ,BT.FullName  " + text);
            dataTable = SQLDBManger.getDbHelper(DbName).sql_table(stringBuilder.ToString(), dataTable);
            return dataTable;
        }
        /// <summary>
        /// Same two procedure calls as GetReceivableListfz; only szAtypeid in the totals call
        /// differs, and the list call and the "B" check are identical.
        /// </summary>
        public override DataTable GetPayableListfz(string DbName, string STypeID_, string starttime, string endtime, string BTypeID_, ref DataTable dtTotal)
        {
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            dictionary["szSelect"] = "Btype";
            dictionary["szAtypeid"] = "0000200001";
            dictionary["szPtypeid"] = "";
            dictionary["szBtypeid"] = BTypeID_;
            dictionary["szEtypeid"] = "";
            dictionary["szKtypeid"] = "";
            dictionary["Enddate"] = starttime;
            dictionary["dQty"] = "";
            dictionary["dTotal"] = "";
            dictionary["BranchId"] = STypeID_;
            dictionary["OperatorId"] = "00000";
            dictionary["IsStop"] = 0;
            dictionary["includeYS"] = 0;
            dictionary["includeYF"] = 0;
            dictionary["containsWayQty"] = 0;
            dtTotal = SQLDBManger.getDbHelper(DbName).sql_table_fzye("FZGetCurrentTotal_btype", dtTotal, dictionary).Copy();
            Dictionary<string, object> dictionary2 = new Dictionary<string, object>();
            dictionary2["cMode"] = "BK";
            dictionary2["szAtypeId"] = "0000100005";
            dictionary2["szPtypeId"] = "";
            dictionary2["szBtypeId"] = BTypeID_;
            dictionary2["szEtypeId"] = "";
            dictionary2["szKtypeId"] = "";
            dictionary2["szPeriod"] = "";
            dictionary2["szBeginData"] = starttime;
            dictionary2["szEndData"] = endtime;
            dictionary2["ifjs"] = "0";
            dictionary2["ifstop"] = "";
            dictionary2["ifdraft"] = "";
            dictionary2["ifpost"] = "";
            dictionary2["SaleTraitname"] = "";
            dictionary2["deptid"] = "";
            dictionary2["CustType"] = "";
            dictionary2["Branchid"] = STypeID_;
            dictionary2["OperatorId"] = "00000";
            dictionary2["IncludeYSYF"] = "1";
            dictionary2["attrib"] = "-1";
            dictionary2["attribTypeid"] = "-1";
            DataTable dataTable = new DataTable();
            dataTable = SQLDBManger.getDbHelper(DbName).sql_table_erpfzNET("FZMXZBGetAllList_CS", dataTable, dictionary2);
            if (dataTable.Rows.Count > 0 && dataTable.Rows[0][0].ToString() == "B")
            {
                dataTable = new DataTable();
            }
            return dataTable;
        }
        /// <summary>
        /// Returns, for the day edate, each planned customer visit from Belrator_EmBaiCusPlan that
        /// has a matching Belrator_Signing record by the same employee for the same customer, with
        /// the customer's btype details.
        /// </summary>
        public override DataTable GetXuyifang(string ename, string edate, string DbName)
        {
            DataTable dataTable = new DataTable();
            string text = "";
            string text2 = "";
            string text3 = "";
            // The escaped date is reused in every comparison; both plan and signing dates are cut
            // to their first 11 characters, so edate must be in that same 11-character form to
            // match.
            string safeDate = EscapeSqlLiteral(edate);
            // A non-blank ename narrows both the plan side and the signing side to that employee.
            if (ename.Trim() != "")
            {
                text2 = " and a.ETypeid='" + EscapeSqlLiteral(ename) + "'  ";
                text3 = " and  EmployeeID ='" + EscapeSqlLiteral(ename) + "' ";
            }
            // Signings are grouped per employee, customer and day before joining, so several
            // signings at one customer still yield one row per planned visit after the outer GROUP
            // BY.
            text = "      select ff.*,btype.fullname fullname,btype .Area address,BTYPE.comment COMMENT,Btype.TelAndAddress from ( SELECT a.etypeid,b.BtypeID,a.BillDate FROM (SELECT a.etypeid, b.Customerid,a.BillDate FROM Belrator_EmBaiCusPlan a,   Belrator_EmBaiCusPlan_list b WHERE a.billid=b.billid and SUBSTRING(a.billdate,1,11) ='" + safeDate + "' " + text2 + ") a,  (SELECT  EmployeeID,BtypeID,COUNT(*) Num,SUBSTRING(Time,1,11) datetime FROM Belrator_Signing WHERE BtypeID!='' and   SUBSTRING(Time,1,11) ='" + safeDate + "' " + text3 + "  group BY EmployeeID,BtypeID,SUBSTRING(Time,1,11) ) b    WHERE a.ETypeid=b.EmployeeID AND a.Customerid=b.BtypeID and b.datetime=SUBSTRING(a.BillDate,1,11)  GROUP BY a.etypeid,a.BillDate,b.BtypeID)ff left join    btype on btype.typeid =ff.BtypeID  ";
            return SQLDBManger.getDbHelper(DbName).sql_table(text.ToString(), dataTable);
        }
        /// <summary>
        /// Returns planned customers for the day edate, with btype details, that the employee has
        /// not signed at; this path compares BillDate to edate exactly, not by its first 11
        /// characters.
        /// </summary>
        public override DataTable GetWeifang(string ename, string edate, string DbName)
        {
            DataTable dataTable = new DataTable();
            string text = "";
            string text2 = "";
            string text3 = "";
            string text4 = "";
            string safeDate = EscapeSqlLiteral(edate);
            if (ename.Trim() != "")
            {
                text2 = " and aa.ETypeid ='" + EscapeSqlLiteral(ename) + "' ";
                text4 = " and EmployeeID ='" + EscapeSqlLiteral(ename) + "' ";
                text3 = " and  EmployeeID ='" + EscapeSqlLiteral(ename) + "' ";
            }
            // Probe query: the signings with a customer on that day, narrowed to ename when given.
            string text5 = " select BtypeID from Belrator_Signing where SUBSTRING([Time],1,11)='" + safeDate + "'  " + text4 + "  and btypeid!='' ";
            DataTable dataTable2 = new DataTable();
            dataTable2 = SQLDBManger.getDbHelper(DbName).sql_table(text5.ToString(), dataTable2);
            // With no signings, or an empty BtypeID in the first row, every planned customer is
            // returned; otherwise signed customers are excluded.
            if (dataTable2.Rows.Count > 0)
            {
                if (dataTable2.Rows[0][0].ToString() != "")
                {
                    // Besides the NOT IN exclusion, the WHERE on s.[Time] keeps only employees who
                    // have at least one signing on that day.
                    text = "      select c.Customerid,c.ETypeid,g.FullName ,g.area Address,g.comment COMMENT,g.TelAndAddress  from(       SELECT aa.etypeid,b.Customerid FROM Belrator_EmBaiCusPlan aa,  Belrator_EmBaiCusPlan_list b WHERE aa.billid=b.billid " + text2 + "  and aa.BillDate='" + safeDate + "'   and b.Customerid not in (select BtypeID from Belrator_Signing where SUBSTRING([Time],1,11)='" + safeDate + "'  " + text3 + " and btypeid!='')  group by aa.etypeid,b.Customerid) c left join btype g on c.Customerid =g.TypeID left join Belrator_Signing s  on s.EmployeeID=c.ETypeid where SUBSTRING(s.[Time],1,11)='" + safeDate + "' group by c.Customerid,c.ETypeid,g.FullName ,g.area,g.comment,g.TelAndAddress  ";
                }
                else
                {
                    text = "      select c.Customerid,c.ETypeid,g.FullName ,g.area Address,g.comment COMMENT,g.TelAndAddress  from(       SELECT aa.etypeid,b.Customerid FROM Belrator_EmBaiCusPlan aa,  Belrator_EmBaiCusPlan_list b WHERE aa.billid=b.billid " + text2 + " and aa.BillDate='" + safeDate + "'   group by aa.etypeid,b.Customerid) c left join btype g on c.Customerid =g.TypeID  group by c.Customerid,c.ETypeid,g.FullName ,g.area ,g.comment,g.TelAndAddress ";
                }
            }
            else
            {
                // No signings that day, so the plan list is returned without exclusion.
                text = "      select c.Customerid,c.ETypeid,g.FullName ,g.area Address,g.comment COMMENT,g.TelAndAddress  from(       SELECT aa.etypeid,b.Customerid FROM Belrator_EmBaiCusPlan aa,  Belrator_EmBaiCusPlan_list b WHERE aa.billid=b.billid  " + text2 + " and aa.BillDate='" + safeDate + "'   group by aa.etypeid,b.Customerid) c left join btype g on c.Customerid =g.TypeID    group by c.Customerid,c.ETypeid,g.FullName ,g.area,g.comment,g.TelAndAddress  ";
            }
            return SQLDBManger.getDbHelper(DbName).sql_table(text.ToString(), dataTable);
        }
    }
}
